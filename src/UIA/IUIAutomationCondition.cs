using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	/// <summary>
	/// Only passed on as a parameter; no member of it is called, so no slot is declared.
	/// </summary>
	[ComImport]
	[ComVisible(true)]
	[Guid("352ffba8-0973-437c-a61f-f64cafd81df9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationCondition {
	}
}
