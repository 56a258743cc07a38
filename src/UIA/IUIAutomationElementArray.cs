/*
 * Wraps the native element array returned by FindAll: callers read get_Length, then call
 * GetElement for each index from zero to length minus one.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	[ComImport]
	[ComVisible(true)]
	[Guid("14314595-b4bc-4055-95f2-58f2e42c9855")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationElementArray {
		[PreserveSig()]
		int get_Length(out int length);

		[PreserveSig()]
		int GetElement(
			int index,
			out IUIAutomationElement element);
	}
}
