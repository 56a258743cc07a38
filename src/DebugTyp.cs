/*
 * Categories for debug output, one for each area such as TCP, NVDA, device search, configuration,
 * pin playback and HID input.
 */
namespace Ralnetec.ZALBEVIO
{
    public enum DebugTyp
    {
        Other,
        TCP, // 1
        NVDA,
        DeviceSearch,
        Config,
        DeviceKeys,
        PinMovieConfigurator,
        PinPlayer,
        Touches,
        Device,
        UsbDevice,
        BluetoothDevice,
        HIDDevice,
        HIDDeviceInputKeys,
        HIDDeviceInputStatus,
        HIDDeviceInputVersion,
        HIDDeviceInputDeviceID,
        HIDDeviceInputUnknown,
    };
}
