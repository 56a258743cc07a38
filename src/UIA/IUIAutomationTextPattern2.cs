/*
 * Declares the COM layout of the UI Automation text pattern 2, the entry point to an element's
 * text. It yields a range from a point, a child, an annotation or the caret, and arrays of the
 * selected and visible ranges. Single ranges come back as IUIAutomationTextRange and arrays as
 * IUIAutomationTextRangeArray, which are walked by length and index.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("506a921a-fcc9-409f-b23b-37eb74106872")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationTextPattern2
	{
		[PreserveSig]
		int RangeFromPoint([In] Point pt, [Out] out IUIAutomationTextRange range);

		[PreserveSig]
		int RangeFromChild([In] IUIAutomationElement child, [Out] out IUIAutomationTextRange range);

		[PreserveSig]
		int GetSelection([Out] out IUIAutomationTextRangeArray ranges);

		[PreserveSig]
		int GetVisibleRanges([Out] out IUIAutomationTextRangeArray ranges);

		[PreserveSig]
		int get_DocumentRange([Out] out IUIAutomationTextRange range);

		[PreserveSig]
		int get_SupportedTextSelection([Out] out SupportedTextSelection supportedTextSelection);

		[PreserveSig]
		int RangeFromAnnotation([In] IUIAutomationElement annotation, [Out] out IUIAutomationTextRange range);

		[PreserveSig]
		int GetCaretRange([Out] out bool isActive, [Out] out IUIAutomationTextRange range);
	}
}
