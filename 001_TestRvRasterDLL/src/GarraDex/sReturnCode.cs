using System.Drawing.Imaging;

namespace GarraDex;

public static class sReturnCode
{
    public static string Str(TReturnCode aReturnCode)
    {
        string Result="";
        switch (aReturnCode)
        {
            case (TReturnCode.rcSuccess): Result = "Successs";break;
            case (TReturnCode.rcFail): Result = "Fail"; break;
            case (TReturnCode.rcUnAuthorized): Result = "UnAuthorized"; break;
            // Any value other than the three listed codes, including undefined casts, gets an
            // empty label.
            default: Result = ""; break;
        }
        return Result;
    }

    public static int Int(TReturnCode aReturnCode)
    {
        // Undefined enum values pass through unchanged.
        return ((int)aReturnCode);
    }
}
