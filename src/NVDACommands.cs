namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Ids of the NVDA command gestures, sent as byte 0 of an NVDA gesture (see <see cref="NVDAGesture"/>).
    /// </summary>
    public enum NVDACommands : byte
    {
        ShowGui = 62,
        SayDateTime = 64,
    }
}
