/*
 * Keeps one shared list of BrailleDevice objects and fills it from three discovery sources:
 * SetupAPI enumeration of USB and HID interfaces, Bluetooth device inquiry, and the serial port
 * list. Each source runs in a loop on its own ActionThread. It looks a device up by key under the
 * list's SyncRoot lock, adds it when new, and then refreshes its name, connection type, family and
 * last-seen time outside the lock. A separate check thread walks a snapshot of the list every 500
 * ms and starts or stops each device's threads from its Reconnect and DoConnect flags. The
 * constructor loads the saved list, drops entries of unknown connection type, and starts the check
 * thread and one Bluetooth pass; USB and serial search wait for their Start methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;
using Ralnetec.ZALBEVIO;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Enumerates copies of the device list, so callers may iterate while discovery threads keep
    /// adding.
    /// </summary>
    public class BrailleDeviceCollection : IEnumerable
    {

        /// <summary>
        /// Holds BrailleDevice items only. Every add, lookup and enumeration copy goes through
        /// _devices.SyncRoot.
        /// </summary>
        protected ArrayList _devices;

        /// <summary>
        /// One loop thread per job: the device check, plus one search thread per transport. Each
        /// wraps one of the Thread_ methods below.
        /// </summary>
        protected ActionThread _thCheckDevices;
        protected ActionThread _thSearchUSB;
        protected ActionThread _thSearchBT;
        protected ActionThread _thSearchSerial;

        /// <summary>
        /// _btSearchOnce makes the first Bluetooth pass leave its loop after one successful run.
        /// _btSearchTimeoutMultiplier is the inquiry length passed to SearchBT: 1 for that first
        /// pass and 3 afterwards.
        /// </summary>
        protected bool _btSearchOnce;
        protected int _btSearchTimeoutMultiplier;

        public BrailleDeviceCollection()
        {
            _devices = new ArrayList();
            // The settings loader fills this collection through its public members. When it
            // reports failure, whatever it added so far is discarded, so the list starts empty
            // rather than half loaded.
            if (!Program.Settings.LoadBrailleDeviceCollection(this))
            {
                _devices.Clear();
            }
            // remove invalid devices
            for (int i = _devices.Count - 1; i >= 0; i--)
            {
                // Walking from the end keeps the indices of unvisited items valid while RemoveAt
                // shifts later items down.
                BrailleDevice dev = (BrailleDevice)_devices[i];
                if (dev.ConnectionType == ConnectionType.Unknown)
                {
                    _devices.RemoveAt(i);
                }
            }


            // Runs for the collection's whole life; besides the first Bluetooth pass, it is the
            // only thread started here.
            _thCheckDevices = new ActionThread(Thread_CheckDevices, "Check Devices");
            _thCheckDevices.Start();

            // Created but not started; SearchUSBStart and SearchSerialStart run these loops.
            _thSearchUSB = new ActionThread(Thread_SearchUSB, "Search USB");
           

            _thSearchSerial = new Ralnetec.ZALBEVIO.ActionThread(Thread_SearchSerial, "Search Serial");
           

            _thSearchBT = new ActionThread(Thread_SearchBT, "Search BT");          
           
            // Set before Start, so the first Bluetooth pass sees a multiplier of 1 and the
            // run-once flag.
            _btSearchTimeoutMultiplier = 1;
            _btSearchOnce = true;          
            _thSearchBT.Start();
        }

        /// <summary>
        /// Polls every 500 ms. A device with Reconnect or DoConnect set gets StartThreads, and
        /// every other device gets StopThreads, so clearing both flags shuts a device down within
        /// about half a second. An exception from one device ends that pass early; it is printed,
        /// and the next pass starts after the sleep.
        /// </summary>
        protected void Thread_CheckDevices()
        {

            while (true)
            {
                try
                {
                    // The list is copied under its lock, so the search threads can add to it while
                    // the copy is walked.
                    BrailleDevice[] snapshot;
                    lock (_devices.SyncRoot) snapshot = (BrailleDevice[])_devices.ToArray(typeof(BrailleDevice));
                    foreach (BrailleDevice d1 in snapshot)
                    {

                        if (d1.Reconnect || d1.DoConnect)
                        {
                            d1.StartThreads();
                        }
                        else
                        {
                            d1.StopThreads();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.Print("--> catch: {0} {1}", Thread.CurrentThread.ManagedThreadId, ex.Message);
                }
                Thread.Sleep(500);
            }

        }

        /// <summary>
        /// Each pass searches five path prefixes, three HID and two raw USB, then sleeps 500 ms.
        /// The sleep sits inside the try, so a pass that throws is retried at once without the
        /// pause.
        /// </summary>
        protected void Thread_SearchUSB()
        {

            while (true)
            {
                try
                {
                    // usbClassGuid is used for the raw USB device paths below, and the HID class
                    // GUID from HidD_GetHidGuid is used for the HID paths.
                    Guid usbClassGuid = new Guid("{325DDF96-938C-11D3-9E34-0080C82727F4}");
                    Guid hidClassGuid;
                    // Takes the HID interface class GUID from the HID library instead of fixing it
                    // in code.
                    WinApi.HidD_GetHidGuid(out hidClassGuid);

                    // Prefixes are compared case-sensitively with StartsWith, so they must match
                    // the letter case of the enumerated paths. Each prefix also needs a matching
                    // VID/PID branch in SearchUSB.
                    SearchUSB(hidClassGuid, @"\\?\hid#vid_152a&pid_83b5");
                    SearchUSB(hidClassGuid, @"\\?\hid#vid_0483&pid_83b4");
                    SearchUSB(hidClassGuid, @"\\?\hid#vid_152a&pid_83b4");


                    SearchUSB(usbClassGuid, @"\\?\usb#vid_0452&pid_0100");
                    SearchUSB(usbClassGuid, @"\\?\usb#vid_152a&pid_83b0");

                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    Debug.Print("--> catch: {0} {1}", Thread.CurrentThread.ManagedThreadId, ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Enumerates every present device interface of classGuid and handles those whose path
        /// starts with prefix. For each match it gets or creates the BrailleDevice keyed by that
        /// path, fills in USB port, VID, PID and connection type, and starts the device's threads
        /// when its flags ask for it. New USB devices begin with Reconnect false, so they only
        /// connect once DoConnect or Reconnect is set. The device info set is opened and destroyed
        /// once per call.
        /// </summary>
        protected void SearchUSB(Guid classGuid, string prefix)
        {
            IntPtr hDevInfo = WinApi.SetupDiGetClassDevs(ref classGuid, IntPtr.Zero, IntPtr.Zero, WinApi.DIGCF_DEVICEINTERFACE | WinApi.DIGCF_PRESENT);
            if (hDevInfo != WinApi.INVALID_HANDLE_VALUE)
            {
                WinApi.PSP_DEVICE_INTERFACE_DATA deviceInterfaceData = new WinApi.PSP_DEVICE_INTERFACE_DATA();
                deviceInterfaceData.cbSize = Marshal.SizeOf(deviceInterfaceData); ;

                int index = 0;
                // index counts up from 0, and SetupDiEnumDeviceInterfaces returns false once it
                // passes the last interface, which ends the loop. The same index is handed to
                // GetUsbPort.
                while (WinApi.SetupDiEnumDeviceInterfaces(hDevInfo, IntPtr.Zero, ref classGuid, index, ref deviceInterfaceData))
                {
                    int requiredSize = 0;
                    // This first call passes no buffer and only reports in requiredSize how many
                    // bytes the detail structure needs. The second call below fills a buffer of
                    // that size.
                    WinApi.SetupDiGetDeviceInterfaceDetail(hDevInfo, ref deviceInterfaceData, IntPtr.Zero, 0, out requiredSize, IntPtr.Zero);
                    int bufferSize = requiredSize;

                    IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
                    // WARNING!!! Do not monkey around the next code!!!
                    if (IntPtr.Size == 8)
                    {
                        // These four bytes are the cbSize field of the SetupAPI detail structure,
                        // whose expected value depends on process bitness (IntPtr.Size 8 or 4). A
                        // value the call does not accept makes it fail, and then no path is read.
                        Marshal.WriteInt32(buffer, 8);
                    }
                    else
                    {
                        Marshal.WriteInt32(buffer, 5);
                    }

                    if (WinApi.SetupDiGetDeviceInterfaceDetail(hDevInfo, ref deviceInterfaceData, buffer, bufferSize, out requiredSize, IntPtr.Zero))
                    {
                        // The device path follows the four-byte cbSize field, hence the offset of
                        // 4. It is read as ANSI text up to its terminating zero.
                        IntPtr pDevicePath = new IntPtr(buffer.ToInt64() + 4);

                        string path = Marshal.PtrToStringAnsi(pDevicePath);
                        if (path.StartsWith(prefix))
                        {
                            BrailleDevice d;
                            // Find and Add happen under one lock, so two threads cannot both add
                            // the same path. Find takes the same lock again, which a Monitor
                            // allows from its owning thread.
                            lock (_devices.SyncRoot)
                            {
                            d = Find(path);
                            if (d == null)
                            {
                                string name = GetFriendlyName(hDevInfo, index);
                                d = new BrailleDevice(path, path);
                                d.Reconnect = false;
                                _devices.Add(d);
                            }
                            }
                            // Name is overwritten with the path on every pass, and these fields
                            // are set outside the lock.
                            d.Name = path;
                            d.UsbPort = GetUsbPort(hDevInfo, index);

                            d.CommunicationType = CommunicationType.USB;
                            d.LastSeen = DateTime.Now;


                            // Example: a path beginning \\?\hid#vid_152a&pid_83b5 gives VID 0x152a
                            // and PID 0x83b5.
                            d.VID = TryParseInt(path, @"vid_");
                            d.PID = TryParseInt(path, @"pid_");

                            // Raw USB paths map to one of two USB connection types in the BDII
                            // family, while every accepted HID path gets ConnectionType.HID and
                            // keeps its current family. Any other VID/PID pair throws
                            // NotImplementedException, which Thread_SearchUSB catches, ending that
                            // pass.
                            if (path.StartsWith(@"\\?\usb"))
                            {
                                if (d.VID == 0x452 && d.PID == 0x100)
                                {
                                    d.ConnectionType = ConnectionType.USB_BD;
                                    d.DeviceFamily = BrailleDeviceFamily.BDII;
                                }
                                else if (d.VID == 0x152a && d.PID == 0x83b0)
                                {
                                    d.ConnectionType = ConnectionType.USB_HyperBraille;
                                    d.DeviceFamily = BrailleDeviceFamily.BDII;
                                }
                                else
                                    throw new NotImplementedException();
                            }
                            else if (path.StartsWith(@"\\?\hid"))
                            {
                                if (d.VID == 0x483 && d.PID == 0x83b4)
                                {
                                    d.ConnectionType = ConnectionType.HID;
                                    
                                }
                                else if (d.VID == 0x152a && d.PID == 0x83b4)
                                {
                                    d.ConnectionType = ConnectionType.HID;
                                }
                                else if (d.VID == 0x152a && d.PID == 0x83b5)
                                {
                                    d.ConnectionType = ConnectionType.HID;
                                }
                                else
                                    throw new NotImplementedException();
                            }
                            // Known devices that are flagged start at once instead of waiting for
                            // the next check-thread pass.
                            if (d.Reconnect || d.DoConnect) d.StartThreads();
                        }
                    }
                    // Freed whether or not the detail call succeeded, since one buffer is
                    // allocated per interface.
                    Marshal.FreeHGlobal(buffer);
                    index++;
                }
                WinApi.SetupDiDestroyDeviceInfoList(hDevInfo);
            }
        }

       

        /// <summary>
        /// Finds marker in path and parses the four characters after it as hexadecimal. Example:
        /// marker "pid_" in "...&amp;pid_83b4#..." yields 0x83b4, which is 33716. Returns 0 when
        /// the marker is missing or those characters are not hex digits.
        /// </summary>
        protected int TryParseInt(string path, string marker)
        {
            int pos = path.IndexOf(marker);
            if (pos != -1)
            {
                pos = pos + marker.Length;
                string hexDigits = path.Substring(pos, 4);
                int x;
                if (int.TryParse(hexDigits, NumberStyles.HexNumber, null, out x))
                {
                    return x;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds a dotted port chain from the device's location paths property. The multi-string
        /// is split at zero characters, and the first path containing any "#USB(n)" parts decides
        /// the result; their numbers are joined with dots. Example:
        /// "PCIROOT(0)#PCI(1400)#USBROOT(0)#USB(2)#USB(4)" gives "2.4", because USBROOT has no "("
        /// right after USB. Returns null when no device info exists at index, and an empty string
        /// when nothing matches or the property read fails.
        /// </summary>
        protected string GetUsbPort(IntPtr hDevInfo, int index)
        {
            int[] available = new int[0];
            {
                WinApi.SP_DEVINFO_DATA devData = new WinApi.SP_DEVINFO_DATA();
                devData.cbSize = Marshal.SizeOf(devData);
                if (!WinApi.SetupDiEnumDeviceInfo(hDevInfo, index, ref devData)) return null;
                {
                    int size = 1024;
                    int regDataType, reqSize;
                    IntPtr propertyValueBuffer = new IntPtr();
                    propertyValueBuffer = Marshal.AllocHGlobal(size);
                    // The buffer is fixed at 1024 bytes. reqSize, the byte count actually written,
                    // decides how many bytes are decoded.
                    if (WinApi.SetupDiGetDeviceRegistryProperty(hDevInfo, ref devData, WinApi.SPDRP.SPDRP_LOCATION_PATHS, out regDataType, propertyValueBuffer, size, out reqSize))
                    {
                        byte[] bytes = new byte[reqSize];
                        Marshal.Copy(propertyValueBuffer, bytes, 0, reqSize);
                        string path = System.Text.Encoding.Default.GetString(bytes);
                        
                        string[] paths = path.Split('\0');
                        foreach (var path1 in paths)
                        {
                            Regex regex = new Regex(@"\#USB[(](?<nr>\d+)?[)]");
                            MatchCollection mc = regex.Matches(path1);
                            available = new int[mc.Count];
                            for (int i = 0; i < mc.Count; i++)
                            {
                                Group g = mc[i].Groups["nr"];
                                // An empty number group, as in "#USB()", fails to parse and leaves
                                // 0 in that slot.
                                int.TryParse(g.Value, out available[i]);
                            }
                            if (mc.Count > 0) break;

                        }
                    }
                    Marshal.FreeHGlobal(propertyValueBuffer);
                }
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < available.Length; i++)
            {
                sb.AppendFormat("{0}.", available[i]);
            }
            // Drops the trailing dot left by the last AppendFormat.
            if (sb.Length != 0)  sb.Length--;
            return sb.ToString();
        }

        /// <summary>
        /// Looks up the device at index, reads its device description property into a 1024-byte
        /// buffer and decodes it with the system default encoding. The decoded text stays local;
        /// the method returns null in every case.
        /// </summary>
        protected string GetFriendlyName(IntPtr hDevInfo, int index)
        {
            WinApi.SP_DEVINFO_DATA devData = new WinApi.SP_DEVINFO_DATA();
            devData.cbSize = Marshal.SizeOf(devData);
            if (!WinApi.SetupDiEnumDeviceInfo(hDevInfo, index, ref devData)) return null;

            int size = 1024;
            int regDataType, reqSize;
            IntPtr propertyValueBuffer = new IntPtr();
            propertyValueBuffer = Marshal.AllocHGlobal(size);
            if (WinApi.SetupDiGetDeviceRegistryProperty(hDevInfo, ref devData, WinApi.SPDRP.SPDRP_DEVICEDESC, out regDataType, propertyValueBuffer, size, out reqSize))
            {
                byte[] bytes = new byte[reqSize];
                Marshal.Copy(propertyValueBuffer, bytes, 0, reqSize);
                string friendlyName = System.Text.Encoding.Default.GetString(bytes);

            }
            Marshal.FreeHGlobal(propertyValueBuffer);

            return null;
        }

        /// <summary>
        /// Runs SearchBT repeatedly with 200 ms pauses. While _btSearchOnce is set, the first pass
        /// that completes without an exception clears it, raises the multiplier to 3 and leaves the
        /// loop, so the constructor's start performs a single short inquiry. A failing first pass
        /// keeps the flag and is retried after 200 ms. Later starts through SearchBluetoothStart
        /// find the flag cleared and keep searching with multiplier 3.
        /// </summary>
        protected void Thread_SearchBT()
        {
            while (true)
            {
                try
                {
                    SearchBT(_btSearchTimeoutMultiplier);
                    if (_btSearchOnce)
                    {
                        _btSearchOnce = false;
                        _btSearchTimeoutMultiplier = 3;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Debug.Print("--> catch: {0} {1}", Thread.CurrentThread.ManagedThreadId, ex.Message);
                }
                Thread.Sleep(200);
            }
        }
       

        /// <summary>
        /// Lists Bluetooth devices through BluetoothFindFirstDevice and BluetoothFindNextDevice and
        /// merges each into the list, keyed by its address string. A newly seen device is
        /// classified first against a fixed list of addresses, then by name prefix. Afterwards
        /// every found device, new or known, is reclassified from its current name and gets its
        /// family and device type from its connection type. Returns at once when the search yields
        /// nothing.
        /// </summary>
        protected void SearchBT(int timeoutMultiplier)
        {
            var searchParams = new WinApi.BLUETOOTH_DEVICE_SEARCH_PARAMS();
            searchParams.dwSize = Marshal.SizeOf(searchParams);
            searchParams.fReturnAuthenticated = true;
            searchParams.fReturnConnected = true;
            searchParams.fReturnRemembered = true;
            // Asks for authenticated, connected, remembered and unknown devices and issues a fresh
            // inquiry, whose length scales with cTimeoutMultiplier.
            searchParams.fIssueInquiry = true;
            searchParams.fReturnUnknown = true;
            searchParams.cTimeoutMultiplier = (byte)timeoutMultiplier;

            var btInfo = new WinApi.BLUETOOTH_DEVICE_INFO();
            btInfo.dwSize = Marshal.SizeOf(btInfo);

            // A zero handle means no device was returned, so there is no handle to close.
            IntPtr foundDevice = WinApi.BluetoothFindFirstDevice(ref searchParams, ref btInfo);
            if (foundDevice == IntPtr.Zero) return;
            while (true)
            {
                // The formatted address is the collection key, so a device keeps its entry when
                // its name changes.
                string key = new BluetoothAddress(btInfo.Address).ToString();

                string namesmall;

                BrailleDevice d;
                lock (_devices.SyncRoot)
                {
                d = Find(key);
                if (d == null)
                {
                    d = new BrailleDevice(key, btInfo.szName);
                    _devices.Add(d);
                    namesmall = btInfo.szName.ToLower();
                    // The fixed addresses are checked before any name test, so these devices get a
                    // type whatever their name says.
                    if (key == "D8:80:39:F1:5A:3E")
                    {
                        d.ConnectionType = ConnectionType.BT_Hyperflat;
                        d.DeviceFamily = BrailleDeviceFamily.Hyperflat;
                    }
                    else if (key == "D8:80:39:F3:A0:B6")
                    {
                        d.ConnectionType = ConnectionType.BT_Hyperflat;
                        d.DeviceFamily = BrailleDeviceFamily.Hyperflat;

                    }
                    else if (key == "D8:80:39:F3:A0:9E")
                    {
                        d.ConnectionType = ConnectionType.BT_Hyperflat;
                        d.DeviceFamily = BrailleDeviceFamily.Hyperflat;                       
                    }
                    else if (key == "80:1F:12:B0:0E:06")
                    {
                        d.ConnectionType = ConnectionType.BT_Tactile2D;
                        d.DeviceFamily = BrailleDeviceFamily.Tactile2D;
                    }
                    else if (key == "80:1F:12:B2:A0:1C")
                    {
                        d.ConnectionType = ConnectionType.BT_HyperBrailleF;
                        d.DeviceFamily = BrailleDeviceFamily.HyperBraille_F;
                    }
                    else if (key == "80:1F:12:B2:A0:5C")
                    {
                        d.ConnectionType = ConnectionType.BT_HyperBrailleF;
                        d.DeviceFamily = BrailleDeviceFamily.HyperBraille_F;
                    }
                    else if (namesmall == "hyperflat-39")
                    {
                        d.ConnectionType = ConnectionType.BT_Tactile2D;
                        d.DeviceFamily = BrailleDeviceFamily.Tactile2D;                       
                    }
                    else if (namesmall.StartsWith("hyperflat"))
                    {
                        d.ConnectionType = ConnectionType.BT_Hyperflat;
                        d.DeviceFamily = BrailleDeviceFamily.Hyperflat;                        
                    }
                    else if (namesmall.StartsWith("hyperbraillef"))
                    {
                        d.ConnectionType = ConnectionType.BT_HyperBrailleF;
                        d.DeviceFamily = BrailleDeviceFamily.HyperBraille_F;                       
                    }
                    else
                    {
                        d.ConnectionType = ConnectionType.BT_Unknown;
                        d.DeviceFamily = BrailleDeviceFamily.Unknown;                                               
                    }
                }
                }
                // These fields are refreshed for every found device on every pass, outside the
                // lock. LastSeen comes from the Bluetooth stack's own last-seen time rather than
                // the local clock.
                d.CommunicationType = CommunicationType.BT;
                d.Name = btInfo.szName;
                d.BTDeviceInfo = btInfo;
                d.BTAddress = btInfo.Address;
                d.BTAuthenticated = btInfo.fAuthenticated;
                d.BTName = btInfo.szName;
                d.BTClassOfDevice = new BluetoothClassOfDevice(btInfo.ulClassofDevice);
                d.LastSeen = WinApi.ConvertSystemTimeToDateTime(btInfo.stLastSeen);

                //use name still
                namesmall = d.Name.ToLower();

                // This name check runs for every found device on every pass and can override the
                // type set from the address list. Example: a device named "HyperFlat-39" becomes
                // BT_Tactile2D and below gets family Tactile2D and type Tactile2D_48x39.
                // "hyperflat-39" must stay ahead of "hyperflat" for the same reason as above.
                if (namesmall.StartsWith("hyperflat-39")) d.ConnectionType = ConnectionType.BT_Tactile2D;
                else if (namesmall.StartsWith("hyperflat")) d.ConnectionType = ConnectionType.BT_Hyperflat;
                else if (namesmall.StartsWith("hyperbraille")) d.ConnectionType = ConnectionType.BT_HyperBrailleF;
                else if (namesmall.StartsWith("hyperbraillef")) d.ConnectionType = ConnectionType.BT_HyperBrailleF;

                // Keeps Bluetooth devices out of ConnectionType.Unknown, the type the constructor
                // filters out after loading.
                if (d.ConnectionType == ConnectionType.Unknown) d.ConnectionType = ConnectionType.BT_Unknown;

                // Family and device type follow from the connection type alone; BT_Unknown leaves
                // both as they were.
                if (d.ConnectionType == ConnectionType.BT_Tactile2D)
                {
                    d.DeviceFamily = BrailleDeviceFamily.Tactile2D;
                    d.DeviceType = BrailleDeviceType.Tactile2D_48x39;
                }
                else if (d.ConnectionType == ConnectionType.BT_Hyperflat)
                {
                    d.DeviceFamily = BrailleDeviceFamily.Hyperflat;
                    d.DeviceType = BrailleDeviceType.Hyperflat_76x48;
                }
                else if (d.ConnectionType == ConnectionType.BT_HyperBrailleF)
                {
                    d.DeviceFamily = BrailleDeviceFamily.HyperBraille_F;
                    d.DeviceType = BrailleDeviceType.HyperBraille_F;
                }
                

                if (d.Reconnect || d.DoConnect) d.StartThreads();

                // BluetoothFindNextDevice overwrites btInfo in place with the next device, and
                // false ends the list.
                if (!WinApi.BluetoothFindNextDevice(foundDevice, ref btInfo))
                {
                    break;
                }

            }
            WinApi.BluetoothFindDeviceClose(foundDevice);
        }


        /// <summary>
        /// Starting after the first pass runs Thread_SearchBT with _btSearchOnce already cleared,
        /// so it keeps searching with multiplier 3 until SearchBluetoothStop.
        /// </summary>
        public void SearchBluetoothStart()
        {

            _thSearchBT.Start();   
        }

        public void SearchBluetoothStop()
        {
            _thSearchBT.Stop();
        }

        public void SearchUSBStart()

        {
            _thSearchUSB.Start();
        }

        public void SearchUSBStop()
        {
            _thSearchUSB.Stop();
        }

        public void SearchSerialStart()

        {
            _thSearchSerial.Start();
        }

        public void SearchSerialStop()
        {        _thSearchSerial.Stop();
    
        }

        /// <summary>
        /// Each pass lists serial ports and keeps those whose device class is FTDIBUS or USB, keyed
        /// by port name and typed ConnectionType.COM. New ports begin with Reconnect false. A pass
        /// that completes sleeps twice, about one second in all, while one that throws sleeps only
        /// the 500 ms after the catch.
        /// </summary>
        protected void Thread_SearchSerial()
        {
        
            while (true)
            {
                try
                {                   
                    foreach (SerialPortInfo i in SerialPortInfo.GetPortNames())
                    {
                        // The comparison is exact and case-sensitive, so any other class string is
                        // skipped.
                        if (i.DeviceClass == "FTDIBUS" || 
                            i.DeviceClass == "USB" )
                        {
                            BrailleDevice d;
                            lock (_devices.SyncRoot)
                            {
                            d = Find(i.PortName);
                            if (d == null)
                            {
                                d = new BrailleDevice(i.PortName, i.FriendlyName);
                                d.Reconnect = false;
                                _devices.Add(d);
                            }
                            }
                            d.Name = i.FriendlyName;
                            d.CommunicationType = CommunicationType.COM;
                            d.ConnectionType = ConnectionType.COM;
                            d.LastSeen = DateTime.Now;
                            if (d.Reconnect || d.DoConnect) d.StartThreads();
                        }
                    }
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    Debug.Print("--> catch: {0} {1}", Thread.CurrentThread.ManagedThreadId, ex.Message);
                }

                Thread.Sleep(500);
            }
        }

      


        /// <summary>
        /// Enumerates a copy taken under the lock. Devices added during iteration appear only in
        /// the next enumeration, and concurrent adds raise no InvalidOperationException.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            lock (_devices.SyncRoot) return new ArrayList(_devices).GetEnumerator();
        }

        /// <summary>
        /// Count and the indexer read the live list directly, so while searches run, their values
        /// can differ from a later GetEnumerator copy.
        /// </summary>
        public int Count
        {
            get { return _devices.Count; }
        }

        public BrailleDevice this[int index]
        {
            get { return (BrailleDevice)_devices[index]; }
        }

        /// <summary>
        /// Linear search by Key under the lock; returns the first match, or null. Callers that add
        /// on null hold the same lock across both steps.
        /// </summary>
        public BrailleDevice Find(string key)
        {
            lock (_devices.SyncRoot)
            {
            foreach (BrailleDevice d in _devices)
            {
                if (d.Key == key) return d;
            }
            }
            return null;
        }



        /// <summary>
        /// Returns the new item's index from ArrayList.Add. Unlike the search threads, it makes no
        /// duplicate check by key.
        /// </summary>
        public int Add(BrailleDevice device)
        {
            lock (_devices.SyncRoot) return _devices.Add(device);
        }

        /// <summary>
        /// Removes the first entry equal to device; nothing happens when it is absent.
        /// </summary>
        public void Remove(BrailleDevice device)
        {
            lock (_devices.SyncRoot) _devices.Remove(device);
        }

        public override string ToString()
        {
            return string.Format("Count={0}", _devices.Count);
        }

        /// <summary>
        /// Each device's Flush runs while the lock is held, so discovery threads wait in Find until
        /// every flush finishes.
        /// </summary>
        public void Flush()
        {
            lock (_devices.SyncRoot)
            foreach (BrailleDevice d in _devices)
            {
                d.Flush();
            }
        }  
    }
}
