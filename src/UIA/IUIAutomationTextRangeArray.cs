/*
 * Declares the COM layout of a collection of text ranges. A caller reads get_Length, then calls
 * GetElement for each index from 0 to length minus 1.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("ce4ae76a-e717-4c98-81ea-47371d028eb6")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationTextRangeArray
	{
		[PreserveSig]
		int get_Length([Out] out int length);

		[PreserveSig]
		int GetElement([In] int index, [Out] out IUIAutomationTextRange element);
	}
}
