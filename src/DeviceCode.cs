/*
 * Declares printer model names with paired four-digit code strings, and ReturnInfo, a process-wide
 * holder that ErrorCode.setReturnCode overwrites with the latest error code and its English
 * message.
 */
namespace GalnoTo
{
    public static class DeviceCode
    {
        public static readonly string GY158 = "GY-158";
        public static readonly string GY159 = "GY-159";
        public static readonly string GY160 = "GY-160";
        public static readonly string GY161 = "GY-161";
        public static readonly string GY166 = "GY-166";
        public static readonly string GY168 = "GY-168";
        public static readonly string GY169 = "GY-169";
        public static readonly string GY175 = "GY-175";

        /// <summary>
        /// Each code is tied to the model field with the same prefix only by its name.
        /// </summary>
        public static readonly string GY158_code = "1581";
        public static readonly string GY159_code = "1591";
        public static readonly string GY160_code = "1601";
        public static readonly string GY161_code = "1611";
        public static readonly string GY166_code = "1661";
        public static readonly string GY168_code = "1681";
        public static readonly string GY169_code = "1691";
        public static readonly string GY175_code = "1751";

    }

    static public class ReturnInfo
    {
        /// <summary>
        /// Starts at 0 and empty until an error is recorded; getErrString leaves both fields
        /// untouched for codes above 100.
        /// </summary>
        static public int returnCode = 0;
        static public string returnString = "";
    }
}
