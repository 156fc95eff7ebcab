/*
 * Makes the native measurement engine in RvMeasureDLL.dll callable from managed code through
 * static methods. Each public CS_ wrapper calls a private extern of the same name without the
 * prefix. Most wrappers pass their arguments through and return the engine's GarraDex.TReturnCode
 * unchanged, so checking that code is left to the caller. Text going in is copied into unmanaged
 * ANSI memory that exists only for one call, and text coming back arrives as a pointer that is
 * copied into a managed string. The class keeps no fields beyond three constants, so whatever
 * persists from one call to the next, such as ROIs added by one call and cleared by another, can
 * only be held on the native side and is shared by every caller in the process.
 */
using System;
using System.Runtime.InteropServices;

namespace RvMeasureDLL
{
    /// <summary>
    /// The class is static, so no instance exists to hold state. The native library is not loaded
    /// when this type loads. It is loaded on the first call to any extern. If the file cannot be
    /// found, that first call throws DllNotFoundException, and a call to an entry point the library
    /// does not export throws EntryPointNotFoundException.
    /// </summary>
    public static class ClsRvMeasureDLL
    {
        /// <summary>
        /// Holds only a file name with no path, so the usual native library search order decides
        /// which copy of the DLL is loaded.
        /// </summary>
        private const string AssemblyName = @"RvMeasureDLL.dll";
        /// <summary>
        /// With StdCall the callee clears its own arguments from the stack. Every export bound
        /// below must use the same convention, because a mismatch corrupts the stack on 32-bit
        /// processes.
        /// </summary>
        private const CallingConvention TargetCallingConvention = CallingConvention.StdCall;
        /// <summary>
        /// No extern here takes a string or char parameter. All text crosses as IntPtr and is
        /// converted explicitly with Marshal's ANSI helpers, which keeps the byte encoding in line
        /// with this setting.
        /// </summary>
        private const CharSet TargetCharSet = CharSet.Ansi;

        /// <summary>
        /// Both ref parameters are in/out. The engine can write a new pointer into
        /// pGetImgPrcSetting and a new count into valueNum, and the integers themselves go through
        /// the caller-owned pFirstIntegerValue buffer.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Query_Value_ImageProcess")]
        static extern GarraDex.TReturnCode RvMeasure_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstIntegerValue, ref Int32 valueNum);

        /// <summary>
        /// A Boolean parameter without a MarshalAs attribute is marshaled as a 4-byte Win32 BOOL,
        /// so ref Boolean reaches native code as a pointer to a 4-byte value, not a 1-byte one.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Query_Enable_ImageProcess")]
        static extern GarraDex.TReturnCode RvMeasure_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, ref Boolean aEnable);

        /// <summary>
        /// This default of 1 for valueNum repeats the default on the public wrapper, so callers who
        /// omit the count send 1 either way.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_Value_ImageProcess")]
        static extern GarraDex.TReturnCode RvMeasure_Set_Value_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstIntegerValue, Int32 valueNum = 1);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_Enable_ImageProcess")]
        static extern GarraDex.TReturnCode RvMeasure_Set_Enable_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, Boolean aEnable);

        /// <summary>
        /// An unsigned 64-bit value, passed by value with no conversion.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Paint_Set_Visible_MeasureObjects")]
        static extern GarraDex.TReturnCode RvMeasure_Paint_Set_Visible_MeasureObjects(ulong paintObjs);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_IsAuthorized")]
        static extern GarraDex.TReturnCode RvMeasure_IsAuthorized();

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_GetDLLInfo")]
        static extern GarraDex.TReturnCode RvMeasure_GetDLLInfo(ref IntPtr sDLLInfo);

        /// <summary>
        /// The delegate is turned into an unmanaged function pointer during the call. This
        /// declaration does nothing to keep the delegate alive afterwards.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_AssignCallBackFunc")]
        static extern void RvMeasure_AssignCallBackFunc(GarraDex.OnRunningProgressHandler pCallBackFunc);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_AssignLogInfoFunc")]
        static extern void RvMeasure_AssignLogInfoFunc(GarraDex.OnRunningProgressHandler pLogInfoFunc);

        /// <summary>
        /// TSingleXY is passed by value, so its managed field layout must match the native
        /// structure exactly, or the fields that follow are read from the wrong offsets.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Add_ROI_Point")]
        static extern GarraDex.TReturnCode RvMeasure_Add_ROI_Point(GarraDex.TSingleXY ptXY, float ptRad);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Add_ROI_Line")]
        static extern GarraDex.TReturnCode RvMeasure_Add_ROI_Line(GarraDex.TSingleXY lineSXY, GarraDex.TSingleXY lineEXY, float lineRad, GarraDex.TMeasureLineRoiType lineRoiMeasTp = GarraDex.TMeasureLineRoiType.lnfLine);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Add_ROI_Arc")]
        static extern GarraDex.TReturnCode RvMeasure_Add_ROI_Arc(GarraDex.TSingleXY arcSXY, GarraDex.TSingleXY arcEXY, GarraDex.TSingleXY arcCXY, float arcLineRad, bool arcOrntCCW);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Add_ROI_Circle")]
        static extern GarraDex.TReturnCode RvMeasure_Add_ROI_Circle(GarraDex.TSingleXY cirCXY, float cirRad);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Add_ROI_Rectangle")]
        static extern GarraDex.TReturnCode RvMeasure_Add_ROI_Rectangle(GarraDex.TSingleXY rectCXY, float rectRadX, float rectRadY);

        /// <summary>
        /// Takes a raw pointer and a count rather than an array, so the runtime does no array
        /// marshaling. The caller must supply a buffer laid out as consecutive TSingleXY values.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Add_ROI_Polygon")]
        static extern GarraDex.TReturnCode RvMeasure_Add_ROI_Polygon(IntPtr pFirstSingleXY, Int32 XyNum);

        /// <summary>
        /// The resolution result comes back through ref Double, which is blittable, so the engine
        /// writes directly into the caller's variable.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Calibrate_Diameter_CircleROI")]
        static extern GarraDex.TReturnCode RvMeasure_Calibrate_Diameter_CircleROI(GarraDex.TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, Double setCicleDiameterMm, ref Double resolutionMmPerPxl);

        /// <summary>
        /// lineRoiMeasTp is the only optional parameter and comes after the ref output, so
        /// positional calls that stop at resolutionMmPerPxl get lnfLine.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Calibrate_Distance_LineROI")]
        static extern GarraDex.TReturnCode RvMeasure_Calibrate_Distance_LineROI(GarraDex.TSingleXY imgLineROI1_SXY, GarraDex.TSingleXY imgLineROI1_EXY, float imgLineROI1_Width, GarraDex.TSingleXY imgLineROI2_SXY, GarraDex.TSingleXY imgLineROI2_EXY, float imgLineROI2_Width, Double setDistanceMm, ref Double resolutionMmPerPxl, GarraDex.TMeasureLineRoiType lineRoiMeasTp = GarraDex.TMeasureLineRoiType.lnfLine);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Calibrate_Distance_CircleROI")]
        static extern GarraDex.TReturnCode RvMeasure_Calibrate_Distance_CircleROI(GarraDex.TSingleXY imgCircleROI1_CXY, float imgCircleROI1_Diameter, GarraDex.TSingleXY imgCircleROI2_CXY, float imgCircleROI2_Diameter, Double setDistanceMm, ref Double resolutionMmPerPxl);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Calibrate_Distance_TwoPoints")]
        static extern GarraDex.TReturnCode RvMeasure_Calibrate_Distance_TwoPoints(GarraDex.TSingleXY imgSXY, GarraDex.TSingleXY imgEXY, Double setDistanceMm, ref Double resolutionMmPerPxl);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Clear_MeasureFormula")]
        static extern GarraDex.TReturnCode RvMeasure_Clear_MeasureFormula();

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Clear_MeasureData")]
        static extern GarraDex.TReturnCode RvMeasure_Clear_MeasureData();

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Clear_MeasureData_MeasureValue")]
        static extern GarraDex.TReturnCode RvMeasure_Clear_MeasureData_MeasureValue();

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Clear_MeasureData_TheoryValue")]
        static extern GarraDex.TReturnCode RvMeasure_Clear_MeasureData_TheoryValue();

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Clear_StoredROIs")]
        static extern GarraDex.TReturnCode RvMeasure_Clear_StoredROIs();

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Clear_TMeasureFeature")]
        static extern GarraDex.TReturnCode RvMeasure_Clear_TMeasureFeature(IntPtr pMeasFeat);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Delete_MeasureData")]
        static extern GarraDex.TReturnCode RvMeasure_Delete_MeasureData(Int32 delId);

        /// <summary>
        /// A default of new IntPtr() equals IntPtr.Zero, so leaving pCallbacRenderImageProc out
        /// passes a null function pointer.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Dialog_Setting")]
        static extern GarraDex.TReturnCode RvMeasure_Dialog_Setting(IntPtr pImgStart0, Int32 ImgWidth, Int32 ImgHeight, Int32 ImgRowBytes, Byte ImgBitsPerPxl, Boolean ImgDibUpWard, IntPtr pCallbacRenderImageProc = new IntPtr());

        /// <summary>
        /// moveAction is a struct passed by reference, so the engine can read it and change it. Its
        /// managed layout must match the native one.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Edit_Start_Calibrate")]
        static extern GarraDex.TReturnCode RvMeasure_Edit_Start_Calibrate(ref GarraDex.TRastMouseMoveAction moveAction);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Edit_Start_Measure")]
        static extern GarraDex.TReturnCode RvMeasure_Edit_Start_Measure(ref GarraDex.TRastMouseMoveAction moveAction);

        /// <summary>
        /// actionTp, extTp and extTp1 are plain Int32 values passed through. Their meaning is
        /// decided by the engine.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Edit_Start")]
        static extern GarraDex.TReturnCode RvMeasure_Edit_Start(ref GarraDex.TRastMouseMoveAction moveAction, GarraDex.TMeasureEditAction editAction, Int32 actionTp, Int32 extTp, Int32 extTp1);

        /// <summary>
        /// The image points arrive as a pointer plus a count, as with the polygon ROI. The buffer
        /// must hold imageXYNum points.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Edit_MouseUp")]
        static extern GarraDex.TReturnCode RvMeasure_Edit_MouseUp(IntPtr pFirstImageXY, Int32 imageXYNum);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Edit_End")]
        static extern GarraDex.TReturnCode RvMeasure_Edit_End();

        /// <summary>
        /// Both outputs are by reference: a pointer to engine-provided text, and the number of
        /// names.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Get_AllMeasureDataNames")]
        static extern GarraDex.TReturnCode RvMeasure_Get_AllMeasureDataNames(ref IntPtr sAllMeasureDataNames, ref int measureDataNum);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Get_MeasureCount")]
        static extern GarraDex.TReturnCode RvMeasure_Get_MeasureCount(ref Int32 aRoiCount, ref Int32 aMeasureCount);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Get_AllMeasureFormulaNames")]
        static extern GarraDex.TReturnCode RvMeasure_Get_AllMeasureFormulaNames(ref IntPtr pMeasFormulas, ref Int32 formulaNum);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Get_DoubleParam")]
        static extern GarraDex.TReturnCode RvMeasure_Get_DoubleParam(Int32 valueID, ref Double doubleValue);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Load_StoredROIs")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Load_StoredROIs(IntPtr fn);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Load_AllMeasureData")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Load_AllMeasureData(IntPtr fn, Boolean blAppendToCurrentData = false);

        /// <summary>
        /// Its parameter list matches RvMeasure_Measure_Diameter_CircleROI exactly, but it binds a
        /// different entry point, RvMeasure_Measure_XXX_XXXROI.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_XXX_XXXROI")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_XXX_XXXROI(GarraDex.TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, ref Double getDiameterPixel, ref Double getDiameterMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr sMeasureDataName = new IntPtr());

        /// <summary>
        /// Every pointer after pMeasData is optional and defaults to IntPtr.Zero, so leaving one
        /// out passes a null pointer for that argument.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_TMeasureData")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_TMeasureData(IntPtr pMeasData, IntPtr pMeasFeatureMm = new IntPtr(), IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr pShiftXY_MeasRoi = new IntPtr(), IntPtr pRotDeg_MeasRoi = new IntPtr());

        /// <summary>
        /// measureNum is in/out. The results are written through pFirstMeasureDoubleValue, which
        /// the caller allocates.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_MeasureDataID")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_MeasureDataID(Int32 measDataID, IntPtr pFirstMeasureDoubleValue, ref int measureNum, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr pShiftXY_MeasRoi = new IntPtr(), IntPtr pRotDeg_MeasRoi = new IntPtr());

        /// <summary>
        /// Leaving out the optional arguments passes extraFeatureTypeID 0, null pointers for the
        /// feature and resolution, a null name pointer, and blAddToMeasureData true.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_TMeasureFeature_StoredROIs")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_TMeasureFeature_StoredROIs(GarraDex.TMeasureFeatureType featureType, IntPtr pMeasFeatureMm = new IntPtr(), Int32 extraFeatureTypeID = 0, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr sMeasureDataName = new IntPtr(), Boolean blAddToMeasureData = true);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Diameter_CircleROI")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Diameter_CircleROI(GarraDex.TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, ref Double getDiameterPixel, ref Double getDiameterMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr sMeasureDataName = new IntPtr());

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Distance_LineROI")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Distance_LineROI(GarraDex.TSingleXY imgLineROI1_SXY, GarraDex.TSingleXY imgLineROI1_EXY, float imgLineROI1_Width, GarraDex.TSingleXY imgLineROI2_SXY, GarraDex.TSingleXY imgLineROI2_EXY, float imgLineROI2_Width, ref Double getDistancePixel, ref Double getDistanceMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), GarraDex.TMeasureLineRoiType lineRoiMeasTp = GarraDex.TMeasureLineRoiType.lnfLine, IntPtr sMeasureDataName = new IntPtr());

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Distance_CircleROI")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Distance_CircleROI(GarraDex.TSingleXY imgCircleROI1_CXY, float imgCircleROI1_Diameter, GarraDex.TSingleXY imgCircleROI2_CXY, float imgCircleROI2_Diameter, ref Double getDistancePixel, ref Double getDistanceMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr sMeasureDataName = new IntPtr());

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Distance_TwoPoints")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Distance_TwoPoints(GarraDex.TSingleXY imgSXY, GarraDex.TSingleXY imgEXY, ref Double getDistancePixel, ref Double getDistanceMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr sMeasureDataName = new IntPtr());

        /// <summary>
        /// The result text comes back as a pointer written into sMeasResultStr, and its count comes
        /// back in measureNum.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_MeasureFormulaID")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_MeasureFormulaID(Int32 measFormulaID, ref IntPtr sMeasResultStr, ref Int32 measureNum, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr pShiftXY_MeasRoi = new IntPtr(), IntPtr pRotDeg_MeasRoi = new IntPtr());

        /// <summary>
        /// Leaving out the optional arguments means an upward DIB canvas, alphaValue 20 on the Byte
        /// scale of 0 to 255, a solid mask, and a null view pointer.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Paint_MeasureObjects")]
        static extern GarraDex.TReturnCode RvMeasure_Paint_MeasureObjects(IntPtr CnvScan0, Int32 CnvRowBytes, Int32 CnvWidth, Int32 CnvHeight, Int32 CnvBitsPerPixel, Boolean cnvDIBUpWard = true, Byte alphaValue = 20, Boolean blSolidMask = true, IntPtr pSetRastView = new IntPtr());

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Paint_UpdateView")]
        static extern GarraDex.TReturnCode RvMeasure_Paint_UpdateView(IntPtr pSetRastView);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Query_Color_PaintObjects")]
        static extern GarraDex.TReturnCode RvMeasure_Query_Color_PaintObjects(GarraDex.TMeasureElement objId, ref UInt32 objColor);

        /// <summary>
        /// Leaving out the optional arguments means an upward DIB, a null colour-table pointer, and
        /// blResetMeasureImage true.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_MeasureImage")]
        static extern GarraDex.TReturnCode RvMeasure_Set_MeasureImage(IntPtr pImageStart0, Int32 imageWidth, Int32 imageHeight, Int32 imageRowBytes, Byte bitPerPixel, Boolean imgDibUpward = true, IntPtr pSetColorTable0 = new IntPtr(), Boolean blResetMeasureImage = true);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_ResolutionMmPerPixel")]
        static extern GarraDex.TReturnCode RvMeasure_Set_ResolutionMmPerPixel(Double resMmPerPxl);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_Active_MeasureData")]
        static extern GarraDex.TReturnCode RvMeasure_Set_Active_MeasureData(int measDataId, IntPtr pMeasFeatureMm = new IntPtr(), IntPtr pSetResolutionMmPerPixel = new IntPtr());

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_Color_PaintObjects")]
        static extern GarraDex.TReturnCode RvMeasure_Set_Color_PaintObjects(GarraDex.TMeasureElement objId, UInt32 objColor);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_Visible_MeasureData")]
        static extern GarraDex.TReturnCode RvMeasure_Set_Visible_MeasureData(Int32 measDataId, Boolean visible);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_ImageProcess")]
        static extern GarraDex.TReturnCode RvMeasure_Set_ImageProcess(IntPtr pSetImgPrcSetting);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_DoubleParam")]
        static extern GarraDex.TReturnCode RvMeasure_Set_DoubleParam(Int32 valueID, Double doubleValue);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_StringParam")]
        static extern GarraDex.TReturnCode RvMeasure_Set_StringParam(Int32 strID, IntPtr sParam);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Save_StoredROIs")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Save_StoredROIs(IntPtr fn);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Save_AllMeasureData")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Save_AllMeasureData(IntPtr fn);

        /// <summary>
        /// When no file type is given, vtGerber274X is used.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Save_AllMeasureData_CAD")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Save_AllMeasureData_CAD(IntPtr fn, GarraDex.TVectFileType saveCadFileType = GarraDex.TVectFileType.vtGerber274X);

        /// <summary>
        /// Both parameters are in/out. The engine returns a file-name pointer and can change the
        /// file type.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Save_AllMeasureData_CAD_Dialog")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Save_AllMeasureData_CAD_Dialog(ref IntPtr pGetFileName, ref GarraDex.TVectFileType saveCadFileType);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Save_ActMeasureImage")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Save_ActMeasureImage(IntPtr fn);

        /// <summary>
        /// When no report type is given, mrftCSV is used.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Save_MeasureReport")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Save_MeasureReport(IntPtr fn, GarraDex.TMeasureReportFileType fileTp = GarraDex.TMeasureReportFileType.mrftCSV);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Measure_Save_MeasureReport_Dialog")]
        static extern GarraDex.TReturnCode RvMeasure_Measure_Save_MeasureReport_Dialog(ref IntPtr pGetFileName, GarraDex.TMeasureReportFileType fileTp = GarraDex.TMeasureReportFileType.mrftCSV);

        /// <summary>
        /// When no rotation is given, 0 degrees is used, so the call only shifts.
        /// </summary>
        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Shift_ROIs")]
        static extern GarraDex.TReturnCode RvMeasure_Shift_ROIs(GarraDex.TSingleXY aShiftXY, float aRotDegree = 0);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_Set_Visible_TMeasureElement")]
        static extern GarraDex.TReturnCode RvMeasure_Set_Visible_TMeasureElement(Int32 visibleID, Boolean aVisible);

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_UnDo_LastStoredROI")]
        static extern GarraDex.TReturnCode RvMeasure_UnDo_LastStoredROI();

        [DllImport(AssemblyName, CallingConvention = TargetCallingConvention, CharSet = TargetCharSet, EntryPoint = "RvMeasure_UnDo_LastMeasureData")]
        static extern GarraDex.TReturnCode RvMeasure_UnDo_LastMeasureData();

        /// <summary>
        /// This is a pass-through. The wrapper neither allocates nor frees pFirstIntegerValue, so
        /// the caller keeps ownership, and the buffer must stay valid and large enough for the
        /// count in valueNum until the call returns.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Query_Value_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstIntegerValue, ref Int32 valueNum)
        {
            // Both ref arguments are bound to the caller's variables, so anything the engine
            // writes shows up there even when the return code reports a failure.
            var ret = RvMeasure_Query_Value_ImageProcess(ref pGetImgPrcSetting, imgPrcId, pFirstIntegerValue, ref valueNum);
            return ret;
        }

        /// <summary>
        /// A 4-byte BOOL is not blittable, so aEnable is copied into a native temporary and copied
        /// back after the call. The caller sees the engine's value only once the call returns.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Query_Enable_ImageProcess(ref IntPtr pGetImgPrcSetting, GarraDex.TRastImageProcessMode imgPrcId, ref Boolean aEnable)
        {
            var ret = RvMeasure_Query_Enable_ImageProcess(ref pGetImgPrcSetting, imgPrcId, ref aEnable);
            return ret;
        }

        /// <summary>
        /// The default valueNum of 1 is forwarded unchanged. For more values, pass a buffer of that
        /// many integers together with the matching count.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_Value_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, IntPtr pFirstIntegerValue, Int32 valueNum = 1)
        {
            var ret = RvMeasure_Set_Value_ImageProcess(imgPrcId, pFirstIntegerValue, valueNum);
            return ret;
        }

        /// <summary>
        /// Forwards the enable flag as a 4-byte BOOL for the process mode chosen by imgPrcId. No
        /// check on imgPrcId is made here.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_Enable_ImageProcess(GarraDex.TRastImageProcessMode imgPrcId, Boolean aEnable)
        {
            var ret = RvMeasure_Set_Enable_ImageProcess(imgPrcId, aEnable);
            return ret;
        }

        /// <summary>
        /// The 64-bit value reaches the engine as it is. No bits are checked or masked on the
        /// managed side.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Paint_Set_Visible_MeasureObjects(ulong paintObjs)
        {
            var ret = RvMeasure_Paint_Set_Visible_MeasureObjects(paintObjs);
            return ret;
        }

        /// <summary>
        /// Returns the raw engine code and does not convert it to a bool. Callers compare it
        /// against whichever TReturnCode they treat as success.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_IsAuthorized()
        {
            var ret = RvMeasure_IsAuthorized();
            return ret;
        }

        /// <summary>
        /// The engine owns the text it hands back; it is copied into strsDLLInfo.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_GetDLLInfo(ref string strsDLLInfo)
        {
            // Starting from IntPtr.Zero means that if the engine never writes the pointer,
            // PtrToStringAnsi gets a null pointer and strsDLLInfo becomes null rather than empty
            // text.
            IntPtr sDLLInfo = IntPtr.Zero;
            var ret = RvMeasure_GetDLLInfo(ref sDLLInfo);
            // The string is converted whether or not ret reports success. The engine's pointer is
            // not freed here.
            strsDLLInfo = Marshal.PtrToStringAnsi(sDLLInfo);
            return ret;
        }

        /// <summary>
        /// Has no return code. The caller must keep a reference to pCallBackFunc for as long as the
        /// engine may call it, because the function pointer given to native code does not keep the
        /// delegate from being garbage-collected.
        /// </summary>
        public static void CS_RvMeasure_AssignCallBackFunc(GarraDex.OnRunningProgressHandler pCallBackFunc)
        {
            RvMeasure_AssignCallBackFunc(pCallBackFunc);
        }

        /// <summary>
        /// Takes the same handler type as the progress callback and has the same lifetime rule: the
        /// log delegate must stay reachable while the engine can still call it.
        /// </summary>
        public static void CS_RvMeasure_AssignLogInfoFunc(GarraDex.OnRunningProgressHandler pLogInfoFunc)
        {
            RvMeasure_AssignLogInfoFunc(pLogInfoFunc);
        }

        /// <summary>
        /// The shape ROIs take TSingleXY and float values by value, so nothing is allocated or
        /// freed here. The return code is the only sign that the engine rejected a shape.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Add_ROI_Point(GarraDex.TSingleXY ptXY, float ptRad)
        {
            var ret = RvMeasure_Add_ROI_Point(ptXY, ptRad);
            return ret;
        }

        /// <summary>
        /// lineRoiMeasTp defaults to lnfLine both here and on the extern, so leaving it out gives
        /// the same native call as passing lnfLine explicitly.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Add_ROI_Line(GarraDex.TSingleXY lineSXY, GarraDex.TSingleXY lineEXY, float lineRad, GarraDex.TMeasureLineRoiType lineRoiMeasTp = GarraDex.TMeasureLineRoiType.lnfLine)
        {
            var ret = RvMeasure_Add_ROI_Line(lineSXY, lineEXY, lineRad, lineRoiMeasTp);
            return ret;
        }

        /// <summary>
        /// The three points are passed by value, then the line radius, then arcOrntCCW. arcOrntCCW
        /// is a C# bool that crosses as a 4-byte BOOL.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Add_ROI_Arc(GarraDex.TSingleXY arcSXY, GarraDex.TSingleXY arcEXY, GarraDex.TSingleXY arcCXY, float arcLineRad, bool arcOrntCCW)
        {
            var ret = RvMeasure_Add_ROI_Arc(arcSXY, arcEXY, arcCXY, arcLineRad, arcOrntCCW);
            return ret;
        }

        /// <summary>
        /// A circle is given by a centre and a single radius. No range check on cirRad is made
        /// here.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Add_ROI_Circle(GarraDex.TSingleXY cirCXY, float cirRad)
        {
            var ret = RvMeasure_Add_ROI_Circle(cirCXY, cirRad);
            return ret;
        }

        /// <summary>
        /// A rectangle is given by a centre and separate radii on X and Y. They are passed as they
        /// are, so negative or zero values reach the engine.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Add_ROI_Rectangle(GarraDex.TSingleXY rectCXY, float rectRadX, float rectRadY)
        {
            var ret = RvMeasure_Add_ROI_Rectangle(rectCXY, rectRadX, rectRadY);
            return ret;
        }

        /// <summary>
        /// pFirstSingleXY must point to XyNum consecutive TSingleXY values that stay valid during
        /// the call. For example, four points copied into AllocHGlobal memory with
        /// Marshal.StructureToPtr go with XyNum 4. XyNum is not checked against the buffer.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Add_ROI_Polygon(IntPtr pFirstSingleXY, Int32 XyNum)
        {
            var ret = RvMeasure_Add_ROI_Polygon(pFirstSingleXY, XyNum);
            return ret;
        }

        /// <summary>
        /// Calibrates from one circle ROI and a known diameter in millimetres. The resulting
        /// resolution is written into the caller's resolutionMmPerPxl, whose earlier value is
        /// passed in as well.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Calibrate_Diameter_CircleROI(GarraDex.TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, Double setCicleDiameterMm, ref Double resolutionMmPerPxl)
        {
            var ret = RvMeasure_Calibrate_Diameter_CircleROI(imgCircleROI_CXY, imgCircleROI_Diameter, setCicleDiameterMm, ref resolutionMmPerPxl);
            return ret;
        }

        /// <summary>
        /// Calibrates from two line ROIs, each with a start, an end and a width, plus a known
        /// distance. lineRoiMeasTp is last so that the positions of the earlier arguments match the
        /// extern.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Calibrate_Distance_LineROI(GarraDex.TSingleXY imgLineROI1_SXY, GarraDex.TSingleXY imgLineROI1_EXY, float imgLineROI1_Width, GarraDex.TSingleXY imgLineROI2_SXY, GarraDex.TSingleXY imgLineROI2_EXY, float imgLineROI2_Width, Double setDistanceMm, ref Double resolutionMmPerPxl, GarraDex.TMeasureLineRoiType lineRoiMeasTp = GarraDex.TMeasureLineRoiType.lnfLine)
        {
            var ret = RvMeasure_Calibrate_Distance_LineROI(imgLineROI1_SXY, imgLineROI1_EXY, imgLineROI1_Width, imgLineROI2_SXY, imgLineROI2_EXY, imgLineROI2_Width, setDistanceMm, ref resolutionMmPerPxl, lineRoiMeasTp);
            return ret;
        }

        /// <summary>
        /// Calibrates from two circle ROIs and a known distance. Both ROI diameters are given in
        /// image terms, and the result comes back in resolutionMmPerPxl.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Calibrate_Distance_CircleROI(GarraDex.TSingleXY imgCircleROI1_CXY, float imgCircleROI1_Diameter, GarraDex.TSingleXY imgCircleROI2_CXY, float imgCircleROI2_Diameter, Double setDistanceMm, ref Double resolutionMmPerPxl)
        {
            var ret = RvMeasure_Calibrate_Distance_CircleROI(imgCircleROI1_CXY, imgCircleROI1_Diameter, imgCircleROI2_CXY, imgCircleROI2_Diameter, setDistanceMm, ref resolutionMmPerPxl);
            return ret;
        }

        /// <summary>
        /// The simplest calibration: two image points and a known distance in millimetres, with the
        /// resolution returned by reference.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Calibrate_Distance_TwoPoints(GarraDex.TSingleXY imgSXY, GarraDex.TSingleXY imgEXY, Double setDistanceMm, ref Double resolutionMmPerPxl)
        {
            var ret = RvMeasure_Calibrate_Distance_TwoPoints(imgSXY, imgEXY, setDistanceMm, ref resolutionMmPerPxl);
            return ret;
        }

        /// <summary>
        /// These Clear wrappers take no arguments and only forward the engine's return code. What
        /// each one removes is decided entirely on the native side.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Clear_MeasureFormula()
        {
            var ret = RvMeasure_Clear_MeasureFormula();
            return ret;
        }

        /// <summary>
        /// Forwards the clear-measure-data request and returns the engine's code.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Clear_MeasureData()
        {
            var ret = RvMeasure_Clear_MeasureData();
            return ret;
        }

        /// <summary>
        /// Forwards the request to clear only the measured values of the measure data, and returns
        /// the engine's code.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Clear_MeasureData_MeasureValue()
        {
            var ret = RvMeasure_Clear_MeasureData_MeasureValue();
            return ret;
        }

        /// <summary>
        /// Forwards the request to clear only the theory values of the measure data, and returns
        /// the engine's code.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Clear_MeasureData_TheoryValue()
        {
            var ret = RvMeasure_Clear_MeasureData_TheoryValue();
            return ret;
        }

        /// <summary>
        /// Forwards the request to clear the stored ROIs. Compare CS_RvMeasure_UnDo_LastStoredROI,
        /// which removes one.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Clear_StoredROIs()
        {
            var ret = RvMeasure_Clear_StoredROIs();
            return ret;
        }

        /// <summary>
        /// pMeasFeat is a caller-owned pointer passed through. The wrapper does not free it
        /// afterwards.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Clear_TMeasureFeature(IntPtr pMeasFeat)
        {
            var ret = RvMeasure_Clear_TMeasureFeature(pMeasFeat);
            return ret;
        }

        /// <summary>
        /// delId is forwarded with no range check. Whether an unknown or negative id fails is
        /// decided by the engine's return code.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Delete_MeasureData(Int32 delId)
        {
            var ret = RvMeasure_Delete_MeasureData(delId);
            return ret;
        }

        /// <summary>
        /// Row stride is passed separately from width so that padded rows can be described. For
        /// example, a 24-bit image 101 pixels wide needs 303 bytes of pixels per row, but a
        /// 4-byte-aligned DIB row is 304. The image memory must stay valid for the whole call.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Dialog_Setting(IntPtr pImgStart0, Int32 ImgWidth, Int32 ImgHeight, Int32 ImgRowBytes, Byte ImgBitsPerPxl, Boolean ImgDibUpWard, IntPtr pCallbacRenderImageProc = new IntPtr())
        {
            var ret = RvMeasure_Dialog_Setting(pImgStart0, ImgWidth, ImgHeight, ImgRowBytes, ImgBitsPerPxl, ImgDibUpWard, pCallbacRenderImageProc);
            return ret;
        }

        /// <summary>
        /// moveAction is passed by reference both ways, so the engine's changes to it are visible
        /// to the caller after the call.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Edit_Start_Calibrate(ref GarraDex.TRastMouseMoveAction moveAction)
        {
            var ret = RvMeasure_Edit_Start_Calibrate(ref moveAction);
            return ret;
        }

        /// <summary>
        /// Same shape as the calibrate start. Only the entry point differs.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Edit_Start_Measure(ref GarraDex.TRastMouseMoveAction moveAction)
        {
            var ret = RvMeasure_Edit_Start_Measure(ref moveAction);
            return ret;
        }

        /// <summary>
        /// The general edit start. The edit action and the three integer selectors are forwarded
        /// without interpretation.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Edit_Start(ref GarraDex.TRastMouseMoveAction moveAction, GarraDex.TMeasureEditAction editAction, Int32 actionTp, Int32 extTp, Int32 extTp1)
        {
            var ret = RvMeasure_Edit_Start(ref moveAction, editAction, actionTp, extTp, extTp1);
            return ret;
        }

        /// <summary>
        /// pFirstImageXY must hold imageXYNum points for the duration of the call. The wrapper does
        /// not allocate, copy or free them.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Edit_MouseUp(IntPtr pFirstImageXY, Int32 imageXYNum)
        {
            var ret = RvMeasure_Edit_MouseUp(pFirstImageXY, imageXYNum);
            return ret;
        }

        /// <summary>
        /// Takes no arguments and returns the engine's code for ending the edit.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Edit_End()
        {
            var ret = RvMeasure_Edit_End();
            return ret;
        }

        /// <summary>
        /// Both counts are written into the caller's variables by reference. Their values before
        /// the call are also visible to the engine.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Get_MeasureCount(ref Int32 aRoiCount, ref Int32 aMeasureCount)
        {
            var ret = RvMeasure_Get_MeasureCount(ref aRoiCount, ref aMeasureCount);
            return ret;
        }

        /// <summary>
        /// The names come back comma-separated, in text the engine owns.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Get_AllMeasureDataNames(ref string strsAllMeasureDataNames, ref int measureDataNum)
        {
            // Same pattern as CS_RvMeasure_GetDLLInfo: if the engine leaves the pointer unset,
            // strsAllMeasureDataNames becomes null. measureDataNum comes back by reference.
            IntPtr sAllMeasureDataNames = IntPtr.Zero;
            var ret = RvMeasure_Get_AllMeasureDataNames(ref sAllMeasureDataNames, ref measureDataNum);
            // The copy is taken at once, so the returned string does not depend on the engine's
            // memory after this line.
            strsAllMeasureDataNames = Marshal.PtrToStringAnsi(sAllMeasureDataNames);
            return ret;
        }

        /// <summary>
        /// Returns the formula names as one ANSI string copied from an engine pointer, with their
        /// count in formulaNum. Conversion happens whatever ret says.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Get_AllMeasureFormulaNames(ref string strsMeasFormulas, ref Int32 formulaNum)
        {
            // Starting from IntPtr.Zero means that if the pointer is left unset, strsMeasFormulas
            // ends up null.
            IntPtr pMeasFormulas = IntPtr.Zero;
            var ret = RvMeasure_Get_AllMeasureFormulaNames(ref pMeasFormulas, ref formulaNum);
            strsMeasFormulas = Marshal.PtrToStringAnsi(pMeasFormulas);
            return ret;
        }

        /// <summary>
        /// valueID is not checked here. doubleValue keeps whatever the caller put in unless the
        /// engine writes to it.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Get_DoubleParam(Int32 valueID, ref Double doubleValue)
        {
            var ret = RvMeasure_Get_DoubleParam(valueID, ref doubleValue);
            return ret;
        }

        /// <summary>
        /// The path is converted to the current ANSI code page. Characters that code page cannot
        /// represent may be replaced, so such a path may not match the file on disk.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Load_StoredROIs(string strfn)
        {
            // StringToHGlobalAnsi allocates unmanaged memory and copies the text with a
            // terminating zero. A null strfn gives IntPtr.Zero instead.
            IntPtr fn = Marshal.StringToHGlobalAnsi(strfn);
            var ret = RvMeasure_Measure_Load_StoredROIs(fn);
            // Freed only after the call returns, because the engine reads the path during the
            // call. The engine must not keep this pointer after returning. FreeHGlobal does
            // nothing for IntPtr.Zero.
            Marshal.FreeHGlobal(fn);
            return ret;
        }

        /// <summary>
        /// blAppendToCurrentData defaults to false. The path follows the same allocate, call, free
        /// order as the stored-ROI load.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Load_AllMeasureData(string strfn, Boolean blAppendToCurrentData = false)
        {
            IntPtr fn = Marshal.StringToHGlobalAnsi(strfn);
            var ret = RvMeasure_Measure_Load_AllMeasureData(fn, blAppendToCurrentData);
            Marshal.FreeHGlobal(fn);
            return ret;
        }

        /// <summary>
        /// Has the same parameters as CS_RvMeasure_Measure_Diameter_CircleROI and also converts the
        /// name into temporary ANSI memory, but it calls RvMeasure_Measure_XXX_XXXROI.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_XXX_XXXROI(GarraDex.TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, ref Double getDiameterPixel, ref Double getDiameterMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), string strsMeasureDataName = "")
        {
            // The name buffer is allocated before the call and released right after it. A null
            // name passes IntPtr.Zero.
            IntPtr sMeasureDataName = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            var ret = RvMeasure_Measure_XXX_XXXROI(imgCircleROI_CXY, imgCircleROI_Diameter, ref getDiameterPixel, ref getDiameterMm, pSetResolutionMmPerPixel, sMeasureDataName);
            Marshal.FreeHGlobal(sMeasureDataName);
            return ret;
        }

        /// <summary>
        /// This is a pass-through of five pointers. Those left out are IntPtr.Zero, and every
        /// non-null one must address caller-owned memory of the layout the engine expects.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_TMeasureData(IntPtr pMeasData, IntPtr pMeasFeatureMm = new IntPtr(), IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr pShiftXY_MeasRoi = new IntPtr(), IntPtr pRotDeg_MeasRoi = new IntPtr())
        {
            var ret = RvMeasure_Measure_TMeasureData(pMeasData, pMeasFeatureMm, pSetResolutionMmPerPixel, pShiftXY_MeasRoi, pRotDeg_MeasRoi);
            return ret;
        }

        /// <summary>
        /// pFirstMeasureDoubleValue is the caller's output buffer, and measureNum is passed by
        /// reference, so the count can change during the call.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_MeasureDataID(Int32 measDataID, IntPtr pFirstMeasureDoubleValue, ref int measureNum, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr pShiftXY_MeasRoi = new IntPtr(), IntPtr pRotDeg_MeasRoi = new IntPtr())
        {
            var ret = RvMeasure_Measure_MeasureDataID(measDataID, pFirstMeasureDoubleValue, ref measureNum, pSetResolutionMmPerPixel, pShiftXY_MeasRoi, pRotDeg_MeasRoi);
            return ret;
        }

        /// <summary>
        /// Leaving out the optional arguments sends extraFeatureTypeID 0 and blAddToMeasureData
        /// true. The name is converted to ANSI and freed after the call.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_TMeasureFeature_StoredROIs(GarraDex.TMeasureFeatureType featureType, IntPtr pMeasFeatureMm = new IntPtr(), Int32 extraFeatureTypeID = 0, IntPtr pSetResolutionMmPerPixel = new IntPtr(), string strsMeasureDataName = "", Boolean blAddToMeasureData = true)
        {
            // The converted name is valid only until FreeHGlobal two lines down.
            IntPtr sMeasureDataName = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            var ret = RvMeasure_Measure_TMeasureFeature_StoredROIs(featureType, pMeasFeatureMm, extraFeatureTypeID, pSetResolutionMmPerPixel, sMeasureDataName, blAddToMeasureData);
            Marshal.FreeHGlobal(sMeasureDataName);
            return ret;
        }

        /// <summary>
        /// The diameter comes back in both pixels and millimetres through the two ref doubles.
        /// pSetResolutionMmPerPixel is a pointer, so leaving it out sends null instead of a value.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Diameter_CircleROI(GarraDex.TSingleXY imgCircleROI_CXY, float imgCircleROI_Diameter, ref Double getDiameterPixel, ref Double getDiameterMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), string strsMeasureDataName = "")
        {
            IntPtr sMeasureDataName = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            var ret = RvMeasure_Measure_Diameter_CircleROI(imgCircleROI_CXY, imgCircleROI_Diameter, ref getDiameterPixel, ref getDiameterMm, pSetResolutionMmPerPixel, sMeasureDataName);
            Marshal.FreeHGlobal(sMeasureDataName);
            return ret;
        }

        /// <summary>
        /// The name is the last parameter, after lineRoiMeasTp. Callers that want a name with the
        /// default type must still pass lnfLine or use named arguments.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Distance_LineROI(GarraDex.TSingleXY imgLineROI1_SXY, GarraDex.TSingleXY imgLineROI1_EXY, float imgLineROI1_Width, GarraDex.TSingleXY imgLineROI2_SXY, GarraDex.TSingleXY imgLineROI2_EXY, float imgLineROI2_Width, ref Double getDistancePixel, ref Double getDistanceMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), GarraDex.TMeasureLineRoiType lineRoiMeasTp = GarraDex.TMeasureLineRoiType.lnfLine, string strsMeasureDataName = "")
        {
            // Allocated before and freed after RvMeasure_Measure_Distance_LineROI. The same order
            // holds in every wrapper that takes strsMeasureDataName.
            IntPtr sMeasureDataName = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            var ret = RvMeasure_Measure_Distance_LineROI(imgLineROI1_SXY, imgLineROI1_EXY, imgLineROI1_Width, imgLineROI2_SXY, imgLineROI2_EXY, imgLineROI2_Width, ref getDistancePixel, ref getDistanceMm, pSetResolutionMmPerPixel, lineRoiMeasTp, sMeasureDataName);
            Marshal.FreeHGlobal(sMeasureDataName);
            return ret;
        }

        /// <summary>
        /// Measures the distance between two circle ROIs. The results come back in pixels and
        /// millimetres by reference, with the name handled as in the other measure wrappers.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Distance_CircleROI(GarraDex.TSingleXY imgCircleROI1_CXY, float imgCircleROI1_Diameter, GarraDex.TSingleXY imgCircleROI2_CXY, float imgCircleROI2_Diameter, ref Double getDistancePixel, ref Double getDistanceMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), string strsMeasureDataName = "")
        {
            IntPtr sMeasureDataName = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            var ret = RvMeasure_Measure_Distance_CircleROI(imgCircleROI1_CXY, imgCircleROI1_Diameter, imgCircleROI2_CXY, imgCircleROI2_Diameter, ref getDistancePixel, ref getDistanceMm, pSetResolutionMmPerPixel, sMeasureDataName);
            Marshal.FreeHGlobal(sMeasureDataName);
            return ret;
        }

        /// <summary>
        /// Measures between two image points. getDistancePixel and getDistanceMm are written into
        /// the caller's variables.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Distance_TwoPoints(GarraDex.TSingleXY imgSXY, GarraDex.TSingleXY imgEXY, ref Double getDistancePixel, ref Double getDistanceMm, IntPtr pSetResolutionMmPerPixel = new IntPtr(), string strsMeasureDataName = "")
        {
            IntPtr sMeasureDataName = Marshal.StringToHGlobalAnsi(strsMeasureDataName);
            var ret = RvMeasure_Measure_Distance_TwoPoints(imgSXY, imgEXY, ref getDistancePixel, ref getDistanceMm, pSetResolutionMmPerPixel, sMeasureDataName);
            Marshal.FreeHGlobal(sMeasureDataName);
            return ret;
        }

        /// <summary>
        /// measFormulaID -1 runs every formula. The results come back comma-separated, in text the
        /// engine owns.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_MeasureFormulaID(Int32 measFormulaID, ref string strsMeasResultStr, ref Int32 measureNum, IntPtr pSetResolutionMmPerPixel = new IntPtr(), IntPtr pShiftXY_MeasRoi = new IntPtr(), IntPtr pRotDeg_MeasRoi = new IntPtr())
        {
            // Starting from IntPtr.Zero means that if no result pointer is written,
            // strsMeasResultStr becomes null.
            IntPtr sMeasResultStr = IntPtr.Zero;
            var ret = RvMeasure_Measure_MeasureFormulaID(measFormulaID, ref sMeasResultStr, ref measureNum, pSetResolutionMmPerPixel, pShiftXY_MeasRoi, pRotDeg_MeasRoi);
            // Copied at once and whatever ret says. The engine's memory is not freed here.
            strsMeasResultStr = Marshal.PtrToStringAnsi(sMeasResultStr);
            return ret;
        }

        /// <summary>
        /// Canvas pointer, stride, size and bit depth are forwarded unchecked. The canvas buffer
        /// must span at least CnvRowBytes times CnvHeight bytes for the call.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Paint_MeasureObjects(IntPtr CnvScan0, Int32 CnvRowBytes, Int32 CnvWidth, Int32 CnvHeight, Int32 CnvBitsPerPixel, Boolean cnvDIBUpWard = true, Byte alphaValue = 20, Boolean blSolidMask = true, IntPtr pSetRastView = new IntPtr())
        {
            var ret = RvMeasure_Paint_MeasureObjects(CnvScan0, CnvRowBytes, CnvWidth, CnvHeight, CnvBitsPerPixel, cnvDIBUpWard, alphaValue, blSolidMask, pSetRastView);
            return ret;
        }

        /// <summary>
        /// pSetRastView is forwarded as is. The wrapper neither allocates nor reads it.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Paint_UpdateView(IntPtr pSetRastView)
        {
            var ret = RvMeasure_Paint_UpdateView(pSetRastView);
            return ret;
        }

        /// <summary>
        /// The colour is returned through ref UInt32 into the caller's variable.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Query_Color_PaintObjects(GarraDex.TMeasureElement objId, ref UInt32 objColor)
        {
            var ret = RvMeasure_Query_Color_PaintObjects(objId, ref objColor);
            return ret;
        }

        /// <summary>
        /// The wrapper's defaults match the extern's, so leaving arguments out gives an upward DIB,
        /// a null colour table and a reset. The pixel memory must stay valid for the call.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_MeasureImage(IntPtr pImageStart0, Int32 imageWidth, Int32 imageHeight, Int32 imageRowBytes, Byte bitPerPixel, Boolean imgDibUpward = true, IntPtr pSetColorTable0 = new IntPtr(), Boolean blResetMeasureImage = true)
        {
            var ret = RvMeasure_Set_MeasureImage(pImageStart0, imageWidth, imageHeight, imageRowBytes, bitPerPixel, imgDibUpward, pSetColorTable0, blResetMeasureImage);
            return ret;
        }

        /// <summary>
        /// resMmPerPxl goes to the engine as it is, with no check for zero or negative values.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_ResolutionMmPerPixel(Double resMmPerPxl)
        {
            var ret = RvMeasure_Set_ResolutionMmPerPixel(resMmPerPxl);
            return ret;
        }

        /// <summary>
        /// The two optional pointers default to IntPtr.Zero. measDataId is not checked here.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_Active_MeasureData(Int32 measDataId, IntPtr pMeasFeatureMm = new IntPtr(), IntPtr pSetResolutionMmPerPixel = new IntPtr())
        {
            var ret = RvMeasure_Set_Active_MeasureData(measDataId, pMeasFeatureMm, pSetResolutionMmPerPixel);
            return ret;
        }

        /// <summary>
        /// objColor is passed as an unsigned 32-bit value. Its channel order is whatever the engine
        /// uses.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_Color_PaintObjects(GarraDex.TMeasureElement objId, UInt32 objColor)
        {
            var ret = RvMeasure_Set_Color_PaintObjects(objId, objColor);
            return ret;
        }

        /// <summary>
        /// visible crosses as a 4-byte BOOL, and measDataId goes through without a range check.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_Visible_MeasureData(Int32 measDataId, Boolean visible)
        {
            var ret = RvMeasure_Set_Visible_MeasureData(measDataId, visible);
            return ret;
        }

        /// <summary>
        /// pSetImgPrcSetting is forwarded as a raw pointer. This can be the pointer returned by the
        /// query wrappers above.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_ImageProcess(IntPtr pSetImgPrcSetting)
        {
            var ret = RvMeasure_Set_ImageProcess(pSetImgPrcSetting);
            return ret;
        }

        /// <summary>
        /// The setter that matches CS_RvMeasure_Get_DoubleParam. The same valueID identifies the
        /// value in both calls.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_DoubleParam(Int32 valueID, Double doubleValue)
        {
            var ret = RvMeasure_Set_DoubleParam(valueID, doubleValue);
            return ret;
        }

        /// <summary>
        /// strsParam is copied into temporary ANSI memory and released after the call. A null
        /// string sends IntPtr.Zero.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_StringParam(Int32 strID, string strsParam)
        {
            IntPtr sParam = Marshal.StringToHGlobalAnsi(strsParam);
            var ret = RvMeasure_Set_StringParam(strID, sParam);
            Marshal.FreeHGlobal(sParam);
            return ret;
        }

        /// <summary>
        /// The path lives in unmanaged memory only while RvMeasure_Measure_Save_StoredROIs runs.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Save_StoredROIs(string strfn)
        {
            IntPtr fn = Marshal.StringToHGlobalAnsi(strfn);
            var ret = RvMeasure_Measure_Save_StoredROIs(fn);
            Marshal.FreeHGlobal(fn);
            return ret;
        }

        /// <summary>
        /// Same allocate, call, free order as the other save wrappers. The return code reports the
        /// engine's result.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Save_AllMeasureData(string strfn)
        {
            IntPtr fn = Marshal.StringToHGlobalAnsi(strfn);
            var ret = RvMeasure_Measure_Save_AllMeasureData(fn);
            Marshal.FreeHGlobal(fn);
            return ret;
        }

        /// <summary>
        /// When saveCadFileType is left out, vtGerber274X is used. The path is handled as in the
        /// other saves.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Save_AllMeasureData_CAD(string strfn, GarraDex.TVectFileType saveCadFileType = GarraDex.TVectFileType.vtGerber274X)
        {
            IntPtr fn = Marshal.StringToHGlobalAnsi(strfn);
            var ret = RvMeasure_Measure_Save_AllMeasureData_CAD(fn, saveCadFileType);
            Marshal.FreeHGlobal(fn);
            return ret;
        }

        /// <summary>
        /// The dialog hands back the chosen file name and the chosen type through saveCadFileType.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Save_AllMeasureData_CAD_Dialog(ref string strfn, ref GarraDex.TVectFileType saveCadFileType)
        {
            // Starting from IntPtr.Zero means that if the dialog returns no file name, strfn
            // becomes null. saveCadFileType is passed both ways by reference.
            IntPtr fn = IntPtr.Zero;
            var ret = RvMeasure_Measure_Save_AllMeasureData_CAD_Dialog(ref fn, ref saveCadFileType);
            // The name is copied whatever ret says. The pointer's memory is not freed here.
            strfn = Marshal.PtrToStringAnsi(fn);
            return ret;
        }

        /// <summary>
        /// Forwards the path for saving the active image, with the usual temporary ANSI buffer.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Save_ActMeasureImage(string strfn)
        {
            IntPtr fn = Marshal.StringToHGlobalAnsi(strfn);
            var ret = RvMeasure_Measure_Save_ActMeasureImage(fn);
            Marshal.FreeHGlobal(fn);
            return ret;
        }

        /// <summary>
        /// When fileTp is left out, mrftCSV is used. str_fn is converted to ANSI and freed after
        /// the call.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Save_MeasureReport(string str_fn, GarraDex.TMeasureReportFileType fileTp = GarraDex.TMeasureReportFileType.mrftCSV)
        {
            IntPtr fn = Marshal.StringToHGlobalAnsi(str_fn);
            var ret = RvMeasure_Measure_Save_MeasureReport(fn, fileTp);
            Marshal.FreeHGlobal(fn);
            return ret;
        }

        public static GarraDex.TReturnCode CS_RvMeasure_Measure_Save_MeasureReport_Dialog(ref string str_fn, GarraDex.TMeasureReportFileType fileTp = GarraDex.TMeasureReportFileType.mrftCSV)
        {
            // The dialog variant writes its chosen file name back through a pointer. A pointer
            // left unset turns str_fn into null.
            IntPtr fn = IntPtr.Zero;
            var ret = RvMeasure_Measure_Save_MeasureReport_Dialog(ref fn, fileTp);
            str_fn = Marshal.PtrToStringAnsi(fn);
            return ret;
        }

        /// <summary>
        /// Single and float are the same type, so aRotDegree forwards directly. The default of 0
        /// means the call only shifts.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Shift_ROIs(GarraDex.TSingleXY aShiftXY, Single aRotDegree = 0)
        {
            var ret = RvMeasure_Shift_ROIs(aShiftXY, aRotDegree);
            return ret;
        }

        /// <summary>
        /// visibleID is an Int32 here, not a TMeasureElement, and aVisible crosses as a 4-byte
        /// BOOL.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_Set_Visible_TMeasureElement(Int32 visibleID, Boolean aVisible)
        {
            var ret = RvMeasure_Set_Visible_TMeasureElement(visibleID, aVisible);
            return ret;
        }

        /// <summary>
        /// Takes no arguments and returns the engine's code for undoing the last stored ROI.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_UnDo_LastStoredROI()
        {
            var ret = RvMeasure_UnDo_LastStoredROI();
            return ret;
        }

        /// <summary>
        /// Takes no arguments and returns the engine's code for undoing the last measure data.
        /// </summary>
        public static GarraDex.TReturnCode CS_RvMeasure_UnDo_LastMeasureData()
        {
            var ret = RvMeasure_UnDo_LastMeasureData();
            return ret;
        }
    }
}
