/*
 * Numbers the UI Automation control patterns so that they can be passed to native pattern lookups.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	public enum PATTERNID
	{
		/// <summary>
		/// The ids run consecutively from 0x2710 (10000) to 0x2731 (10033), one per pattern, 34 in
		/// all. Each must match the native number exactly, because the value is passed on as it
		/// stands.
		/// </summary>
		UIA_InvokePatternId = 0x2710,
		UIA_SelectionPatternId = 0x2711,
		UIA_ValuePatternId = 0x2712,
		UIA_RangeValuePatternId = 0x2713,
		UIA_ScrollPatternId = 0x2714,
		UIA_ExpandCollapsePatternId = 0x2715,
		UIA_GridPatternId = 0x2716,
		UIA_GridItemPatternId = 0x2717,
		UIA_MultipleViewPatternId = 0x2718,
		UIA_WindowPatternId = 0x2719,
		UIA_SelectionItemPatternId = 0x271a,
		UIA_DockPatternId = 0x271b,
		UIA_TablePatternId = 0x271c,
		UIA_TableItemPatternId = 0x271d,
		UIA_TextPatternId = 0x271e,
		UIA_TogglePatternId = 0x271f,
		UIA_TransformPatternId = 0x2720,
		UIA_ScrollItemPatternId = 0x2721,
		/// <summary>
		/// 0x2722 is 10018, the id under which an element hands out the
		/// IUIAutomationLegacyIAccessiblePattern interface declared alongside.
		/// </summary>
		UIA_LegacyIAccessiblePatternId = 0x2722,
		UIA_ItemContainerPatternId = 0x2723,
		UIA_VirtualizedItemPatternId = 0x2724,
		UIA_SynchronizedInputPatternId = 0x2725,
		UIA_ObjectModelPatternId = 0x2726,
		UIA_AnnotationPatternId = 0x2727,
		UIA_TextPattern2Id = 0x2728,
		UIA_StylesPatternId = 0x2729,
		UIA_SpreadsheetPatternId = 0x272a,
		UIA_SpreadsheetItemPatternId = 0x272b,
		UIA_TransformPattern2Id = 0x272c,
		UIA_TextChildPatternId = 0x272d,
		UIA_DragPatternId = 0x272e,
		UIA_DropTargetPatternId = 0x272f,
		UIA_TextEditPatternId = 0x2730,
		UIA_CustomNavigationPatternId = 0x2731
	}
}
