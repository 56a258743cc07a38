/*
 * Declares the COM layout of the UI Automation value pattern for controls that hold a string
 * value. The value crosses as a raw IntPtr in both directions, so callers convert the string to
 * and from native memory themselves.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("a94cd8b1-0844-4cd6-9d2d-640537ab39e9")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationValuePattern
	{
		[PreserveSig]
		int SetValue([In] IntPtr val);

		[PreserveSig]
		int get_CurrentValue([Out] out IntPtr retval);

		[PreserveSig]
		int get_CurrentIsReadOnly([Out] out bool retval);

		[PreserveSig]
		int get_CachedValue([Out] out IntPtr retval);

		[PreserveSig]
		int get_CachedIsReadOnly([Out] out bool retval);
	}
}
