/*
 * Callback that UI Automation calls when a subscribed automation event fires, passing the source
 * element and the event ID, and receiving an HRESULT back.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	[ComImport]
	[ComVisible(true)]
	[Guid("146c3c17-f12e-4e22-8c27-f894b9b79c69")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationEventHandler {
		[PreserveSig()]
		int HandleAutomationEvent(
			IUIAutomationElement sender,
			EVENTID eventId);
	}
}
