using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	/// <summary>
	/// Only passed on as a parameter; no member of it is called, so no slot is declared.
	/// </summary>
	[ComImport]
	[ComVisible(true)]
	[Guid("4042c624-389c-4afc-a630-9df854a541fc")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationTreeWalker {
	}
}
