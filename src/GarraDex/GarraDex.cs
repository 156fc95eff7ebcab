/*
 * Declares the structs, enums and delegates passed to and from the raster library. MainForm
 * compares TReturnCode results and passes TRastMouseMoveAction.maMoveView when panning. The
 * structs use sequential layout with Pack=1, so their fields sit back to back with no padding in
 * the order they are written. The enums get implicit values starting at 0 in declaration order, so
 * inserting or reordering members changes the numbers that code outside C# receives.
 */
using System;
using System.Security.AccessControl;
using System.Runtime.InteropServices;

using static System.Math;
using GarraDex;


//   此檔案內容均為 C++ 定義的紀錄與列舉類型。
namespace GarraDex
{
    /// <summary>
    /// Two 4-byte ints, 8 bytes in all, with X first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Pack=1)]
    public struct TIntegerXY
    {
        public int      X ;
        public int      Y ;
    }

    public enum TObjectVisibleMode        { ovmClear, ovmSolid, ovmInvisible }

    public static class sReturnCode
    {
        /// <summary>
        /// Maps each named code to text; any other value, such as (TReturnCode)7, gives an empty
        /// string.
        /// </summary>
        public static string Str(TReturnCode aReturnCode)
        {
            string resultStr = "";

            switch (aReturnCode)
            {
                case TReturnCode.rcFail         : resultStr = "Fail"        ;  break;
                case TReturnCode.rcSuccess      : resultStr = "Successs"    ;  break;
                case TReturnCode.rcUnAuthorized : resultStr = "UnAuthorized";  break;
                default                         : resultStr = ""            ;  break;
            }

            return resultStr;
        }

        /// <summary>
        /// Gives rcFail 0, rcSuccess 1 and rcUnAuthorized 2.
        /// </summary>
        public static int    Int(TReturnCode aReturnCode)
        {
            return (int)aReturnCode;
        }
    }

    

    public enum TRastElement 
                            {
                              reImageProcess    ,
                              reRuler           ,
                              reMousePaintImage
                            }

    public enum TMeasureElement
                               {
                                  meROI , 
                                  meFeature , 
                                  meRuler , 
                                  meText
                               }

    public enum TMeasureCalibrateMode 
                                     {
                                      clbDia_Circle , 
                                      clbDist_TwoLineROIs , 
                                      clbDist_TwoCircleROIs , 
                                      clbDist_TwoPoints
                                     }

    public enum TMeasureLineDistanceType
                                      {
                                       /// <summary>
                                       /// Members are numbered 0 to 2 in the order written.
                                       /// </summary>
                                       dtPerpendicular, // 垂直
                                       dtShortest, // 最近點
                                       dtMid2Mid //中心到中心
                                      }

    public enum TMeasureEditAction          
                                            {
                                             meaNone , 
                                             meaCalibrate , 
                                             meaROI , 
                                             meaMeasure ,
                                             meaMoveROI
                                            }

    /// <summary>
    /// mftNone is 0 and mftDummyType is last, so each member's value is its position in this list.
    /// </summary>
    public enum TMeasureFeatureType        {  
                                             mftNone              ,
                                             mftCoordSystem       ,       mftPoint             ,
                                             mftMiddlePoint       ,       mftIntersectPoint    ,
                                             mftLine              ,       mftMiddleLine        ,
                                             mftPerpendicularLine ,       mftParallelLine      ,
                                             mftDistance          ,
                                             mftCircle            ,       mftArc               ,
                                             mftAngle             ,
                                             mftRectangle         ,       mftRndRectangle      ,
                                             mftPolygon           ,       mftPolyLine          ,
                                             mftOring             ,       mftIslandHole        ,
                                            
                                             mftDummyType
                                           }

    public enum TMeasureLineRoiType        { 
                                             lnfLine , 
                                             lnfIntersectPoint  ,
                                             lnfPeakPoint       ,
                                             lnfValleyPoint     ,
                                             lnfAveragePoint    , 
                                             lnfDirection
                                           }

    public enum TMeasureFormulaOperator    { 
                                             mfoTolerance , 
                                             mfoTwoValues , 
                                             mfoUserDefine 
                                           }

    public enum TMeasureValueType          { 
                                             vtMeasure , 
                                             vtTheory
                                           }

    /// <summary>
    /// Error = 0: rcFail is the zero value, so a call that writes nothing reads as a failure.
    /// </summary>
    public enum TReturnCode                { rcFail, rcSuccess, rcUnAuthorized }

    /// <summary>
    /// Two 4-byte floats, 8 bytes in all, laid out like TIntegerXY.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Pack=1)]
    public struct TSingleXY
    {
        public float    X ;
        public float    Y ;
    }

    /// <summary>
    /// One colour-table entry: blue, green, red, reserved, 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Pack=1)]
    public struct TRGBQuad
    {
        public byte     rgbBlue ;
        public byte     rgbGreen ;
        public byte     rgbRed ;
        public byte     rgbReserved ;
    }

    [StructLayout(LayoutKind.Sequential,Pack=1)]
    public struct TRoiRect                 { }

    /// <summary>
    /// Has no named members, so its only values come from 0 or from casts.
    /// </summary>
    public enum TRastImageProcessMode      { }

    /// <summary>
    /// maMoveView, value 1, is what MainForm passes while right-dragging.
    /// </summary>
    public enum TRastMouseMoveAction       { maNone, maMoveView }

    public enum TMeasureReportFileType     { mrftCSV }

    public enum TVectFileType              { vtUnknown, vtGerber274X }

    /// <summary>
    /// Callback signatures with a single int or string argument or none; nothing shown here invokes
    /// them.
    /// </summary>
    public delegate void TProcedure();
    public delegate void OnRunningProgressHandler(int progress);
    public delegate void OnLogInfoHandler(string logInfo);
    public delegate void OnSetIntParamHandler(int intVal);

}

namespace RenroTia
{
    /// <summary>
    /// Empty enums in a second namespace; each value can only come from 0 or from a cast.
    /// </summary>
    public enum TAOIEditAction             { }

    public enum TAoiElement                { }
}
