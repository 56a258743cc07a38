/*
 * Declares the COM layout of the UI Automation multiple-view pattern, which lists, names and
 * switches an element's views. The ids returned by GetCurrentSupportedViews or
 * get_CurrentCurrentView are the ones GetViewName and SetCurrentView take.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("8d253c91-1dc5-4bb5-b18f-ade16fa495e8")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationMultipleViewPattern
	{
		[PreserveSig]
		int GetViewName([In] int viewId, [Out] [MarshalAs(UnmanagedType.BStr)] out string name);

		[PreserveSig]
		int SetCurrentView([In] int viewId);

		[PreserveSig]
		int get_CurrentCurrentView([Out] out int retVal);

		/// <summary>
		/// The native SAFEARRAY of unsigned ints is marshaled into an int[].
		/// </summary>
		[PreserveSig]
		int GetCurrentSupportedViews([Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UINT)] out int[] retVal);

		[PreserveSig]
		int get_CachedCurrentView([Out] out int retVal);

		[PreserveSig]
		int GetCachedSupportedViews([Out] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UINT)] out int[] retVal);
	}
}
