/*
 * Declares the COM layout of the UI Automation selection pattern on a container. It returns the
 * selected children as an element array and reports whether several items may be selected and
 * whether a selection is required, in both Current and Cached forms.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("5ED5202E-B2AC-47A6-B638-4B0BF140D78E")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationSelectionPattern
	{
		[PreserveSig]
		int GetCurrentSelection([Out] out IUIAutomationElementArray selectedElements);

		[PreserveSig]
		int get_CurrentCanSelectMultiple([Out] out bool retVal);

		[PreserveSig]
		int get_CurrentIsSelectionRequired([Out] out bool retVal);

		[PreserveSig]
		int GetCachedSelection([Out] out IUIAutomationElementArray selectedElements);

		[PreserveSig]
		int get_CachedCanSelectMultiple([Out] out bool retVal);

		[PreserveSig]
		int get_CachedIsSelectionRequired([Out] out bool retVal);
	}
}
