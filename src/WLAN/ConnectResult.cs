namespace Ralnetec.ZALBEVIO.WLAN
{
    /// <summary>
    /// Connect result
    /// </summary>
    public enum ConnectResult
    {
        /// <summary>
        /// Unknown result
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Now connecting...
        /// </summary>
        Connecting = 2, 

        /// <summary>
        /// Successfully connected to AP
        /// </summary>
        Connected = 3,

        /// <summary>
        /// Failed to connecting to AP
        /// </summary>
        Failed = 4,
    }
}
