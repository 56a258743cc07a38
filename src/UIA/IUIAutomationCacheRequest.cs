using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	/// <summary>
	/// Only passed on as a parameter; no member of it is called, so no slot is declared.
	/// </summary>
	[ComImport]
	[ComVisible(true)]
	[Guid("b32a92b5-bc25-4078-9c08-d7ee95c48e03")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationCacheRequest {
	}
}
