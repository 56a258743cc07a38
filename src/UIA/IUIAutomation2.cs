/*
 * Declares the managed view of the UI Automation IUIAutomation2 COM interface so that .NET code
 * can call the native automation client through a runtime callable wrapper. A ComImport interface
 * maps its methods to vtable slots strictly in declaration order, so the inherited IUIAutomation
 * methods come first, in their native order, and the three IUIAutomation2 property pairs follow
 * them. Each method returns the native HRESULT as an Int32 instead of throwing, so callers should
 * read out values only after checking for a non-negative result. Elements come back either as
 * wrapped interfaces, whose references the runtime manages, or as raw IntPtr values that the
 * caller must wrap or release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO.UIA {
    #region IUIAutomation2 UIA Interface
    /// <summary>
    /// Casting a UI Automation object to this type makes the runtime query for this IID. The C#
    /// declaration names no base interface, so the base methods redeclared below are what give the
    /// slots after IUnknown's three their meaning.
    /// </summary>
    [ComImport, ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("34723AFF-0C9D-49D0-9896-7AB52DF8CD8A")]
    public interface IUIAutomation2 {
        #region IUIAutomation Interface

        /// <summary>
        /// With PreserveSig, a failing comparison returns a negative HRESULT rather than raising a
        /// COMException. areSame is a 4-byte BOOL in which any nonzero value reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CompareElements(
            [In, MarshalAs(UnmanagedType.IUnknown)] IntPtr el1,
            [In, MarshalAs(UnmanagedType.IUnknown)] IntPtr el2,
            [Out, MarshalAs(UnmanagedType.Bool)] out Boolean areSame);

        /// <summary>
        /// The runtime IDs are passed as raw pointers to SAFEARRAYs of Int32, so no managed array
        /// conversion happens in this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CompareRuntimeIds(
            [In, MarshalAs(UnmanagedType.IUnknown)] IntPtr runtimeId1,
            [In, MarshalAs(UnmanagedType.IUnknown)] IntPtr runtimeId2,
            [Out, MarshalAs(UnmanagedType.Bool)] out Boolean areSame);

        /// <summary>
        /// root comes back as a wrapped interface, so the runtime tracks its COM reference count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 GetRootElement(
            [MarshalAs(UnmanagedType.Interface)] out IUIAutomationElement root);

        /// <summary>
        /// Unlike the neighbouring getters, element is a raw IntPtr that carries a COM reference
        /// the runtime does not track. The caller has to wrap it, for example with
        /// Marshal.GetObjectForIUnknown, or free it with Marshal.Release.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 ElementFromHandle(
            IntPtr hwnd,
            [MarshalAs(UnmanagedType.IUnknown)] out IntPtr element);

        /// <summary>
        /// pt is passed by value as two 32-bit screen coordinates, which matches the native POINT
        /// layout. For example, (100, 200) hit-tests the element at that position on the screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 ElementFromPoint(
            Point pt,
            [MarshalAs(UnmanagedType.Interface)] out IUIAutomationElement element);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 GetFocusedElement(
            [MarshalAs(UnmanagedType.Interface)] out IUIAutomationElement element);

        /// <summary>
        /// Entries declared without arguments still occupy their vtable slots. Removing or
        /// reordering any of them shifts every later method onto the wrong native slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 GetRootElementBuildCache();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 ElementFromHandleBuildCache();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 ElementFromPointBuildCache();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 GetFocusedElementBuildCache();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateTreeWalker();

        /// <summary>
        /// The walker getters follow the COM property convention: a get_ prefix, with the value
        /// returned through an out parameter. Each one yields a wrapped IUIAutomationTreeWalker for
        /// the control, content or raw view.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_ControlViewWalker(
            [MarshalAs(UnmanagedType.Interface)] out IUIAutomationTreeWalker walker);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_ContentViewWalker(
            [MarshalAs(UnmanagedType.Interface)] out IUIAutomationTreeWalker walker);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_RawViewWalker(
            [MarshalAs(UnmanagedType.Interface)] out IUIAutomationTreeWalker walker);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_RawViewCondition();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_ControlViewCondition();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_ContentViewCondition();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateCacheRequest();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateTrueCondition();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateFalseCondition();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreatePropertyCondition();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreatePropertyConditionEx();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateAndCondition();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateAndConditionFromArray();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateAndConditionFromNativeArray();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateOrCondition();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateOrConditionFromArray();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateOrConditionFromNativeArray();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateNotCondition();

        /// <summary>
        /// Because the cache request is a raw pointer, IntPtr.Zero can be passed to register
        /// without caching. The managed handler is exposed to native code through a COM callable
        /// wrapper. scope decides whether the element itself, its children or its descendants raise
        /// the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 AddAutomationEventHandler(
            EVENTID eventId,
            IUIAutomationElement element,
            TreeScope scope,
            [In, MarshalAs(UnmanagedType.IUnknown)] IntPtr cacheRequest,
            [MarshalAs(UnmanagedType.Interface)] IUIAutomationEventHandler handler);

        /// <summary>
        /// Removal matches on the same event ID, element and handler that were registered. The
        /// caller should therefore keep the original handler object, because an equivalent new
        /// instance is a different COM identity.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 RemoveAutomationEventHandler(
            EVENTID eventId,
            IUIAutomationElement element,
            [MarshalAs(UnmanagedType.Interface)] IUIAutomationEventHandler handler);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 AddPropertyChangedEventHandlerNativeArray();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 AddPropertyChangedEventHandler();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 RemovePropertyChangedEventHandler();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 AddStructureChangedEventHandler();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 RemoveStructureChangedEventHandler();

        /// <summary>
        /// Here the cache request is typed as an interface, so null, not IntPtr.Zero, means no
        /// caching. Focus events take no element or scope because they are reported for the whole
        /// desktop.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 AddFocusChangedEventHandler(
            [MarshalAs(UnmanagedType.Interface)] IUIAutomationCacheRequest cacheRequest,
            [MarshalAs(UnmanagedType.Interface)] IUIAutomationFocusChangedEventHandler handler);

        /// <summary>
        /// Pass the exact handler object that was given to AddFocusChangedEventHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 RemoveFocusChangedEventHandler(
            [MarshalAs(UnmanagedType.Interface)] IUIAutomationFocusChangedEventHandler handler);

        /// <summary>
        /// Clears every registration made through this automation object. This is the way to drop
        /// handlers whose instances are no longer held.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 RemoveAllEventHandlers();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 IntNativeArrayToSafeArray();

        /// <summary>
        /// Converts a SAFEARRAY of Int32, such as a runtime ID, into a native buffer of arrayCount
        /// values. A runtime ID of four integers gives arrayCount 4 and a 16-byte buffer to copy
        /// out with Marshal.Copy. The garbage collector does not track that buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 IntSafeArrayToNativeArray(
            [In, MarshalAs(UnmanagedType.IUnknown)] IntPtr intArray,
            [Out] out IntPtr array,
            [Out, MarshalAs(UnmanagedType.I4)] out Int32 arrayCount);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 RectToVariant();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 VariantToRect();

        /// <summary>
        /// rectArrayCount counts rectangles, not doubles. Each rectangle is four doubles (left,
        /// top, width, height), so a SAFEARRAY of 8 doubles yields a count of 2 and a 64-byte
        /// buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 SafeArrayToRectNativeArray(
            [In, MarshalAs(UnmanagedType.IUnknown)] IntPtr rects,
            [Out] out IntPtr rectArray,
            [Out, MarshalAs(UnmanagedType.I4)] out Int32 rectArrayCount);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CreateProxyFactoryEntry();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_ProxyFactoryMapping();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 GetPropertyProgrammaticName();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 GetPatternProgrammaticName();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 PollForPotentialSupportedPatterns();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 PollForPotentialSupportedProperties();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 CheckNotSupported();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_ReservedNotSupportedValue();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 get_ReservedMixedAttributeValue();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 ElementFromIAccessible();

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        new Int32 ElementFromIAccessibleBuildCache();

        #endregion

        #region IUIAutomation2 Members

        /// <summary>
        /// The IUIAutomation2 members begin in the slot after the last IUIAutomation entry. Each
        /// get_/put_ pair is one COM property: it is read through an out value and written by
        /// value, with Boolean marshalled as a 4-byte BOOL. AutoSetFocus decides whether invoking a
        /// pattern method on an element also moves focus to that element.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        Int32 get_AutoSetFocus(
            [MarshalAs(UnmanagedType.Bool)] out Boolean autoSetFocus);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        Int32 put_AutoSetFocus(
            [MarshalAs(UnmanagedType.Bool)] Boolean autoSetFocus);

        /// <summary>
        /// Both timeouts are Int32 milliseconds. The connection timeout bounds how long a call
        /// waits to reach the provider that owns the target element.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        Int32 get_ConnectionTimeout(
            [MarshalAs(UnmanagedType.I4)] out Int32 timeout);

        /// <summary>
        /// The new value applies to calls made after it through this automation object. A value of
        /// 5000 lets a call wait five seconds for the connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        Int32 put_ConnectionTimeout(
            [MarshalAs(UnmanagedType.I4)] Int32 timeout);

        /// <summary>
        /// The transaction timeout bounds how long a single call may run once the connection is
        /// made.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        Int32 get_TransactionTimeout(
            [MarshalAs(UnmanagedType.I4)] out Int32 timeout);

        /// <summary>
        /// A failed put returns a negative HRESULT and does not throw. The caller has to check the
        /// result to know the new timeout was applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        Int32 put_TransactionTimeout(
            [MarshalAs(UnmanagedType.I4)] Int32 timeout);
        #endregion
    }
    #endregion
}
