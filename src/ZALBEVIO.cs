namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Saved as a byte with each braille device, so the numbers stay. Unknown is 0, so zero matches no connection type.
    /// </summary>
    public enum ConnectionType { Unknown = 0, USB_BD = 1, HID = 2, BT_BDBlue = 3, USB_HyperBraille = 4, HID_Hyperflat = 5, BT_Hyperflat = 6, Arduino = 7, COM = 8, BT_HyperBrailleF = 9, BT_Tactile2D = 10, BT_Unknown = 11 }
    public enum DataGridViewConfigFileName { DgvVirtualDevices = 1, DgvBrailleDevices = 2, DgvTcpIpClients = 3}

    /// <summary>
    /// The bus a braille device was found on (saved as a byte).
    /// </summary>
    public enum CommunicationType { USB, BT, COM }

    public enum BrailleDeviceStatus { NotConnected, TryConnect, TryConnectTimeout, Connected }

    /// <summary>
    /// Saved as a byte with each braille device.
    /// </summary>
    public enum BrailleDeviceFamily { Unknown, BDBlue, BDII, BDIII, Hyperflat, Tactile2D, HyperBraille_F }

    /// <summary>
    /// The device type byte of the version report (HID 05 33).
    /// </summary>
    public enum BrailleDeviceType { Unknown, BDBlue20, BDBlue25, BDBlue32, BDBlue40, BDII20, BDII25, BDII32, BDII40, BDIII20, BDIII40, BDIII20BLUE, BDIII40BLUE, Hyperflat_76x48, Tactile2D_48x39, HyperBraille_F }

    /// <summary>
    /// Manufacturer of the device behind the virtual COM port (VCP).
    /// </summary>
    public enum DeviceManufacturer { None }

    /// <summary>
    /// Bit of a key in the first key byte of the device (1B 31 packet); 0 = the key is in the second byte.
    /// </summary>
    public enum ButtonV2KeysA { BI3 = 0x01, BI2 = 0x02, BI1 = 0x04, BI4 = 0x08, BI5 = 0x10, BI6 = 0x40, BI7 = 0x80, LeftBT = 0, LeftSpace = 0, F1 = 0, F2 = 0, F3 = 0, F6 = 0 }

    /// <summary>
    /// Bit of a key in the second key byte of the device (1B 31 packet); 0 = the key is in the first byte.
    /// </summary>
    public enum ButtonV2KeysB { LeftBT = 0x01, LeftSpace = 0x02, F1 = 0x04, F6 = 0x08, F2 = 0x10, F3 = 0x80, BI1 = 0, BI2 = 0, BI3 = 0, BI4 = 0, BI5 = 0, BI6 = 0, BI7 = 0 }
}
