namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Description of the UI Automation element under the capture position or in the focus.
    /// Text is shown on the UIA info tab; a new element is spoken and shown on the braille line
    /// when so set.
    /// </summary>
    public class UIAInfo
    {
        public bool SpeakElement = true;
        public bool ShowElementInBrailleline;
        public string Text = "";
    }
}
