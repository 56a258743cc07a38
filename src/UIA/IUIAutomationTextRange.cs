/*
 * Declares the COM layout of a UI Automation text range, the object through which text is read,
 * compared, moved, searched, selected and scrolled into view. Ranges come from the text pattern,
 * and Clone gives an independent copy that can be moved without shifting the original.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("a543cc6a-f4ae-494b-8239-c814481187a8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	[ComVisible(true)]
	public interface IUIAutomationTextRange
	{
		[PreserveSig]
		int Clone([Out] out IUIAutomationTextRange clonedRange);

		[PreserveSig]
		int Compare([In] IUIAutomationTextRange range, [Out] out bool areSame);

		[PreserveSig]
		int CompareEndpoints([In] TextPatternRangeEndpoint srcEndPoint, [In] IUIAutomationTextRange range, [In] TextPatternRangeEndpoint targetEndPoint, [Out] out int compValue);

		[PreserveSig]
		int ExpandToEnclosingUnit([In] TextUnit textUnit);

		/// <summary>
		/// The search value, the search text and several results cross as raw IntPtr values instead
		/// of marshaled types, so the caller does its own native conversion and memory handling for
		/// them.
		/// </summary>
		[PreserveSig]
		int FindAttribute([In] TEXTATTRIBUTEID attr, [In] IntPtr val, [In] bool backward, [Out] out IUIAutomationTextRange found);

		[PreserveSig]
		int FindText([In] IntPtr text, [In] bool backward, [In] bool ignoreCase, [Out] out IUIAutomationTextRange found);

		[PreserveSig]
		int GetAttributeValue([In] TEXTATTRIBUTEID attr, [Out] out IntPtr value);

		[PreserveSig]
		int GetBoundingRectangles([Out] out IntPtr boundingRects);

		[PreserveSig]
		int GetEnclosingElement([Out] out IUIAutomationElement enclosingElement);

		/// <summary>
		/// A maxLength of -1 asks for the whole range. The text arrives as an IntPtr to native
		/// string memory, which the caller converts.
		/// </summary>
		[PreserveSig]
		int GetText([In] int maxLength, [Out] out IntPtr text);

		/// <summary>
		/// A negative count moves backward. moved reports how many units were actually crossed,
		/// which can be fewer than asked near the ends: asking for 5 words with 2 left gives 2.
		/// </summary>
		[PreserveSig]
		int Move([In] TextUnit unit, [In] int count, [Out] out int moved);

		[PreserveSig]
		int MoveEndpointByUnit([In] TextPatternRangeEndpoint endpoint, [In] TextUnit unit, [In] int count, [Out] out int moved);

		[PreserveSig]
		int MoveEndpointByRange([In] TextPatternRangeEndpoint srcEndPoint, [In] IUIAutomationTextRange range, [In] TextPatternRangeEndpoint targetEndPoint);

		[PreserveSig]
		int Select();

		[PreserveSig]
		int AddToSelection();

		[PreserveSig]
		int RemoveFromSelection();

		[PreserveSig]
		int ScrollIntoView([In] bool alignToTop);

		[PreserveSig]
		int GetChildren([Out] out IUIAutomationElementArray children);
	}
}
