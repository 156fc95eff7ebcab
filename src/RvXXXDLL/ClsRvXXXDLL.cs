/*
 * Exposes a native measurement library to managed code through one static class: private P/Invoke
 * declarations that all bind to one DLL name with stdcall and ANSI settings, and a public CS_
 * wrapper for each of them. Most wrappers forward their arguments and hand back the native
 * TReturnCode unchanged. The two callback-assigning wrappers return nothing. The wrappers that
 * take or return text convert between .NET strings and unmanaged ANSI blocks, allocating just
 * before the call and freeing just after it. The class keeps no state besides constants, and no
 * wrapper throws on a failure code, so callers must compare the result with rcSuccess themselves.
 */
using GarraDex;
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RvXXXDLL
{
    /// <summary>
    /// Static holder for the imports and their wrappers. With no instances and no fields, every
    /// call goes straight to the native library, so any order of calls the library needs is the
    /// caller's job.
    /// </summary>
    public static class ClsRvXXXDLL
    {
    #region Constants and Configure

        /// <summary>
        /// Every DllImport below names this file, so moving or renaming the library means changing
        /// only this constant. The runtime loads it on the first call into any import, so a missing
        /// DLL surfaces then as DllNotFoundException and a missing export as
        /// EntryPointNotFoundException, not at startup.
        /// </summary>
        const string AssemblyName = @"XXXDLLName.dll";
        /// <summary>
        /// Must match the convention the exports were compiled with, or the stack is cleaned up by
        /// the wrong side after each call. In a 64-bit Windows process the setting has no effect,
        /// because x64 uses a single convention.
        /// </summary>
        const CallingConvention TargetCallingConvention = CallingConvention.StdCall;
        /// <summary>
        /// No import below declares a string parameter, because text travels as IntPtr blocks. It
        /// is the wrappers' StringToHGlobalAnsi and PtrToStringAnsi calls that fix the ANSI
        /// encoding, and this setting does not change how those pointers are passed.
        /// </summary>
        const CharSet TargetCharSet = CharSet.Ansi;  // don't change

    #endregion Constants and Configure

    #region external functions

        /// <summary>
        /// pGetImgPrcSetting goes by reference, so the native side gets the address of the caller's
        /// IntPtr and can replace its value. pFirstIntegerValue points at caller-owned ints whose
        /// count travels in valueNum, which is also by reference.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Query_Value_ImageProcess")]
            static extern TReturnCode RvMeasure_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, TRastImageProcessMode imgPrcId, IntPtr pFirstIntegerValue, ref int valueNum);
        /// <summary>
        /// A ref bool is marshalled by default as a 4-byte Win32 BOOL, so the native parameter must
        /// be a 4-byte integer, not a one-byte bool. The same default applies to every bool
        /// parameter in this block.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Query_Enable_ImageProcess")]
            static extern TReturnCode RvMeasure_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, TRastImageProcessMode imgPrcId, ref bool aEnable);
        /// <summary>
        /// The default valueNum of 1 treats pFirstIntegerValue as pointing at a single int. Pass
        /// the real element count when it addresses an array.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_Value_ImageProcess")]
            static extern TReturnCode RvMeasure_Set_Value_ImageProcess(TRastImageProcessMode imgPrcId, IntPtr pFirstIntegerValue, int valueNum = 1);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_Enable_ImageProcess")]
            static extern TReturnCode RvMeasure_Set_Enable_ImageProcess(TRastImageProcessMode imgPrcId, bool aEnable);
        /// <summary>
        /// paintObjs is a 64-bit unsigned value, so the native parameter must be 8 bytes wide for
        /// the arguments to line up.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Paint_Set_Visible_MeasureObjects")]
            static extern TReturnCode RvMeasure_Paint_Set_Visible_MeasureObjects(ulong paintObjs);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_IsAuthorized")]
            static extern TReturnCode RvMeasure_IsAuthorized();
        /// <summary>
        /// Nothing in this signature carries the buffer length, so the native side must stay within
        /// whatever the wrapper allocates.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_GetDLLInfo")]
            static extern TReturnCode RvMeasure_GetDLLInfo(IntPtr sDLLInfo); //255 //sb [0:0xFE] data 
        /// <summary>
        /// Takes a raw function pointer and returns void, so there is no code to check. If the
        /// pointer comes from Marshal.GetFunctionPointerForDelegate, the delegate must stay
        /// referenced in managed code for as long as native code may call it, or the garbage
        /// collector can reclaim it.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_AssignCallBackFunc")]
            static extern void RvMeasure_AssignCallBackFunc(IntPtr pCallBackFunc);
        /// <summary>
        /// The same lifetime rule as the callback import above applies to the log function pointer.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_AssignLogInfoFunc")]
            static extern void RvMeasure_AssignLogInfoFunc(IntPtr pLogInfoFunc);
        /// <summary>
        /// TSingleXY and the other struct parameters are passed by value, so their managed layout
        /// must match the native structs field for field.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Add_ROI_Point")]
            static extern TReturnCode RvMeasure_Add_ROI_Point(TSingleXY ptXY, float ptRad);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Add_ROI_Line")]
            static extern TReturnCode RvMeasure_Add_ROI_Line(TSingleXY lineSXY, TSingleXY lineEXY, float lineRad, TMeasureLineRoiType lineRoiMeasTp = TMeasureLineRoiType.lnfLine);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Add_ROI_Arc")]
            static extern TReturnCode RvMeasure_Add_ROI_Arc(TSingleXY arcSXY, TSingleXY arcEXY, TSingleXY arcCXY, float arcLineRad, bool arcOrntCCW);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Add_ROI_Circle")]
            static extern TReturnCode RvMeasure_Add_ROI_Circle(TSingleXY cirCXY, float cirRad);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Add_ROI_Rectangle")]
            static extern TReturnCode RvMeasure_Add_ROI_Rectangle(TSingleXY rectCXY, float rectRadX, float rectRadY);
        /// <summary>
        /// pFirstSingleXY addresses XyNum consecutive TSingleXY values in memory the caller owns,
        /// for instance a pinned array. That memory must stay valid and unmoved for the duration of
        /// the call.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Add_ROI_Polygon")]
            static extern TReturnCode RvMeasure_Add_ROI_Polygon(IntPtr pFirstSingleXY, int XyNum);
        /// <summary>
        /// The computed resolution is written back through resolutionMmPerPxl. The other calibrate
        /// imports below return theirs the same way, as the last ref double.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Calibrate_Diameter_CircleROI")]
            static extern TReturnCode RvMeasure_Calibrate_Diameter_CircleROI(TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, double setCicleDiameterMm, ref double resolutionMmPerPxl);
        /// <summary>
        /// lineRoiMeasTp defaults to lnfLine. The default is filled in at the call site, so a
        /// caller that omits it always sends lnfLine.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Calibrate_Distance_LineROI")]
            static extern TReturnCode RvMeasure_Calibrate_Distance_LineROI(TSingleXY imgLineROI1_SXY, TSingleXY imgLineROI1_EXY, float imgLineROI1_Width, TSingleXY imgLineROI2_SXY, TSingleXY imgLineROI2_EXY, float imgLineROI2_Width, double setDistanceMm, ref double resolutionMmPerPxl, TMeasureLineRoiType lineRoiMeasTp = TMeasureLineRoiType.lnfLine);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Calibrate_Distance_CircleROI")]
            static extern TReturnCode RvMeasure_Calibrate_Distance_CircleROI(TSingleXY imgCircleROI1_CXY, float imgCircleROI1_Diameter, TSingleXY imgCircleROI2_CXY, float imgCircleROI2_Diameter, double setDistanceMm, ref double resolutionMmPerPxl);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Calibrate_Distance_TwoPoints")]
            static extern TReturnCode RvMeasure_Calibrate_Distance_TwoPoints(TSingleXY imgSXY, TSingleXY imgEXY, double setDistanceMm, ref double resolutionMmPerPxl);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Clear_MeasureFormula")]
            static extern TReturnCode RvMeasure_Clear_MeasureFormula();
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Clear_MeasureData")]
            static extern TReturnCode RvMeasure_Clear_MeasureData();
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Clear_MeasureData_TheoryValue")]
            static extern TReturnCode RvMeasure_Clear_MeasureData_TheoryValue();
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Clear_StoredROIs")]
            static extern TReturnCode RvMeasure_Clear_StoredROIs();
        /// <summary>
        /// pMeasFeat is an unmanaged pointer supplied by the caller. Neither this import nor its
        /// wrapper allocates or frees it.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Clear_TMeasureFeature")]
            static extern TReturnCode RvMeasure_Clear_TMeasureFeature(IntPtr pMeasFeat);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Delete_MeasureData")]
            static extern TReturnCode RvMeasure_Delete_MeasureData(int delId);
        /// <summary>
        /// The image is described by separate values: a start pointer, width, height, bytes per
        /// row, bits per pixel and a row-order flag. The optional render callback defaults to
        /// IntPtr.Zero.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Dialog_Setting")]
            static extern TReturnCode RvMeasure_Dialog_Setting(IntPtr pImgStart0, int ImgWidth, int ImgHeight, int ImgRowBytes, byte ImgBitsPerPxl, bool ImgDibUpWard, IntPtr pCallbacRenderImageProc = default(IntPtr));
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Edit_Start_Calibrate")]
            static extern TReturnCode RvMeasure_Edit_Start_Calibrate(ref TRastMouseMoveAction moveAction); //1
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Edit_Start_Measure")]
            static extern TReturnCode RvMeasure_Edit_Start_Measure(ref TRastMouseMoveAction moveAction); //2
        /// <summary>
        /// moveAction is by reference, so the native side can update the caller's
        /// TRastMouseMoveAction. actionTp, extTp and extTp1 are plain ints passed through
        /// unchanged.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Edit_Start")]
            static extern TReturnCode RvMeasure_Edit_Start(ref TRastMouseMoveAction moveAction, TMeasureEditAction editAction, int actionTp, int extTp, int extTp1);
        /// <summary>
        /// pFirstImageXY addresses imageXYNum image points held in caller-owned memory.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Edit_MouseUp")]
            static extern TReturnCode RvMeasure_Edit_MouseUp(IntPtr pFirstImageXY, int imageXYNum);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Edit_End")]
            static extern TReturnCode RvMeasure_Edit_End();
        /// <summary>
        /// The names buffer is a raw pointer with no size argument, so its capacity is whatever the
        /// wrapper allocates. measureDataNum is passed by reference.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Get_AllMeasureDataNames")]
            static extern TReturnCode RvMeasure_Get_AllMeasureDataNames(IntPtr sAllMeasureDataNames, ref int measureDataNum);
        /// <summary>
        /// Both counts are by reference, so one call fills the ROI count and the measure count
        /// together.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Get_MeasureCount")]
            static extern TReturnCode RvMeasure_Get_MeasureCount(ref int aRoiCount, ref int aMeasureCount);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Get_AllMeasureFormulaNames")]
            static extern TReturnCode RvMeasure_Get_AllMeasureFormulaNames(IntPtr pMeasFormulas, ref int formulaNum);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Get_DoubleParam")]
            static extern TReturnCode RvMeasure_Get_DoubleParam(int valueID, ref double doubleValue);
        /// <summary>
        /// fn is a null-terminated ANSI path built by the wrapper. The same holds for the other
        /// load and save imports.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Load_StoredROIs")]
            static extern TReturnCode RvMeasure_Measure_Load_StoredROIs(IntPtr fn);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Load_AllMeasureData")]
            static extern TReturnCode RvMeasure_Measure_Load_AllMeasureData(IntPtr fn, bool blAppendToCurrentData = false);
        /// <summary>
        /// Has the same parameter shape as RvMeasure_Measure_Diameter_CircleROI: a circle ROI goes
        /// in, pixel and mm results come out by reference, and optional resolution and name
        /// pointers follow.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_XXX_XXXROI")]
            static extern TReturnCode RvMeasure_Measure_XXX_XXXROI(TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, ref double getDiameterPixel, ref double getDiameterMm, IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr sMeasureDataName = default(IntPtr));
        /// <summary>
        /// Every optional pointer defaults to IntPtr.Zero, so a caller passes only the ones it has
        /// prepared.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_TMeasureData")]
            static extern TReturnCode RvMeasure_Measure_TMeasureData(IntPtr pMeasData, IntPtr pMeasFeatureMm = default(IntPtr), IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr pShiftXY_MeasRoi = default(IntPtr), IntPtr pRotDeg_MeasRoi = default(IntPtr));
        /// <summary>
        /// pFirstMeasureDoubleValue addresses a caller-owned double buffer. measureNum is by
        /// reference, so the native side can change it.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_MeasureDataID")]
            static extern TReturnCode RvMeasure_Measure_MeasureDataID(int measDataID, IntPtr pFirstMeasureDoubleValue, ref int measureNum, IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr pShiftXY_MeasRoi = default(IntPtr), IntPtr pRotDeg_MeasRoi = default(IntPtr));
        /// <summary>
        /// The defaults are extraFeatureTypeID 0, IntPtr.Zero for both pointers, and
        /// blAddToMeasureData true.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_TMeasureFeature_StoredROIs")]
            static extern TReturnCode RvMeasure_Measure_TMeasureFeature_StoredROIs(TMeasureFeatureType featureType, IntPtr pMeasFeatureMm = default(IntPtr), int extraFeatureTypeID = 0, IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr sMeasureDataName = default(IntPtr), bool blAddToMeasureData = true);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Diameter_CircleROI")]
            static extern TReturnCode RvMeasure_Measure_Diameter_CircleROI(TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, ref double getDiameterPixel, ref double getDiameterMm, IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr sMeasureDataName = default(IntPtr));
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Distance_LineROI")]
            static extern TReturnCode RvMeasure_Measure_Distance_LineROI(TSingleXY imgLineROI1_SXY, TSingleXY imgLineROI1_EXY, float imgLineROI1_Width, TSingleXY imgLineROI2_SXY, TSingleXY imgLineROI2_EXY, float imgLineROI2_Width, ref double getDistancePixel, ref double getDistanceMm, IntPtr pSetResolutionMmPerPixel = default(IntPtr), TMeasureLineRoiType lineRoiMeasTp = TMeasureLineRoiType.lnfLine, IntPtr sMeasureDataName = default(IntPtr));
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Distance_CircleROI")]
            static extern TReturnCode RvMeasure_Measure_Distance_CircleROI(TSingleXY imgCircleROI1_CXY, float imgCircleROI1_Diameter, TSingleXY imgCircleROI2_CXY, float imgCircleROI2_Diameter, ref double getDistancePixel, ref double getDistanceMm, IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr sMeasureDataName = default(IntPtr));
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Distance_TwoPoints")]
            static extern TReturnCode RvMeasure_Measure_Distance_TwoPoints(TSingleXY imgSXY, TSingleXY imgEXY, ref double getDistancePixel, ref double getDistanceMm, IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr sMeasureDataName = default(IntPtr));
        /// <summary>
        /// sMeasResultStr is an output buffer with no length argument. Its size is set by the
        /// wrapper.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_MeasureFormulaID")]
            static extern TReturnCode RvMeasure_Measure_MeasureFormulaID(int measFormulaID, IntPtr sMeasResultStr, ref int measureNum, IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr pShiftXY_MeasRoi = default(IntPtr), IntPtr pRotDeg_MeasRoi = default(IntPtr)); //val.100 + val.300
        /// <summary>
        /// CnvScan0, CnvRowBytes, the width, the height and CnvBitsPerPixel describe the caller's
        /// canvas pixel buffer. alphaValue is a byte, so it spans 0 to 255, and 20 is sent when it
        /// is omitted.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Paint_MeasureObjects")]
            static extern TReturnCode RvMeasure_Paint_MeasureObjects(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel, bool cnvDIBUpWard = true, byte alphaValue = 20, bool blSolidMask = true, IntPtr pSetRastView = default(IntPtr));
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Paint_UpdateView")]
            static extern TReturnCode RvMeasure_Paint_UpdateView(IntPtr pSetRastView);
        /// <summary>
        /// objColor is a 32-bit unsigned value written back through the reference.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Query_Color_PaintObjects")]
            static extern TReturnCode RvMeasure_Query_Color_PaintObjects(TMeasureElement objId, ref uint objColor);
        /// <summary>
        /// pSetColorTable0 defaults to IntPtr.Zero and blResetMeasureImage to true. imageRowBytes
        /// is the row stride, which can exceed width times bytes per pixel when rows are padded.
        /// For example, a 101-pixel 24-bit row holds 303 bytes of pixels inside a 304-byte,
        /// 4-byte-aligned stride.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_MeasureImage")]
            static extern TReturnCode RvMeasure_Set_MeasureImage(IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte bitPerPixel, bool imgDibUpward = true, IntPtr pSetColorTable0 = default(IntPtr), bool blResetMeasureImage = true);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_ResolutionMmPerPixel")]
            static extern TReturnCode RvMeasure_Set_ResolutionMmPerPixel(double resMmPerPxl);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_Active_MeasureData")]
            static extern TReturnCode RvMeasure_Set_Active_MeasureData(int measDataId, IntPtr pMeasFeatureMm = default(IntPtr), IntPtr pSetResolutionMmPerPixel = default(IntPtr));
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_Color_PaintObjects")]
            static extern TReturnCode RvMeasure_Set_Color_PaintObjects(TMeasureElement objId, uint objColor);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_Visible_MeasureData")]
            static extern TReturnCode RvMeasure_Set_Visible_MeasureData(int measDataId, bool visible);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_ImageProcess")]
            static extern TReturnCode RvMeasure_Set_ImageProcess(IntPtr pSetImgPrcSetting);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_DoubleParam")]
            static extern TReturnCode RvMeasure_Set_DoubleParam(int valueID, double doubleValue);
        /// <summary>
        /// sParam is the ANSI block prepared by CS_RvMeasure_Set_StringParam.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_StringParam")]
            static extern TReturnCode RvMeasure_Set_StringParam(int strID, IntPtr sParam);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Save_StoredROIs")]
            static extern TReturnCode RvMeasure_Measure_Save_StoredROIs(IntPtr fn);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Save_AllMeasureData")]
            static extern TReturnCode RvMeasure_Measure_Save_AllMeasureData(IntPtr fn);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Measure_Save_ActMeasureImage")]
            static extern TReturnCode RvMeasure_Measure_Save_ActMeasureImage(IntPtr fn);
        /// <summary>
        /// aRotDegree defaults to 0, so a call that gives only a shift vector sends a rotation of
        /// 0.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Shift_ROIs")]
            static extern TReturnCode RvMeasure_Shift_ROIs(TSingleXY aShiftXY, float aRotDegree = 0);
        /// <summary>
        /// Unlike the colour imports, which take a TMeasureElement, this one takes its element
        /// selector as a plain int.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_Set_Visible_TMeasureElement")]
            static extern TReturnCode RvMeasure_Set_Visible_TMeasureElement(int visibleID, bool aVisible);
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_UnDo_LastStoredROI")]
            static extern TReturnCode RvMeasure_UnDo_LastStoredROI();
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, SetLastError = false, EntryPoint = "RvMeasure_UnDo_LastMeasureData")]
            static extern TReturnCode RvMeasure_UnDo_LastMeasureData();
    #endregion external functions

    #region wrapped function

        /// <summary>
        /// Forwards the arguments unchanged. Because pGetImgPrcSetting and valueNum are ref,
        /// whatever the native side writes into them lands directly in the caller's variables.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, TRastImageProcessMode imgPrcId, IntPtr pFirstIntegerValue, ref int valueNum)
        {
            TReturnCode RtnVal = RvMeasure_Query_Value_ImageProcess(ref pGetImgPrcSetting, imgPrcId, pFirstIntegerValue, ref valueNum);
            return RtnVal;
        }
        /// <summary>
        /// aEnable is read back through the reference. Check the return code before trusting it,
        /// because nothing here resets it on failure.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, TRastImageProcessMode imgPrcId, ref bool aEnable)
        {
            TReturnCode RtnVal = RvMeasure_Query_Enable_ImageProcess(ref pGetImgPrcSetting, imgPrcId, ref aEnable);
            return RtnVal;
        }
        /// <summary>
        /// valueNum defaults to 1 in both the wrapper and the import, so omitting it sends a count
        /// of one.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Set_Value_ImageProcess(TRastImageProcessMode imgPrcId, IntPtr pFirstIntegerValue, int valueNum = 1)
        {
            TReturnCode RtnVal = RvMeasure_Set_Value_ImageProcess(imgPrcId, pFirstIntegerValue, valueNum);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Set_Enable_ImageProcess(TRastImageProcessMode imgPrcId, bool aEnable)
        {
            TReturnCode RtnVal = RvMeasure_Set_Enable_ImageProcess(imgPrcId, aEnable);
            return RtnVal;
        }

        public static TReturnCode CS_RvMeasure_Paint_Set_Visible_MeasureObjects(ulong paintObjs)
        {
            TReturnCode RtnVal = RvMeasure_Paint_Set_Visible_MeasureObjects(paintObjs);
            return RtnVal;
        }
        /// <summary>
        /// Only forwards the result. No exception is raised when the code signals failure.
        /// </summary>
        public static TReturnCode CS_RvMeasure_IsAuthorized()
        {
            TReturnCode RtnVal = RvMeasure_IsAuthorized();
            return RtnVal;
        }
        /// <summary>
        /// The native side writes its info text into a 255-byte unmanaged buffer that exists only
        /// for the length of the call; on success the text is read back into strsDLLInfo.
        /// </summary>
        public static TReturnCode CS_RvMeasure_GetDLLInfo(ref string strsDLLInfo) // 255 //sb [0:0xFE] data 
        {
            // AllocHGlobal does not zero the block, so its contents mean something only after a
            // successful call.
            IntPtr sIntPtr = Marshal.AllocHGlobal(255);
            TReturnCode RtnVal = RvMeasure_GetDLLInfo(sIntPtr);
            // PtrToStringAnsi copies bytes up to the first zero byte into a new managed string. On
            // any other code, strsDLLInfo keeps the value the caller passed in.
            if (TReturnCode.rcSuccess == RtnVal) strsDLLInfo = Marshal.PtrToStringAnsi(sIntPtr);
            // Freed only after the copy, so the returned string no longer depends on the unmanaged
            // block. The order of these two lines must stay as is.
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// Passes the pointer straight through and returns nothing, so there is no failure signal
        /// to check.
        /// </summary>
        public static void CS_RvMeasure_AssignCallBackFunc(IntPtr pCallBackFunc)
        {
            RvMeasure_AssignCallBackFunc(pCallBackFunc);
        }
        /// <summary>
        /// The same pass-through as the callback wrapper. Keep any delegate behind the pointer
        /// alive while native code may use it.
        /// </summary>
        public static void CS_RvMeasure_AssignLogInfoFunc(IntPtr pLogInfoFunc)
        {
            RvMeasure_AssignLogInfoFunc(pLogInfoFunc);
        }

        public static TReturnCode CS_RvMeasure_Add_ROI_Point(TSingleXY ptXY, float ptRad)
        {
            TReturnCode RtnVal = RvMeasure_Add_ROI_Point(ptXY, ptRad);
            return RtnVal;
        }
        /// <summary>
        /// The lnfLine default is repeated here, so callers of the wrapper get the same default as
        /// callers of the import.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Add_ROI_Line(TSingleXY lineSXY, TSingleXY lineEXY, float lineRad, TMeasureLineRoiType lineRoiMeasTp = TMeasureLineRoiType.lnfLine)
        {
            TReturnCode RtnVal = RvMeasure_Add_ROI_Line(lineSXY, lineEXY, lineRad, lineRoiMeasTp);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Add_ROI_Arc(TSingleXY arcSXY, TSingleXY arcEXY, TSingleXY arcCXY, float arcLineRad, bool arcOrntCCW)
        {
            TReturnCode RtnVal = RvMeasure_Add_ROI_Arc(arcSXY, arcEXY, arcCXY, arcLineRad, arcOrntCCW);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Add_ROI_Circle(TSingleXY cirCXY, float cirRad)
        {
            TReturnCode RtnVal = RvMeasure_Add_ROI_Circle(cirCXY, cirRad);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Add_ROI_Rectangle(TSingleXY rectCXY, float rectRadX, float rectRadY)
        {
            TReturnCode RtnVal = RvMeasure_Add_ROI_Rectangle(rectCXY, rectRadX, rectRadY);
            return RtnVal;
        }
        /// <summary>
        /// XyNum must not exceed the number of TSingleXY values reachable from pFirstSingleXY. The
        /// wrapper forwards both values as given.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Add_ROI_Polygon(IntPtr pFirstSingleXY, int XyNum)
        {
            TReturnCode RtnVal = RvMeasure_Add_ROI_Polygon(pFirstSingleXY, XyNum);
            return RtnVal;
        }
        /// <summary>
        /// resolutionMmPerPxl is by reference, so the caller's variable receives whatever value the
        /// native side writes.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Calibrate_Diameter_CircleROI(TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, double setCicleDiameterMm, ref double resolutionMmPerPxl)
        {
            TReturnCode RtnVal = RvMeasure_Calibrate_Diameter_CircleROI(imgCircleROI_CXY, imgCircleROI_Diameter, setCicleDiameterMm, ref resolutionMmPerPxl);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Calibrate_Distance_LineROI(TSingleXY imgLineROI1_SXY, TSingleXY imgLineROI1_EXY, float imgLineROI1_Width, TSingleXY imgLineROI2_SXY, TSingleXY imgLineROI2_EXY, float imgLineROI2_Width, double setDistanceMm, ref double resolutionMmPerPxl, TMeasureLineRoiType lineRoiMeasTp = TMeasureLineRoiType.lnfLine)
        {
            TReturnCode RtnVal = RvMeasure_Calibrate_Distance_LineROI(imgLineROI1_SXY, imgLineROI1_EXY, imgLineROI1_Width, imgLineROI2_SXY, imgLineROI2_EXY, imgLineROI2_Width, setDistanceMm, ref resolutionMmPerPxl, lineRoiMeasTp);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Calibrate_Distance_CircleROI(TSingleXY imgCircleROI1_CXY, float imgCircleROI1_Diameter, TSingleXY imgCircleROI2_CXY, float imgCircleROI2_Diameter, double setDistanceMm, ref double resolutionMmPerPxl)
        {
            TReturnCode RtnVal = RvMeasure_Calibrate_Distance_CircleROI(imgCircleROI1_CXY, imgCircleROI1_Diameter, imgCircleROI2_CXY, imgCircleROI2_Diameter, setDistanceMm, ref resolutionMmPerPxl);
            return RtnVal;
        }
        /// <summary>
        /// A caller can hand the returned value to CS_RvMeasure_Set_ResolutionMmPerPixel. As unit
        /// arithmetic, 0.05 mm per pixel turns a 200-pixel distance into 10 mm.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Calibrate_Distance_TwoPoints(TSingleXY imgSXY, TSingleXY imgEXY, double setDistanceMm, ref double resolutionMmPerPxl)
        {
            TReturnCode RtnVal = RvMeasure_Calibrate_Distance_TwoPoints(imgSXY, imgEXY, setDistanceMm, ref resolutionMmPerPxl);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Clear_MeasureFormula()
        {
            TReturnCode RtnVal = RvMeasure_Clear_MeasureFormula();
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Clear_MeasureData()
        {
            TReturnCode RtnVal = RvMeasure_Clear_MeasureData();
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Clear_MeasureData_TheoryValue()
        {
            TReturnCode RtnVal = RvMeasure_Clear_MeasureData_TheoryValue();
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Clear_StoredROIs()
        {
            TReturnCode RtnVal = RvMeasure_Clear_StoredROIs();
            return RtnVal;
        }
        /// <summary>
        /// The wrapper neither allocates nor frees pMeasFeat, so its owner stays responsible for
        /// it.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Clear_TMeasureFeature(IntPtr pMeasFeat)
        {
            TReturnCode RtnVal = RvMeasure_Clear_TMeasureFeature(pMeasFeat);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Delete_MeasureData(int delId)
        {
            TReturnCode RtnVal = RvMeasure_Delete_MeasureData(delId);
            return RtnVal;
        }
        /// <summary>
        /// The pixel memory behind pImgStart0 must stay valid and unmoved for the call, for example
        /// the Scan0 of a bitmap kept locked until the call returns. The render callback pointer is
        /// forwarded as given.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Dialog_Setting(IntPtr pImgStart0, int ImgWidth, int ImgHeight, int ImgRowBytes, byte ImgBitsPerPxl, bool ImgDibUpWard, 
IntPtr pCallbacRenderImageProc = default(IntPtr))
        {
            TReturnCode RtnVal = RvMeasure_Dialog_Setting(pImgStart0, ImgWidth, ImgHeight, ImgRowBytes, ImgBitsPerPxl, ImgDibUpWard, pCallbacRenderImageProc);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Edit_Start_Calibrate(ref TRastMouseMoveAction moveAction) //1
        {
            TReturnCode RtnVal = RvMeasure_Edit_Start_Calibrate(ref moveAction);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Edit_Start_Measure(ref TRastMouseMoveAction moveAction) //2
        {
            TReturnCode RtnVal = RvMeasure_Edit_Start_Measure(ref moveAction);
            return RtnVal;
        }
        /// <summary>
        /// moveAction is by ref, so the caller sees any change the native side makes to it.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Edit_Start(ref TRastMouseMoveAction moveAction, TMeasureEditAction editAction, int actionTp, int extTp, int extTp1)
        {
            TReturnCode RtnVal = RvMeasure_Edit_Start(ref moveAction, editAction, actionTp, extTp, extTp1);
            return RtnVal;
        }

        public static TReturnCode CS_RvMeasure_Edit_MouseUp(IntPtr pFirstImageXY, int imageXYNum)
        {
            TReturnCode RtnVal = RvMeasure_Edit_MouseUp(pFirstImageXY, imageXYNum);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Edit_End()
        {
            TReturnCode RtnVal = RvMeasure_Edit_End();
            return RtnVal;
        }
        /// <summary>
        /// The names are written into a 1000-byte ANSI buffer that is freed as soon as the native
        /// call returns; on success they are read back first. The native side must not use the
        /// pointer after it returns.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Get_AllMeasureDataNames(ref string strsAllMeasureDataNames, ref int measureDataNum) //1000
        {
            // 1000 bytes is the whole capacity, terminator included, so at most 999 characters can
            // come back. measureDataNum is forwarded by reference alongside.
            IntPtr sIntPtr = Marshal.AllocHGlobal(1000);
            TReturnCode RtnVal = RvMeasure_Get_AllMeasureDataNames(sIntPtr, ref measureDataNum);
            // Read only when the code is rcSuccess, because otherwise the block holds
            // uninitialised bytes. In that case the caller's string stays as it was.
            if (TReturnCode.rcSuccess == RtnVal) strsAllMeasureDataNames = Marshal.PtrToStringAnsi(sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Get_MeasureCount(ref int aRoiCount, ref int aMeasureCount)
        {
            TReturnCode RtnVal = RvMeasure_Get_MeasureCount(ref aRoiCount, ref aMeasureCount);
            return RtnVal;
        }
        /// <summary>
        /// The same temporary-buffer rule applies: the 1000-byte buffer lives only for the length
        /// of the call, and the names are read back on success.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Get_AllMeasureFormulaNames(ref string strpMeasFormulas, ref int formulaNum)
        {
            IntPtr sIntPtr = Marshal.AllocHGlobal(1000);
            TReturnCode RtnVal = RvMeasure_Get_AllMeasureFormulaNames(sIntPtr, ref formulaNum);
            // PtrToStringAnsi stops at the first zero byte, so the formula names must arrive as
            // one null-terminated ANSI string to be read in full.
            if (TReturnCode.rcSuccess == RtnVal) strpMeasFormulas = Marshal.PtrToStringAnsi(sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Get_DoubleParam(int valueID, ref double doubleValue)
        {
            TReturnCode RtnVal = RvMeasure_Get_DoubleParam(valueID, ref doubleValue);
            return RtnVal;
        }
        /// <summary>
        /// StringToHGlobalAnsi copies the path into a null-terminated block in the system ANSI code
        /// page. Characters that code page cannot hold do not reach the native side unchanged.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_Load_StoredROIs(string strfn)
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strfn);
            TReturnCode RtnVal = RvMeasure_Measure_Load_StoredROIs(sIntPtr);
            // Freed right after the call, so the native side must not keep the path pointer.
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// blAppendToCurrentData defaults to false in both the wrapper and the import.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_Load_AllMeasureData(string strfn, bool blAppendToCurrentData = false)
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strfn);
            TReturnCode RtnVal = RvMeasure_Measure_Load_AllMeasureData(sIntPtr, blAppendToCurrentData);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// Uses the same marshalling as CS_RvMeasure_Measure_Diameter_CircleROI. The name is copied
        /// to an ANSI block, and the results come back through the two ref doubles.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_XXX_XXXROI(TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, ref double getDiameterPixel, ref double getDiameterMm, 
IntPtr pSetResolutionMmPerPixel = default(IntPtr), string strsMeasureDataName = "")
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            TReturnCode RtnVal = RvMeasure_Measure_XXX_XXXROI(imgCircleROI_CXY, imgCircleROI_Diameter, ref getDiameterPixel, ref getDiameterMm, pSetResolutionMmPerPixel, sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// Pure pass-through. Every pointer argument, including the optional ones, is owned and
        /// kept valid by the caller.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_TMeasureData(IntPtr pMeasData, IntPtr pMeasFeatureMm = default(IntPtr), IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr pShiftXY_MeasRoi = default(IntPtr), IntPtr pRotDeg_MeasRoi = default(IntPtr))
        {
            TReturnCode RtnVal = RvMeasure_Measure_TMeasureData(pMeasData, pMeasFeatureMm, pSetResolutionMmPerPixel, pShiftXY_MeasRoi, pRotDeg_MeasRoi);
            return RtnVal;
        }
        /// <summary>
        /// The wrapper does not allocate the double buffer. The caller provides
        /// pFirstMeasureDoubleValue with room for the values it expects.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_MeasureDataID(int measDataID, IntPtr pFirstMeasureDoubleValue, ref int measureNum, IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr pShiftXY_MeasRoi = default(IntPtr), IntPtr pRotDeg_MeasRoi = default(IntPtr))
        {
            TReturnCode RtnVal = RvMeasure_Measure_MeasureDataID(measDataID, pFirstMeasureDoubleValue, ref measureNum, pSetResolutionMmPerPixel, pShiftXY_MeasRoi, pRotDeg_MeasRoi);
            return RtnVal;
        }
        /// <summary>
        /// Only the measure-data name is converted. The feature, resolution and other pointers
        /// travel exactly as given.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_TMeasureFeature_StoredROIs(TMeasureFeatureType featureType, 
IntPtr pMeasFeatureMm = default(IntPtr), int extraFeatureTypeID = 0, 
IntPtr pSetResolutionMmPerPixel = default(IntPtr), string strsMeasureDataName = "", bool blAddToMeasureData = true)
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            TReturnCode RtnVal = RvMeasure_Measure_TMeasureFeature_StoredROIs(featureType, pMeasFeatureMm, extraFeatureTypeID, pSetResolutionMmPerPixel, sIntPtr, blAddToMeasureData);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// getDiameterPixel and getDiameterMm are by reference, so both results land in the
        /// caller's variables.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_Diameter_CircleROI(TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, ref double getDiameterPixel, ref double getDiameterMm, 
IntPtr pSetResolutionMmPerPixel = default(IntPtr), string strsMeasureDataName = "")
        {
            // With the default empty name this still allocates a block holding only a terminator,
            // so the native side receives a non-zero pointer.
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            TReturnCode RtnVal = RvMeasure_Measure_Diameter_CircleROI(imgCircleROI_CXY, imgCircleROI_Diameter, ref getDiameterPixel, ref getDiameterMm, pSetResolutionMmPerPixel, sIntPtr);
            // Freed once the call returns, whatever the return code.
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// lineRoiMeasTp comes before strsMeasureDataName, in the import's order, so a positional
        /// call that supplies a name must also supply the line type.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_Distance_LineROI(TSingleXY imgLineROI1_SXY, TSingleXY imgLineROI1_EXY, float imgLineROI1_Width, 
TSingleXY imgLineROI2_SXY, TSingleXY imgLineROI2_EXY, float imgLineROI2_Width, ref double getDistancePixel, ref double getDistanceMm, 
IntPtr pSetResolutionMmPerPixel = default(IntPtr), TMeasureLineRoiType lineRoiMeasTp = TMeasureLineRoiType.lnfLine, string strsMeasureDataName = "")
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            TReturnCode RtnVal = RvMeasure_Measure_Distance_LineROI(imgLineROI1_SXY, imgLineROI1_EXY, imgLineROI1_Width, 
            imgLineROI2_SXY, imgLineROI2_EXY, imgLineROI2_Width, ref getDistancePixel, ref getDistanceMm, pSetResolutionMmPerPixel, lineRoiMeasTp, sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Measure_Distance_CircleROI(TSingleXY imgCircleROI1_CXY, float imgCircleROI1_Diameter, TSingleXY imgCircleROI2_CXY, float imgCircleROI2_Diameter, ref double getDistancePixel, ref double getDistanceMm, 
IntPtr pSetResolutionMmPerPixel = default(IntPtr), string strsMeasureDataName = "")
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            TReturnCode RtnVal = RvMeasure_Measure_Distance_CircleROI(imgCircleROI1_CXY, imgCircleROI1_Diameter, imgCircleROI2_CXY, imgCircleROI2_Diameter, ref getDistancePixel, ref getDistanceMm, pSetResolutionMmPerPixel, sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Measure_Distance_TwoPoints(TSingleXY imgSXY, TSingleXY imgEXY, ref double getDistancePixel, ref double getDistanceMm,
IntPtr pSetResolutionMmPerPixel = default(IntPtr), string strsMeasureDataName = "")
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            TReturnCode RtnVal = RvMeasure_Measure_Distance_TwoPoints(imgSXY, imgEXY, ref getDistancePixel, ref getDistanceMm, pSetResolutionMmPerPixel, sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// The result string is written into a temporary 1000-byte ANSI buffer for the length of
        /// the call and read back on success. measureNum can be written back.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_MeasureFormulaID(int measFormulaID, ref string strsMeasResultStr, ref int measureNum, 
IntPtr pSetResolutionMmPerPixel = default(IntPtr), IntPtr pShiftXY_MeasRoi = default(IntPtr), IntPtr pRotDeg_MeasRoi = default(IntPtr))
        {
            IntPtr sIntPtr = Marshal.AllocHGlobal(1000);
            TReturnCode RtnVal = RvMeasure_Measure_MeasureFormulaID(measFormulaID, sIntPtr, ref measureNum, pSetResolutionMmPerPixel, pShiftXY_MeasRoi, pRotDeg_MeasRoi);
            if (TReturnCode.rcSuccess == RtnVal) strsMeasResultStr = Marshal.PtrToStringAnsi(sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// Forwards the canvas description unchanged. CnvBitsPerPixel is an int here, while the
        /// image imports take bits per pixel as a byte.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Paint_MeasureObjects(IntPtr CnvScan0, int CnvRowBytes, int CnvWidth, int CnvHeight, int CnvBitsPerPixel,
bool cnvDIBUpWard = true, byte alphaValue = 20, bool blSolidMask = true, IntPtr pSetRastView = default(IntPtr))
        {
            TReturnCode RtnVal = RvMeasure_Paint_MeasureObjects(CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, cnvDIBUpWard, alphaValue, blSolidMask, pSetRastView);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Paint_UpdateView(IntPtr pSetRastView)
        {
            TReturnCode RtnVal = RvMeasure_Paint_UpdateView(pSetRastView);
            return RtnVal;
        }
        /// <summary>
        /// objColor is by reference, so on return it holds whatever the native side stored. Check
        /// the code before using it.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Query_Color_PaintObjects(TMeasureElement objId, ref uint objColor)
        {
            TReturnCode RtnVal = RvMeasure_Query_Color_PaintObjects(objId, ref objColor);
            return RtnVal;
        }
        /// <summary>
        /// The wrapper neither copies nor frees the pixel buffer behind pImageStart0. It forwards
        /// the pointer and the geometry as given.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Set_MeasureImage(IntPtr pImageStart0, int imageWidth, int imageHeight, int imageRowBytes, byte bitPerPixel, 
bool imgDibUpward = true, IntPtr pSetColorTable0 = default(IntPtr), bool blResetMeasureImage = true)
        {
            TReturnCode RtnVal = RvMeasure_Set_MeasureImage(pImageStart0, imageWidth, imageHeight, imageRowBytes, bitPerPixel, imgDibUpward, pSetColorTable0, blResetMeasureImage);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Set_ResolutionMmPerPixel(double resMmPerPxl)
        {
            TReturnCode RtnVal = RvMeasure_Set_ResolutionMmPerPixel(resMmPerPxl);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Set_Active_MeasureData(int measDataId, 
IntPtr pMeasFeatureMm = default(IntPtr), IntPtr pSetResolutionMmPerPixel = default(IntPtr))
        {
            TReturnCode RtnVal = RvMeasure_Set_Active_MeasureData(measDataId, pMeasFeatureMm, pSetResolutionMmPerPixel);
            return RtnVal;
        }
        /// <summary>
        /// objColor is passed without any conversion, so the native side sees exactly the caller's
        /// 32 bits.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Set_Color_PaintObjects(TMeasureElement objId, uint objColor)
        {
            TReturnCode RtnVal = RvMeasure_Set_Color_PaintObjects(objId, objColor);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Set_Visible_MeasureData(int measDataId, bool visible)
        {
            TReturnCode RtnVal = RvMeasure_Set_Visible_MeasureData(measDataId, visible);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Set_ImageProcess(IntPtr pSetImgPrcSetting)
        {
            TReturnCode RtnVal = RvMeasure_Set_ImageProcess(pSetImgPrcSetting);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Set_DoubleParam(int valueID, double doubleValue)
        {
            TReturnCode RtnVal = RvMeasure_Set_DoubleParam(valueID, doubleValue);
            return RtnVal;
        }
        /// <summary>
        /// strsParam is copied to an ANSI block for the call and freed straight after, so the
        /// native side must copy the text if it needs it later.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Set_StringParam(int strID, string strsParam)
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strsParam);
            TReturnCode RtnVal = RvMeasure_Set_StringParam(strID, sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// Follows the same pattern as the load wrappers: make an ANSI copy of the path, make the
        /// call, free the copy.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Measure_Save_StoredROIs(string strfn)
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strfn);
            TReturnCode RtnVal = RvMeasure_Measure_Save_StoredROIs(sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Measure_Save_AllMeasureData(string strfn)
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strfn);
            TReturnCode RtnVal = RvMeasure_Measure_Save_AllMeasureData(sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_Measure_Save_ActMeasureImage(string strfn)
        {
            IntPtr sIntPtr = Marshal.StringToHGlobalAnsi(strfn);
            TReturnCode RtnVal = RvMeasure_Measure_Save_ActMeasureImage(sIntPtr);
            Marshal.FreeHGlobal(sIntPtr);
            return RtnVal;
        }
        /// <summary>
        /// The rotation defaults to 0 here and in the import, so a caller that passes only aShiftXY
        /// sends a zero rotation.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Shift_ROIs(TSingleXY aShiftXY, float aRotDegree = 0)
        {
            TReturnCode RtnVal = RvMeasure_Shift_ROIs(aShiftXY, aRotDegree);
            return RtnVal;
        }
        /// <summary>
        /// visibleID is an int, not a TMeasureElement, so an enum value must be cast explicitly
        /// before it is passed.
        /// </summary>
        public static TReturnCode CS_RvMeasure_Set_Visible_TMeasureElement(int visibleID, bool aVisible)
        {
            TReturnCode RtnVal = RvMeasure_Set_Visible_TMeasureElement(visibleID, aVisible);
            return RtnVal;
        }

        /// <summary>
        /// Forwards the undo request and returns its code. Nothing on the managed side records what
        /// was undone.
        /// </summary>
        public static TReturnCode CS_RvMeasure_UnDo_LastStoredROI()
        {
            TReturnCode RtnVal = RvMeasure_UnDo_LastStoredROI();
            return RtnVal;
        }
        public static TReturnCode CS_RvMeasure_UnDo_LastMeasureData()
        {
            TReturnCode RtnVal = RvMeasure_UnDo_LastMeasureData();
            return RtnVal;
        }

        #endregion wrapped function
    }/// EOC
}
