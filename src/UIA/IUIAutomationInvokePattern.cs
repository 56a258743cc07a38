/*
 * Lets a caller trigger an element's default action, such as clicking a button, with the HRESULT
 * returned as an int.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	[ComImport]
	[ComVisible(true)]
	[Guid("fb377fbe-8ea6-46d5-9c73-6499642d3059")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationInvokePattern {
		[PreserveSig()]
		int Invoke();
	}
}
