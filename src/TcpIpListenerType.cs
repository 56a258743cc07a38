/*
 * Address choice for the TCP listener: loopback only, or all interfaces.
 */
namespace Ralnetec.ZALBEVIO
{
    #region Definition

    public enum TcpIpListenerType
    {
        Local,
        Any,
    };
    #endregion Definition
}
