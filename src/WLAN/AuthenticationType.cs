namespace Ralnetec.ZALBEVIO.WLAN
{
    // Defines the values of IEEE 802.11 authentication algorithms.
    public enum AuthenticationType
    {
        // An Open system.
        Open = 1,

        // A shared key.
        SharedKey = 2,

        // Wi-Fi Protected Access.
        WPA = 3,

        //  Wi-Fi Protected Access Pre-shared key.
        WPAPSK = 4,

        // Wi-Fi Protected Access none.
        WPA_NONE = 5,

        //  Wi-Fi Protected Access version 2.
        WPA2 = 6,

        //  Wi-Fi Protected Access Pre-shared key version 2.
        WPA2PSK = 7
    }
}
