namespace Ralnetec.ZALBEVIO.Config
{
    /// <summary>
    /// Identifies the live program value a ConfigValue reads and writes.
    /// </summary>
    public enum ConfigValues
    {
        EdgeDetection,
        Zoom,
        FollowMousepointer,
        FollowFocus,
        ShowBrailleline,
        SpeakKeys,
        SpeakElement,
        ShowElementInBrailleline,
        Invert,
        SoundDeviceMute,
        SoundDeviceVolume,
        ZALBEVIOExit,
        MouseStep,
        SpeakTime,
        SpeakRate,
        ShowMousepointer,
        MousepointerSpeed,
        FilterGray,
        FilterRed,
        FilterGreen,
        FilterBlue,
        Filter_Active,
        Filter_Anchor,
        Filter_V1,
        Filter_V2
    }
}
