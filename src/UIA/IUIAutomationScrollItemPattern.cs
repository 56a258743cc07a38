/*
 * Asks an item's scrolling container to scroll that item into view, and a failure comes back as an
 * HRESULT rather than an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	[ComImport]
	[ComVisible(true)]
	[Guid("b488300f-d015-4f19-9c29-bb595e3645ef")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationScrollItemPattern {
		[PreserveSig()]
		int ScrollIntoView();
	}
}
