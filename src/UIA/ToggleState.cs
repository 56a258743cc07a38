namespace Ralnetec.ZALBEVIO.UIA
{
    // These values need to match the ToggleState enum
    public enum ToggleState
    {
        /// <summary>
        /// Explicit values keep each state stable if members are reordered.
        /// </summary>
        ToggleState_Off = 0,
        ToggleState_On = 1,
        ToggleState_Indeterminate = 2
    };
}
