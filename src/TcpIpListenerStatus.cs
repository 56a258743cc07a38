namespace Ralnetec.ZALBEVIO
{
    #region Definition

    /// <summary>
    /// State of the <see cref="TcpIpListener"/>.
    /// </summary>
    public enum TcpIpListenerStatus
    {
        // Starts at 1: a page's status field (0 before its first tick) then differs, so the state is shown.
        Stopped = 1,
        Starting,
        Running,
        Stopping,
    };
    #endregion Definition
}
