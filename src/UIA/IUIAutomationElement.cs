/*
 * Declares the managed view of the Windows UI Automation element interface, so code can read an
 * element's live properties, search its subtree with FindAll, get control patterns and find a
 * clickable point. Each method is marked PreserveSig, so it returns the raw HRESULT as an int
 * (zero means success) and gives its real result through an out parameter. Callers must check that
 * int themselves, because no exception is raised.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	/// <summary>
	/// The GUID must equal the native interface ID used by QueryInterface. The interface derives
	/// directly from IUnknown, so the runtime calls each method by its position in the declaration,
	/// not by its name. The declaration order must therefore match the native vtable exactly.
	/// Entries with no parameters hold their slot so that later methods land at the right offset,
	/// and adding, removing or reordering any entry shifts every method after it.
	/// </summary>
	[ComImport]
	[ComVisible(true)]
	[Guid("d22108aa-8ac5-49a5-837b-37bbb3d7591e")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationElement {
		[PreserveSig()]
		int SetFocus();
		
		/// <summary>
		/// The runtime ID comes back as a raw SAFEARRAY pointer rather than a managed array, so the
		/// caller must read it and then destroy it.
		/// </summary>
		[PreserveSig()]
		int GetRuntimeId(out IntPtr runtimeId);

		[PreserveSig()]
		int FindFirst();

		/// <summary>
		/// scope picks which part of the tree is searched relative to this element, and found
		/// receives an array object that is read through get_Length and GetElement.
		/// </summary>
		[PreserveSig()]
		int FindAll(
			TreeScope scope,
			IUIAutomationCondition condition,
			out IUIAutomationElementArray found);

		[PreserveSig()]
		int FindFirstBuildCache();
		
		[PreserveSig()]
		int FindAllBuildCache();

		[PreserveSig()]
		int BuildUpdatedCache();

		[PreserveSig()]
		int GetCurrentPropertyValue();

		[PreserveSig()]
		int GetCurrentPropertyValueEx();

		[PreserveSig()]
		int GetCachedPropertyValue();

		[PreserveSig()]
		int GetCachedPropertyValueEx();

		/// <summary>
		/// riid names the interface wanted for the pattern, so the returned object can be cast
		/// straight to it, for example to IUIAutomationInvokePattern.
		/// </summary>
		[PreserveSig()]
		int GetCurrentPatternAs(
			PATTERNID patternId,
			ref Guid riid,
			out object patternObject);

		[PreserveSig()]
		int GetCachedPatternAs();

		/// <summary>
		/// Returns the pattern as a raw IUnknown pointer, so the caller holds a reference and must
		/// release it after converting it.
		/// </summary>
		[PreserveSig()]
		int GetCurrentPattern(PATTERNID patternId,
			out IntPtr patternObject);

		[PreserveSig()]

		int GetCachedPattern(PATTERNID patternId,
			out IntPtr patternObject);

		[PreserveSig()]
		int GetCachedParent(
			out IUIAutomationElement parent);

		[PreserveSig()]
		int GetCachedChildren();

		[PreserveSig()]
		int get_CurrentProcessId(
			out int retVal);

		[PreserveSig()]
		int get_CurrentControlType(
			out ControlType retVal);

		[PreserveSig()]
		int get_CurrentLocalizedControlType(
			out IntPtr retVal);

		/// <summary>
		/// String properties arrive as BSTR pointers rather than managed strings, so the caller
		/// converts them, for example with Marshal.PtrToStringBSTR, and frees them with
		/// Marshal.FreeBSTR.
		/// </summary>
		[PreserveSig()]
		int get_CurrentName(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentAcceleratorKey(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentAccessKey(
			out IntPtr retVal);

		/// <summary>
		/// Default bool marshaling uses the 4-byte Win32 BOOL, which matches the native signature
		/// of these flag getters.
		/// </summary>
		[PreserveSig()]
		int get_CurrentHasKeyboardFocus(
			out bool retVal);

		[PreserveSig()]
		int get_CurrentIsKeyboardFocusable(
			out bool retVal);

		[PreserveSig()]
		int get_CurrentIsEnabled(
			out bool retVal);

		[PreserveSig()]
		int get_CurrentAutomationId(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentClassName(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentHelpText(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentCulture(
			out int retVal);

		[PreserveSig()]
		int get_CurrentIsControlElement(
			out bool retVal);

		[PreserveSig()]
		int get_CurrentIsContentElement(
			out bool retVal);

		[PreserveSig()]
		int get_CurrentIsPassword(
			out bool retVal);

		[PreserveSig()]
		int get_CurrentNativeWindowHandle(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentItemType(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentIsOffscreen(
			out bool retVal);

		[PreserveSig()]
		int get_CurrentOrientation(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentFrameworkId(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentIsRequiredForForm(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentItemStatus(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CurrentBoundingRectangle(
			out RECT retVal);

		[PreserveSig()]
		int get_CurrentLabeledBy();

		[PreserveSig()]
		int get_CurrentAriaRole();

		[PreserveSig()]
		int get_CurrentAriaProperties();

		[PreserveSig()]
		int get_CurrentIsDataValidForForm();

		[PreserveSig()]
		int get_CurrentControllerFor();

		[PreserveSig()]
		int get_CurrentDescribedBy();

		[PreserveSig()]
		int get_CurrentFlowsTo();

		[PreserveSig()]
		int get_CurrentProviderDescription();
		
		[PreserveSig()]
		int get_CachedProcessId();

		[PreserveSig()]
		int get_CachedControlType();

		[PreserveSig()]
		int get_CachedLocalizedControlType();

		[PreserveSig()]
		int get_CachedName();

		[PreserveSig()]
		int get_CachedAcceleratorKey();

		[PreserveSig()]
		int get_CachedAccessKey();

		[PreserveSig()]
		int get_CachedHasKeyboardFocus();

		[PreserveSig()]
		int get_CachedIsKeyboardFocusable();

		[PreserveSig()]
		int get_CachedIsEnabled();

		[PreserveSig()]
		int get_CachedAutomationId();

		[PreserveSig()]
		int get_CachedClassName();

		[PreserveSig()]
		int get_CachedHelpText();

		[PreserveSig()]
		int get_CachedCulture();

		[PreserveSig()]
		int get_CachedIsControlElement();

		[PreserveSig()]
		int get_CachedIsContentElement();

		[PreserveSig()]
		int get_CachedIsPassword(
			out bool retVal);

		[PreserveSig()]
		int get_CachedNativeWindowHandle(
			out IntPtr retVal);

		[PreserveSig()]
		int get_CachedItemType();

		[PreserveSig()]
		int get_CachedIsOffscreen();

		[PreserveSig()]
		int get_CachedOrientation();

		[PreserveSig()]
		int get_CachedFrameworkId();

		[PreserveSig()]
		int get_CachedIsRequiredForForm();

		[PreserveSig()]
		int get_CachedItemStatus();

		[PreserveSig()]
		int get_CachedBoundingRectangle();

		[PreserveSig()]
		int get_CachedLabeledBy();

		[PreserveSig()]
		int get_CachedAriaRole();

		[PreserveSig()]
		int get_CachedAriaProperties();

		[PreserveSig()]
		int get_CachedIsDataValidForForm();

		[PreserveSig()]
		int get_CachedControllerFor();

		[PreserveSig()]
		int get_CachedDescribedBy();

		[PreserveSig()]
		int get_CachedFlowsTo();

		[PreserveSig()]
		int get_CachedProviderDescription();

		/// <summary>
		/// gotClickable reports whether a point exists, and when it is false, clickable holds no
		/// usable screen point.
		/// </summary>
		[PreserveSig()]
		int GetClickablePoint(
			out System.Drawing.Point clickable,
			out bool gotClickable);
	}
}
