namespace Ralnetec.ZALBEVIO
{
    #region Definition

    /// <summary>
    /// State of the <see cref="TcpIpListener"/>.
    /// </summary>
    public enum TcpIpListenerStatus
    {
        Stopped,
        Starting,
        Running,
        Stopping,
    };
    #endregion Definition
}
