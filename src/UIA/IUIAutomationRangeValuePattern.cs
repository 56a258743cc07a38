/*
 * Declares the COM layout of the UI Automation range-value pattern, used for controls that hold a
 * number within bounds. SetValue writes a double, and the getters report the value, its bounds,
 * the read-only flag and the step sizes, each as an HRESULT plus an out value.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("59213f4f-7346-49e5-b120-80555987a148")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationRangeValuePattern
	{
		[PreserveSig]
		int SetValue([In] double val);

		[PreserveSig]
		int get_CurrentValue([Out] out double retVal);

		[PreserveSig]
		int get_CurrentIsReadOnly([Out] out bool retVal);

		[PreserveSig]
		int get_CurrentMaximum([Out] out double retVal);

		[PreserveSig]
		int get_CurrentMinimum([Out] out double retVal);

		[PreserveSig]
		int get_CurrentLargeChange([Out] out double retVal);

		[PreserveSig]
		int get_CurrentSmallChange([Out] out double retVal);

		/// <summary>
		/// The Cached getters return what a cache request captured, so they do not reflect later
		/// changes the way the Current ones do.
		/// </summary>
		[PreserveSig]
		int get_CachedValue([Out] out double retVal);

		[PreserveSig]
		int get_CachedIsReadOnly([Out] out bool retVal);

		[PreserveSig]
		int get_CachedMaximum([Out] out double retVal);

		[PreserveSig]
		int get_CachedMinimum([Out] out double retVal);

		[PreserveSig]
		int get_CachedLargeChange([Out] out double retVal);

		[PreserveSig]
		int get_CachedSmallChange([Out] out double retVal);
	}
}
