namespace Ralnetec.ZALBEVIO
{
  using System;
  using System.Collections;
  using System.Drawing.Design;
  using System.Runtime.InteropServices;
  using Microsoft.Win32;

  /// <summary>
  /// Description of the serial port device setup (serial configuration manager).
  /// </summary>
  public class SerialPortInfo : IComparable
  {
    protected int _portNumber;
    protected string _portName;
    protected string _friendlyName;
    protected string _deviceClass;

    /// <summary>
    /// Gets a sorted list of available com ports.
    /// </summary>
    /// <returns>A collection containing all available com port names.</returns>
    public static IEnumerable GetPortNames()
    {
      ArrayList list = GetEnumList();
      // Sorting uses CompareTo, so order follows the port number rather than the text; "COM10"
      // comes after "COM9".
      list.Sort();
      return list;
    }

    /// <summary>
    /// Gets a given list of available com ports.
    /// </summary>
    /// <returns>A collection containing all available com port names.</returns>
    private static ArrayList GetEnumList()
    {
      int level = 0;
      UIntPtr[] keyHandles = new UIntPtr[5];
      string[] keyNames = new string[5];
      // One unmanaged buffer is shared by all registry reads during the recursive walk and freed
      // after it returns.
      IntPtr ptr = Marshal.AllocHGlobal(1024);
      ArrayList list = new ArrayList();
      keyHandles[0] = WinApi.HKEY_LOCAL_MACHINE;
      keyNames[0] = "SYSTEM\\CurrentControlSet\\Enum";
      Search(level, keyHandles, keyNames, ptr, list);
      Marshal.FreeHGlobal(ptr);
      return list;

    }

    /// <summary>
    /// Gets single items from registry with matching path names.
    /// </summary>
    /// <remarks>
    /// Sytem\Enum
    ///             \Enum1 
    ///                     \deviceclass1
    ///                                  \device1  Subkeys with name 'Device Parameters'
    ///                                  \device2  >
    ///                                  \deviceN  >
    ///                      \deviceclass2
    ///                                  \device1  Subkeys with name 'Device Parameters'
    ///                                  \device2  >
    ///                                  \deviceN  >
    /// </remarks>
    private static void Search(int level, UIntPtr[] keyHandles, string[] keyNames, IntPtr ptr, ArrayList list)
    {
      // keyHandles[level] is the parent handle and keyHandles[level + 1] receives the child; keyHandles has five slots
      // because recursion stops at level 3, whose opened key lands in keyHandles[4]. 0x20019 is the read
      // access mask passed to RegOpenKeyEx.
      if (WinApi.RegOpenKeyEx(keyHandles[level], keyNames[level], 0, 0x20019, out keyHandles[level + 1]) == 0)
      {
        int subkey = 0;

        for (;;)
        {
          int s = 1023;

          // At level 3 the opened key is a device instance (Enum\bus\class\instance), so it is
          // inspected instead of enumerated further; keyNames[1] then holds the bus name stored as the
          // device class.
          if (level == 3) // check subkey
          {
            string portName = GetPortName(keyHandles[4], ptr);

            if (portName != null)
            {
              string name;
              name = GetFriendlyName(keyHandles[4], ptr);
              // A port without a readable FriendlyName is never listed, so _friendlyName is
              // non-null for listed entries.
              if (name != null)
              {
                list.Add(new SerialPortInfo(portName, name, keyNames[1]));
              }
            }
            break;
          }

          // Each call reuses the single 1024-byte buffer; s is reset to 1023 per iteration because
          // RegEnumKeyExW overwrites it with the returned name's length in characters.
          if (WinApi.RegEnumKeyExW(keyHandles[level + 1], subkey, ptr, ref s, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) != 0)
          {
            break;
          }
          // The name is copied out before recursing, because the deeper call overwrites the shared
          // buffer.
          keyNames[level + 1] = System.Runtime.InteropServices.Marshal.PtrToStringAuto(ptr, s);
          Search(level + 1, keyHandles, keyNames, ptr, list);
          subkey++;
        }
        // Closed only when the open succeeded, so every opened handle is released once after its
        // subkeys are walked.
        WinApi.RegCloseKey(keyHandles[level + 1]);
      }
    }

    /// <summary>
    /// Gets the port name of the requested device.
    /// </summary>
    /// <remarks>
    /// A device uses 'Device Parameters' as subkey.
    /// Possible paths are:
    /// \Enum\ROOT\Ports\0001\Device Parameters
    /// \Enum\ROOT\LEGACY_MODEMR1N\0000\Device Parameters
    /// \Enum\PCI\VEN_80EE&DEV_CAFE&SUBSYS_0003108D44700014&REV_11\4&9FF1F65&0&0030\Device Parameters
    /// \Enum\USB\VID_0557&PID_2008\5&BF29CEE&0&1\Device Parameters
    /// </remarks>
    private static string GetPortName(UIntPtr hKey, IntPtr ptr)
    {
      string portName = null;
      UIntPtr hKeyDev;

      if (WinApi.RegOpenKeyEx(hKey, "Device Parameters", 0, 0x20019, out hKeyDev) == 0)
      {
        int type = 0;
        int s = 1023;

        // s is in bytes on input and receives the stored size including the terminator; 0xFFFF is
        // the type-restriction flag passed to RegGetValue.
        if (WinApi.RegGetValue(hKeyDev, "", "PortName", 0xFFFF, out type, ptr, ref s) == 0)
        {
          // Type 1 is REG_SZ; other value types are ignored and give null.
          if (type == 1)
          {
            // s - 1 drops the terminator; the value is read as ANSI here while key names are read
            // with PtrToStringAuto.
            string name = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr, s - 1);
            // Only names starting with "COM" are kept, so entries such as LPT ports give null and
            // are skipped.
            if (name.StartsWith("COM"))
            {
              portName = name;
            }
          }
        }
        WinApi.RegCloseKey(hKeyDev);
      }
      return portName;
    }

    /// <summary>
    /// Gets the name of the requested device. 
    /// </summary>
    private static string GetFriendlyName(UIntPtr hKey, IntPtr ptr)
    {
      string name = null;
      int type = 0;
      int s = 1023;

      if (WinApi.RegGetValue(hKey, "", "FriendlyName", 0xFFFF, out type, ptr, ref s) == 0)
      {
        if (type == 1)
        {
          name = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr, s - 1);
        }
      }
      return name;
    }

    ///<summary>
    ///Automatically converts the object to a string when the string type is expected.
    ///</summary>
    public static implicit operator string(SerialPortInfo p)
    {
      // A null SerialPortInfo throws NullReferenceException on conversion.
      return p._portName; // typecast implicit
    }

    /// <summary>
    /// Creates a new object of type SerialPortInfo.
    /// </summary>
    private SerialPortInfo(string portName, string friendlyName, string deviceClass)
    {
      // "COM12" gives 12; if the suffix is not a number, TryParse leaves _portNumber at 0, which
      // sorts first.
      if (portName.StartsWith("COM"))
      {
        string s = portName.Substring(3);
        int.TryParse(s, out _portNumber);
      }
      _deviceClass = deviceClass;
      _portName = portName;
      _friendlyName = friendlyName;
    }

    /// <summary>
    /// Gets the number of the port.
    /// </summary>
    public int PortNumber { get { return _portNumber; } }

    /// <summary>
    /// Gets the name of the port.
    /// </summary>
    public string PortName { get { return _portName; } }

    /// <summary>
    /// Gets the name of the device.
    /// </summary>
    public string FriendlyName { get { return _friendlyName; } }

    /// <summary>
    /// Gets the device class which was found.
    /// </summary>
    public string DeviceClass { get { return _deviceClass; } }

    /// <summary>
    /// Gets the description of the port and requested device.
    /// </summary>
    public override string ToString()
    {
      if (_friendlyName == null)
      {
        return _portName;
      }
      return string.Format("{0} {1}", _portName, _friendlyName);
    }

    /// <summary>
    /// Compares this object with another object.
    /// </summary>
    public int CompareTo(object obj)
    {
      // Any non-null object that is not a SerialPortInfo throws InvalidCastException here.
      if (obj == null) return 1;

      SerialPortInfo info = (SerialPortInfo)obj;
      // Ports with equal numbers compare as equal, and ArrayList.Sort is not stable, so their
      // order is unspecified.
      return _portNumber.CompareTo(info._portNumber);
    }
  }

  /// <summary>
  /// Describes a finger on a touchpad.
  /// </summary>
  public class Finger
  {
    /// <summary>
    /// Reference to the owner component.
    /// </summary>
    public readonly FingerCollection Fingers;

    /// <summary>
    /// Index in the owner collection.
    /// </summary>
    public readonly int Index;

    /// <summary>
    /// Indicates whether a finger is pressed on a touchpad.
    /// </summary>
    public bool Pressed;

    /// <summary>
    /// Current X position of the finger.
    /// </summary>
    public int X;

    /// <summary>
    /// Current Y position of the finger.
    /// </summary>
    public int Y;

    /// <summary>
    /// Pin column under the finger.
    /// </summary>
    public int PX;

    /// <summary>
    /// Pin row under the finger.
    /// </summary>
    public int PY;

    /// <summary>
    /// Scalar to scale X back to position on touchpad.
    /// </summary>
    public float ScalarX;

    /// <summary>
    /// Scalar to scale Y back to position on touchpad.
    /// </summary>
    public float ScalarY;

    /// <summary>
    /// Indicates how often the finger is pressed on a touchpad.
    /// </summary>
    public int DownCounter;

    /// <summary>
    /// Indicates the last time the finger has touched a touchpad.
    /// </summary>
    public DateTime DownTime;

    /// <summary>
    /// Counts short taps (released within 500 ms); a longer press resets it.
    /// </summary>
    public int ClickCounter;

    /// <summary>
    /// First position when the finger is down on a touchpad.
    /// </summary>
    public int FirstPX;

    /// <summary>
    /// First position when the finger is down on a touchpad.
    /// </summary>
    public int FirstPY;

    /// <summary>
    /// Indicates whether the the finger moves out of a limited touchpad area.
    /// </summary>
    public bool MovedOut;

    /// <summary>
    /// Creates a new object of type Finger.
    /// </summary>
    public Finger(FingerCollection fingers, int index)
    {
      Fingers = fingers;
      Index = index;
    }

    /// <summary>
    /// Creates a string containing the value of the finger object.
    /// </summary>
    /// <returns>A string representation of the value of this instance</returns>
    public override string ToString()
    {
      return string.Format("Index={0,-2} Pressed={1,-5} X={2,-4} Y={3,-4}", Index, Pressed, X, Y);
    }

    /// <summary>
    /// Determines the distance between this finger and the specified finger.
    /// </summary>
    /// <returns>Distance </returns>
    public double GetDistance(Finger finger)
    {
      int x = X - finger.X;
      int y = Y - finger.Y;
      // Sum of squares is computed in int, so coordinate differences above about 46340 overflow
      // before the square root.
      return Math.Sqrt(x * x + y * y);
    }
  }

  /// <summary>
  /// Identifies an list entry which can be edited in the TreeViewItemEditor.
  /// </summary>
  public class ListEntry
  {
    public IList List;
    public int Index;

    /// <summary>
    /// Index is not checked against list here; it refers to a position in list.
    /// </summary>
    public ListEntry(IList list, int index)
    {
      this.List = list;
      this.Index = index;
    }
  }
}
