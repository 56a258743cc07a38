/*
 * Declares the COM layout of the UI Automation text-child pattern, which leads from an element
 * embedded in text to its text container and to the range that element occupies.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("6552b038-ae05-40c8-abfd-aa08352aab86")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationTextChildPattern
	{
		[PreserveSig]
		int get_TextContainer([Out] out IUIAutomationElement container);

		[PreserveSig]
		int get_TextRange([Out] out IUIAutomationTextRange range);
	}
}
