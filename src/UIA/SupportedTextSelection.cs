namespace Ralnetec.ZALBEVIO.UIA
{
    public enum SupportedTextSelection
    {
        /// <summary>
        /// Selection is not supported; as the first member with no initializer it takes the value
        /// 0.
        /// </summary>
        SupportedTextSelection_None,

        /// Selection is supported and there can only ever be a single selection
        SupportedTextSelection_Single,

        /// Selection is supported and there can be multiple selections
        SupportedTextSelection_Multiple
    };
}
