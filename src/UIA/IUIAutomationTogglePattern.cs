/*
 * Declares the COM layout of the UI Automation toggle pattern. Toggle moves the control to its
 * next state, and the getters report that state, live or from the cache, as a ToggleState.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("94cf8058-9b8d-4ab9-8bfd-4cd0a33c8c70")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationTogglePattern
	{
		[PreserveSig]
		int Toggle();

		[PreserveSig]
		int get_CurrentToggleState([Out] out ToggleState retVal);

		[PreserveSig]
		int get_CachedToggleState([Out] out ToggleState retVal);
	}
}
