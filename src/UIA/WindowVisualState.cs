namespace Ralnetec.ZALBEVIO.UIA
{
    // These values need to match the WindowVisualState enum
    public enum WindowVisualState
    {
        /// <summary>
        /// Explicit values keep the mapping fixed independent of member order.
        /// </summary>
        WindowVisualState_Normal = 0,
        WindowVisualState_Maximized = 1,
        WindowVisualState_Minimized = 2
    };
}
