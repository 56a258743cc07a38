namespace Ralnetec.ZALBEVIO.UIA
{
    // NOTE: We don't presently guarantee that these constants will match
    // values supplied in UIAutomationCore's public enum at later dates!

    public enum TextPatternRangeEndpoint
    {
        /// <summary>
        /// Members carry implicit values 0 and 1, so reordering them changes what is passed.
        /// </summary>
        TextPatternRangeEndpoint_Start,
        TextPatternRangeEndpoint_End
    };
}
