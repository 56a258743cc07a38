using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Ralnetec.ZALBEVIO.WLAN
{
    /// <summary>
    /// The Native Wifi functions (wlanapi.dll) that WlanCollection calls. Every function returns a
    /// Win32 error code, 0 on success. Lists it returns are freed with WlanFreeMemory.
    /// </summary>
    internal static class WlanApi
    {
        /// <summary>
        /// Only this source is registered, so every callback carries an ACM code that
        /// OnNotification can cast to WlanNotificationCodeAcm.
        /// </summary>
        public const uint WLAN_NOTIFICATION_SOURCE_ACM = 0x00000008;
        /// <summary>
        /// Bits of WLAN_AVAILABLE_NETWORK.dwFlags; a network can have both set.
        /// </summary>
        public const uint WLAN_AVAILABLE_NETWORK_CONNECTED = 0x00000001;
        public const uint WLAN_AVAILABLE_NETWORK_HAS_PROFILE = 0x00000002;
        /// <summary>
        /// The privacy bit of an 802.11 capability field.
        /// </summary>
        public const ushort DOT11_CAPABILITY_PRIVACY = 0x0010;

        /// <summary>
        /// The service calls this on its own thread, and only while the delegate instance is still
        /// reachable from managed code.
        /// </summary>
        public delegate void WLAN_NOTIFICATION_CALLBACK(ref WLAN_NOTIFICATION_DATA data, IntPtr context);

        [DllImport("wlanapi.dll")]
        public static extern int WlanOpenHandle(uint clientVersion, IntPtr reserved, out uint negotiatedVersion, out IntPtr clientHandle);

        [DllImport("wlanapi.dll")]
        public static extern int WlanRegisterNotification(IntPtr clientHandle, uint notifSource, bool ignoreDuplicate, WLAN_NOTIFICATION_CALLBACK funcCallback, IntPtr callbackContext, IntPtr reserved, out uint prevNotifSource);

        [DllImport("wlanapi.dll")]
        public static extern int WlanEnumInterfaces(IntPtr clientHandle, IntPtr reserved, out IntPtr interfaceList);

        [DllImport("wlanapi.dll")]
        public static extern int WlanScan(IntPtr clientHandle, ref Guid interfaceGuid, IntPtr dot11Ssid, IntPtr ieData, IntPtr reserved);

        [DllImport("wlanapi.dll")]
        public static extern int WlanGetAvailableNetworkList(IntPtr clientHandle, ref Guid interfaceGuid, uint flags, IntPtr reserved, out IntPtr availableNetworkList);

        [DllImport("wlanapi.dll")]
        public static extern int WlanGetNetworkBssList(IntPtr clientHandle, ref Guid interfaceGuid, IntPtr dot11Ssid, int dot11BssType, bool securityEnabled, IntPtr reserved, out IntPtr wlanBssList);

        [DllImport("wlanapi.dll", CharSet = CharSet.Unicode)]
        public static extern int WlanSetProfile(IntPtr clientHandle, ref Guid interfaceGuid, uint flags, string profileXml, string allUserProfileSecurity, bool overwrite, IntPtr reserved, out uint reasonCode);

        [DllImport("wlanapi.dll")]
        public static extern int WlanConnect(IntPtr clientHandle, ref Guid interfaceGuid, ref WLAN_CONNECTION_PARAMETERS connectionParameters, IntPtr reserved);

        [DllImport("wlanapi.dll", CharSet = CharSet.Unicode)]
        public static extern int WlanDeleteProfile(IntPtr clientHandle, ref Guid interfaceGuid, string profileName, IntPtr reserved);

        [DllImport("wlanapi.dll", CharSet = CharSet.Unicode)]
        public static extern int WlanReasonCodeToString(uint reasonCode, int bufferSize, StringBuilder stringBuffer, IntPtr reserved);

        [DllImport("wlanapi.dll")]
        public static extern void WlanFreeMemory(IntPtr memory);

        /// <summary>
        /// Reads the items of a WLAN_*_LIST: count at offset 0, items from itemsOffset on.
        /// </summary>
        public static T[] ReadList<T>(IntPtr list, int countOffset, int itemsOffset)
        {
            // The count is not always first: the BSS list starts with its total size, so callers
            // pass 4 there and 0 for the other lists.
            int count = Marshal.ReadInt32(list, countOffset);
            // The marshaled size is used as the stride, so the struct T must match the native item
            // size field for field.
            int size = Marshal.SizeOf(typeof(T));
            T[] items = new T[count];
            for (int i = 0; i < count; i++)
            {
                // Item i starts at list + itemsOffset + i * size; with offset 8 and size 100, item
                // 2 is at byte 208. The struct is copied out, so the list may be freed afterwards.
                items[i] = (T)Marshal.PtrToStructure(new IntPtr(list.ToInt64() + itemsOffset + i * size), typeof(T));
            }
            return items;
        }

        public static string ReasonText(uint reasonCode)
        {
            // Capacity is passed as the buffer size in characters; longer reason texts are cut at
            // 256.
            StringBuilder sb = new StringBuilder(256);
            WlanReasonCodeToString(reasonCode, sb.Capacity, sb, IntPtr.Zero);
            return sb.ToString();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct WLAN_NOTIFICATION_DATA
    {
        public uint NotificationSource;
        public uint NotificationCode;
        public Guid InterfaceGuid;
        public uint dwDataSize;
        public IntPtr pData;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct WLAN_INTERFACE_INFO
    {
        public Guid InterfaceGuid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string strInterfaceDescription;
        /// <summary>
        /// The interface state enum, kept as its raw number.
        /// </summary>
        public int isState;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct DOT11_SSID
    {
        public uint uSSIDLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ucSSID;

        public override string ToString()
        {
            // Only the first uSSIDLength of the 32 bytes belong to the name. A length above 32
            // throws.
            return Encoding.UTF8.GetString(ucSSID, 0, (int)uSSIDLength);
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct WLAN_AVAILABLE_NETWORK
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string strProfileName;
        public DOT11_SSID dot11Ssid;
        public int dot11BssType;
        public uint uNumberOfBssids;
        /// <summary>
        /// A bool field marshals as a 4-byte Win32 BOOL by default, which keeps the layout of the
        /// native struct.
        /// </summary>
        public bool bNetworkConnectable;
        public uint wlanNotConnectableReason;
        public uint uNumberOfPhyTypes;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public int[] dot11PhyTypes;
        public bool bMorePhyTypes;
        public uint wlanSignalQuality;
        public bool bSecurityEnabled;
        public int dot11DefaultAuthAlgorithm;
        public int dot11DefaultCipherAlgorithm;
        public uint dwFlags;
        public uint dwReserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct WLAN_BSS_ENTRY
    {
        public DOT11_SSID dot11Ssid;
        public uint uPhyId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] dot11Bssid;
        public int dot11BssType;
        public int dot11BssPhyType;
        public int lRssi;
        public uint uLinkQuality;
        public byte bInRegDomain;
        public ushort usBeaconPeriod;
        public ulong ullTimestamp;
        public ulong ullHostTimestamp;
        /// <summary>
        /// Tested against DOT11_CAPABILITY_PRIVACY to set Wlan.Privacy.
        /// </summary>
        public ushort usCapabilityInformation;
        public uint ulChCenterFrequency;
        public uint uRateSetLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public ushort[] usRateSet;
        public uint ulIeOffset;
        public uint ulIeSize;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct WLAN_CONNECTION_PARAMETERS
    {
        public int wlanConnectionMode;
        /// <summary>
        /// With CharSet.Unicode this is passed as a pointer to a UTF-16 string, the name of a
        /// stored profile.
        /// </summary>
        public string strProfile;
        public IntPtr pDot11Ssid;
        public IntPtr pDesiredBssidList;
        public int dot11BssType;
        public uint dwFlags;
    }

    /// <summary>
    /// The notification codes of the auto configuration module (source ACM).
    /// </summary>
    internal enum WlanNotificationCodeAcm
    {
        /// <summary>
        /// Each following member is one higher, so the order must not change; ScanComplete is 7 and
        /// ScanFail is 8.
        /// </summary>
        AutoconfEnabled = 1,
        AutoconfDisabled,
        BackgroundScanEnabled,
        BackgroundScanDisabled,
        BssTypeChange,
        PowerSettingChange,
        ScanComplete,
        ScanFail,
        ConnectionStart,
        ConnectionComplete,
        ConnectionAttemptFail,
        FilterListChange,
        InterfaceArrival,
        InterfaceRemoval,
        ProfileChange,
        ProfileNameChange,
        ProfilesExhausted,
        NetworkNotAvailable,
        NetworkAvailable,
        Disconnecting,
        Disconnected,
        AdhocNetworkStateChange,
    }
}
