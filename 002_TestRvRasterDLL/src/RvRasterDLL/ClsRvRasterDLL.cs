using System;
using System.Runtime.InteropServices;
using RvRasterDLL;

namespace RvRasterDLL
{
    /// <summary>
    /// Each private extern binds one export of RvRasterDLL.dll by its exact name. The public CS_
    /// methods pass their arguments straight through, except the string overloads, which build an
    /// ANSI copy for the duration of the call. No wrapper checks the TReturnCode; it always goes
    /// back to the caller unchanged.
    /// </summary>
    public static class ClsRvRasterDLL
    {
        // .NET 8.0 이하면 "RvRasterDLL", "StdCall", "Ansi"를 사용합니다.
        private const string AssemblyName = "RvRasterDLL.dll";
        /// <summary>
        /// Must match the convention of the native exports. In a 32-bit process a mismatch
        /// unbalances the stack. A 64-bit process ignores this setting because x64 Windows has a
        /// single convention. nint follows process bitness, so the DLL must be built for the same
        /// bitness as the process.
        /// </summary>
        private const CallingConvention TargetCallingConvention = CallingConvention.StdCall;
        /// <summary>
        /// Every string is handed over as an nint from StringToHGlobalAnsi, so no string is
        /// converted by this setting. With ExactSpelling left false, Ansi also lets the runtime
        /// look up each entry name with an A suffix if the plain name is missing.
        /// </summary>
        private const CharSet TargetCharSet = CharSet.Ansi;

        /// <summary>
        /// A bool without MarshalAs marshals as a 4-byte Win32 BOOL, both as this return value and
        /// for every bool parameter in this class. The native side must use a matching 4-byte type.
        /// All four ints are in/out.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern bool Regular_TRectMinMax(ref int imgMinX, ref int imgMinY, ref int imgMaxX, ref int imgMaxY);

        /// <summary>
        /// valueNum counts doubles, so pFirstValue must point at valueNum × 8 bytes. For example, 3
        /// values need 24 bytes. Because it is passed by ref, the native side can write the count
        /// back, so read it after the call rather than assume it is unchanged.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Query_Value_ImageProcess(
            ref nint pGetImgPrcSetting, // 이미지 처리 구조 포인터
            GarraDex.TRastImageProcessMode imgPrcId, // 이미지 처리 ID
            nint pFirstValue, // 출력: 이미지 처리 첫 번째 값
            ref int valueNum // 입력: pFirstValue가 가리키는 double 변수 갯수
        );

        /// <summary>
        /// aEnable is copied back as a 4-byte BOOL, so the caller's variable holds the native
        /// result after the call.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Query_Enable_ImageProcess(
            ref nint pGetImgPrcSetting, // 이미지 처리 구조 포인터
            GarraDex.TRastImageProcessMode imgPrcId, // 이미지 처리 ID
            ref bool aEnable // 출력: 이미지 처리 활성 여부
        );

        /// <summary>
        /// No count goes with pFirstValue, so the buffer must hold every value the native side
        /// reads for this imgPrcId.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Set_Value_ImageProcess(
            GarraDex.TRastImageProcessMode imgPrcId, // 이미지 처리 ID
            nint pFirstValue // 입력: 이미지 처리 첫 번째 값
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Set_Enable_ImageProcess(
            GarraDex.TRastImageProcessMode imgPrcId, // 이미지 처리 ID
            bool aEnable // 입력: 이미지 처리 활성 여부
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_IsAuthorized();

        /// <summary>
        /// DLL 정보를 문자열로 가져옴. setup.iss의 DLL버젼 업그레이드 전에 항상 호출하여 Win 설치 프로그램 버젼 확인
        /// </summary>
        /// <param name="sDLLInfo">
        /// 입력: raw pointer 포인터
        /// </param>
        /// <returns></returns>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_GetDLLInfo(
            nint sDLLInfo // 출력: 255 byte char string. Char string buffer (char sDLLInfo[255];)
        );

        /// <summary>
        /// 사용자 명칭 결과 폼 핸들(return FindWindow(0, aFormName))로 콜백함수 등록. STD 형태 거의 사용할 수 없음. std::function<void(CallBackEnum aCBFvalue, TCallBackStruct& acbStruct)> 와 bind 사용 필요
        /// </summary>
        /// <param name="pCallBackFunc">
        /// 입력: CallBackEnum 정보를 받기 위한 콜백 함수 포인터. template&lt;class T&gt; void CallBackFunc(CallBackEnum aCBFvalue);
        /// </param>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern void RvRaster_AssignCallBackFunc(
            nint pCallBackFunc // 입력: std::function<void(const TCallBackStruct&)> &aFormCallBackFunc
        );

        /// <summary>
        /// 수신된 오류메시지를 받기위한 콜백 함수 포인터 등록. std::function<void(string aLogInfo;)> &aLogInfoFunc
        /// </summary>
        /// <param name="pLogInfoFunc">
        /// std::function<void(string aLogInfo;)> &aLogInfoFunc
        /// </param>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern void RvRaster_AssignLogInfoFunc(
            nint pLogInfoFunc // 입력: std::function<void(string aLogInfo;)> &aLogInfoFunc
        );

        /// <summary>
        /// Clear Paint Shapes
        /// </summary>
        /// <returns>TReturnCode error = 0</returns>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Clear_PaintShape();

        /// <summary>
        /// 화상좌표위치 Img_XY에 대해 캔버스좌표 Cnv_XY를 변환해 줌
        /// </summary>
        /// <param name="imageXY">입력: TSingleXY imageXY</param>
        /// <param name="canvasXY">출력: TSingleXY canvasXY</param>
        /// <returns>TReturnCode error = 0</returns>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Convert_ImageToCanvasXY(
            GarraDex.TSingleXY imageXY, // 입력
            ref GarraDex.TSingleXY canvasXY // 출력
        );

        /// <summary>
        /// 캔버스좌표 Cnv_XY에 대해 화상좌표위치 Img_XY를 변환해 줌
        /// </summary>
        /// <param name="canvasXY">입력: TSingleXY canvasXY</param>
        /// <param name="imageXY">출력: TSingleXY imageXY</param>
        /// <returns>TReturnCode error = 0</returns>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Convert_CanvasToImageXY(
            GarraDex.TSingleXY canvasXY, // 입력
            ref GarraDex.TSingleXY imageXY // 출력
        );

        /// <summary>
        /// Parameter of Difference Image (dlg_Setting_DifferImage.cpp)
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Dialog_Setting_DifferImage(
            ref nint pGetImgPrcSetting,   // 출력
            nint pFrImgStart0,            // 입력: pFrImgStart0 rasfm->bits
            int FrImgWidth,
            int FrImgHeight,
            int FrImgRowBytes,
            byte FrImgBitsPerPxl,
            bool FrImgDibUpWard,
            nint pToImgStart0,            // 입력: pToImgStart0 rasto->bits
            int ToImgWidth,
            int ToImgHeight,
            int ToImgRowBytes,
            byte ToImgBitsPerPxl,
            bool ToImgDibUpWard,
            nint pRotDeg_Fr2To = default, // 출력: 초기 각도 조정 값
            nint pShiftXY_Fr2To = default,// 출력: 초기 이동 조정 값
            nint pCallbacRenderImageProc = default // 입력: std::function<void()> &aCallbacRenderImageProc
        );

        /// <summary>
        /// ImageProcessing (dlg_ImageProcessing.cpp)
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Dialog_ImageProcess(
            ref nint pGetImgPrcSetting,   // 출력
            nint pImgStart0,              // 입력: pImgStart0 rasfm->bits
            int ImgWidth,
            int ImgHeight,
            int ImgRowBytes,
            byte ImgBitsPerPxl,
            bool ImgDibUpWard,
            nint pCallbacRenderImageProc = default // 입력: std::function<void()> &aCallbacRenderImageProc
        );

        /// <summary>
        /// app에서 현재 캔버스에 표시되는 이미지의 '위치(view 구조체 포인터)'와 '크기 및 각도'를 DLL에 전달
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Get_AlignedView(
            float ImgRotDeg,    // 시계방향 회전 각도(도)
            float ImgShiftX,    // 이동 픽셀
            float ImgShiftY,    // 이동 픽셀
            ref nint pGetRastView // 출력 포인터
        );

        /// <summary>
        /// app에서 현재 캔버스에 표시되는 이미지의 '위치(view 구조체 포인터)'를 DLL에 전달
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Get_CurrentView(
            ref nint pGetRastView // 출력 포인터
        );

        /// <summary>
        /// ref passes the address of the caller's variable, so width and height can never be null
        /// here, even though the native comment mentions nullptr. Give them a defined value before
        /// the call. pImageStart0 and pGetCorTable0 come back pointing at memory that this class
        /// never frees. Only read the color table when bitPerPixel is 8.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Image_LoadToMemory(
            nint sImageFileName,        // 입력: Image Filename
            ref nint pImageStart0,      // 출력
            ref int stride_RowBytes,    // 출력
            ref int imagePixelWidth,    // 입력: nullptr
            ref int imagePixelHeight,   // 입력: nullptr
            ref byte bitPerPixel,       // 출력: 8-비트 모노, 32-비트 칼라
            ref bool aImgDIBUpWard,     // 출력
            ref nint pGetCorTable0      // 출력: RGBQUAD [256] is noly bitPerPixel is 8-비트 모노
        );

        /// <summary>
        /// Stride, width and height are inputs but go by ref, so the native side can write through
        /// them and the caller's variables may change. The buffer must span stride × height bytes.
        /// For example, a 1000-pixel-wide 32-bit image has a stride of at least 4000, so 3000 rows
        /// need 12,000,000 bytes. An 8-bit color table of 256 RGBQUAD entries is 1024 bytes.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Image_SaveFromMemory(
            nint sImageFileName,        // 입력
            nint pImageStart0,          // 입력: rasfm->bits
            ref int stride_RowBytes,    // 입력: rasfm->rowBytes
            ref int imagePixelWidth,    // 입력: rasfm->width
            ref int imagePixelHeight,   // 입력: rasfm->height
            byte bitPerPixel,           // 입력: 8-비트 모노, 32-비트 칼라
            bool aImgDIBUpWard = true,  // 입력
            nint pSetColorTable0 = default // 입력: RGBQUAD [256] is noly bitPerPixel is 8-비트 모노
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Image_LoadToMemory_Dialog(
            ref nint pImageStart0,      // 출력: DirectX Memory또는 ImageList Reference
            ref int stride_RowBytes,    // 출력
            ref int imagePixelWidth,    // 출력
            ref int imagePixelHeight,   // 출력
            ref byte bitPerPixel,       // 출력: 8-비트 모노, 32-비트 칼라
            ref bool aImgDIBUpWard,     // 출력
            ref nint pGetCorTable0      // 출력: RGBQUAD [256] is noly bitPerPixel is 8-비트 모노
        );

        /// <summary>
        /// Same buffer and color table rules as RvRaster_Image_SaveFromMemory, but no file name is
        /// passed.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Image_SaveFromMemory_Dialog(
            nint pImageStart0,          // 입력
            ref int stride_RowBytes,    // 입력
            ref int imagePixelWidth,    // 입력
            ref int imagePixelHeight,   // 입력
            byte bitPerPixel,           // 입력: 8-비트 모노, 32-비트 칼라
            bool aImgDIBUpWard = true,  // 입력
            nint pSetColorTable0 = default // 입력: RGBQUAD [256] is noly bitPerPixel is 8-비트 모노
        );

        /// <summary>
        /// The canvas and the image are each described by scan0, stride, size and bits per pixel.
        /// Each DIBUpWard flag must match the row order of its own buffer. alphaValue spans 0 to
        /// 255, and the default of 255 is the top of that range. pSetRastView defaults to a zero
        /// pointer.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint(
            nint CnvScan0,              // 입력: rasfm->bmBits 또는 pMemArea->ptrMemory
            int CnvRowBytes,
            int CnvWidth,
            int CnvHeight,
            int CnvBitsPerPixel,
            nint ImgScan0,
            int ImgRowBytes,
            int ImgWidth,
            int ImgHeight,
            int ImgBitsPerPixel,
            bool cnvDIBUpWard = true,
            bool ImgDIBUpWard = true,
            nint pSetRastView = default, // 입력: 'view' 구조체 포인터
            byte alphaValue = 255       // 입력: 전체 알파 레벨 0 - 255
        );

        /// <summary>
        /// scaleImgDivCnv is a whole-number ratio of image width to canvas width. For example, a
        /// 4000-pixel image on a 1000-pixel canvas gives 4. A ratio such as 2.5 cannot be
        /// expressed. pGetView receives a view pointer that this class never frees.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_Scale(
            ref nint pGetView,          // 출력
            nint CnvScan0,              // 입력: rasfm->bmBits 또는 pMemArea->ptrMemory
            int CnvRowBytes,
            int CnvWidth,
            int CnvHeight,
            int CnvBitsPerPixel,
            nint ImgScan0,
            int ImgRowBytes,
            int ImgWidth,
            int ImgHeight,
            int ImgBitsPerPixel,
            bool cnvDIBUpWard = true,
            bool ImgDIBUpWard = true,
            int scaleImgDivCnv = 1      // 입력: 이미지 스케일(이미지 폭/캔버스 폭) 정수 비율
        );

        /// <summary>
        /// Unlike RvRaster_Paint and the other paint calls, this signature puts Width and Height
        /// before RowBytes for the canvas and for both images, and takes bits per pixel as byte.
        /// These are positional ints, so swapping them still compiles and passes a wrong stride.
        /// pAlignRotDeg_Fr2To and pAlignShiftXY_Fr2To are written by the native side, so they must
        /// point at caller-owned memory that lasts through the call. Leaving them at default passes
        /// a zero pointer.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_TwoImages(
            nint CnvScan0,              // 입력: rasfm->bmBits 또는 pMemArea->ptrMemory
            int CnvWidth,
            int CnvHeight,
            int CnvRowBytes,
            byte CnvBitsPerPxl,
            bool cnvDIBUpWard,
            nint pFrImgStart0,          // 입력: pMemArea_Image_Fr->ptrMemory
            int FrImgWidth,
            int FrImgHeight,
            int FrImgRowBytes,
            byte FrImgBitsPerPxl,
            bool FrImgDibUpWard,
            nint pToImgStart0,          // 입력: pMemArea_Image_To->ptrMemory
            int ToImgWidth,
            int ToImgHeight,
            int ToImgRowBytes,
            byte ToImgBitsPerPxl,
            bool ToImgDibUpWard,
            bool blShowDifference = true,
            nint pAlignRotDeg_Fr2To = default,      // 출력: 회전 교정 값
            nint pAlignShiftXY_Fr2To = default,     // 출력: 이동 교정 값
            nint pSetRastView = default,   // 입력: 'view' 구조체 포인터
            byte alphaValue = 255          // 입력: 전체 알파 레벨 0 - 255
        );

        /// <summary>
        /// 이 함수는 레스터화면에 'Home' 이미지를 출력
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_Home(
            nint CnvScan0,      // 입력: rasfm->bmBits 또는 pMemArea->ptrMemory
            int CnvRowBytes,
            int CnvWidth,
            int CnvHeight,
            int CnvBitsPerPixel,
            nint ImgScan0,
            int ImgRowBytes,
            int ImgWidth,
            int ImgHeight,
            int ImgBitsPerPixel,
            bool cnvDIBUpWard = true,
            bool ImgDIBUpWard = true
        );

        /// <summary>
        /// 이 함수는 레스터화면에 'ZOOM' 이미지를 출력
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_Zoom(
            int ImgZoomMinX,    // 입력: Zoom 사각형 영역(왼쪽상단), RvRaster_Paint_UpdateView_Zoom()에서 획득
            int ImgZoomMinY,
            int ImgZoomMaxX,    // 입력: Zoom 사각형 영역(왼쪽상단), RvRaster_Paint_UpdateView_Zoom()에서 획득
            int ImgZoomMaxY,
            nint CnvScan0,      // 입력: rasfm->bmBits 또는 pMemArea->ptrMemory
            int CnvRowBytes,
            int CnvWidth,
            int CnvHeight,
            int CnvBitsPerPixel,
            nint ImgScan0,      // 입력: rasfm->bmBits 또는 pMemArea->ptrMemory
            int ImgRowBytes,
            int ImgWidth,
            int ImgHeight,
            int ImgBitsPerPixel,
            bool cnvDIBUpWard = true,
            bool ImgDIBUpWard = true
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView(
            nint pSetRastView   // 입력: 'view' 구조체 포인터
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_CanvasResized(
            int CnvWidth,       // 캔버스폭
            int CnvHeight       // 캔버스높이
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_Degree(
            float aDegree       // 시계방향 회전 각도(도)
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_Home(
            int CnvWidth,       // 캔버스폭
            int CnvHeight,      // 캔버스높이
            int ImgWidth,       // 이미지폭
            int ImgHeight       // 이미지높이
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_ViewAt(
            float canvasX,      // 캔버스 좌표 X
            float canvasY       // 캔버스 좌표 Y
        );

        /// <summary>
        /// There are no arguments, so zoom acts on view state kept inside the native library
        /// between calls.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_ZoomIn();

        /// <summary>
        /// Like ZoomIn, this works on the view state held by the native library.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_ZoomOut();

        /// <summary>
        /// RvRaster_Paint_UpdateView_MouseDown(Canvas_X, Canvas_Y);
        /// <br></br> 작업수행도중 특정이미지를 이동/회전할 때 Canvas는 고정된 상태에서 이루어진다.
        /// </summary>
        /// <param name="canvasX">마우스 Down 캔버스 X 좌표</param>
        /// <param name="canvasY">마우스 Down 캔버스 Y 좌표</param>
        /// <returns></returns>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_MouseDown(
            float canvasX,      // 캔버스 좌표 X
            float canvasY       // 캔버스 좌표 Y
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_MouseMove(
            float canvasX,      // 캔버스 좌표 X
            float canvasY,      // 캔버스 좌표 Y
            GarraDex.TRastMouseMoveAction aMouseMoveAction = GarraDex.TRastMouseMoveAction.maNone // 입력
        );

        /// <summary>
        /// The garbage collector does not track a function pointer passed as nint. If it was made
        /// from a delegate with Marshal.GetFunctionPointerForDelegate, the caller must keep that
        /// delegate referenced for as long as the native side may call it.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_MouseUp(
            float canvasX,      // 캔버스 좌표 X
            float canvasY,      // 캔버스 좌표 Y
            nint pCallbacRenderImageProc = default, // 입력: std::function<void()> &aCallbacRenderImageProc
            nint pExternalMouseUpFunc = default     // 입력: std::function<void(bool aFlag, TMouseUpStruct aMouseUpStruct)> &aExternalMouseUpFunc
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_MouseWheel(
            float wheelDelta    // 입력: 마우스 휠 delta
        );

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Paint_UpdateView_Zoom(
            int ImgZoomMinX,    // 입력: zoom (left) X
            int ImgZoomMinY,    // 입력: zoom (top)  Y
            int ImgZoomMaxX,    // 입력: zoom (right)  X
            int ImgZoomMaxY,    // 입력: zoom (bottom) Y
            int CnvWidth,       // 입력: Canvas Width
            int CnvHeight       // 입력: Canvas Height
        );

        /// <summary>
        /// 이 함수는 이미지 픽셀 크기를 포함하는 isize(pHisto->_isize) 구조체 포인터에 이미지 물리적 크기값을 할당하여 DLL에 전달
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Query_ResolutionMmPerPixel(
            ref double resMmPerPxl // 출력: 이미지 픽셀의 실제 크기 상수
        );

        /// <summary>
        /// RvRaster Element 가시화 설정
        /// </summary>
        /// <param name="visibleID">가시화 요소 TRastElement ID</param>
        /// <param name="aVisible">false/true:감춤/표시</param>
        /// <returns>TReturnCode error = 0</returns>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Set_Visible_TRastElement(
            GarraDex.TRastElement visibleID, // 입력: TRastElement
            bool aVisible               // 입력
        );

        /// <summary>
        /// 이 함수는 이미지 픽셀 크기를 포함하는 isize(pHisto->_isize) 구조체 포인터에 이미지 물리적 크기값을 할당하여 DLL에 전달
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Set_ResolutionMmPerPixel(
            double resMmPerPxl  // 입력: 이미지 픽셀의 실제 크기 상수
        );

        /// <summary>
        /// RvRaster One String Parameter 할당 함수
        /// </summary>
        /// <param name="strID">문자열 파라메타 ID TStrParamID</param>
        /// <param name="sParam">문자열 파라메타</param>
        /// <returns>TReturnCode error = 0</returns>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet)]
        private static extern GarraDex.TReturnCode RvRaster_Set_StringParam(
            int strID, // 입력: int strID
            nint sParam // 입력: char* sParam
        );

        /// <summary>
        /// This is the only wrapper that returns bool rather than TReturnCode, and the bool comes
        /// from a 4-byte BOOL. All four coordinates may be rewritten by the native side.
        /// </summary>
        public static bool CS_Regular_TRectMinMax(ref int imgMinX, ref int imgMinY, ref int imgMaxX, ref int imgMaxY) => Regular_TRectMinMax(ref imgMinX, ref imgMinY, ref imgMaxX, ref imgMaxY);

        public static GarraDex.TReturnCode CS_RvRaster_Query_Value_ImageProcess(ref nint pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, nint pFirstValue, ref int valueNum)
            => RvRaster_Query_Value_ImageProcess(ref pGetImgPrcSetting, imgPrcId, pFirstValue, ref valueNum);

        public static GarraDex.TReturnCode CS_RvRaster_Query_Enable_ImageProcess(ref nint pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, ref bool aEnable)
            => RvRaster_Query_Enable_ImageProcess(ref pGetImgPrcSetting, imgPrcId, ref aEnable);

        public static GarraDex.TReturnCode CS_RvRaster_Set_Value_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, nint pFirstValue)
            => RvRaster_Set_Value_ImageProcess(imgPrcId, pFirstValue);

        public static GarraDex.TReturnCode CS_RvRaster_Set_Enable_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, bool aEnable)
            => RvRaster_Set_Enable_ImageProcess(imgPrcId, aEnable);

        public static GarraDex.TReturnCode CS_RvRaster_IsAuthorized() => RvRaster_IsAuthorized();

        public static GarraDex.TReturnCode CS_RvRaster_GetDLLInfo(ref string strDLLInfo)
        {
            nint strDLLInfoPtr = Marshal.AllocHGlobal(255);
            var result = RvRaster_GetDLLInfo(strDLLInfoPtr);
            if (GarraDex.TReturnCode.rcSuccess == result) strDLLInfo = Marshal.PtrToStringAnsi(strDLLInfoPtr);
            Marshal.FreeHGlobal(strDLLInfoPtr);
            return result;
        }

        /// <summary>
        /// Registration outlives this call, so any delegate behind pCallBackFunc must stay
        /// referenced for as long as the registration is in force.
        /// </summary>
        public static void CS_RvRaster_AssignCallBackFunc(nint pCallBackFunc) => RvRaster_AssignCallBackFunc(pCallBackFunc);

        /// <summary>
        /// Same lifetime rule as the callback above: a delegate behind pLogInfoFunc must outlive
        /// its registration.
        /// </summary>
        public static void CS_RvRaster_AssignLogInfoFunc(nint pLogInfoFunc) => RvRaster_AssignLogInfoFunc(pLogInfoFunc);

        public static GarraDex.TReturnCode CS_RvRaster_Clear_PaintShape() => RvRaster_Clear_PaintShape();

        public static GarraDex.TReturnCode CS_RvRaster_Convert_ImageToCanvasXY(GarraDex.TSingleXY imageXY, ref GarraDex.TSingleXY canvasXY)
            => RvRaster_Convert_ImageToCanvasXY(imageXY, ref canvasXY);

        public static GarraDex.TReturnCode CS_RvRaster_Convert_CanvasToImageXY(GarraDex.TSingleXY canvasXY, ref GarraDex.TSingleXY imageXY)
            => RvRaster_Convert_CanvasToImageXY(canvasXY, ref imageXY);

        /// <summary>
        /// The Fr image and the To image are each described by their own width, height, stride,
        /// bits per pixel and row order. Each set must describe its own buffer. pGetImgPrcSetting
        /// is filled in by the native side through ref.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Dialog_Setting_DifferImage
        (
            ref nint pGetImgPrcSetting,// 이미지 처리 구조 포인터
            nint pFrImgStart0,      // pFrImgStart0 rasfm->bits   (byte*)(&rbStruct->rasfm->bits[0]);
            int FrImgWidth,
            int FrImgHeight,
            int FrImgRowBytes,
            byte FrImgBitsPerPxl,
            bool FrImgDibUpWard,
            nint pToImgStart0,      // pToImgStart0 rasto->bitsem   (byte*)(&rbStruct->rasto->bits[0]);
            int ToImgWidth,
            int ToImgHeight,
            int ToImgRowBytes,
            byte ToImgBitsPerPxl,
            bool ToImgDibUpWard,
            nint pRotDeg_Fr2To = default, // 초기 각도 조정 값
            nint pShiftXY_Fr2To = default, // 초기 이동 조정 값
            nint pCallbacRenderImageProc = default // std::function<void()> &aCallbacRenderImageProc
        ) => RvRaster_Dialog_Setting_DifferImage(ref pGetImgPrcSetting, pFrImgStart0, FrImgWidth, FrImgHeight, FrImgRowBytes, FrImgBitsPerPxl, FrImgDibUpWard,
            pToImgStart0, ToImgWidth, ToImgHeight, ToImgRowBytes, ToImgBitsPerPxl, ToImgDibUpWard, pRotDeg_Fr2To, pShiftXY_Fr2To, pCallbacRenderImageProc
        );

        /// <summary>
        /// pGetImgPrcSetting comes back through ref. The query calls take the same kind of pointer,
        /// also by ref.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Dialog_ImageProcess
        (
            ref nint pGetImgPrcSetting,// 이미지 처리 구조 포인터
            nint pImgStart0,        // pImgStart0 rasfm->bits   (byte*)(&rbStruct->rasfm->bits[0]);
            int ImgWidth,
            int ImgHeight,
            int ImgRowBytes,
            byte ImgBitsPerPxl,
            bool ImgDibUpWard,
            nint pCallbacRenderImageProc = default // std::function<void()> &aCallbacRenderImageProc
        ) => RvRaster_Dialog_ImageProcess(ref pGetImgPrcSetting, pImgStart0, ImgWidth, ImgHeight, ImgRowBytes, ImgBitsPerPxl, ImgDibUpWard, pCallbacRenderImageProc);

        /// <summary>
        /// The rotation is in degrees clockwise and the shifts are in pixels. The returned view
        /// pointer is not freed anywhere in this class.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Get_AlignedView
        (
            float ImgRotDeg,
            float ImgShiftX,
            float ImgShiftY,
            ref nint pGetRastView // 출력 포인터
        ) => RvRaster_Get_AlignedView(ImgRotDeg, ImgShiftX, ImgShiftY, ref pGetRastView);

        /// <summary>
        /// The returned view pointer is owned outside this class. Nothing here frees it.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Get_CurrentView
        (
            ref nint pGetRastView // 출력 포인터
        ) => RvRaster_Get_CurrentView(ref pGetRastView);

        public static GarraDex.TReturnCode CS_RvRaster_Image_LoadToMemory
        (
            string strImageFileName,
            ref nint pImageStart0, // 출력
            ref int stride_RowBytes, // 출력
            ref int imagePixelWidth,
            ref int imagePixelHeight,
            ref byte bitPerPixel, // 출력
            ref bool aImgDIBUpWard, // 출력 Direct Bitmap Upward
            ref nint pGetCorTable0 // 출력: RGBQUAD [256] is noly bitPerPixel is 8-비트 모노
        )
        {
            // The ANSI copy uses the system code page. Characters that code page cannot represent
            // do not reach the native side unchanged, so such a path may not be found.
            nint strImageFileNamePtr = Marshal.StringToHGlobalAnsi(strImageFileName);
            var result = RvRaster_Image_LoadToMemory(strImageFileNamePtr, ref pImageStart0, ref stride_RowBytes, ref imagePixelWidth, ref imagePixelHeight, ref bitPerPixel, ref aImgDIBUpWard, ref pGetCorTable0);
            // The buffer is released as soon as the native call returns, so the native side must
            // not keep the name pointer past this call.
            Marshal.FreeHGlobal(strImageFileNamePtr);
            return result;
        }

        public static GarraDex.TReturnCode CS_RvRaster_Image_SaveFromMemory
        (
            string strImageFileName,
            nint pImageStart0, // 입력: rasfm->bits (입력된 사각형영역의 픽셀로 제한, 넓은 화상은 좌측부터)
            ref int stride_RowBytes, // 입력: (입력된 사각형영역의 픽셀로 제한해서 처리)
            ref int imagePixelWidth, // 입력: (입력된 사각형영역의 픽셀폭으로 제한해서 처리)
            ref int imagePixelHeight, // 입력: (입력된 사각형영역의 픽셀높이로 제한해서 처리)
            byte bitPerPixel, // 입력: 8-비트 모노, 32-비트 칼라
            bool aImgDIBUpWard = true, // 입력: Direct Bitmap Upward
            nint pSetColorTable0 = default // 입력: RGBQUAD [256] is noly bitPerPixel is 8-비트 모노
        )
        {
            // Same ANSI conversion as for loading. Characters outside the system code page do not
            // survive into the saved file name.
            nint strImageFileNamePtr = Marshal.StringToHGlobalAnsi(strImageFileName);
            var result = RvRaster_Image_SaveFromMemory(strImageFileNamePtr, pImageStart0, ref stride_RowBytes, ref imagePixelWidth, ref imagePixelHeight, bitPerPixel, aImgDIBUpWard, pSetColorTable0);
            // The name pointer is valid only during the call above.
            Marshal.FreeHGlobal(strImageFileNamePtr);
            return result;
        }

        /// <summary>
        /// Nothing is passed in; every argument is an output with the same meaning as in
        /// CS_RvRaster_Image_LoadToMemory. pImageStart0 and pGetCorTable0 are never freed here.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Image_LoadToMemory_Dialog
        (
            ref nint pImageStart0, // 출력: DirectX Memory또는 ImageList Reference
            ref int stride_RowBytes, // 출력
            ref int imagePixelWidth, // 출력
            ref int imagePixelHeight, // 출력
            ref byte bitPerPixel, // 출력: 8-비트 모노, 32-비트 칼라
            ref bool aImgDIBUpWard, // 출력: Direct Bitmap Upward
            ref nint pGetCorTable0 // 출력: RGBQUAD [256] is noly bitPerPixel is 8-비트 모노
        ) => RvRaster_Image_LoadToMemory_Dialog(ref pImageStart0, ref stride_RowBytes, ref imagePixelWidth, ref imagePixelHeight, ref bitPerPixel, ref aImgDIBUpWard, ref pGetCorTable0);

        /// <summary>
        /// No file name is passed. The buffer and size rules are the same as in
        /// CS_RvRaster_Image_SaveFromMemory, including that the ref sizes may be changed by the
        /// native side.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Image_SaveFromMemory_Dialog
        (
            nint pImageStart0, // 입력: rasfm->bits (입력된 사각형영역의 픽셀로 제한, 넓은 화상은 좌측부터)
            ref int stride_RowBytes, // 입력: (입력된 사각형영역의 픽셀로 제한해서 처리)
            ref int imagePixelWidth, // 입력: (입력된 사각형영역의 픽셀폭으로 제한해서 처리)
            ref int imagePixelHeight, // 입력: (입력된 사각형영역의 픽셀높이로 제한해서 처리)
            byte bitPerPixel, // 입력: 8-비트 모노, 32-비트 칼라
            bool aImgDIBUpWard = true, // 입력: Direct Bitmap Upward
            nint pSetColorTable0 = default // 입력: RGBQUAD [256] is noly bitPerPixel is 8-비트 모노
        ) => RvRaster_Image_SaveFromMemory_Dialog(pImageStart0, ref stride_RowBytes, ref imagePixelWidth, ref imagePixelHeight, bitPerPixel, aImgDIBUpWard, pSetColorTable0);

        /// <summary>
        /// Arguments keep the native order, with RowBytes before Width and Height. Compare this
        /// with CS_RvRaster_Paint_TwoImages, which takes RowBytes after them.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Paint
        (
            nint CnvScan0, // 입력: rasfm->bmBits or pMemArea->ptrMemory
            int CnvRowBytes,
            int CnvWidth,
            int CnvHeight,
            int CnvBitsPerPixel,
            nint ImgScan0, // 입력: image->bits(uchar* scan0)
            int ImgRowBytes, // 입력
            int ImgWidth, // 입력
            int ImgHeight, // 입력
            int ImgBitsPerPixel, // 입력
            bool cnvDIBUpWard = true,
            bool ImgDIBUpWard = true, // 입력
            nint pSetRastView = default, // 입력: 'view' 구조체 포인터
            byte alphaValue = 255 // 입력: 전체 알파 레벨 0-255
        ) => RvRaster_Paint(CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel,
						cnvDIBUpWard, ImgDIBUpWard, pSetRastView, alphaValue);

        public static GarraDex.TReturnCode CS_RvRaster_Paint_Scale
        (
            ref nint pGetView, // 출력
            nint CnvScan0, // 입력: rasfm->bmBits or pMemArea->ptrMemory
            int CnvRowBytes,
            int CnvWidth,
            int CnvHeight,
            int CnvBitsPerPixel,
            nint ImgScan0, // 입력: image->bits(uchar* scan0)
            int ImgRowBytes, // 입력
            int ImgWidth, // 입력
            int ImgHeight, // 입력
            int ImgBitsPerPixel, // 입력
            bool cnvDIBUpWard = true,
            bool ImgDIBUpWard = true,
            int scaleImgDivCnv = 1 // 입력: 이미지 스케일(이미지 폭/캔버스 폭) 정수 비율
        ) => RvRaster_Paint_Scale(ref pGetView, CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel,
						cnvDIBUpWard, ImgDIBUpWard, scaleImgDivCnv);

        /// <summary>
        /// The argument order here differs from the other paint wrappers, so pass arguments by name
        /// where possible. Bits per pixel is byte here, and 8 or 32 both fit.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Paint_TwoImages
        (
            nint CnvScan0, // 입력: rasfm->bmBits or pMemArea->ptrMemory
            int CnvWidth,
            int CnvHeight,
            int CnvRowBytes,
            byte CnvBitsPerPxl,
            bool cnvDIBUpWard,
            nint pFrImgStart0, // 입력: pMemArea_Image_Fr->ptrMemory
            int FrImgWidth,
            int FrImgHeight,
            int FrImgRowBytes,
            byte FrImgBitsPerPxl,
            bool FrImgDibUpWard,
            nint pToImgStart0, // 입력: pMemArea_Image_To->ptrMemory
            int ToImgWidth,
            int ToImgHeight,
            int ToImgRowBytes,
            byte ToImgBitsPerPxl,
            bool ToImgDibUpWard,
            bool blShowDifference = true, // 입력: true면 차이화면 표시
            nint pAlignRotDeg_Fr2To = default, // 출력: 회전 교정 값
            nint pAlignShiftXY_Fr2To = default, // 출력: 이동 교정 값
            nint pSetRastView = default, // 입력: 'view' 구조체 포인터
            byte alphaValue = 255 // 입력: 전체 알파 레벨 0-255
        ) => RvRaster_Paint_TwoImages(CnvScan0, CnvWidth, CnvHeight, CnvRowBytes, CnvBitsPerPxl, cnvDIBUpWard,
            pFrImgStart0, FrImgWidth, FrImgHeight, FrImgRowBytes, FrImgBitsPerPxl, FrImgDibUpWard,
						pToImgStart0, ToImgWidth, ToImgHeight, ToImgRowBytes, ToImgBitsPerPxl, ToImgDibUpWard,
						blShowDifference, pAlignRotDeg_Fr2To, pAlignShiftXY_Fr2To, pSetRastView, alphaValue);

        /// <summary>
        /// Same buffer description and order as CS_RvRaster_Paint, without a view pointer or alpha.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Paint_Home
        (
            nint CnvScan0, // 입력: rasfm->bmBits or pMemArea->ptrMemory
            int CnvRowBytes,
            int CnvWidth,
            int CnvHeight,
            int CnvBitsPerPixel,
            nint ImgScan0, // 입력: image->bits(uchar* scan0)
            int ImgRowBytes, // 입력
            int ImgWidth, // 입력
            int ImgHeight, // 입력
            int ImgBitsPerPixel, // 입력
            bool cnvDIBUpWard = true,
            bool ImgDIBUpWard = true
        ) => RvRaster_Paint_Home(CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, ImgScan0, ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel,
						cnvDIBUpWard, ImgDIBUpWard);

        public static GarraDex.TReturnCode CS_RvRaster_Paint_Zoom
        (
            int ImgZoomMinX, // 입력: Zoom 사각형 영역(왼쪽상단), RvRaster_Paint_UpdateView_Zoom()에서 획득
            int ImgZoomMinY,
            int ImgZoomMaxX, // 입력: Zoom 사각형 영역(왼쪽상단), RvRaster_Paint_UpdateView_Zoom()에서 획득
            int ImgZoomMaxY,
            nint CnvScan0, // 입력: rasfm->bmBits or pMemArea->ptrMemory
            int CnvRowBytes,
            int CnvWidth,
            int CnvHeight,
            int CnvBitsPerPixel,
            nint ImgScan0, // 입력: rasfm->bmBits or pMemArea->ptrMemory
            int ImgRowBytes, // 입력
            int ImgWidth, // 입력
            int ImgHeight, // 입력
            int ImgBitsPerPixel, // 입력
            bool cnvDIBUpWard = true,
            bool ImgDIBUpWard = true
        ) => RvRaster_Paint_Zoom(ImgZoomMinX, ImgZoomMinY, ImgZoomMaxX, ImgZoomMaxY, CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, ImgScan0,
                        ImgRowBytes, ImgWidth, ImgHeight, ImgBitsPerPixel, cnvDIBUpWard, ImgDIBUpWard);

        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView
        (
            nint pSetRastView // 입력: 'view' 구조체 포인터
        ) => RvRaster_Paint_UpdateView(pSetRastView);

        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_CanvasResized
        (
            int CnvWidth, // 캔버스폭
            int CnvHeight // 캔버스높이
        ) => RvRaster_Paint_UpdateView_CanvasResized(CnvWidth, CnvHeight);

        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_Degree
        (
            float aDegree // 시계방향 회전 각도(도)
        ) => RvRaster_Paint_UpdateView_Degree(aDegree);

        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_Home
        (
            int CnvWidth, // 캔버스폭
            int CnvHeight, // 캔버스높이
            int ImgWidth, // 이미지폭
            int ImgHeight // 이미지높이
        ) => RvRaster_Paint_UpdateView_Home(CnvWidth, CnvHeight, ImgWidth, ImgHeight);

        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_ViewAt
        (
            float canvasX, // 캔버스 좌표 X
            float canvasY // 캔버스 좌표 Y
        )
        {
            var result = RvRaster_Paint_UpdateView_ViewAt(canvasX, canvasY);
            return result;
        }

        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_ZoomIn()
        {
            var result = RvRaster_Paint_UpdateView_ZoomIn();
            return result;
        }


        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_ZoomOut()
        {
            var result = RvRaster_Paint_UpdateView_ZoomOut();
            return result;
        }

        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_MouseDown
        (
            float canvasX,
            float canvasY
        ) => RvRaster_Paint_UpdateView_MouseDown(canvasX, canvasY);

        /// <summary>
        /// With the default maNone, no move action is requested.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_MouseMove
        (
            float canvasX,
            float canvasY,
            GarraDex.TRastMouseMoveAction aMouseMoveAction = GarraDex.TRastMouseMoveAction.maNone
        ) => RvRaster_Paint_UpdateView_MouseMove(canvasX, canvasY, aMouseMoveAction);

        /// <summary>
        /// The same delegate lifetime rule applies to both function pointers. Leaving them at
        /// default passes zero pointers.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_MouseUp
        (
            float canvasX, // 캔버스 좌표 X
            float canvasY, // 캔버스 좌표 Y
            nint pCallbacRenderImageProc = default, // 입력: std::function<void()> &aCallbacRenderImageProc
            nint pExternalMouseUpFunc = default
        ) => RvRaster_Paint_UpdateView_MouseUp(canvasX, canvasY, pCallbacRenderImageProc, pExternalMouseUpFunc);

        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_MouseWheel
        (
            float wheelDelta
        ) => RvRaster_Paint_UpdateView_MouseWheel(wheelDelta);

        /// <summary>
        /// The rectangle is in image pixels, while the canvas size is in canvas pixels.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Paint_UpdateView_Zoom
        (
            int ImgZoomMinX, // 입력: zoom left X
            int ImgZoomMinY, // 입력: zoom top Y
            int ImgZoomMaxX, // 입력: zoom right X
            int ImgZoomMaxY, // 입력: zoom bottom Y
            int CnvWidth,
            int CnvHeight
        ) => RvRaster_Paint_UpdateView_Zoom(ImgZoomMinX, ImgZoomMinY, ImgZoomMaxX, ImgZoomMaxY, CnvWidth, CnvHeight);

        /// <summary>
        /// The result is in millimetres per pixel. For example, 0.05 mm per pixel × 2000 pixels =
        /// 100 mm. ref passes the variable's current value in, so initialise it first.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Query_ResolutionMmPerPixel
        (
            ref double resMmPerPxl // 출력: 이미지 픽셀의 실제 크기 상수
        ) => RvRaster_Query_ResolutionMmPerPixel(ref resMmPerPxl);

        public static GarraDex.TReturnCode CS_RvRaster_Set_Visible_TRastElement
        (
            GarraDex.TRastElement visibleID,
            bool aVisible
        ) => RvRaster_Set_Visible_TRastElement(visibleID, aVisible);

        /// <summary>
        /// Give millimetres per pixel, not pixels per millimetre. For example, 20 pixels per mm is
        /// passed as 0.05.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvRaster_Set_ResolutionMmPerPixel
        (
            double resMmPerPxl // 입력: 이미지 픽셀의 실제 크기 상수
        ) => RvRaster_Set_ResolutionMmPerPixel(resMmPerPxl);

        public static GarraDex.TReturnCode CS_RvRaster_Set_StringParam
        (
            int strID, // 입력: int strID
            string strParam // 입력: string sParam
        )
        {
            // Same ANSI conversion and call-only lifetime as for file names. sParam must not be
            // kept by the native side after this returns.
            nint strParamPtr = Marshal.StringToHGlobalAnsi(strParam);
            var result = RvRaster_Set_StringParam(strID, strParamPtr);
            Marshal.FreeHGlobal(strParamPtr);
            return result;
        }

    }
}
