namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// The colour channel a filter or colour strip works on.
    /// </summary>
    public enum ColorType
    {
        Gray,
        Red,
        Green,
        Blue
    }
}
