/*
 * Maps a TReturnCode to a display string or to its underlying integer, keeping no state.
 */
using GarraDex;

namespace RvXXXDLL
{
    public static class sReturnCode
    {
        public static string Str(TReturnCode aReturnCode)
        {
            string R = "";

            switch (aReturnCode)
            {
                case TReturnCode.rcFail: R = "Fail"; break;
                case TReturnCode.rcSuccess: R = "Successs"; break;
                case TReturnCode.rcUnAuthorized: R = "UnAuthorized"; break;
                // Unmatched values, including integers cast to the enum, give an empty string.
                default: R = ""; break;
            }

            return R;
        }

        public static int Int(TReturnCode aReturnCode)
        {
            return (int)aReturnCode;

        }
    }
}
