namespace GalnoTo
{
    /// <summary>
    /// The link the printer is told to use once its settings are written.
    /// </summary>
    public enum ConnectTo
    {
        Wlan
    }

    /// <summary>
    /// What the printer's Wi-Fi and access-point settings share. Auth: 0 none, 1 WPA/WPA2.
    /// </summary>
    public class WlanSettingValue
    {
        public string DeviceCode;
        public string PrinterName;
        public string MacAddress;
        public string SSID;
        public int Auth;
        public string Password;
    }

    /// <summary>
    /// The printer's Wi-Fi settings as WiWizForm reads and writes them. DHCP: 1 automatic
    /// addressing, anything else fixed.
    /// </summary>
    public class WifiSettingValue : WlanSettingValue
    {
        public int DHCP;
        public string IpAddress;
        public string NetMask;
    }

    /// <summary>
    /// The printer's access-point settings. Channel runs from 1 to MaxChannel.
    /// </summary>
    public class APSettingValue : WlanSettingValue
    {
        public int Channel;
        public int MaxChannel;
    }

    /// <summary>
    /// One network from the "netsh wlan show all" report.
    /// </summary>
    public class wlanInterface
    {
        public string SSID;
        public string NetworkType;
        public string Auth;
        public string Encryption;
    }
}
