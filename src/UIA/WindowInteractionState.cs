namespace Ralnetec.ZALBEVIO.UIA
{
    // These values need to match the WindowInteractionState enum
    public enum WindowInteractionState
    {
        /// <summary>
        /// Explicit values 0 to 4 must stay as they are; adding states needs new numbers.
        /// </summary>
        WindowInteractionState_Running = 0,
        WindowInteractionState_Closing = 1,
        WindowInteractionState_ReadyForUserInteraction = 2,
        WindowInteractionState_BlockedByModalWindow = 3,
        WindowInteractionState_NotResponding = 4,
    };
}
