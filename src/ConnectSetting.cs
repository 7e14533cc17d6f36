/*
 * Keeps an address and port as static strings shared program-wide.
 */
namespace GalnoTo
{
    public static class ConnectSetting
    {
        /// <summary>
        /// Both fields stay null until some code assigns them.
        /// </summary>
        public static string SaveIPAddress;
        public static string SavePort;

    }
}
