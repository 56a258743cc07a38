namespace Ralnetec.ZALBEVIO.UIA
{
    // NOTE: We don't presently guarantee that these constants will match
    // values supplied in UIAutomationCore's public enum at later dates!

    public enum TextUnit
    {
        /// <summary>
        /// Values are implicit, counting up from 0 in declaration order; inserting or reordering
        /// members shifts every later value.
        /// </summary>
        TextUnit_Character,
        TextUnit_Format,
        TextUnit_Word,
        TextUnit_Line,
        TextUnit_Paragraph,
        TextUnit_Page,
        TextUnit_Document
    }
}
