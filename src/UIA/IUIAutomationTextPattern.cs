namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	/// <summary>
	/// The plain text pattern. Its six slots are the first six of IUIAutomationTextPattern2, but
	/// the IID differs, so the cast asks for this one.
	/// </summary>
	[Guid("32eba289-3583-42c9-9c59-3b6d9a1e9b6a")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationTextPattern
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
	}
}
