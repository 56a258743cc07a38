using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;

namespace Ralnetec.ZALBEVIO.WLAN
{
    /// <summary>
    /// The wireless networks (one Wlan per access point) seen by the PC's WLAN interfaces, read
    /// through the Native Wifi API. A network keeps its Wlan object between searches.
    /// </summary>
    public class WlanCollection : IEnumerable
    {
        protected IntPtr _handle;
        protected ArrayList _wlans;
        /// <summary>
        /// The interface each network was seen on; connecting and deleting its profile go there.
        /// </summary>
        protected Dictionary<Wlan, Guid> _interfaces;
        /// <summary>
        /// Kept in a field so the delegate lives as long as wlanapi may call it.
        /// </summary>
        private WlanApi.WLAN_NOTIFICATION_CALLBACK _callback;

        /// <summary>
        /// The last notification of the WLAN service, or the error of the last call. Set from
        /// the service's thread too.
        /// </summary>
        public string LastNotificationMessage;

        public WlanCollection()
        {
            _wlans = new ArrayList();
            _interfaces = new Dictionary<Wlan, Guid>();
            uint version;
            int error = WlanApi.WlanOpenHandle(2, IntPtr.Zero, out version, out _handle);
            if (error != 0)
            {
                SetError(error);
                return;
            }
            _callback = new WlanApi.WLAN_NOTIFICATION_CALLBACK(OnNotification);
            uint prevSource;
            WlanApi.WlanRegisterNotification(_handle, WlanApi.WLAN_NOTIFICATION_SOURCE_ACM, true, _callback, IntPtr.Zero, IntPtr.Zero, out prevSource);
        }

        /// <summary>
        /// Starts a scan on every interface and lists the networks they know now. Networks no
        /// longer seen are dropped.
        /// </summary>
        public void Search()
        {
            if (_handle == IntPtr.Zero) return;

            IntPtr interfaceList;
            int error = WlanApi.WlanEnumInterfaces(_handle, IntPtr.Zero, out interfaceList);
            if (error != 0)
            {
                SetError(error);
                return;
            }
            WLAN_INTERFACE_INFO[] interfaces = WlanApi.ReadList<WLAN_INTERFACE_INFO>(interfaceList, 0, 8);
            WlanApi.WlanFreeMemory(interfaceList);
            if (interfaces.Length == 0)
            {
                LastNotificationMessage = Language.Format3("No WLAN interface found", "Keine WLAN-Schnittstelle gefunden", "No se encontró ninguna interfaz WLAN");
            }

            ArrayList wlans = new ArrayList();
            DateTime now = DateTime.Now;
            foreach (WLAN_INTERFACE_INFO info in interfaces)
            {
                Guid guid = info.InterfaceGuid;
                WlanApi.WlanScan(_handle, ref guid, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);

                IntPtr list;
                error = WlanApi.WlanGetAvailableNetworkList(_handle, ref guid, 0, IntPtr.Zero, out list);
                if (error != 0)
                {
                    SetError(error);
                    continue;
                }
                WLAN_AVAILABLE_NETWORK[] networks = WlanApi.ReadList<WLAN_AVAILABLE_NETWORK>(list, 0, 8);
                WlanApi.WlanFreeMemory(list);

                // Any SSID, any BSS type (3), security ignored.
                error = WlanApi.WlanGetNetworkBssList(_handle, ref guid, IntPtr.Zero, 3, false, IntPtr.Zero, out list);
                if (error != 0)
                {
                    SetError(error);
                    continue;
                }
                WLAN_BSS_ENTRY[] entries = WlanApi.ReadList<WLAN_BSS_ENTRY>(list, 4, 8);
                WlanApi.WlanFreeMemory(list);

                foreach (WLAN_BSS_ENTRY entry in entries)
                {
                    string id = BitConverter.ToString(entry.dot11Bssid).Replace('-', ':');
                    Wlan wlan = Find(id) ?? new Wlan(id);
                    wlan.Name = entry.dot11Ssid.ToString();
                    wlan.Frequency = (int)(entry.ulChCenterFrequency / 1000);
                    wlan.RefreshChannel();
                    wlan.RSSI = entry.lRssi;
                    wlan.Signal = (int)entry.uLinkQuality;
                    wlan.Timestamp = now;
                    wlan.Privacy = (entry.usCapabilityInformation & WlanApi.DOT11_CAPABILITY_PRIVACY) != 0;
                    foreach (WLAN_AVAILABLE_NETWORK network in networks)
                    {
                        if (network.dot11Ssid.ToString() != wlan.Name) continue;
                        wlan.Authentication = (AuthenticationType)network.dot11DefaultAuthAlgorithm;
                        wlan.HasProfil = (network.dwFlags & WlanApi.WLAN_AVAILABLE_NETWORK_HAS_PROFILE) != 0;
                        wlan.Connected = (network.dwFlags & WlanApi.WLAN_AVAILABLE_NETWORK_CONNECTED) != 0;
                    }
                    wlans.Add(wlan);
                    _interfaces[wlan] = guid;
                }
            }
            _wlans = wlans;
        }

        protected Wlan Find(string id)
        {
            foreach (Wlan wlan in _wlans)
            {
                if (wlan.Id == id) return wlan;
            }
            return null;
        }

        /// <summary>
        /// Writes a profile for the network from its Authentication, Password and
        /// AutomaticConnect (unless it has a profile and no password was given), then connects
        /// with it. The result arrives as a notification.
        /// </summary>
        public void Connect(Wlan wlan)
        {
            Guid guid = _interfaces[wlan];
            int error;
            if (!wlan.HasProfil || !string.IsNullOrEmpty(wlan.Password))
            {
                uint reasonCode;
                error = WlanApi.WlanSetProfile(_handle, ref guid, 0, CreateProfileXml(wlan), null, true, IntPtr.Zero, out reasonCode);
                if (error != 0)
                {
                    LastNotificationMessage = WlanApi.ReasonText(reasonCode);
                    return;
                }
            }
            // Connection mode profile (0), infrastructure network (1).
            WLAN_CONNECTION_PARAMETERS parameters = new WLAN_CONNECTION_PARAMETERS { wlanConnectionMode = 0, strProfile = wlan.Name, dot11BssType = 1 };
            error = WlanApi.WlanConnect(_handle, ref guid, ref parameters, IntPtr.Zero);
            if (error != 0) SetError(error);
        }

        /// <summary>
        /// Deletes the stored profile of the network (named after its SSID), so Windows forgets
        /// its password.
        /// </summary>
        public void DeleteProfile(Wlan wlan)
        {
            Guid guid = _interfaces[wlan];
            int error = WlanApi.WlanDeleteProfile(_handle, ref guid, wlan.Name, IntPtr.Zero);
            if (error != 0) SetError(error);
            else wlan.HasProfil = false;
        }

        /// <summary>
        /// A WLAN profile in Windows' XML schema. Open networks get no key; WEP for SharedKey or
        /// an open network with privacy, AES for the WPA types.
        /// </summary>
        protected static string CreateProfileXml(Wlan wlan)
        {
            string authentication;
            string encryption = "AES";
            switch (wlan.Authentication)
            {
                case AuthenticationType.Open: authentication = "open"; encryption = wlan.Privacy ? "WEP" : "none"; break;
                case AuthenticationType.SharedKey: authentication = "shared"; encryption = "WEP"; break;
                default: authentication = wlan.Authentication.ToString(); break;
            }
            string sharedKey = "";
            if (encryption != "none")
            {
                sharedKey = string.Format("<sharedKey><keyType>{0}</keyType><protected>false</protected><keyMaterial>{1}</keyMaterial></sharedKey>",
                    encryption == "WEP" ? "networkKey" : "passPhrase", SecurityElement.Escape(wlan.Password));
            }
            string name = SecurityElement.Escape(wlan.Name);
            return string.Format("<?xml version=\"1.0\"?><WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">" +
                "<name>{0}</name><SSIDConfig><SSID><name>{0}</name></SSID></SSIDConfig><connectionType>ESS</connectionType><connectionMode>{1}</connectionMode>" +
                "<MSM><security><authEncryption><authentication>{2}</authentication><encryption>{3}</encryption><useOneX>false</useOneX></authEncryption>{4}</security></MSM></WLANProfile>",
                name, wlan.AutomaticConnect ? "auto" : "manual", authentication, encryption, sharedKey);
        }

        protected void SetError(int error)
        {
            LastNotificationMessage = new Win32Exception(error).Message;
        }

        /// <summary>
        /// Called by the WLAN service on its own thread. Scan failures and connection results
        /// carry a reason code, whose text is added.
        /// </summary>
        private void OnNotification(ref WLAN_NOTIFICATION_DATA data, IntPtr context)
        {
            WlanNotificationCodeAcm code = (WlanNotificationCodeAcm)data.NotificationCode;
            string message = code.ToString();
            if (code == WlanNotificationCodeAcm.ScanFail)
            {
                message += ": " + WlanApi.ReasonText((uint)Marshal.ReadInt32(data.pData));
            }
            else if (code == WlanNotificationCodeAcm.ConnectionComplete || code == WlanNotificationCodeAcm.ConnectionAttemptFail)
            {
                // wlanReasonCode of WLAN_CONNECTION_NOTIFICATION_DATA follows the mode, the
                // profile name, the SSID, the BSS type and the security flag.
                message += ": " + WlanApi.ReasonText((uint)Marshal.ReadInt32(data.pData, 560));
            }
            LastNotificationMessage = message;
        }

        public IEnumerator GetEnumerator()
        {
            return _wlans.GetEnumerator();
        }

        public override string ToString()
        {
            return string.Format("Count={0}", _wlans.Count);
        }
    }
}
