namespace Ralnetec.ZALBEVIO.UIA
{
	/// <summary>
	/// UIA event identifiers; they run consecutively from 20000 and must not be renumbered.
	/// </summary>
	public enum EVENTID
	{
		UIA_ToolTipOpenedEventId = 20000,
		UIA_ToolTipClosedEventId = 20001,
		UIA_StructureChangedEventId = 20002,
		UIA_MenuOpenedEventId = 20003,
		UIA_AutomationPropertyChangedEventId = 20004,
		UIA_AutomationFocusChangedEventId = 20005,
		UIA_AsyncContentLoadedEventId = 20006,
		UIA_MenuClosedEventId = 20007,
		UIA_LayoutInvalidatedEventId = 20008,
		UIA_Invoke_InvokedEventId = 20009,
		UIA_SelectionItem_ElementAddedToSelectionEventId = 20010,
		UIA_SelectionItem_ElementRemovedFromSelectionEventId = 20011,
		UIA_SelectionItem_ElementSelectedEventId = 20012,
		UIA_Selection_InvalidatedEventId = 20013,
		UIA_Text_TextSelectionChangedEventId = 20014,
		UIA_Text_TextChangedEventId = 20015,
		UIA_Window_WindowOpenedEventId = 20016,
		UIA_Window_WindowClosedEventId = 20017,
		UIA_MenuModeStartEventId = 20018,
		UIA_MenuModeEndEventId = 20019,
		UIA_InputReachedTargetEventId = 20020,
		UIA_InputReachedOtherElementEventId = 20021,
		UIA_InputDiscardedEventId = 20022
	}
}
