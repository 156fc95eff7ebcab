/*
 * Exposes the functions of one native library that works on raw image buffers to managed code.
 * Each entry point is declared once as a private extern and then republished as a public static
 * wrapper that forwards its arguments unchanged and returns the library's status code. Every
 * declaration takes the library name, calling convention and character set from the same three
 * constants, so those constants decide how every call binds. Images, result buffers, callbacks and
 * most settings cross as raw pointers that the caller owns; only the three string-taking wrappers
 * and the info query allocate and free unmanaged memory themselves. No state is kept on the
 * managed side, so any order of calls the library needs must be kept by the callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace RenroTia
{
    /// <summary>
    /// A static holder for the bindings: nothing is instantiated and no field carries state between
    /// calls. The externs have no access modifier, so they are private and outside code reaches the
    /// library only through the public wrappers. The class adds no locking, so whether calls may
    /// overlap across threads is decided entirely by the native library.
    /// </summary>
    public static class ClsRenroTia
    {
        // 根據 C# 端設定的值，來設定轉換後 DLL 的 AssemblyName, CallingConvention, CharSet
        // 全部的宣告都使用同一個定義
        // 如果 C# 端是設定 CallingConvention = CallingConvention.StdCall，
        // 則轉換後 DLL 的 AssemblyName 必須是 "XXXDLLName-x64.dll", 並且 CallingConvention, CharSet 必須跟下列設定一致
        // 如果 C# 端是設定 CallingConvention = CallingConvention.Cdecl
        // 則轉換後 DLL 的 AssemblyName 必須是 "XXXDLLName-x64_cdecl.dll", 並且 CallingConvention, CharSet 必須跟下列設定一致
        const string AssemblyName = "XXXDLLName.dll";
        /// <summary>
        /// Being const lets this value appear in the attribute arguments, which accept only
        /// constants. On 64-bit Windows, StdCall and Cdecl both map to the single x64 convention,
        /// so a mismatch with the library shows up only in a 32-bit process, where the stack is
        /// left unbalanced after each call.
        /// </summary>
        const CallingConvention TargetCallingConvention = CallingConvention.StdCall;
        /// <summary>
        /// Every string in these declarations crosses as an IntPtr that the wrappers fill or read
        /// with the Ansi helpers, so this setting converts no argument. It still affects
        /// entry-point lookup: when the exact name is not found, the runtime may also try the name
        /// with an A suffix.
        /// </summary>
        const CharSet TargetCharSet = CharSet.Ansi;

        #region DllImport function.

        /// <summary>
        /// Passing the settings pointer by reference lets the library both read it and replace it
        /// in the caller's variable. pFirstValue is a plain pointer into caller memory, and
        /// valueNum goes in and comes back, so after the call it holds whatever count the library
        /// wrote.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Query_Value_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstValue, ref int valueNum);

        /// <summary>
        /// By default a bool is marshaled as a four-byte Win32 BOOL, both on the way in and on the
        /// way back through ref, so the native side must use a four-byte flag here.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Query_Enable_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, ref bool aEnable);

        /// <summary>
        /// valueNum defaults to 1. The wrapper declares the same default again and always passes
        /// the value explicitly, so this extern-level default never reaches the wrapper's callers;
        /// changing it here alone would change nothing they see.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_Value_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_Value_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstValue, int valueNum = 1);

        /// <summary>
        /// aEnable crosses as a four-byte BOOL, like every other bool parameter in this class.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_Enable_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_Enable_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, bool aEnable);

        /// <summary>
        /// The call takes no arguments, so the returned status code is the only result.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_IsAuthorized", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_IsAuthorized();

        /// <summary>
        /// The parameter is declared as a raw pointer rather than a string, so the wrapper decides
        /// the buffer size and lifetime itself instead of leaving them to the marshaler.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_GetDLLInfo", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_GetDLLInfo(IntPtr sDLLInfo);

        /// <summary>
        /// The call returns void, so nothing on the managed side reports whether the assignment
        /// took effect.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_AssignCallBackFunc", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern void DalsaVex_AssignCallBackFunc(IntPtr pCallBackFunc);

        /// <summary>
        /// Like the callback assignment, this takes a raw function pointer and returns nothing.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_AssignLogInfoFunc", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern void DalsaVex_AssignLogInfoFunc(IntPtr pLogInfoFunc);

        /// <summary>
        /// The golden-image pointer is passed by reference, so the library can overwrite the
        /// caller's pointer variable as part of the clear.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Clear_Image_GoldenSample", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Clear_Image_GoldenSample(ref IntPtr pGoldImageStart0);

        /// <summary>
        /// The call takes no arguments; the status code is the whole result.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Clear_Image_CheckROIs", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Clear_Image_CheckROIs();

        /// <summary>
        /// The call takes no arguments and returns only a status code.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Clear_AllDefects", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Clear_AllDefects();

        /// <summary>
        /// The source image goes in as pSetImageStart0, while pGoldImageStart0 is passed by
        /// reference so the library can write a pointer back into it. Row bytes are given
        /// separately from width because a row can hold more bytes than its pixels. At 24 bits per
        /// pixel, a 101-pixel row has 303 bytes of pixels, and if rows are padded to a multiple of
        /// four it takes 304.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Define_Image_GoldenSample", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Define_Image_GoldenSample(IntPtr pSetImageStart0, ref IntPtr pGoldImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPxl, bool imageDibUpward = true, IntPtr pSetColorTablePointer = default);

        /// <summary>
        /// Four plain ints in the order min X, min Y, max X, max Y. Nothing on this side checks
        /// that each minimum lies below its maximum.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Define_Image_ValidMinMax", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Define_Image_ValidMinMax(int imgMinX, int imgMinY, int imgMaxX, int imgMaxY);

        /// <summary>
        /// pFirstCheckROI points at the first of checkRoiNum consecutive entries in caller memory.
        /// Nothing here checks that the buffer really holds that many.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Define_Image_CheckROIs", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Define_Image_CheckROIs(IntPtr pFirstCheckROI, int checkRoiNum);

        /// <summary>
        /// TRoiRect is passed by value, so its managed layout must match the native struct field
        /// for field.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Delete_Image_CheckROIs", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Delete_Image_CheckROIs(GarraDex.TRoiRect deleteInSideMinMax);

        /// <summary>
        /// When the caller leaves out pCallbacRenderImageProc, the default for IntPtr is
        /// IntPtr.Zero, so a null pointer is passed.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Dialog_Setting", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Dialog_Setting(IntPtr pImgStart0, int ImgWidth, int ImgHeight, int ImgRowBytes, byte ImgBitsPerPxl, bool ImgDibUpWard, IntPtr pCallbacRenderImageProc = default);

        /// <summary>
        /// The rotation and shift go in as optional pointers. Leaving them out passes IntPtr.Zero,
        /// a null pointer, not a zero angle or a zero shift.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Dialog_Setting_DifferImage", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Dialog_Setting_DifferImage(IntPtr pImgStart0, int imgWidth, int imgHeight, int imgRowBytes, byte imgBitsPerPxl, bool imgDibUpWard = true, IntPtr pRotDeg_Gold2Img = default, IntPtr pShiftXY_Gold2Img = default, IntPtr pCallbacRenderImageProc = default);

        /// <summary>
        /// moveAction is passed by reference so the library can update it in place. editAction is
        /// an enum and crosses as its underlying integer, and actionTp is a plain int.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Edit_Start", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Edit_Start(ref GarraDex.TRastMouseMoveAction moveAction, TAOIEditAction editAction, int actionTp);

        /// <summary>
        /// pFirstImageXY and imageXYNum together describe a run of points in caller memory; no
        /// length check is made here.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Edit_MouseUp", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Edit_MouseUp(IntPtr pFirstImageXY, int imageXYNum);

        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Edit_End", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Edit_End();

        /// <summary>
        /// The file name crosses as a pointer so the wrapper can pick the ANSI encoding and free
        /// its own copy.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_File_Load_GoldenImage", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_File_Load_GoldenImage(IntPtr sFn);

        /// <summary>
        /// Same pointer-based file-name parameter as the load call, filled and freed by its
        /// wrapper.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_File_Save_GoldenImage", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_File_Save_GoldenImage(IntPtr sFn);

        /// <summary>
        /// The result buffer, the in/out count and the limit come first, then the test image
        /// description, then optional size limits and alignment inputs. blDoAlignment is the only
        /// bool in this signature that defaults to false; ImgDIBUpWard defaults to true.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_FindDefects", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_FindDefects(IntPtr pFirstDefectXY, ref int defectNum, int limitMaxDefectNum, IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool ImgDIBUpWard = true, IntPtr pSetMinDefectSizeMm = default, IntPtr pSetMaxDefectSizeMm = default, bool blDoAlignment = false, IntPtr pShiftXY_Gold2Test = default, IntPtr pRotDeg_Gold2Test = default);

        /// <summary>
        /// Both marks come back through ref structs. The two start points are optional pointers and
        /// are null when omitted.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Get_AutoFiducialMarks_Blob", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Get_AutoFiducialMarks_Blob(ref GarraDex.TSingleXY getFidMark1, ref GarraDex.TSingleXY getFidMark2, IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPixel, bool imageDibUpward = true, IntPtr pSetStartXY1 = default, IntPtr pSetStartXY2 = default);

        /// <summary>
        /// Returns the same two mark outputs as the blob search, but takes no start points.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Get_FiducialMarks_ByStoredMarkROI", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Get_FiducialMarks_ByStoredMarkROI(ref GarraDex.TSingleXY getFidMark1, ref GarraDex.TSingleXY getFidMark2, IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPixel, bool imageDibUpward = true);

        /// <summary>
        /// roiEnableParams defaults to 18446744073709551615, which is ulong.MaxValue, so every one
        /// of the 64 bits in the mask is set unless a caller passes a narrower mask. pFirstRoi and
        /// roiNum both come back from the library by reference.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Get_AutoCheckROIs", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Get_AutoCheckROIs(IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPxl, bool imageDibUpWard, ref IntPtr pFirstRoi, ref int roiNum, ulong roiEnableParams = 18446744073709551615UL, int setMinRoiPxlW = 5, int setMaxRoiPxlW = 0, int setRoiExpandW = 5);

        /// <summary>
        /// The four marks are passed by value, and only rotDegree and shiftXY are written back.
        /// rotDegree is a 32-bit float, not a double.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Get_RotateShift_ByAlignMark", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Get_RotateShift_ByAlignMark(int imageWidth, int imageHeight, GarraDex.TSingleXY frMark1, GarraDex.TSingleXY frMark2, GarraDex.TSingleXY toMark1, GarraDex.TSingleXY toMark2, ref float rotDegree, ref GarraDex.TSingleXY shiftXY);

        /// <summary>
        /// Unlike the mark-based variant, the outputs come first here and the image description
        /// follows.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Get_RotateShift_FromGoldenImage", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Get_RotateShift_FromGoldenImage(ref float rotDeg_Gold2Test, ref GarraDex.TSingleXY shiftXY_Gold2Test, IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool ImgDIBUpWard = true);

        /// <summary>
        /// The difference image is described only through ref outputs: pointer, width, height, row
        /// bytes, bits per pixel and row order. After success the caller needs all six to read the
        /// returned pointer. The four trailing pointers are optional and are null when omitted.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Get_DifferImage", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Get_DifferImage(IntPtr pFrImageStart0, int FrImageWidth, int FrImageHeight, int FrImageRowBytes, byte FrImageBitsPerPxl, bool FrImageDibUpWard, IntPtr pToImageStart0, int ToImageWidth, int ToImageHeight, int ToImageRowBytes, byte ToImageBitsPerPxl, bool ToImageDibUpWard, ref IntPtr pDiffImageStart0, ref int DiffImageWidth, ref int DiffImageHeight, ref int DiffImageRowBytes, ref byte DiffImageBitsPerPxl, ref bool DiffImageDibUpWard, IntPtr pSetDiffColor_ARGB = default, IntPtr pSetRotDegree = default, IntPtr pSetShiftXY = default, IntPtr pSetDifferImageWidth = default);

        /// <summary>
        /// Draws into a caller canvas given by scan pointer, row bytes, width, height and bits per
        /// pixel. alphaValue is a byte, so its range is 0 to 255, and it defaults to 70.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Paint_AoiObjects", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Paint_AoiObjects(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel, bool cnvDIBUpWard = true, bool blSolidMask = true, byte alphaValue = 70, IntPtr pAtRastView = default, IntPtr pAlignedView = default);

        /// <summary>
        /// The default is again ulong.MaxValue, with every bit of the 64-bit mask set.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Paint_Set_Visible_AoiObjects", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Paint_Set_Visible_AoiObjects(ulong paintObjs = 18446744073709551615UL);

        /// <summary>
        /// Takes only a view pointer, which the caller supplies and owns.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Paint_UpdateView", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Paint_UpdateView(IntPtr pAtRastView);

        /// <summary>
        /// Both the pointer and the count are passed by reference, so either can change during the
        /// call.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Query_CurrentCheckROIs", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Query_CurrentCheckROIs(ref IntPtr pFirstRoi, ref int roiNum);

        /// <summary>
        /// All six golden-image properties come back by reference. The byte for bits per pixel
        /// limits that value to 0 through 255.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Query_Image_GoldenSample", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Query_Image_GoldenSample(ref IntPtr pGoldImageStart0, ref int goldImageWidth, ref int goldImageHeight, ref int goldImageRowBytes, ref byte goldImageBitsPerPxl, ref bool goldImageDibUpward);

        /// <summary>
        /// This query and its setter both use double, so the value round-trips at full precision.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Query_ResolutionMmPerPixel", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Query_ResolutionMmPerPixel(ref double resMmPerPxl);

        /// <summary>
        /// objColor comes back as an unsigned 32-bit value, and TAoiElement crosses as its
        /// underlying integer.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Query_Color_PaintObjects", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Query_Color_PaintObjects(TAoiElement objId, ref uint objColor);

        /// <summary>
        /// This setter and the next two share one signature: start and end points of two lines,
        /// plus a width that defaults to 30. A call to the wrong one of the three still compiles.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_MarkROI_2PeakPoints", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_MarkROI_2PeakPoints(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30);

        /// <summary>
        /// Same signature and the same default width of 30 as the neighbouring MarkROI setters.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_MarkROI_2Lines", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_MarkROI_2Lines(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30);

        /// <summary>
        /// Third of the MarkROI setters with the shared signature; only the entry point differs.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_MarkROI_2Blobs", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_MarkROI_2Blobs(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30);

        /// <summary>
        /// Three separate bytes, so each tolerance is limited to 0 through 255.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_Defect_RGBTolerance", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_Defect_RGBTolerance(byte tolR, byte tolG, byte tolB);

        /// <summary>
        /// Takes the resolution as a double, matching the query.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_ResolutionMmPerPixel", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_ResolutionMmPerPixel(double resMmPerPxl);

        /// <summary>
        /// The counterpart of the color query, with the color passed by value instead of by
        /// reference.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_Color_PaintObjects", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_Color_PaintObjects(TAoiElement objId, uint objColor);

        /// <summary>
        /// Takes the settings pointer by value, while the two query functions take theirs by
        /// reference.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_ImageProcess(IntPtr pSetImgPrcSetting);

        /// <summary>
        /// strID is a plain int, and the text crosses as a pointer that the wrapper builds.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Set_StringParam", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Set_StringParam(int strID, IntPtr sParam);

        /// <summary>
        /// Takes a single int with no default.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_Update_DownSizeImageWidth", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        static extern GarraDex.TReturnCode DalsaVex_Update_DownSizeImageWidth(int dnszImgWidth);

        #endregion

        #region C# declare extern function.

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來查詢目前影像處理的數值
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstValue, ref int valueNum)
        {
            // Every wrapper in this region follows the same three steps: declare the status, call
            // the extern, return the status. None of them checks the arguments or turns a failure
            // code into an exception.
            GarraDex.TReturnCode rc;

            // pGetImgPrcSetting and valueNum are ref at both levels, so whatever the library
            // writes reaches the caller's own variables.
            rc = DalsaVex_Query_Value_ImageProcess(ref pGetImgPrcSetting, imgPrcId, pFirstValue, ref valueNum);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來查詢目前影像處理的啟用值
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, ref bool aEnable)
        {
            GarraDex.TReturnCode rc;

            // The status is returned without being tested. A caller that reads aEnable after a
            // failure code gets whatever value the variable holds at that point.
            rc = DalsaVex_Query_Enable_ImageProcess(ref pGetImgPrcSetting, imgPrcId, ref aEnable);

            return rc;
        }


        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來指定用戶的影像處理數值
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_Value_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstValue, int valueNum = 1)
        {
            GarraDex.TReturnCode rc;

            // The caller's valueNum, which defaults to 1 in this signature, is passed on
            // explicitly.
            rc = DalsaVex_Set_Value_ImageProcess(imgPrcId, pFirstValue, valueNum );

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來啟用用戶的影像處理數值
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_Enable_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, bool aEnable)
        {
            GarraDex.TReturnCode rc;

            // Both arguments are forwarded by value, so nothing flows back except the status.
            rc = DalsaVex_Set_Enable_ImageProcess(imgPrcId, aEnable);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 用來判斷目前的系統狀態，檢察授權及控制，犯法使用正式檢測功能
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_IsAuthorized()
        {
            GarraDex.TReturnCode rc;

            // A non-success value comes back as a return code, not as an exception, so callers
            // must test it.
            rc = DalsaVex_IsAuthorized();

            return rc;
        }


        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 查詢這個 DLL 的資訊。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_GetDLLInfo(ref String strsDLLInfo)
        {
            // rc decides below whether the buffer is turned into a string.
            GarraDex.TReturnCode rc;
            // The library writes its info text, up to 255 bytes, into this unmanaged buffer, which
            // the garbage collector does not track, so the FreeHGlobal below is the only release.
            // The library sees this buffer only during the call and must not keep the pointer,
            // because it is freed as soon as the call returns.
            IntPtr UnManagedStr = Marshal.AllocHGlobal(255);

            // AllocHGlobal does not zero the memory, so the buffer holds meaningful bytes only
            // where the library wrote them.
            rc = DalsaVex_GetDLLInfo(UnManagedStr);
            // The buffer is read only on a success code; on any other code, strsDLLInfo keeps the
            // value the caller passed in. PtrToStringAnsi stops at the first zero byte, so the
            // text must end inside the 255 bytes.
            if (GarraDex.TReturnCode.rcSuccess == rc) strsDLLInfo = Marshal.PtrToStringAnsi(UnManagedStr);

            // Runs on both paths, after PtrToStringAnsi has already copied the text into a managed
            // string.
            Marshal.FreeHGlobal(UnManagedStr);
            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 指定回呼函數和程式碼。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static void CS_DalsaVex_AssignCallBackFunc(IntPtr pCallBackFunc)
        {
            // If the pointer was made with Marshal.GetFunctionPointerForDelegate, that delegate
            // must stay reachable for as long as the library may call it, because this wrapper
            // keeps no reference to it.
            DalsaVex_AssignCallBackFunc(pCallBackFunc);
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 指定紀錄檔的資訊函式。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static void CS_DalsaVex_AssignLogInfoFunc(IntPtr pLogInfoFunc)
        {
            // The same lifetime rule applies to a log function pointer built from a delegate: the
            // caller must keep that delegate alive.
            DalsaVex_AssignLogInfoFunc(pLogInfoFunc);
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 清除目前黃金樣本影像。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Clear_Image_GoldenSample(ref IntPtr pGoldImageStart0)
        {
            GarraDex.TReturnCode rc;

            // The caller's pointer variable may be rewritten by the library during this call.
            rc = DalsaVex_Clear_Image_GoldenSample(ref pGoldImageStart0);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 清除目前檢測 RIO 區域。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Clear_Image_CheckROIs()
        {
            GarraDex.TReturnCode rc;

            // Forwards with no arguments and returns the status unchanged.
            rc = DalsaVex_Clear_Image_CheckROIs();

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 清除目前瑕疵搜尋的記憶體
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Clear_AllDefects()
        {
            GarraDex.TReturnCode rc;

            // Forwards with no arguments and returns the status unchanged.
            rc = DalsaVex_Clear_AllDefects();

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數定義黃金樣本影像，將容易會指定影像直接
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Define_Image_GoldenSample(IntPtr pSetImageStart0, ref IntPtr pGoldImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPxl, bool imageDibUpward = true, IntPtr pSetColorTablePointer = default)
        {
            GarraDex.TReturnCode rc;

            // pSetColorTablePointer defaults to IntPtr.Zero, so unless the caller supplies one, no
            // color table pointer reaches the library.
            rc = DalsaVex_Define_Image_GoldenSample(pSetImageStart0, ref pGoldImageStart0, imageWidth, imageHeight, imageRowBytes, imageBitsPerPxl, imageDibUpward, pSetColorTablePointer );

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來定義影像的可輸入範圍，可避免指標溢
        // 出的錯誤，如果不定義，DLL 的預設值會設定為整張
        // 影像的大小可輸入範圍，用戶可以自訂這個有效範圍
        // (以方便達到功能)
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Define_Image_ValidMinMax(int imgMinX, int imgMinY, int imgMaxX, int imgMaxY)
        {
            GarraDex.TReturnCode rc;

            // The bounds are forwarded without being ordered or clamped.
            rc = DalsaVex_Define_Image_ValidMinMax(imgMinX, imgMinY, imgMaxX, imgMaxY);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來定義指定影像的檢測 ROI 區域。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Define_Image_CheckROIs(IntPtr pFirstCheckROI, int checkRoiNum)
        {
            GarraDex.TReturnCode rc;

            // A checkRoiNum of zero or less is passed on unchanged.
            rc = DalsaVex_Define_Image_CheckROIs(pFirstCheckROI, checkRoiNum);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來刪除指定影像的檢測 ROI 區域。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Delete_Image_CheckROIs(GarraDex.TRoiRect deleteInSideMinMax)
        {
            GarraDex.TReturnCode rc;

            // The rectangle is copied into the call by value, so the caller's struct cannot be
            // changed by the library.
            rc = DalsaVex_Delete_Image_CheckROIs(deleteInSideMinMax);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來開啟編輯功能
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Dialog_Setting(IntPtr pImgStart0, int ImgWidth, int ImgHeight, int ImgRowBytes, byte ImgBitsPerPxl, bool ImgDibUpWard, IntPtr pCallbacRenderImageProc = default)
        {
            GarraDex.TReturnCode rc;

            // In this variant ImgDibUpWard has no default, so callers must always state the row
            // order.
            rc = DalsaVex_Dialog_Setting(pImgStart0, ImgWidth, ImgHeight, ImgRowBytes, ImgBitsPerPxl, ImgDibUpWard, pCallbacRenderImageProc);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來開啟編輯功能
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Dialog_Setting_DifferImage(IntPtr pImgStart0, int imgWidth, int imgHeight, int imgRowBytes, byte imgBitsPerPxl, bool imgDibUpWard = true, IntPtr pRotDeg_Gold2Img = default, IntPtr pShiftXY_Gold2Img = default, IntPtr pCallbacRenderImageProc = default)
        {
            GarraDex.TReturnCode rc;

            // The arguments are forwarded in declaration order; the three trailing pointers stay
            // null unless the caller supplies them.
            rc = DalsaVex_Dialog_Setting_DifferImage(pImgStart0, imgWidth, imgHeight, imgRowBytes, imgBitsPerPxl, imgDibUpWard, pRotDeg_Gold2Img, pShiftXY_Gold2Img, pCallbacRenderImageProc );

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來啟動編輯功能
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Edit_Start(ref GarraDex.TRastMouseMoveAction moveAction, TAOIEditAction editAction, int actionTp)
        {
            GarraDex.TReturnCode rc;

            // moveAction is updated in place through the ref chain.
            rc = DalsaVex_Edit_Start(ref moveAction, editAction, actionTp);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來滑鼠點擊在座標點上
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Edit_MouseUp(IntPtr pFirstImageXY, int imageXYNum)
        {
            GarraDex.TReturnCode rc;

            // imageXYNum is not compared with the size of the buffer behind pFirstImageXY.
            rc = DalsaVex_Edit_MouseUp(pFirstImageXY, imageXYNum);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來結束編輯功能
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Edit_End()
        {
            GarraDex.TReturnCode rc;

            rc = DalsaVex_Edit_End();

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來檔案讀取黃金樣本影像
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_File_Load_GoldenImage(String strsFn)
        {
            GarraDex.TReturnCode rc;
            // StringToHGlobalAnsi copies the path into unmanaged memory using the system ANSI code
            // page, so characters outside that code page do not reach the library as typed. A null
            // path gives IntPtr.Zero.
            IntPtr UnManagedStr = Marshal.StringToHGlobalAnsi(strsFn);

            rc = DalsaVex_File_Load_GoldenImage(UnManagedStr);

            // Frees the copy once the call returns; with a null path it receives IntPtr.Zero,
            // which FreeHGlobal ignores.
            Marshal.FreeHGlobal(UnManagedStr);
            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來檔案儲存黃金樣本影像
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_File_Save_GoldenImage(String strsFn)
        {
            GarraDex.TReturnCode rc;
            // Uses the same ANSI conversion as the load wrapper, with the same limits on
            // characters and the same null handling.
            IntPtr UnManagedStr = Marshal.StringToHGlobalAnsi(strsFn);

            rc = DalsaVex_File_Save_GoldenImage(UnManagedStr);

            // The copy lives only for the length of the call and is freed here.
            Marshal.FreeHGlobal(UnManagedStr);
            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 指定影像的瑕疵搜尋，定義在影像的 ROI 內。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_FindDefects(IntPtr pFirstDefectXY, ref int defectNum, int limitMaxDefectNum, IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool ImgDIBUpWard = true, IntPtr pSetMinDefectSizeMm = default, IntPtr pSetMaxDefectSizeMm = default, bool blDoAlignment = false, IntPtr pShiftXY_Gold2Test = default, IntPtr pRotDeg_Gold2Test = default)
        {
            GarraDex.TReturnCode rc;

            // defectNum is passed by reference, so after the call it holds the count the library
            // wrote. The buffer behind pFirstDefectXY belongs to the caller and is neither sized
            // nor checked here against limitMaxDefectNum.
            rc = DalsaVex_FindDefects(pFirstDefectXY, ref defectNum, limitMaxDefectNum, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, ImgDIBUpWard, pSetMinDefectSizeMm, pSetMaxDefectSizeMm, blDoAlignment, pShiftXY_Gold2Test, pRotDeg_Gold2Test);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來重最少 400 x 400 像素重最小的資料區域，自動的由影像中查詢出兩個由 Blob 定義的對位點，要求傳來的兩個初相對座標點的範圍必須由左上角(0,0)算起並且需要有 400 pixel (以 600pixel 為佳) 大的空間可供查詢。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Get_AutoFiducialMarks_Blob(ref GarraDex.TSingleXY getFidMark1, ref GarraDex.TSingleXY getFidMark2, IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPixel, bool imageDibUpward = true, IntPtr pSetStartXY1 = default, IntPtr pSetStartXY2 = default)
        {
            GarraDex.TReturnCode rc;

            // The two marks are written back through ref; the start-point pointers stay null
            // unless supplied.
            rc = DalsaVex_Get_AutoFiducialMarks_Blob(ref getFidMark1, ref getFidMark2, pImageStart0, imageWidth, imageHeight, imageRowBytes, imageBitsPerPixel, imageDibUpward, pSetStartXY1, pSetStartXY2 );

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來指定影像使用用戶自訂的記錄方式，查詢 2 個在影像中的對位點(FiducialMark)，如果影像有 MarkROI ，則再查詢方式，不使用外部指定的 ROI 以目前影像為主。 有 MarkROI 矩例區域時，試著搜尋 Marks。            這個對位點的偵測，DLL 會自動搜尋影像中與 MarkROI 相同的 Feature，如果 Feature 太大或太小，會自動的在影像中搜尋 Feature 將 Marks對位完成。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Get_FiducialMarks_ByStoredMarkROI(ref GarraDex.TSingleXY getFidMark1, ref GarraDex.TSingleXY getFidMark2, IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPixel, bool imageDibUpward = true)
        {
            GarraDex.TReturnCode rc;

            // Both mark structs are updated in the caller's variables through ref.
            rc = DalsaVex_Get_FiducialMarks_ByStoredMarkROI(ref getFidMark1, ref getFidMark2, pImageStart0, imageWidth, imageHeight, imageRowBytes, imageBitsPerPixel, imageDibUpward);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 指定影像使用用戶自訂的記錄方式，自動的搜尋可能的檢測 ROI 區域。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Get_AutoCheckROIs(IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte imageBitsPerPxl, bool imageDibUpWard, ref IntPtr pFirstRoi, ref int roiNum, ulong roiEnableParams = 18446744073709551615UL, int setMinRoiPxlW = 5, int setMaxRoiPxlW = 0, int setRoiExpandW = 5)
        {
            GarraDex.TReturnCode rc;

            // Because the wrapper passes roiEnableParams explicitly, its own default, every bit
            // set, is the one that reaches the library.
            rc = DalsaVex_Get_AutoCheckROIs(pImageStart0, imageWidth, imageHeight, imageRowBytes, imageBitsPerPxl, imageDibUpWard, ref pFirstRoi, ref roiNum, roiEnableParams, setMinRoiPxlW, setMaxRoiPxlW, setRoiExpandW);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 由兩個區域指定，兩個參考座標(FrMark)，轉換到兩個目的座標(ToMark)，求出 Rotation 角度及 Shift X/Y 的數值
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Get_RotateShift_ByAlignMark(int imageWidth, int imageHeight, GarraDex.TSingleXY frMark1, GarraDex.TSingleXY frMark2, GarraDex.TSingleXY toMark1, GarraDex.TSingleXY toMark2, ref float rotDegree, ref GarraDex.TSingleXY shiftXY)
        {
            GarraDex.TReturnCode rc;

            // The mark values are copies; only rotDegree and shiftXY are updated for the caller.
            rc = DalsaVex_Get_RotateShift_ByAlignMark(imageWidth, imageHeight, frMark1, frMark2, toMark1, toMark2, ref rotDegree, ref shiftXY);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 由黃金樣本影像與指定影像，求出 Rotation 角度及 Shift X/Y 的數值
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Get_RotateShift_FromGoldenImage(ref float rotDeg_Gold2Test, ref GarraDex.TSingleXY shiftXY_Gold2Test, IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool ImgDIBUpWard = true)
        {
            GarraDex.TReturnCode rc;

            // The rotation and shift reach the caller's variables through ref.
            rc = DalsaVex_Get_RotateShift_FromGoldenImage(ref rotDeg_Gold2Test, ref shiftXY_Gold2Test, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, ImgDIBUpWard);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來查詢兩個輸入的影像，產生一種差異影像出來
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Get_DifferImage(IntPtr pFrImageStart0, int FrImageWidth, int FrImageHeight, int FrImageRowBytes, byte FrImageBitsPerPxl, bool FrImageDibUpWard, IntPtr pToImageStart0, int ToImageWidth, int ToImageHeight, int ToImageRowBytes, byte ToImageBitsPerPxl, bool ToImageDibUpWard, ref IntPtr pDiffImageStart0, ref int DiffImageWidth, ref int DiffImageHeight, ref int DiffImageRowBytes, ref byte DiffImageBitsPerPxl, ref bool DiffImageDibUpWard, IntPtr pSetDiffColor_ARGB = default, IntPtr pSetRotDegree = default, IntPtr pSetShiftXY = default, IntPtr pSetDifferImageWidth = default)
        {
            GarraDex.TReturnCode rc;

            // All six difference-image outputs flow back through ref. On a failure code, the
            // caller's variables keep whatever the library left in them.
            rc = DalsaVex_Get_DifferImage(pFrImageStart0, FrImageWidth, FrImageHeight, FrImageRowBytes, FrImageBitsPerPxl, FrImageDibUpWard, pToImageStart0, ToImageWidth, ToImageHeight, ToImageRowBytes, ToImageBitsPerPxl, ToImageDibUpWard, ref pDiffImageStart0, ref DiffImageWidth, ref DiffImageHeight, ref DiffImageRowBytes, ref DiffImageBitsPerPxl, ref DiffImageDibUpWard, pSetDiffColor_ARGB, pSetRotDegree, pSetShiftXY, pSetDifferImageWidth);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來將 AOI 影像繪製在影像上
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Paint_AoiObjects(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel, bool cnvDIBUpWard = true, bool blSolidMask = true, byte alphaValue = 70, IntPtr pAtRastView = default, IntPtr pAlignedView = default)
        {
            GarraDex.TReturnCode rc;

            // alphaValue and the two bool flags keep the wrapper's defaults unless the caller
            // supplies them.
            rc = DalsaVex_Paint_AoiObjects(CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, cnvDIBUpWard, blSolidMask, alphaValue, pAtRastView, pAlignedView);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 指定 DC 畫面中可以見的 AOI 使用對象。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Paint_Set_Visible_AoiObjects(ulong paintObjs = 18446744073709551615UL)
        {
            GarraDex.TReturnCode rc;

            // The mask goes through unchanged; a caller passing 0 sends a mask with no bit set.
            rc = DalsaVex_Paint_Set_Visible_AoiObjects(paintObjs);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來更新指定的繪圖畫面。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Paint_UpdateView(IntPtr pAtRastView)
        {
            GarraDex.TReturnCode rc;

            // Forwards the caller's view pointer unchanged.
            rc = DalsaVex_Paint_UpdateView(pAtRastView);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來查詢目前影像中的檢測 ROI 區域的分組數量和每組的指鍾，需要由外部使用指鍾指一塊足夠大的記憶體
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Query_CurrentCheckROIs(ref IntPtr pFirstRoi, ref int roiNum)
        {
            GarraDex.TReturnCode rc;

            // Both outputs reach the caller's variables through ref.
            rc = DalsaVex_Query_CurrentCheckROIs(ref pFirstRoi, ref roiNum);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來 查詢目前黃金樣本影像的指標和屬性
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Query_Image_GoldenSample(ref IntPtr pGoldImageStart0, ref int goldImageWidth, ref int goldImageHeight, ref int goldImageRowBytes, ref byte goldImageBitsPerPxl, ref bool goldImageDibUpward)
        {
            GarraDex.TReturnCode rc;

            // goldImageDibUpward returns as a four-byte BOOL and is converted to a managed bool on
            // the way back.
            rc = DalsaVex_Query_Image_GoldenSample(ref pGoldImageStart0, ref goldImageWidth, ref goldImageHeight, ref goldImageRowBytes, ref goldImageBitsPerPxl, ref goldImageDibUpward);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來 查詢目前影像的單位像素尺寸。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Query_ResolutionMmPerPixel(ref double resMmPerPxl)
        {
            GarraDex.TReturnCode rc;

            // resMmPerPxl is written back to the caller's variable through ref.
            rc = DalsaVex_Query_ResolutionMmPerPixel(ref resMmPerPxl);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來查詢影像繪圖時可以使用的記憶體繪圖時可以應用的物件標記和顏色。
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Query_Color_PaintObjects(TAoiElement objId, ref uint objColor)
        {
            GarraDex.TReturnCode rc;

            // The color comes back as an unsigned 32-bit value through ref.
            rc = DalsaVex_Query_Color_PaintObjects(objId, ref objColor);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來設定對位點的 ROI (一種搜尋 Pattern matching 的方法，指的是搜尋點的概念)
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_MarkROI_2PeakPoints(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30)
        {
            GarraDex.TReturnCode rc;

            // lineWidth stays 30 unless the caller supplies another value.
            rc = DalsaVex_Set_MarkROI_2PeakPoints(lineRoi1SXY, lineRoi1EXY, lineRoi2SXY, lineRoi2EXY, lineWidth);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來設定對位點的 ROI (一種搜尋 Pattern matching 的方法，指的是搜尋兩個線條的概念)
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_MarkROI_2Lines(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30)
        {
            GarraDex.TReturnCode rc;

            // Forwarded the same way as the other two MarkROI setters.
            rc = DalsaVex_Set_MarkROI_2Lines(lineRoi1SXY, lineRoi1EXY, lineRoi2SXY, lineRoi2EXY, lineWidth);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來設定對位點的 ROI (一種搜尋 Pattern matching 的方法，指的是搜尋 blob 的概念)
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_MarkROI_2Blobs(GarraDex.TIntegerXY lineRoi1SXY, GarraDex.TIntegerXY lineRoi1EXY, GarraDex.TIntegerXY lineRoi2SXY, GarraDex.TIntegerXY lineRoi2EXY, int lineWidth = 30)
        {
            GarraDex.TReturnCode rc;

            // Forwarded the same way as the other two MarkROI setters.
            rc = DalsaVex_Set_MarkROI_2Blobs(lineRoi1SXY, lineRoi1EXY, lineRoi2SXY, lineRoi2EXY, lineWidth);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來 指定影像差異時可容忍的 RGB 差異範圍
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_Defect_RGBTolerance(byte tolR, byte tolG, byte tolB)
        {
            GarraDex.TReturnCode rc;

            // The tolerances travel as three separate bytes, one per channel.
            rc = DalsaVex_Set_Defect_RGBTolerance(tolR, tolG, tolB);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來指定目前的影像解析度(每像素為單位尺寸)
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_ResolutionMmPerPixel(double resMmPerPxl)
        {
            GarraDex.TReturnCode rc;

            // The double is forwarded without any range check.
            rc = DalsaVex_Set_ResolutionMmPerPixel(resMmPerPxl);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來 指定影像繪圖時物件的顏色
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_Color_PaintObjects(TAoiElement objId, uint objColor)
        {
            GarraDex.TReturnCode rc;

            // objColor is passed by value, so the caller's variable is never modified.
            rc = DalsaVex_Set_Color_PaintObjects(objId, objColor);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來設定影像處理程序的設定值
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_ImageProcess(IntPtr pSetImgPrcSetting)
        {
            GarraDex.TReturnCode rc;

            // The settings pointer is forwarded by value; the memory behind it stays the caller's.
            rc = DalsaVex_Set_ImageProcess(pSetImgPrcSetting);

            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來設定一些 DLL 需要特別規範的資料
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Set_StringParam(int strID, String strsParam)
        {
            GarraDex.TReturnCode rc;
            IntPtr UnManagedStr = Marshal.StringToHGlobalAnsi(strsParam);

            // strsParam goes through the same ANSI copy and free as the file-name wrappers, so a
            // null string reaches the library as a null pointer.
            rc = DalsaVex_Set_StringParam(strID, UnManagedStr);

            Marshal.FreeHGlobal(UnManagedStr);
            return rc;
        }

        /*****************************************/
        // ValdaVioAOI256.dll.h
        // 這個函數用來設定是否縮小影像輸出結果判斷的縮小影像寬經常設定為影像寬的一半左右，最好設偶數
        //
        // 類型:   同步 Sync
        /*****************************************/
        public static GarraDex.TReturnCode CS_DalsaVex_Update_DownSizeImageWidth(int dnszImgWidth)
        {
            GarraDex.TReturnCode rc;

            // The width is forwarded without any check, so odd values pass just like even ones.
            rc = DalsaVex_Update_DownSizeImageWidth(dnszImgWidth);

            return rc;
        }

        #endregion
    }
}
