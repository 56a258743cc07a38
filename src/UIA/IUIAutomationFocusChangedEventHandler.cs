/*
 * Callback that UI Automation invokes whenever keyboard focus moves, passing the newly focused
 * element, with the int result returned as the HRESULT.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	[ComImport]
	[ComVisible(true)]
	[Guid("c270f6b5-5c69-4290-9745-7a7f97169468")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationFocusChangedEventHandler {
		[PreserveSig()]
		int HandleFocusChangedEvent(
			IUIAutomationElement sender);
	}
}
