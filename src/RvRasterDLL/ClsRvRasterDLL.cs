/*
 * Exposes a native raster imaging library to managed code through StdCall P/Invoke declarations
 * with ANSI text. Each private extern is paired with a public static CS_ wrapper that forwards the
 * same arguments and hands back the library's TReturnCode (or bool). Pixel buffers, colour tables,
 * views and settings cross the boundary as raw IntPtr values, so the wrappers never copy pixel
 * data. The navigation, mouse and convert calls take no view argument, so they act on view state
 * the library keeps between calls. A few helpers add logic of their own: text marshalling around
 * file and parameter calls, canvas-to-image conversion, zooming to a dragged rectangle, and
 * copying a 256-entry colour table into a Bitmap palette.
 */
using GarraDex;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RvRasterDLL
{
    /// <summary>
    /// Static and stateless on the managed side: every member either declares an entry point or
    /// forwards to one, so any state that persists between calls lives inside the native library.
    /// </summary>
    public static class ClsRvRasterDLL
    {
        /// <summary>
        /// Resolved by the normal native library search when the first extern is called, not when
        /// the class loads, so a missing file surfaces as a DllNotFoundException at that first
        /// call.
        /// </summary>
        const string AssemblyName = "RvRasterDLL.dll";
        /// <summary>
        /// Every declaration uses this convention, so the exported functions must be StdCall for
        /// the stack to stay balanced after each call.
        /// </summary>
        const CallingConvention TargetCallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall;
        /// <summary>
        /// Only matters where text crosses the boundary; the string calls below marshal ANSI text
        /// by hand through IntPtr anyway, so their encoding matches this setting.
        /// </summary>
        const CharSet TargetCharSet = CharSet.Ansi;

        /// <summary>
        /// The bool return and bool parameters throughout use the default P/Invoke rule for bool, a
        /// four-byte Win32 BOOL where any nonzero value is true. The four corners pass by
        /// reference, so whatever the library writes back lands in the caller's variables.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "Regular_TRectMinMax", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private bool Regular_TRectMinMax(ref int imgMinX, ref int imgMinY, ref int imgMaxX, ref int imgMaxY);

        /// <summary>
        /// pFirstValue points at a buffer the caller supplies, and valueNum is passed by reference,
        /// so the library can both read it and rewrite it. pGetImgPrcSetting is also by reference
        /// and may come back as a different pointer.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Query_Value_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, TRastImageProcessMode imgPrcId, IntPtr pFirstValue, ref int valueNum);
        /// <summary>
        /// aEnable is written back through the reference, so the caller's flag holds the library's
        /// answer only when the call succeeds.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Query_Enable_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, TRastImageProcessMode imgPrcId, ref bool aEnable);
        /// <summary>
        /// Only the start of the value block is passed, with no count, so the buffer behind
        /// pFirstValue must already be laid out the way the library expects for this mode.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Set_Value_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Set_Value_ImageProcess(TRastImageProcessMode imgPrcId, IntPtr pFirstValue);
        /// <summary>
        /// Unlike the value setter, this takes no buffer: only the mode identifier and one BOOL
        /// flag cross the boundary.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Set_Enable_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Set_Enable_ImageProcess(TRastImageProcessMode imgPrcId, bool aEnable);

        /// <summary>
        /// Takes no arguments; the answer comes back only as a TReturnCode, so the caller must
        /// compare it against the success code.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_IsAuthorized", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_IsAuthorized();

        /// <summary>
        /// The library returns a pointer to its own text through sDLLInfo rather than filling a
        /// caller buffer; the wrapper below turns it into a managed string.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_GetDLLInfo", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_GetDLLInfo(ref IntPtr sDLLInfo);
        /// <summary>
        /// Receives a delegate that the marshaller turns into a native function pointer. The caller
        /// must keep that delegate referenced for as long as the library may call it, because these
        /// wrappers hold no reference of their own.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_AssignCallBackFunc", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private void RvRaster_AssignCallBackFunc(OnRunningProgressHandler pCallBackFunc);
        [DllImport(AssemblyName, EntryPoint = "RvRaster_AssignLogInfoFunc", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private void RvRaster_AssignLogInfoFunc(OnLogInfoHandler pLogInfoFunc);
        /// <summary>
        /// Registers a handler for integer parameter setting in the same way as the other callback
        /// assignments; the same rule about keeping the delegate alive applies.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "DalsaVex_AssignSetIntParamProc", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private void DalsaVex_AssignSetIntParamProc(OnSetIntParamHandler pSetIntProc);
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Clear_PaintShape", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Clear_PaintShape();
        /// <summary>
        /// The input point is passed by value and the result by reference; both use TSingleXY, so
        /// its layout must match the library's pair of floats.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Convert_ImageToCanvasXY", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Convert_ImageToCanvasXY(TSingleXY imageXY, ref TSingleXY canvasXY);
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Convert_CanvasToImageXY", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Convert_CanvasToImageXY(TSingleXY canvasXY, ref TSingleXY imageXY);

        /// <summary>
        /// Takes two images, the source ("Fr") and the target ("To"), each described by start
        /// pointer, width, height, row stride, bits per pixel and a row-order flag. The three
        /// trailing pointers default to IntPtr.Zero when the caller leaves them out.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Dialog_Setting_DifferImage", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Dialog_Setting_DifferImage(ref IntPtr pGetImgPrcSetting,
                                                                IntPtr pFrImgStart0, int FrImgWidth, int FrImgHeight, int FrImgRowBytes, byte FrImgBitsPerPxl, bool FrImgDibUpWard,
                                                                IntPtr pToImgStart0, int ToImgWidth, int ToImgHeight, int ToImgRowBytes, byte ToImgBitsPerPxl, bool ToImgDibUpWard,
                                                                IntPtr pRotDeg_Fr2To = default(IntPtr), IntPtr pShiftXY_Fr2To = default(IntPtr), IntPtr pCallbacRenderImageProc = default(IntPtr));
        /// <summary>
        /// A single-image counterpart of the two-image settings dialog. The optional render
        /// callback pointer defaults to IntPtr.Zero, and the chosen settings come back through
        /// pGetImgPrcSetting.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Dialog_ImageProcess", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Dialog_ImageProcess(ref IntPtr pGetImgPrcSetting, IntPtr pImgStart0,
                                                        int ImgWidth, int ImgHeight, int ImgRowBytes, byte ImgBitsPerPxl, bool ImgDibUpWard,
                                                        IntPtr pCallbacRenderImageProc = default(IntPtr));
        /// <summary>
        /// The rotation in degrees and the X/Y shift go in by value, and the library answers with a
        /// view pointer written into pGetRastView.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Get_AlignedView", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Get_AlignedView(float ImgRotDeg, float ImgShiftX, float ImgShiftY, ref IntPtr pGetRastView);
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Get_CurrentView", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Get_CurrentView(ref IntPtr pGetRastView);

        /// <summary>
        /// The file name travels as a pointer to ANSI text the wrapper allocates. Every image
        /// description field is passed by reference, because the library fills in the loaded
        /// image's buffer, geometry and colour table.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Image_LoadToMemory", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Image_LoadToMemory(IntPtr sImageFileName, ref IntPtr pImageStart0, ref int stride_RowBytes, ref int imagePixelWidth, ref int imagePixelHeight, ref byte bitPerPixel, ref bool aImgDIBUpWard, ref IntPtr pGetCorTable0);
        /// <summary>
        /// Pixel buffer and colour table go in by value. Stride, width and height are still passed
        /// by reference, so the library may write them back. The optional flag defaults to true and
        /// the colour table to IntPtr.Zero.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Image_SaveFromMemory", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Image_SaveFromMemory(IntPtr sImageFileName, IntPtr pImageStart0, ref int stride_RowBytes, ref int imagePixelWidth, ref int imagePixelHeight, byte bitPerPixel, bool aImgDIBUpWard = true, IntPtr pSetColorTable0 = default(IntPtr));
        /// <summary>
        /// Works like the plain loader, except the file name is an output: the library hands back a
        /// pointer to the name chosen in its dialog.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Image_LoadToMemory_Dialog", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Image_LoadToMemory_Dialog(ref IntPtr pGetFileName, ref IntPtr pImageStart0, ref int stride_RowBytes, ref int imagePixelWidth, ref int imagePixelHeight, ref byte bitPerPixel, ref bool aImgDIBUpWard, ref IntPtr pGetCorTable0);
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Image_SaveFromMemory_Dialog", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Image_SaveFromMemory_Dialog(ref IntPtr pGetFileName, IntPtr pImageStart0, ref int stride_RowBytes, ref int imagePixelWidth, ref int imagePixelHeight, byte bitPerPixel, bool aImgDIBUpWard = true, IntPtr pSetColorTable0 = default(IntPtr));

        /// <summary>
        /// The canvas and the image are each described by scan-line start, row stride, width,
        /// height and bits per pixel. The stride must match the buffer, because rows are often
        /// padded: 101 pixels at 24 bits fill 303 bytes, and a four-byte-aligned layout pads that
        /// to a stride of 304. alphaValue ranges from 0 to 255 and defaults to 255.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
            IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool cnvDIBUpWard = true, bool ImgDIBUpWard = true, IntPtr pSetRastView = default(IntPtr), byte alphaValue = 255);
        /// <summary>
        /// Same canvas and image layout as RvRaster_Paint, plus a view pointer the library writes
        /// back and an integer scale factor that defaults to 1.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_Scale", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_Scale(ref IntPtr pGetView, IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
            IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool cnvDIBUpWard = true, bool ImgDIBUpWard = true, int scaleImgDivCnv = 1);
        /// <summary>
        /// The argument order differs from RvRaster_Paint: here each buffer's width and height come
        /// before its row stride, and bits per pixel is a byte. Call sites cannot be copied between
        /// the two without reordering.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_TwoImages", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_TwoImages(IntPtr CnvScan0, int CnvWidth, int CnvHeight, int CnvRowBytes, byte CnvBitsPerPxl, bool cnvDIBUpWard,
                                        IntPtr pFrImgStart0, int FrImgWidth, int FrImgHeight, int FrImgRowBytes, byte FrImgBitsPerPxl, bool FrImgDibUpWard,
                                        IntPtr pToImgStart0, int ToImgWidth, int ToImgHeight, int ToImgRowBytes, byte ToImgBitsPerPxl, bool ToImgDibUpWard,
                                        bool blShowDifference = true, IntPtr pAlignRotDeg_Fr2To = default(IntPtr), IntPtr pAlignShiftXY_Fr2To = default(IntPtr),
                                        IntPtr pSetRastView = default(IntPtr), byte alphaValue = 255);
        /// <summary>
        /// Same argument order as RvRaster_Paint, without a view pointer or alpha.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_Home", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_Home(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
                                                       IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool cnvDIBUpWard = true, bool ImgDIBUpWard = true);
        /// <summary>
        /// The four zoom bounds lead the list, ahead of the canvas and image descriptions, which
        /// follow the RvRaster_Paint order.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_Zoom", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_Zoom(int ImgZoomMinX, int ImgZoomMinY, int ImgZoomMaxX, int ImgZoomMaxY,
                                                       IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
                                                       IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool cnvDIBUpWard = true, bool ImgDIBUpWard = true);

        /// <summary>
        /// Hands the library a view pointer to adopt; the navigation calls below then change the
        /// view it keeps.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView(IntPtr pSetRastView);
        /// <summary>
        /// Only the new canvas size crosses the boundary, so the library must already hold the view
        /// it adjusts.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_CanvasResized", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_CanvasResized(int CnvWidth, int CnvHeight);
        /// <summary>
        /// Sets the view angle with one float in degrees.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_Degree", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_Degree(float aDegree);
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_Home", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_Home(int CnvWidth, int CnvHeight, int ImgWidth, int ImgHeight);
        /// <summary>
        /// Centres on an image coordinate as floats, not a canvas coordinate, so canvas positions
        /// need converting first.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_ViewAt", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_ViewAt(float imgX, float imgY);
        /// <summary>
        /// These step calls take no arguments; the step size is decided entirely inside the
        /// library.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_ViewLeft", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_ViewLeft();
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_ViewRight", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_ViewRight();
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_ViewUp", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_ViewUp();
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_ViewDown", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_ViewDown();
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_ZoomIn", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_ZoomIn();
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_ZoomOut", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_ZoomOut();
        /// <summary>
        /// The three mouse calls take canvas coordinates and work as a down, move, up sequence on
        /// the library's view state, so they are expected in that order.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_MouseDown", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_MouseDown(float canvasX, float canvasY);
        /// <summary>
        /// The move action defaults to maNone when the caller omits it.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_MouseMove", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_MouseMove(float canvasX, float canvasY, TRastMouseMoveAction aMouseMoveAction = TRastMouseMoveAction.maNone);
        /// <summary>
        /// pCallbacRenderImageProc is a managed TProcedure delegate, marshalled to a function
        /// pointer for the duration of the call; a null delegate goes through as a null pointer.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_MouseUp", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_MouseUp(float canvasX, float canvasY, TProcedure pCallbacRenderImageProc = null, IntPtr pExternalMouseUpFunc = default(IntPtr));
        /// <summary>
        /// wheelDelta is passed as a float, so an integer wheel delta from a UI event must be
        /// converted before the call.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_MouseWheel", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_MouseWheel(float wheelDelta);
        /// <summary>
        /// Takes image-space bounds and the canvas size; the helper Paint_UpdateView_Zoom below
        /// derives those bounds from two canvas points.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Paint_UpdateView_Zoom", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Paint_UpdateView_Zoom(int ImgZoomMinX, int ImgZoomMinY, int ImgZoomMaxX, int ImgZoomMaxY, int CnvWidth, int CnvHeight);

        /// <summary>
        /// The resolution comes back through the reference as a double in millimetres per pixel.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Query_ResolutionMmPerPixel", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Query_ResolutionMmPerPixel(ref double resMmPerPxl);
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Set_Visible_TRastElement", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Set_Visible_TRastElement(TRastElement visibleID, bool aVisible);
        /// <summary>
        /// Only the value is passed; the library keeps it for later queries through the matching
        /// query call.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Set_ResolutionMmPerPixel", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Set_ResolutionMmPerPixel(double resMmPerPxl);

        /// <summary>
        /// The text goes as a raw pointer, so the caller allocates and frees the ANSI copy; the
        /// wrapper below does both around the call.
        /// </summary>
        [DllImport(AssemblyName, EntryPoint = "RvRaster_Set_StringParam", CharSet = TargetCharSet, CallingConvention = TargetCallingConvention)]
        extern static private TReturnCode RvRaster_Set_StringParam(int strID, IntPtr sParam);

        /// <summary>
        /// Forwards the four references, so any rewrite the library makes reaches the caller's own
        /// variables.
        /// </summary>
        public static bool CS_Regular_TRectMinMax(ref int imgMinX, ref int imgMinY, ref int imgMaxX, ref int imgMaxY) => Regular_TRectMinMax(ref imgMinX, ref imgMinY, ref imgMaxX, ref imgMaxY);

        /// <summary>
        /// The four image-process wrappers add nothing to the externs; buffer ownership and the
        /// meaning of valueNum stay with the caller and the library.
        /// </summary>
        public static TReturnCode CS_RvRaster_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, TRastImageProcessMode imgPrcId, IntPtr pFirstValue, ref int valueNum) => RvRaster_Query_Value_ImageProcess(ref pGetImgPrcSetting, imgPrcId, pFirstValue, ref valueNum);
        public static TReturnCode CS_RvRaster_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, TRastImageProcessMode imgPrcId, ref bool aEnable) => RvRaster_Query_Enable_ImageProcess(ref pGetImgPrcSetting, imgPrcId, ref aEnable);
        public static TReturnCode CS_RvRaster_Set_Value_ImageProcess(TRastImageProcessMode imgPrcId, IntPtr pFirstValue) => RvRaster_Set_Value_ImageProcess(imgPrcId, pFirstValue);
        public static TReturnCode CS_RvRaster_Set_Enable_ImageProcess(TRastImageProcessMode imgPrcId, bool aEnable) => RvRaster_Set_Enable_ImageProcess(imgPrcId, aEnable);

        /// <summary>
        /// Returns the raw code without interpreting it; a caller wanting a yes/no answer compares
        /// it to rcSuccess.
        /// </summary>
        public static TReturnCode CS_RvRaster_IsAuthorized() => RvRaster_IsAuthorized();
        /// <summary>
        /// The library owns the returned text; it is copied into strDLLInfo.
        /// </summary>
        public static TReturnCode CS_RvRaster_GetDLLInfo(ref string strDLLInfo)
        {
            // Starts as IntPtr.Zero so that, if the library writes nothing, the conversion below
            // sees a null pointer.
            IntPtr strPtr = IntPtr.Zero;
            var result = RvRaster_GetDLLInfo(ref strPtr);
            // PtrToStringAnsi copies up to the first zero byte and returns null for a zero
            // pointer. The copy happens whatever the result code is, so strDLLInfo can be null or
            // stale text after a failed call.
            strDLLInfo = Marshal.PtrToStringAnsi(strPtr);
            return result;
        }
        /// <summary>
        /// These three assignment wrappers pass the delegate straight through and keep no reference
        /// to it.
        /// </summary>
        public static void CS_RvRaster_AssignCallBackFunc(OnRunningProgressHandler pCallBackFunc) => RvRaster_AssignCallBackFunc(pCallBackFunc);
        public static void CS_RvRaster_AssignLogInfoFunc(OnLogInfoHandler pLogInfoFunc) => RvRaster_AssignLogInfoFunc(pLogInfoFunc);
        public static void CS_DalsaVex_AssignSetIntParamProc(OnSetIntParamHandler pSetIntProc) => DalsaVex_AssignSetIntParamProc(pSetIntProc);
        public static TReturnCode CS_RvRaster_Clear_PaintShape() => RvRaster_Clear_PaintShape();
        public static TReturnCode CS_RvRaster_Convert_ImageToCanvasXY(TSingleXY imageXY, ref TSingleXY canvasXY) => RvRaster_Convert_ImageToCanvasXY(imageXY, ref canvasXY);
        public static TReturnCode CS_RvRaster_Convert_CanvasToImageXY(TSingleXY canvasXY, ref TSingleXY imageXY) => RvRaster_Convert_CanvasToImageXY(canvasXY, ref imageXY);
        /// <summary>
        /// Wraps the struct-based conversion in plain floats and reduces the TReturnCode to a bool
        /// that is true only for rcSuccess.
        /// </summary>
        public static bool Convert_CanvasToImageXY(float canvasX, float canvasY, ref float imageX, ref float imageY)
        {
            TSingleXY canvasXY = new TSingleXY() { X = canvasX, Y = canvasY };
            // imageXY is seeded with the caller's current values, so if the library leaves it
            // untouched those values come back unchanged.
            TSingleXY imageXY = new TSingleXY() { X = imageX, Y = imageY };
            var result = CS_RvRaster_Convert_CanvasToImageXY(canvasXY, ref imageXY);
            // The outputs are copied back even when the call fails, so callers should check the
            // return value before trusting imageX and imageY.
            imageX = imageXY.X;
            imageY = imageXY.Y;

            return TReturnCode.rcSuccess == result;
        }

        /// <summary>
        /// Forwards both image descriptions in the same order as the extern. The three optional
        /// pointers keep their IntPtr.Zero defaults unless the caller supplies them.
        /// </summary>
        public static TReturnCode CS_RvRaster_Dialog_Setting_DifferImage(ref IntPtr pGetImgPrcSetting,
                                                                IntPtr pFrImgStart0, int FrImgWidth, int FrImgHeight, int FrImgRowBytes, byte FrImgBitsPerPxl, bool FrImgDibUpWard,
                                                                IntPtr pToImgStart0, int ToImgWidth, int ToImgHeight, int ToImgRowBytes, byte ToImgBitsPerPxl, bool ToImgDibUpWard,
                                                                IntPtr pRotDeg_Fr2To = default(IntPtr), IntPtr pShiftXY_Fr2To = default(IntPtr), IntPtr pCallbacRenderImageProc = default(IntPtr)) 
            => RvRaster_Dialog_Setting_DifferImage(ref pGetImgPrcSetting, pFrImgStart0, FrImgWidth, FrImgHeight, FrImgRowBytes, FrImgBitsPerPxl, FrImgDibUpWard,
                                                         pToImgStart0, ToImgWidth, ToImgHeight, ToImgRowBytes, ToImgBitsPerPxl, ToImgDibUpWard, pRotDeg_Fr2To, pShiftXY_Fr2To, pCallbacRenderImageProc);

        /// <summary>
        /// Passes the caller's buffer pointer through unchanged; the settings pointer comes back by
        /// reference.
        /// </summary>
        public static TReturnCode CS_RvRaster_Dialog_ImageProcess(ref IntPtr pGetImgPrcSetting, IntPtr pImgStart0,
                                                    int ImgWidth, int ImgHeight, int ImgRowBytes, byte ImgBitsPerPxl, bool ImgDibUpWard, 
                                                    IntPtr pCallbacRenderImageProc = default(IntPtr)) 
            => RvRaster_Dialog_ImageProcess(ref pGetImgPrcSetting, pImgStart0, ImgWidth, ImgHeight, ImgRowBytes, ImgBitsPerPxl, ImgDibUpWard, pCallbacRenderImageProc);
 
        /// <summary>
        /// The two view getters return the library's pointer through the reference without copying
        /// the view it points to.
        /// </summary>
        public static TReturnCode CS_RvRaster_Get_AlignedView(float ImgRotDeg, float ImgShiftX, float ImgShiftY, ref IntPtr pGetRastView) => RvRaster_Get_AlignedView(ImgRotDeg, ImgShiftX, ImgShiftY, ref pGetRastView);
        public static TReturnCode CS_RvRaster_Get_CurrentView(ref IntPtr pGetRastView) => RvRaster_Get_CurrentView(ref pGetRastView);

        /// <summary>
        /// The caller's file name is copied into unmanaged ANSI memory because the extern takes a
        /// raw pointer. The image buffer and colour table pointers that come back are produced by
        /// the library, not this wrapper.
        /// </summary>
        public static TReturnCode CS_RvRaster_Image_LoadToMemory(string strImageFileName, ref IntPtr pImageStart0, ref int stride_RowBytes, ref int imagePixelWidth, ref int imagePixelHeight, ref byte bitPerPixel, ref bool aImgDIBUpWard, ref IntPtr pGetCorTable0)
        {
            IntPtr strPtr = Marshal.StringToHGlobalAnsi(strImageFileName);
            var result = RvRaster_Image_LoadToMemory(strPtr, ref pImageStart0, ref stride_RowBytes, ref imagePixelWidth, ref imagePixelHeight, ref bitPerPixel, ref aImgDIBUpWard, ref pGetCorTable0);
            // Freed right after the call returns, so the library must not keep the name pointer
            // beyond this call.
            Marshal.FreeHGlobal(strPtr);
            return result;
        }
        /// <summary>
        /// Allocates and frees the file name exactly like the loader. Stride, width and height are
        /// passed by reference and may be rewritten by the library.
        /// </summary>
        public static TReturnCode CS_RvRaster_Image_SaveFromMemory(string strImageFileName, IntPtr pImageStart0, ref int stride_RowBytes, ref int imagePixelWidth, ref int imagePixelHeight, byte bitPerPixel, bool aImgDIBUpWard = true, IntPtr pSetColorTable0 = default(IntPtr))
        {
            IntPtr strPtr = Marshal.StringToHGlobalAnsi(strImageFileName);
            var result = RvRaster_Image_SaveFromMemory(strPtr, pImageStart0, ref stride_RowBytes, ref imagePixelWidth, ref imagePixelHeight, bitPerPixel, aImgDIBUpWard, pSetColorTable0);
            Marshal.FreeHGlobal(strPtr);
            return result;
        }

        /// <summary>
        /// The dialog hands back the chosen file name in text the library owns; it is copied into
        /// strImageFileName.
        /// </summary>
        public static TReturnCode CS_RvRaster_Image_LoadToMemory_Dialog(ref string strImageFileName, ref IntPtr pImageStart0, ref int stride_RowBytes, ref int imagePixelWidth, ref int imagePixelHeight, ref byte bitPerPixel, ref bool aImgDIBUpWard, ref IntPtr pGetCorTable0)
        {
            // Starts as zero; the library replaces it with a pointer to the name picked in the
            // dialog.
            IntPtr strPtr = IntPtr.Zero;
            var result = RvRaster_Image_LoadToMemory_Dialog(ref strPtr, ref pImageStart0, ref stride_RowBytes, ref imagePixelWidth, ref imagePixelHeight, ref bitPerPixel, ref aImgDIBUpWard, ref pGetCorTable0);
            // Copied even when the result is not rcSuccess; a zero pointer gives null, for example
            // when nothing was written back.
            strImageFileName = Marshal.PtrToStringAnsi(strPtr);
            return result;
        }
        /// <summary>
        /// Mirrors the dialog loader: the wrapper sends no name in and only reads back the name the
        /// library reports.
        /// </summary>
        public static TReturnCode CS_RvRaster_Image_SaveFromMemory_Dialog(ref string strImageFileName, IntPtr pImageStart0, ref int stride_RowBytes, ref int imagePixelWidth, ref int imagePixelHeight, byte bitPerPixel, bool aImgDIBUpWard = true, IntPtr pSetColorTable0 = default(IntPtr))
        {
            IntPtr strPtr = IntPtr.Zero;
            var result = RvRaster_Image_SaveFromMemory_Dialog(ref strPtr, pImageStart0, ref stride_RowBytes, ref imagePixelWidth, ref imagePixelHeight, bitPerPixel, aImgDIBUpWard, pSetColorTable0);
            // As with the loader, the managed copy is taken regardless of the result code, and the
            // wrapper never frees the library's pointer.
            strImageFileName = Marshal.PtrToStringAnsi(strPtr);
            return result;
        }

        /// <summary>
        /// Forwards all fourteen arguments in declaration order. The defaults here repeat the
        /// extern's, so omitted arguments behave the same through either signature.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
            IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool cnvDIBUpWard = true, bool ImgDIBUpWard = true, IntPtr pSetRastView = default(IntPtr), byte alphaValue = 255)
            => RvRaster_Paint(CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, cnvDIBUpWard, ImgDIBUpWard, pSetRastView, alphaValue);
        /// <summary>
        /// The view pointer goes by reference, so the caller receives whatever view the library
        /// reports after painting.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_Scale(ref IntPtr pGetView, IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
              IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool cnvDIBUpWard = true, bool ImgDIBUpWard = true, int scaleImgDivCnv = 1)
             => RvRaster_Paint_Scale(ref pGetView, CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, cnvDIBUpWard, ImgDIBUpWard, scaleImgDivCnv);
        /// <summary>
        /// Keeps the extern's width, height, stride order for every buffer; blShowDifference
        /// defaults to true and alphaValue to 255.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_TwoImages(IntPtr CnvScan0, int CnvWidth, int CnvHeight, int CnvRowBytes, byte CnvBitsPerPxl, bool cnvDIBUpWard,
                                         IntPtr pFrImgStart0, int FrImgWidth, int FrImgHeight, int FrImgRowBytes, byte FrImgBitsPerPxl, bool FrImgDibUpWard,
                                         IntPtr pToImgStart0, int ToImgWidth, int ToImgHeight, int ToImgRowBytes, byte ToImgBitsPerPxl, bool ToImgDibUpWard,
                                         bool blShowDifference = true, IntPtr pAlignRotDeg_Fr2To = default(IntPtr), IntPtr pAlignShiftXY_Fr2To = default(IntPtr),
                                         IntPtr pSetRastView = default(IntPtr), byte alphaValue = 255)
            => RvRaster_Paint_TwoImages(CnvScan0, CnvWidth, CnvHeight, CnvRowBytes, CnvBitsPerPxl, cnvDIBUpWard, pFrImgStart0, FrImgWidth, FrImgHeight, FrImgRowBytes, FrImgBitsPerPxl, FrImgDibUpWard,
                                                 pToImgStart0, ToImgWidth, ToImgHeight, ToImgRowBytes, ToImgBitsPerPxl, ToImgDibUpWard, blShowDifference, pAlignRotDeg_Fr2To, pAlignShiftXY_Fr2To, pSetRastView, alphaValue);
        /// <summary>
        /// Needs only the canvas and image descriptions; no view pointer is passed.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_Home(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
                                                          IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool cnvDIBUpWard = true, bool ImgDIBUpWard = true)
            => RvRaster_Paint_Home(CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, cnvDIBUpWard, ImgDIBUpWard);
        /// <summary>
        /// The zoom bounds are integers in the same units as the image description that follows
        /// them.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_Zoom(int ImgZoomMinX, int ImgZoomMinY, int ImgZoomMaxX, int ImgZoomMaxY,
                                                          IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
                                                          IntPtr ImgScan0, int ImgRowBytes, int ImgWidth, int ImgHeight, int ImgBitsPerPixel, bool cnvDIBUpWard = true, bool ImgDIBUpWard = true)
            => RvRaster_Paint_Zoom(ImgZoomMinX, ImgZoomMinY, ImgZoomMaxX, ImgZoomMaxY, CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, cnvDIBUpWard, ImgDIBUpWard);

        /// <summary>
        /// From here to the mouse-wheel wrapper, each call forwards its arguments unchanged and
        /// returns the library's code.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_UpdateView(IntPtr pSetRastView) => RvRaster_Paint_UpdateView(pSetRastView);
        /// <summary>
        /// Only width and height cross the boundary, so the library must already hold a view for
        /// this to adjust.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_UpdateView_CanvasResized(int CnvWidth, int CnvHeight) => RvRaster_Paint_UpdateView_CanvasResized(CnvWidth, CnvHeight);
        public static TReturnCode CS_RvRaster_Paint_UpdateView_Degree(float aDegree) => RvRaster_Paint_UpdateView_Degree(aDegree);
        /// <summary>
        /// Takes both the canvas and image sizes, unlike the resize call, which takes only the
        /// canvas size.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_UpdateView_Home(int CnvWidth, int CnvHeight, int ImgWidth, int ImgHeight) => RvRaster_Paint_UpdateView_Home(CnvWidth, CnvHeight, ImgWidth, ImgHeight);
        public static TReturnCode CS_RvRaster_Paint_UpdateView_ViewAt(float imgX, float imgY) => RvRaster_Paint_UpdateView_ViewAt(imgX, imgY);
        public static TReturnCode CS_RvRaster_Paint_UpdateView_ViewLeft() => RvRaster_Paint_UpdateView_ViewLeft();
        public static TReturnCode CS_RvRaster_Paint_UpdateView_ViewRight() => RvRaster_Paint_UpdateView_ViewRight();
        public static TReturnCode CS_RvRaster_Paint_UpdateView_ViewUp() => RvRaster_Paint_UpdateView_ViewUp();
        public static TReturnCode CS_RvRaster_Paint_UpdateView_ViewDown() => RvRaster_Paint_UpdateView_ViewDown();
        public static TReturnCode CS_RvRaster_Paint_UpdateView_ZoomIn() => RvRaster_Paint_UpdateView_ZoomIn();
        public static TReturnCode CS_RvRaster_Paint_UpdateView_ZoomOut() => RvRaster_Paint_UpdateView_ZoomOut();
        /// <summary>
        /// Canvas coordinates go straight through; the library keeps the press point for the
        /// matching move and up calls.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_UpdateView_MouseDown(float canvasX, float canvasY) => RvRaster_Paint_UpdateView_MouseDown(canvasX, canvasY);
        public static TReturnCode CS_RvRaster_Paint_UpdateView_MouseMove(float canvasX, float canvasY, TRastMouseMoveAction aMouseMoveAction = TRastMouseMoveAction.maNone) => RvRaster_Paint_UpdateView_MouseMove(canvasX, canvasY, aMouseMoveAction);
        /// <summary>
        /// The delegate is marshalled only for the duration of this call; the optional external
        /// pointer defaults to IntPtr.Zero.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_UpdateView_MouseUp(float canvasX, float canvasY, TProcedure pCallbacRenderImageProc = null, IntPtr pExternalMouseUpFunc = default(IntPtr)) => RvRaster_Paint_UpdateView_MouseUp(canvasX, canvasY, pCallbacRenderImageProc, pExternalMouseUpFunc);
        public static TReturnCode CS_RvRaster_Paint_UpdateView_MouseWheel(float wheelDelta) => RvRaster_Paint_UpdateView_MouseWheel(wheelDelta);
        /// <summary>
        /// Expects image-space bounds; the overload below accepts canvas points instead.
        /// </summary>
        public static TReturnCode CS_RvRaster_Paint_UpdateView_Zoom(int ImgZoomMinX, int ImgZoomMinY, int ImgZoomMaxX, int ImgZoomMaxY, int CnvWidth, int CnvHeight) => RvRaster_Paint_UpdateView_Zoom(ImgZoomMinX, ImgZoomMinY, ImgZoomMaxX, ImgZoomMaxY, CnvWidth, CnvHeight);
        /// <summary>
        /// Zooms to the rectangle dragged between a mouse-down and a mouse-up point on the canvas.
        /// Both corners are converted to image coordinates first, so they map through the same view
        /// before the zoom call changes it. A failed conversion returns false without zooming.
        /// </summary>
        public static bool Paint_UpdateView_Zoom(float canvasDnX, float canvasDnY, float canvasUpX, float canvasUpY, int canvasWidth, int canvasHeight)
        {
            TSingleXY canvasDnXY = new TSingleXY();
            canvasDnXY.X = canvasDnX; canvasDnXY.Y = canvasDnY;
            TSingleXY canvasUpXY = new TSingleXY();
            canvasUpXY.X = canvasUpX; canvasUpXY.Y = canvasUpY;

            TSingleXY imageDnXY = new TSingleXY();
            TSingleXY imageUpXY = new TSingleXY();

            TReturnCode result1 = CS_RvRaster_Convert_CanvasToImageXY(canvasDnXY, ref imageDnXY);
            TReturnCode result2 = CS_RvRaster_Convert_CanvasToImageXY(canvasUpXY, ref imageUpXY);
            // Both conversions run before either result is checked, so a failure in the first
            // still lets the second call happen; the zoom is skipped if either failed.
            if (TReturnCode.rcSuccess != result1 || TReturnCode.rcSuccess != result2) return false;

            // Min and Max make the rectangle valid whichever way the drag went, and the casts
            // truncate toward zero. For example, image corners (150.7, 20.2) and (50.3, 100.9)
            // become bounds 50, 20, 150, 100.
            TReturnCode result = CS_RvRaster_Paint_UpdateView_Zoom((int)Math.Min(imageDnXY.X, imageUpXY.X), (int)Math.Min(imageDnXY.Y, imageUpXY.Y), (int)Math.Max(imageDnXY.X, imageUpXY.X), (int)Math.Max(imageDnXY.Y, imageUpXY.Y), canvasWidth, canvasHeight);
            return TReturnCode.rcSuccess == result;
        }

        /// <summary>
        /// The last three wrappers forward unchanged; resolution stays a double in millimetres per
        /// pixel on both sides.
        /// </summary>
        public static TReturnCode CS_RvRaster_Query_ResolutionMmPerPixel(ref double resMmPerPxl) => RvRaster_Query_ResolutionMmPerPixel(ref resMmPerPxl);
        public static TReturnCode CS_RvRaster_Set_Visible_TRastElement(TRastElement visibleID, bool aVisible) => RvRaster_Set_Visible_TRastElement(visibleID, aVisible);
        public static TReturnCode CS_RvRaster_Set_ResolutionMmPerPixel(double resMmPerPxl) => RvRaster_Set_ResolutionMmPerPixel(resMmPerPxl);
        /// <summary>
        /// Marshals the managed text itself, because the extern takes a raw pointer rather than a
        /// string.
        /// </summary>
        public static TReturnCode CS_RvRaster_Set_StringParam(int strID, String strParam) 
        {
            // StringToHGlobalAnsi allocates a zero-terminated ANSI copy. Characters the system
            // code page cannot represent do not survive this conversion.
            IntPtr strPtr = Marshal.StringToHGlobalAnsi(strParam);
            var result = RvRaster_Set_StringParam(strID, strPtr);
            // Released immediately after the call, so the library has to copy the text if it needs
            // it later.
            Marshal.FreeHGlobal(strPtr);
            return result;
        }

        /// <summary>
        /// Copies a native colour table into the palette of an indexed Bitmap. It reads exactly 256
        /// four-byte entries from pColorTable, so the table must hold at least that many.
        /// </summary>
        public static unsafe void Assign_Pallete(IntPtr pColorTable, Bitmap bmp)
        {
            // A zero table or a null bitmap returns quietly, leaving the bitmap's palette
            // untouched.
            if (IntPtr.Zero == pColorTable) return;
            if (null == bmp) return;

            TRGBQuad paletteItem = new TRGBQuad();

            // Each entry's stride is the marshalled size of TRGBQuad, so the read step follows
            // that struct's layout rather than a fixed number.
            int paletteItemSize = Marshal.SizeOf(paletteItem);
            // The Bitmap.Palette getter returns a copy, so edits to these entries have no effect
            // until the palette is assigned back at the end.
            ColorPalette palette = bmp.Palette;
            // Unsafe byte access reads the native table directly, with no marshalling copy.
            byte* ptr_i = (byte*)(void*)pColorTable;
            int byteIndex = 0, i;

            //Transfer palette info into bmp
            for (i = 0; i < 256; i++)
            {
                // Bytes are read in blue, green, red, reserved order within each entry; the fourth
                // byte is read but never used.
                byte rgbBlue = ptr_i[byteIndex], rgbGreen = ptr_i[byteIndex + 1], rgbRed = ptr_i[byteIndex + 2], i_blank = ptr_i[byteIndex + 3];
                // Alpha is forced to 255, so every palette colour comes out opaque, whatever the
                // reserved byte held.
                palette.Entries[i] = Color.FromArgb(255, rgbRed, rgbGreen, rgbBlue);
                // With a four-byte TRGBQuad, entry i starts at byte 4 × i, so the last entry, 255,
                // starts at byte 1020.
                byteIndex += paletteItemSize;
            }

            // Assigning the edited copy back is what actually changes the bitmap's palette.
            bmp.Palette = palette;
        }
    }

}
