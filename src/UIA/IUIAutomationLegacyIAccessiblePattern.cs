/*
 * Declares the COM layout of the UI Automation legacy IAccessible pattern, through which managed
 * code reads an element's name, value, role, state, help text, shortcut and selection, and
 * triggers its default action or sets its value. The runtime binds each member to a native slot by
 * declaration order, so the order here must stay as it is. Every member returns its HRESULT as an
 * int.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("828055ad-355b-4435-86d5-3b51c14a9b1b")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IUIAutomationLegacyIAccessiblePattern
	{
		/// <summary>
		/// PreserveSig keeps the native HRESULT as the return value, so a failure comes back as a
		/// code rather than an exception, and the caller must check it before trusting any out
		/// value.
		/// </summary>
		[PreserveSig]
		int Select([In] int flagsSelect);

		[PreserveSig]
		int DoDefaultAction();

		[PreserveSig]
		int SetValue([In] [MarshalAs(UnmanagedType.LPWStr)] string szValue);

		[PreserveSig]
		int get_CurrentChildId([Out] out int pRetVal);

		[PreserveSig]
		int get_CurrentName([Out] [MarshalAs(UnmanagedType.BStr)] out string pszName);

		[PreserveSig]
		int get_CurrentValue([Out] [MarshalAs(UnmanagedType.BStr)] out string pszValue);

		[PreserveSig]
		int get_CurrentDescription([Out] [MarshalAs(UnmanagedType.BStr)] out string pszDescription);

		[PreserveSig]
		int get_CurrentRole([Out] out uint pdwRole);

		[PreserveSig]
		int get_CurrentState([Out] out uint pdwState);

		[PreserveSig]
		int get_CurrentHelp([Out] [MarshalAs(UnmanagedType.BStr)] out string pszHelp);

		[PreserveSig]
		int get_CurrentKeyboardShortcut([Out] [MarshalAs(UnmanagedType.BStr)] out string pszKeyboardShortcut);

		[PreserveSig]
		int GetCurrentSelection([Out] out IUIAutomationElementArray pvarSelectedChildren);

		[PreserveSig]
		int get_CurrentDefaultAction([Out] [MarshalAs(UnmanagedType.BStr)] out string pszDefaultAction);

		/// <summary>
		/// The Cached members read values stored by a cache request when the element was fetched;
		/// unlike the Current members above, they do not query the live provider.
		/// </summary>
		[PreserveSig]
		int get_CachedChildId([Out] out int pRetVal);

		[PreserveSig]
		int get_CachedName([Out] [MarshalAs(UnmanagedType.BStr)] out string pszName);

		[PreserveSig]
		int get_CachedValue([Out] [MarshalAs(UnmanagedType.BStr)] out string pszValue);

		[PreserveSig]
		int get_CachedDescription([Out] [MarshalAs(UnmanagedType.BStr)] out string pszDescription);

		[PreserveSig]
		int get_CachedRole([Out] out uint pdwRole);

		[PreserveSig]
		int get_CachedState([Out] out uint pdwState);

		[PreserveSig]
		int get_CachedHelp([Out] [MarshalAs(UnmanagedType.BStr)] out string pszHelp);

		[PreserveSig]
		int get_CachedKeyboardShortcut([Out] [MarshalAs(UnmanagedType.BStr)] out string pszKeyboardShortcut);

		[PreserveSig]
		int GetCachedSelection([Out] out IUIAutomationElementArray pvarSelectedChildren);

		[PreserveSig]
		int get_CachedDefaultAction([Out] [MarshalAs(UnmanagedType.BStr)] out string pszDefaultAction);

		/// <summary>
		/// The result is marshaled as a bare IUnknown object, so this interface carries no typed
		/// IAccessible declaration.
		/// </summary>
		[PreserveSig]
		int GetIAccessible([Out] [MarshalAs(UnmanagedType.IUnknown)] out object ppAccessible);
	}
}
