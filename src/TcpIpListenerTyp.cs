namespace Ralnetec.ZALBEVIO
{
    #region Definition

    /// <summary>
    /// Local binds to the local machine only, Any to every interface.
    /// </summary>
    public enum TcpIpListenerTyp
    {
        Local,
        Any,
    };
    #endregion Definition
}
