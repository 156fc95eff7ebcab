/*
 * Exposes the functions of a native image-inspection library to managed code through private
 * platform-invoke declarations and public pass-through wrappers. Each public CS_ method forwards
 * its arguments in the same order to the matching private extern. It returns the library's
 * GarraDex.TReturnCode unchanged, so failures reported by the library surface only as return
 * codes, never as exceptions raised by the wrappers. Images cross the boundary as a raw start
 * pointer plus width, height, row byte count, bits per pixel and a row-direction flag, and results
 * come back through ref parameters or caller-supplied pointers. The class has no fields, so
 * anything that persists between calls is held on the native side. Only the three string-taking
 * wrappers do extra work, copying the text into unmanaged ANSI memory for the length of one call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RenroTia {
    /// <summary>
    /// Static with no fields or locks, so calls from any thread go straight to the same native
    /// library and any synchronisation has to happen in the callers or the library.
    /// </summary>
    public static class ClsRenroTia {
        /// <summary>
        /// Resolved by the normal DLL search the first time any extern is called. A missing file or
        /// export throws DllNotFoundException or EntryPointNotFoundException at that call instead
        /// of producing a return code.
        /// </summary>
        const string AssemblyName           = @"RenroTia.dll";
        /// <summary>
        /// Has to match how the library's exports were built. A mismatch corrupts arguments or the
        /// stack in a 32-bit process, while on x64 the setting is ignored because there is only one
        /// convention.
        /// </summary>
        const CallingConvention TargetCallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall;
        /// <summary>
        /// Affects only arguments the marshaler converts as text. Every text argument in this class
        /// is already an IntPtr filled by Marshal.StringToHGlobalAnsi, so the ANSI conversion
        /// happens explicitly in the wrappers.
        /// </summary>
        const CharSet           TargetCharSet           = System.Runtime.InteropServices.CharSet.Ansi;
        //----- Define Dll Export Function.
        // 0. Modify Image Process Parameters.
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstValue, ref int valueNum);
        /// <summary>
        /// No EntryPoint is set on this or any other declaration, so each extern's method name is
        /// the export name looked up in the DLL. Renaming one breaks the binding at its first call.
        /// The ref IntPtr lets the native side write an address back into the caller's variable.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, ref bool aEnable);
        /// <summary>
        /// pFirstValue is a bare address, so the caller allocates or pins the values and keeps them
        /// valid during the call. The extern's default of 1 is never used, because the wrapper
        /// always passes its own valueNum.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_Value_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstValue, int valueNum=1);
        /// <summary>
        /// A bool without MarshalAs is marshaled as a 4-byte Win32 BOOL, with nonzero meaning true.
        /// That applies here and to every other bool parameter in the class, including the ref bool
        /// outputs.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_Enable_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, bool aEnable);
        /// <summary>
        /// Takes no arguments and reports its result only through the return code.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_IsAuthorized();
        /// <summary>
        /// The ref IntPtr lets native code write an address back into the caller's variable.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_GetDLLInfo(ref IntPtr sDLLInfo);
        /// <summary>
        /// The marshaler turns the delegate into a native function pointer that stays valid only
        /// while the delegate object is reachable. This class stores no reference to it, so the
        /// caller must keep the delegate alive for as long as native code may invoke it.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern void DalsaVex_AssignCallBackFunc(GarraDex.OnRunningProgressHandler pCallBackFunc);
        /// <summary>
        /// Unlike the callback above, this takes a raw function pointer. Whatever backs that
        /// pointer is the caller's to keep valid, and the wrapper passes it through untouched.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern void DalsaVex_AssignLogInfoFunc(IntPtr pLogInfoFunc);
        /// <summary>
        /// Passed by ref, so the caller's pointer variable can be changed by the native side on
        /// return.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Clear_Image_GoldenSample(ref IntPtr pGoldImageStart0);
        /// <summary>
        /// No arguments: the effect is whatever the library keeps as its current check ROIs.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Clear_Image_CheckROIs();
        /// <summary>
        /// Takes no arguments; its outcome is known only from the return code.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Clear_AllDefects();
        // 3.. Define, Get.
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Define_Image_GoldenSample(IntPtr pSetImageStart0, ref IntPtr pGoldImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPxl, bool imageDibUpward = true, IntPtr pSetColorTablePointer = default(IntPtr));
        /// <summary>
        /// Four plain ints, minimum before maximum on each axis. Nothing on the managed side checks
        /// that min is below max or that the values lie inside an image.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Define_Image_ValidMinMax(int imgMinX, int imgMinY, int imgMaxX, int imgMaxY);
        /// <summary>
        /// Pointer plus count: the caller lays out checkRoiNum ROI records in unmanaged memory
        /// starting at pFirstCheckROI and keeps them valid for the call.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Define_Image_CheckROIs(IntPtr pFirstCheckROI, int checkRoiNum);
        /// <summary>
        /// The TRoiRect struct is marshaled by value, so its managed field layout must match what
        /// the export expects.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Delete_Image_CheckROIs(GarraDex.TRoiRect deleteInSideMinMax);
        /// <summary>
        /// Unlike the difference-image dialog below, the row-direction flag here has no default and
        /// must always be given.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Dialog_Setting(IntPtr pImgStart0, int ImgWidth, int ImgHeight, int ImgRowBytes, byte ImgBitsPerPxl, bool ImgDibUpWard, IntPtr pCallbacRenderImageProc = default(IntPtr));
        /// <summary>
        /// Each optional pointer defaults to IntPtr.Zero, so omitting it hands the native side a
        /// null pointer rather than a zero-valued rotation or shift.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Dialog_Setting_DifferImage(IntPtr pImgStart0, int imgWidth, int imgHeight, int imgRowBytes, byte imgBitsPerPxl, bool imgDibUpWard = true, IntPtr pRotDeg_Gold2Img = default(IntPtr), IntPtr pShiftXY_Gold2Img = default(IntPtr), IntPtr pCallbacRenderImageProc = default(IntPtr));
        /// <summary>
        /// moveAction is passed by ref so the native side can update it. The editAction enum is
        /// marshaled as its underlying integer value.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Edit_Start(ref GarraDex.TRastMouseMoveAction moveAction, TAOIEditAction editAction, int actionTp);
        /// <summary>
        /// The caller supplies imageXYNum point records in unmanaged memory starting at
        /// pFirstImageXY.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Edit_MouseUp(IntPtr pFirstImageXY, int imageXYNum);
        /// <summary>
        /// The Edit start, mouse-up and end calls are independent exports. Nothing in this class
        /// enforces an order between them.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Edit_End();
        /// <summary>
        /// Declared with IntPtr rather than string so the wrapper controls the ANSI conversion and
        /// frees the buffer itself.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_File_Load_GoldenImage(IntPtr sFn);
        /// <summary>
        /// Same pointer-to-ANSI-text form as the load call, filled and freed by its wrapper.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_File_Save_GoldenImage(IntPtr sFn);
        /// <summary>
        /// The image arguments use a different order from most other exports: scan pointer, row
        /// bytes, width, height, then bits per pixel as an int rather than a byte. Positional calls
        /// have to follow this exact signature. defectNum is by ref so the native side can write a
        /// count back into it.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_FindDefects(IntPtr pFirstDefectXY, ref int defectNum, int limitMaxDefectNum, IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool ImgDIBUpWard = true, IntPtr pSetMinDefectSizeMm = default(IntPtr), IntPtr pSetMaxDefectSizeMm = default(IntPtr), bool blDoAlignment = false, IntPtr pShiftXY_Gold2Test = default(IntPtr), IntPtr pRotDeg_Gold2Test = default(IntPtr));
        /// <summary>
        /// The two fiducial results are written into the caller's TSingleXY variables through ref.
        /// The optional start-point pointers default to IntPtr.Zero.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Get_AutoFiducialMarks_Blob(ref GarraDex.TSingleXY getFidMark1, ref GarraDex.TSingleXY getFidMark2, IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPixel, bool imageDibUpward = true, IntPtr pSetStartXY1 = default(IntPtr), IntPtr pSetStartXY2 = default(IntPtr));
        /// <summary>
        /// Same image description and two ref outputs as the blob variant, but without the
        /// start-point pointers.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Get_FiducialMarks_ByStoredMarkROI(ref GarraDex.TSingleXY getFidMark1, ref GarraDex.TSingleXY getFidMark2, IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPixel, bool imageDibUpward = true);
        /// <summary>
        /// The roiEnableParams default, 18446744073709551615UL, equals ulong.MaxValue, so all 64
        /// bits are set. pFirstRoi and roiNum are by ref, so the native side can return both an
        /// address and a count.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Get_AutoCheckROIs(IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPxl, bool imageDibUpWard, ref IntPtr pFirstRoi, ref int roiNum, ulong roiEnableParams = 18446744073709551615UL, int setMinRoiPxlW = 5, int setMaxRoiPxlW = 0, int setRoiExpandW = 5);
        /// <summary>
        /// Takes only image dimensions and four mark positions by value, with no pixel data.
        /// Rotation and shift come back through the two ref outputs.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Get_RotateShift_ByAlignMark(int imageWidth, int imageHeight, GarraDex.TSingleXY frMark1, GarraDex.TSingleXY frMark2, GarraDex.TSingleXY toMark1, GarraDex.TSingleXY toMark2, ref float rotDegree, ref GarraDex.TSingleXY shiftXY);
        /// <summary>
        /// The image arguments follow the same scan-pointer-first order as FindDefects, not the
        /// width-first order used by most other exports.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Get_RotateShift_FromGoldenImage(ref float rotDeg_Gold2Test, ref GarraDex.TSingleXY shiftXY_Gold2Test, IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool ImgDIBUpWard = true);
        /// <summary>
        /// Two input images are described in matching parameter groups. The difference image's
        /// address, size, row bytes, depth and row direction all come back by ref. The four
        /// trailing optional pointers default to IntPtr.Zero.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Get_DifferImage(IntPtr pFrImageStart0, int FrImageWidth, int FrImageHeight, int FrImageRowBytes, byte FrImageBitsPerPxl, bool FrImageDibUpWard, IntPtr pToImageStart0, int ToImageWidth, int ToImageHeight, int ToImageRowBytes, byte ToImageBitsPerPxl, bool ToImageDibUpWard, ref IntPtr pDiffImageStart0, ref int DiffImageWidth, ref int DiffImageHeight, ref int DiffImageRowBytes, ref byte DiffImageBitsPerPxl, ref bool DiffImageDibUpWard, IntPtr pSetDiffColor_ARGB = default(IntPtr), IntPtr pSetRotDegree = default(IntPtr), IntPtr pSetShiftXY = default(IntPtr), IntPtr pSetDifferImageWidth = default(IntPtr));
        /// <summary>
        /// The canvas is described scan-pointer first, like FindDefects. alphaValue is a byte, so
        /// its default of 70 sits in the 0 to 255 range.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Paint_AoiObjects(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel, bool cnvDIBUpWard = true, bool blSolidMask = true, byte alphaValue = 70, IntPtr pAtRastView = default(IntPtr), IntPtr pAlignedView = default(IntPtr));
        /// <summary>
        /// The default is again ulong.MaxValue, with all 64 bits set.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Paint_Set_Visible_AoiObjects(ulong paintObjs = 18446744073709551615UL);
        /// <summary>
        /// Takes a single raw pointer, passed through unchanged.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Paint_UpdateView(IntPtr pAtRastView);
        /// <summary>
        /// Both the ROI array address and its count are returned by ref.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Query_CurrentCheckROIs(ref IntPtr pFirstRoi, ref int roiNum);
        /// <summary>
        /// Every image property is returned through a ref parameter, including the pixel start
        /// address.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Query_Image_GoldenSample(ref IntPtr pGoldImageStart0, ref int goldImageWidth, ref int goldImageHeight, ref int goldImageRowBytes, ref byte goldImageBitsPerPxl, ref bool goldImageDibUpward);
        /// <summary>
        /// Reads the value back into a caller-owned double by ref.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Query_ResolutionMmPerPixel(ref double resMmPerPxl);
        /// <summary>
        /// The colour comes back as a 32-bit unsigned value through ref.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Query_Color_PaintObjects(TAoiElement objId, ref uint objColor);
        /// <summary>
        /// The three MarkROI exports share an identical parameter list, with two start/end point
        /// pairs and lineWidth defaulting to 30. Only the export called differs.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_MarkROI_2PeakPoints(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30);
        /// <summary>
        /// Same parameters and lineWidth default of 30 as the other MarkROI exports.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_MarkROI_2Lines(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30);
        /// <summary>
        /// Same parameters again; it differs from the other two only in the export called.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_MarkROI_2Blobs(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30);
        /// <summary>
        /// Each channel tolerance is a byte, so values are limited to 0 to 255 by the type.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_Defect_RGBTolerance(byte tolR, byte tolG, byte tolB);
        /// <summary>
        /// Sends a double by value, the counterpart of the ref query above.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_ResolutionMmPerPixel(double resMmPerPxl);
        /// <summary>
        /// Sends the colour as a 32-bit unsigned value by value, the counterpart of the ref query.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_Color_PaintObjects(TAoiElement objId, uint objColor);
        /// <summary>
        /// Takes a settings block by address; the caller owns that memory.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_ImageProcess(IntPtr pSetImgPrcSetting);
        /// <summary>
        /// sParam is a pointer to NUL-terminated ANSI text, prepared and freed by the wrapper.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Set_StringParam(int strID, IntPtr sParam);
        /// <summary>
        /// Sends a single int by value.
        /// </summary>
        [DllImport(AssemblyName, CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        private static extern GarraDex.TReturnCode DalsaVex_Update_DownSizeImageWidth(int dnszImgWidth);

        //------ Define Import Functions.
        public static GarraDex.TReturnCode CS_DalsaVex_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstValue, ref int valueNum) {
            // ref arguments are forwarded as ref, so anything the native side writes lands in the
            // caller's variables.
            GarraDex.TReturnCode rc = DalsaVex_Query_Value_ImageProcess(ref pGetImgPrcSetting, imgPrcId, pFirstValue, ref valueNum);
            return rc;
        }
        /// <summary>
        /// Returns the native code as is; a failure leaves aEnable holding whatever the native side
        /// did or did not write.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, ref bool aEnable) {
            GarraDex.TReturnCode rc = DalsaVex_Query_Enable_ImageProcess(ref pGetImgPrcSetting, imgPrcId, ref aEnable);
            return rc;
        }
        /// <summary>
        /// The valueNum default of 1 here is the default callers actually see, since the wrapper
        /// passes it on explicitly.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Set_Value_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstValue, int valueNum = 1) {
            GarraDex.TReturnCode rc = DalsaVex_Set_Value_ImageProcess(imgPrcId, pFirstValue, valueNum);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Set_Enable_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, bool aEnable) {
            GarraDex.TReturnCode rc = DalsaVex_Set_Enable_ImageProcess(imgPrcId, aEnable);
            return rc;
        }
        /// <summary>
        /// The only check here is the returned code; no result is cached on the managed side.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_IsAuthorized() {
            GarraDex.TReturnCode rc = DalsaVex_IsAuthorized();
            return rc;
        }
        /// <summary>
        /// The delegate is handed straight to native code and not stored, so its lifetime is
        /// entirely the caller's responsibility.
        /// </summary>
        public static void CS_DalsaVex_AssignCallBackFunc(GarraDex.OnRunningProgressHandler pCallBackFunc) {
            DalsaVex_AssignCallBackFunc(pCallBackFunc);
        }
        /// <summary>
        /// The function pointer is passed through untouched.
        /// </summary>
        public static void CS_DalsaVex_AssignLogInfoFunc(IntPtr pLogInfoFunc) {
            DalsaVex_AssignLogInfoFunc(pLogInfoFunc);
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Clear_Image_GoldenSample(ref IntPtr pGoldImageStart0) {
            GarraDex.TReturnCode rc = DalsaVex_Clear_Image_GoldenSample(ref pGoldImageStart0);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Clear_Image_CheckROIs() {
            GarraDex.TReturnCode rc = DalsaVex_Clear_Image_CheckROIs();
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Clear_AllDefects() {
            GarraDex.TReturnCode rc = DalsaVex_Clear_AllDefects();
            return rc;
        }
        /// <summary>
        /// Repeats the extern's defaults of true for row direction and a null colour-table pointer.
        /// The wrapper then passes every argument explicitly, so only these wrapper defaults ever
        /// take effect.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Define_Image_GoldenSample(IntPtr pSetImageStart0, ref IntPtr pGoldImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPxl, bool imageDibUpward = true, IntPtr pSetColorTablePointer = default(IntPtr)) {
            GarraDex.TReturnCode rc = DalsaVex_Define_Image_GoldenSample(pSetImageStart0, ref pGoldImageStart0, imageWidth, imageHeight, imageRowBytes, imageBitsPerPxl, imageDibUpward, pSetColorTablePointer);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Define_Image_ValidMinMax(int imgMinX, int imgMinY, int imgMaxX, int imgMaxY) {
            GarraDex.TReturnCode rc = DalsaVex_Define_Image_ValidMinMax(imgMinX, imgMinY, imgMaxX, imgMaxY);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Define_Image_CheckROIs(IntPtr pFirstCheckROI, int checkRoiNum) {
            GarraDex.TReturnCode rc = DalsaVex_Define_Image_CheckROIs(pFirstCheckROI, checkRoiNum);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Delete_Image_CheckROIs(GarraDex.TRoiRect deleteInSideMinMax) {
            GarraDex.TReturnCode rc = DalsaVex_Delete_Image_CheckROIs(deleteInSideMinMax);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Dialog_Setting(IntPtr pImgStart0, int ImgWidth, int ImgHeight, int ImgRowBytes, byte ImgBitsPerPxl, bool ImgDibUpWard, IntPtr pCallbacRenderImageProc = default(IntPtr)) {
            GarraDex.TReturnCode rc = DalsaVex_Dialog_Setting(pImgStart0, ImgWidth, ImgHeight, ImgRowBytes, ImgBitsPerPxl, ImgDibUpWard, pCallbacRenderImageProc);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Dialog_Setting_DifferImage(IntPtr pImgStart0, int imgWidth, int imgHeight, int imgRowBytes, byte imgBitsPerPxl, bool imgDibUpWard = true, IntPtr pRotDeg_Gold2Img = default(IntPtr), IntPtr pShiftXY_Gold2Img = default(IntPtr), IntPtr pCallbacRenderImageProc = default(IntPtr)) {
            GarraDex.TReturnCode rc = DalsaVex_Dialog_Setting_DifferImage(pImgStart0, imgWidth, imgHeight, imgRowBytes, imgBitsPerPxl, imgDibUpWard, pRotDeg_Gold2Img, pShiftXY_Gold2Img, pCallbacRenderImageProc);
            return rc;
        }
        /// <summary>
        /// The enum and int are forwarded as is, with moveAction still by ref.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Edit_Start(ref GarraDex.TRastMouseMoveAction moveAction, TAOIEditAction editAction, int actionTp) {
            GarraDex.TReturnCode rc = DalsaVex_Edit_Start(ref moveAction, editAction, actionTp);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Edit_MouseUp(IntPtr pFirstImageXY, int imageXYNum) {
            GarraDex.TReturnCode rc = DalsaVex_Edit_MouseUp(pFirstImageXY, imageXYNum);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Edit_End() {
            GarraDex.TReturnCode rc = DalsaVex_Edit_End();
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_File_Load_GoldenImage(string strsFn) {
            // StringToHGlobalAnsi allocates a NUL-terminated copy in the system ANSI code page.
            // Characters that code page cannot represent do not reach the native side intact.
            IntPtr sFn = Marshal.StringToHGlobalAnsi(strsFn);
            GarraDex.TReturnCode rc = DalsaVex_File_Load_GoldenImage(sFn);
            // The buffer is freed as soon as the call returns, so the native function must copy
            // the name if it needs it afterwards.
            Marshal.FreeHGlobal(sFn);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_File_Save_GoldenImage(string strsFn) {
            // Same convert, call and free sequence as the load wrapper, with the same limit to the
            // ANSI code page.
            IntPtr sFn = Marshal.StringToHGlobalAnsi(strsFn);
            GarraDex.TReturnCode rc = DalsaVex_File_Save_GoldenImage(sFn);
            // Freed right after the call, so the name has no lifetime beyond this method.
            Marshal.FreeHGlobal(sFn);
            return rc;
        }
        /// <summary>
        /// Forwards all fourteen arguments in the extern's scan-pointer-first order. A caller
        /// passing width before row bytes, as most other wrappers expect, would swap the two.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_FindDefects(IntPtr pFirstDefectXY, ref int defectNum, int limitMaxDefectNum, IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool ImgDIBUpWard = true, IntPtr pSetMinDefectSizeMm = default(IntPtr), IntPtr pSetMaxDefectSizeMm = default(IntPtr), bool blDoAlignment = false, IntPtr pShiftXY_Gold2Test = default(IntPtr), IntPtr pRotDeg_Gold2Test = default(IntPtr)) {
            GarraDex.TReturnCode rc = DalsaVex_FindDefects(pFirstDefectXY, ref defectNum, limitMaxDefectNum, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, ImgDIBUpWard, pSetMinDefectSizeMm, pSetMaxDefectSizeMm, blDoAlignment, pShiftXY_Gold2Test, pRotDeg_Gold2Test);
            return rc;
        }
        /// <summary>
        /// Both fiducial marks are forwarded by ref. Null start-point pointers are passed when the
        /// caller omits them.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Get_AutoFiducialMarks_Blob(ref GarraDex.TSingleXY getFidMark1, ref GarraDex.TSingleXY getFidMark2, IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPixel, bool imageDibUpward = true, IntPtr pSetStartXY1 = default(IntPtr), IntPtr pSetStartXY2 = default(IntPtr)) {
            GarraDex.TReturnCode rc = DalsaVex_Get_AutoFiducialMarks_Blob(ref getFidMark1, ref getFidMark2, pImageStart0, imageWidth, imageHeight, imageRowBytes, imageBitsPerPixel, imageDibUpward, pSetStartXY1, pSetStartXY2);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Get_FiducialMarks_ByStoredMarkROI(ref GarraDex.TSingleXY getFidMark1, ref GarraDex.TSingleXY getFidMark2, IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPixel, bool imageDibUpward = true) {
            GarraDex.TReturnCode rc = DalsaVex_Get_FiducialMarks_ByStoredMarkROI(ref getFidMark1, ref getFidMark2, pImageStart0, imageWidth, imageHeight, imageRowBytes, imageBitsPerPixel, imageDibUpward);
            return rc;
        }
        /// <summary>
        /// Mirrors the extern defaults (ulong.MaxValue for the enable bits, 5, 0 and 5 for the
        /// widths), which are the values sent when the caller omits them.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Get_AutoCheckROIs(IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPxl, bool imageDibUpWard, ref IntPtr pFirstRoi, ref int roiNum, ulong roiEnableParams = 18446744073709551615UL, int setMinRoiPxlW = 5, int setMaxRoiPxlW = 0, int setRoiExpandW = 5) {
            GarraDex.TReturnCode rc = DalsaVex_Get_AutoCheckROIs(pImageStart0, imageWidth, imageHeight, imageRowBytes, imageBitsPerPxl, imageDibUpWard, ref pFirstRoi, ref roiNum, roiEnableParams, setMinRoiPxlW, setMaxRoiPxlW, setRoiExpandW);
            return rc;
        }
        /// <summary>
        /// Pure coordinate input: the marks are copied by value, and only rotDegree and shiftXY are
        /// written back.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Get_RotateShift_ByAlignMark(int imageWidth, int imageHeight, GarraDex.TSingleXY frMark1, GarraDex.TSingleXY frMark2, GarraDex.TSingleXY toMark1, GarraDex.TSingleXY toMark2, ref float rotDegree, ref GarraDex.TSingleXY shiftXY) {
            GarraDex.TReturnCode rc = DalsaVex_Get_RotateShift_ByAlignMark(imageWidth, imageHeight, frMark1, frMark2, toMark1, toMark2, ref rotDegree, ref shiftXY);
            return rc;
        }
        /// <summary>
        /// Writes rotation and shift back by ref, and takes the image scan-pointer first like
        /// FindDefects.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Get_RotateShift_FromGoldenImage(ref float rotDeg_Gold2Test, ref GarraDex.TSingleXY shiftXY_Gold2Test, IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool ImgDIBUpWard = true) {
            GarraDex.TReturnCode rc = DalsaVex_Get_RotateShift_FromGoldenImage(ref rotDeg_Gold2Test, ref shiftXY_Gold2Test, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, ImgDIBUpWard);
            return rc;
        }
        /// <summary>
        /// The longest signature in the class, at 22 parameters. The Fr group, To group and Diff
        /// outputs keep the same field order, so a misplaced argument shifts every later one.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Get_DifferImage(IntPtr pFrImageStart0, int FrImageWidth, int FrImageHeight, int FrImageRowBytes, byte FrImageBitsPerPxl, bool FrImageDibUpWard, IntPtr pToImageStart0, int ToImageWidth, int ToImageHeight, int ToImageRowBytes, byte ToImageBitsPerPxl, bool ToImageDibUpWard, ref IntPtr pDiffImageStart0, ref int DiffImageWidth, ref int DiffImageHeight, ref int DiffImageRowBytes, ref byte DiffImageBitsPerPxl, ref bool DiffImageDibUpWard, IntPtr pSetDiffColor_ARGB = default(IntPtr), IntPtr pSetRotDegree = default(IntPtr), IntPtr pSetShiftXY = default(IntPtr), IntPtr pSetDifferImageWidth = default(IntPtr)) {
            GarraDex.TReturnCode rc = DalsaVex_Get_DifferImage(pFrImageStart0, FrImageWidth, FrImageHeight, FrImageRowBytes, FrImageBitsPerPxl, FrImageDibUpWard, pToImageStart0, ToImageWidth, ToImageHeight, ToImageRowBytes, ToImageBitsPerPxl, ToImageDibUpWard, ref pDiffImageStart0, ref DiffImageWidth, ref DiffImageHeight, ref DiffImageRowBytes, ref DiffImageBitsPerPxl, ref DiffImageDibUpWard, pSetDiffColor_ARGB, pSetRotDegree, pSetShiftXY, pSetDifferImageWidth);
            return rc;
        }
        /// <summary>
        /// The solid-mask and alpha defaults (true and 70) and the null view pointers are what the
        /// native side gets when the caller omits them.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Paint_AoiObjects(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel, bool cnvDIBUpWard = true, bool blSolidMask = true, byte alphaValue = 70, IntPtr pAtRastView = default(IntPtr), IntPtr pAlignedView = default(IntPtr)) {
            GarraDex.TReturnCode rc = DalsaVex_Paint_AoiObjects(CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, cnvDIBUpWard, blSolidMask, alphaValue, pAtRastView, pAlignedView);
            return rc;
        }
        /// <summary>
        /// With no argument the full 64-bit mask, ulong.MaxValue, is sent.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Paint_Set_Visible_AoiObjects(ulong paintObjs = 18446744073709551615UL) {
            GarraDex.TReturnCode rc = DalsaVex_Paint_Set_Visible_AoiObjects(paintObjs);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Paint_UpdateView(IntPtr pAtRastView) {
            GarraDex.TReturnCode rc = DalsaVex_Paint_UpdateView(pAtRastView);
            return rc;
        }
        /// <summary>
        /// The returned address and count are both written into the caller's variables.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Query_CurrentCheckROIs(ref IntPtr pFirstRoi, ref int roiNum) {
            GarraDex.TReturnCode rc = DalsaVex_Query_CurrentCheckROIs(ref pFirstRoi, ref roiNum);
            return rc;
        }
        /// <summary>
        /// All six golden-image properties come back by ref in one call.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Query_Image_GoldenSample(ref IntPtr pGoldImageStart0, ref int goldImageWidth, ref int goldImageHeight, ref int goldImageRowBytes, ref byte goldImageBitsPerPxl, ref bool goldImageDibUpward) {
            GarraDex.TReturnCode rc = DalsaVex_Query_Image_GoldenSample(ref pGoldImageStart0, ref goldImageWidth, ref goldImageHeight, ref goldImageRowBytes, ref goldImageBitsPerPxl, ref goldImageDibUpward);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Query_ResolutionMmPerPixel(ref double resMmPerPxl) {
            GarraDex.TReturnCode rc = DalsaVex_Query_ResolutionMmPerPixel(ref resMmPerPxl);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Query_Color_PaintObjects(TAoiElement objId, ref uint objColor) {
            GarraDex.TReturnCode rc = DalsaVex_Query_Color_PaintObjects(objId, ref objColor);
            return rc;
        }
        /// <summary>
        /// Only the export differs between this and the next two wrappers; the lineWidth default of
        /// 30 is shared.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Set_MarkROI_2PeakPoints(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30) {
            GarraDex.TReturnCode rc = DalsaVex_Set_MarkROI_2PeakPoints(lineRoi1SXY, lineRoi1EXY, lineRoi2SXY, lineRoi2EXY, lineWidth);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Set_MarkROI_2Lines(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30) {
            GarraDex.TReturnCode rc = DalsaVex_Set_MarkROI_2Lines(lineRoi1SXY, lineRoi1EXY, lineRoi2SXY, lineRoi2EXY, lineWidth);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Set_MarkROI_2Blobs(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30) {
            GarraDex.TReturnCode rc = DalsaVex_Set_MarkROI_2Blobs(lineRoi1SXY, lineRoi1EXY, lineRoi2SXY, lineRoi2EXY, lineWidth);
            return rc;
        }
        /// <summary>
        /// Byte parameters keep each tolerance within 0 to 255 before the call.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Set_Defect_RGBTolerance(byte tolR, byte tolG, byte tolB) {
            GarraDex.TReturnCode rc = DalsaVex_Set_Defect_RGBTolerance(tolR, tolG, tolB);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Set_ResolutionMmPerPixel(double resMmPerPxl) {
            GarraDex.TReturnCode rc = DalsaVex_Set_ResolutionMmPerPixel(resMmPerPxl);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Set_Color_PaintObjects(TAoiElement objId, uint objColor) {
            GarraDex.TReturnCode rc = DalsaVex_Set_Color_PaintObjects(objId, objColor);
            return rc;
        }
        public static GarraDex.TReturnCode CS_DalsaVex_Set_ImageProcess(IntPtr pSetImgPrcSetting) {
            GarraDex.TReturnCode rc = DalsaVex_Set_ImageProcess(pSetImgPrcSetting);
            return rc;
        }
        /// <summary>
        /// Same ANSI conversion as the file wrappers, with strID forwarded unchanged.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Set_StringParam(int strID, string strsParam) {
            IntPtr sParam = Marshal.StringToHGlobalAnsi(strsParam);
            GarraDex.TReturnCode rc = DalsaVex_Set_StringParam(strID, sParam);
            // The text is released right after the call, so the native side has to copy it if it
            // keeps the parameter.
            Marshal.FreeHGlobal(sParam);
            return rc;
        }
        /// <summary>
        /// Forwards the width unchanged; no range check is made on the managed side.
        /// </summary>
        public static GarraDex.TReturnCode CS_DalsaVex_Update_DownSizeImageWidth(int dnszImgWidth) {
            GarraDex.TReturnCode rc = DalsaVex_Update_DownSizeImageWidth(dnszImgWidth);
            return rc;
        }
    }
}
