/*
 * Declares the COM layout of the UI Automation selection-item pattern. Select replaces the
 * container's selection with this item, while AddToSelection and RemoveFromSelection change it one
 * item at a time. The getters report whether the item is selected and which element contains it.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("a8efa66a-0fda-421a-9194-38021f3578ea")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationSelectionItemPattern
	{
		[PreserveSig]
		int Select();

		[PreserveSig]
		int AddToSelection();

		[PreserveSig]
		int RemoveFromSelection();

		[PreserveSig]
		int get_CurrentIsSelected([Out] out bool retVal);

		[PreserveSig]
		int get_CurrentSelectionContainer([Out] out IUIAutomationElement retVal);

		[PreserveSig]
		int get_CachedIsSelected([Out] out bool retVal);

		[PreserveSig]
		int get_CachedSelectionContainer([Out] out IUIAutomationElement retVal);
	}
}
