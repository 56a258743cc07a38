namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// How the captured screen region becomes pins. Stored as a byte, and the mode combo box of
    /// PageScreenCapture lists the modes in this order.
    /// </summary>
    public enum ScreenCaptureMode
    {
        Threshold = 0,
        EdgeDetection = 1,
        UIAElements = 2,
        BrailleText = 3
    }
}
