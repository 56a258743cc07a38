namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Members carry explicit values starting at 1, so zero matches no connection type.
    /// </summary>
    public enum ConnectionTyp { USB_BD = 1, HID = 2, BT = 3, USB_HyperBraille = 4, HID_Hyperflat = 5, BT_Hyperflat = 6, Arduino = 7, COM = 8, BT_HyperBrailleF = 9 }
    public enum DataGridViewConfigFileName { DgvVirtualDevices = 1, DgvBrailleDevices = 2, DgvTcpIpClients = 3}
}
