/*
 * Exposes an element's expand and collapse control: Expand and Collapse act on the element, and
 * the two getters read its state either live or from a prefetched cache.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA {

	[ComImport]
	[ComVisible(true)]
	[Guid("619be086-1f4e-4ee4-bafa-210128738730")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUIAutomationExpandCollapsePattern {
		[PreserveSig()]
		int Expand();

		[PreserveSig()]
		int Collapse();

		[PreserveSig()]
		int get_CurrentExpandCollapseState(
			out ExpandCollapseState retVal);

		[PreserveSig()]
		int get_CachedExpandCollapseState(
			out ExpandCollapseState retVal);
	}
}
