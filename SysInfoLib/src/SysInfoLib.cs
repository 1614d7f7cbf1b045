/*
 * Declares the managed view of a COM system-information control: its dispatch interface, its
 * outgoing event interface, a creatable class, one delegate per event, and the plumbing that turns
 * .NET event subscriptions into connection-point advisories. `new SysInfo()` yields a
 * SysInfoClass, and subscribing to one of its events is routed by the ComEventInterface attribute
 * to DSysInfoEvents_EventProvider. The provider finds the control's connection point for
 * DSysInfoEvents once, then advises one DSysInfoEvents_SinkHelper per added handler and keeps each
 * sink's cookie. The control calls every advised sink by DispId, and each sink forwards the call
 * only when its stored delegate matches that event. Removing a handler must present an equal
 * delegate so the provider can find and unadvise that sink.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SysInfoLib
{
    /// <summary>
    /// Import the interface type from the TypeLibrary.
    /// </summary>
    [
        ComImport,
        Guid("6FBA474C-43AC-11CE-9A0E-00AA0062BB4C"),
        TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
    ]
    public interface ISysInfo
    {
        /// <summary>
        /// Calls reach this hidden member by the dispatch number -552, not by its name, so that
        /// number must stay as it is for the control to recognise the call.
        /// </summary>
        [DispId(-552)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
    }

    /// <summary>
    /// Import the event interface type from the TypeLibrary.
    /// </summary>
    [
        ComImport,
        Guid("6FBA474D-43AC-11CE-9A0E-00AA0062BB4C"),
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
        TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable),
    ]
    public interface DSysInfoEvents
    {
        /// <summary>
        /// Because the interface is IDispatch-only, the control raises each event by invoking its
        /// DispId; parameter order and types here must match what the control sends, or the sink's
        /// method receives the wrong values.
        /// </summary>
        [DispId(1)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayChanged();

        /// <summary>
        /// Item arrives as a 16-bit value and is handed to the handler unchanged; nothing in this
        /// file interprets it.
        /// </summary>
        [DispId(2)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SettingChanged(short Item);

        [DispId(3)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TimeChanged();

        [DispId(4)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SysColorsChanged();

        [DispId(5)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerSuspend();

        [DispId(6)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerResume();

        /// <summary>
        /// Cancel is passed by reference, so whatever value a handler leaves in it travels back to
        /// the control when the call returns.
        /// </summary>
        [DispId(7)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerQuerySuspend(ref bool Cancel);

        [DispId(8)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerStatusChanged();

        [DispId(9)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DevModeChanged();

        /// <summary>
        /// DeviceName is marshaled as a BSTR and reaches managed code as a string; the three int
        /// arguments pass through without conversion.
        /// </summary>
        [DispId(10)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeviceArrival(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData);

        [DispId(11)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeviceQueryRemoveFailed(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData);

        [DispId(12)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeviceRemovePending(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData);

        /// <summary>
        /// This is the only device event with a Cancel argument, so it is the one through which a
        /// handler can return an answer to a device query.
        /// </summary>
        [DispId(13)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeviceQueryRemove(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData, ref bool Cancel);

        /// <summary>
        /// Dispatch goes by DispId, not by declaration order, so keep each number matched to its
        /// event.
        /// </summary>
        [DispId(14)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeviceRemoveComplete(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData);

        /// <summary>
        /// Moving or renumbering members must keep this pairing or the control's call reaches the
        /// wrong handler.
        /// </summary>
        [DispId(15)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeviceOtherEvent(int DeviceType, [MarshalAs(UnmanagedType.BStr)] string EventName, int DataPointer);

        /// <summary>
        /// Like PowerQuerySuspend, the answer returns through the ref Cancel argument rather than
        /// through a return value.
        /// </summary>
        [DispId(16)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryChangeConfig(ref bool Cancel);

        /// <summary>
        /// Both configuration numbers pass straight to the handler; this file does not compare or
        /// check them.
        /// </summary>
        [DispId(17)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConfigChanged(int OldConfigNum, int NewConfigNum);

        [DispId(18)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConfigChangeCancelled();
    }

    /// <summary>
    /// Create a type definition for the class type.
    /// </summary>
    [
        ComImport,
        Guid("6FBA474B-43AC-11CE-9A0E-00AA0062BB4C"),
        ClassInterface(ClassInterfaceType.None),
        TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl),
        ComSourceInterfaces("SysInfoLib.DSysInfoEvents\0\0"),
    ]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", Justification = "This is a COM interop type library.")]
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "This is a COM interop type library.")]
    public class SysInfoClass : ISysInfo, SysInfo, DSysInfoEvents_Event
    {
        /// <summary>This stub is replaced by the runtime.</summary>
        [DispId(-552)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();

        /// <summary>The events, one for each DSysInfoEvents_*EventHandler delegate.</summary>
        public virtual extern event DSysInfoEvents_DisplayChangedEventHandler DisplayChanged;
        /// <summary>
        /// Every extern event here has the same name and delegate type as the DSysInfoEvents_Event
        /// member it implements, and adding a handler to one goes to the event provider rather than
        /// to any field of this class.
        /// </summary>
        public virtual extern event DSysInfoEvents_SettingChangedEventHandler SettingChanged;
        public virtual extern event DSysInfoEvents_TimeChangedEventHandler TimeChanged;
        public virtual extern event DSysInfoEvents_SysColorsChangedEventHandler SysColorsChanged;
        public virtual extern event DSysInfoEvents_PowerSuspendEventHandler PowerSuspend;
        public virtual extern event DSysInfoEvents_PowerResumeEventHandler PowerResume;
        public virtual extern event DSysInfoEvents_PowerQuerySuspendEventHandler PowerQuerySuspend;
        public virtual extern event DSysInfoEvents_PowerStatusChangedEventHandler PowerStatusChanged;
        public virtual extern event DSysInfoEvents_DevModeChangedEventHandler DevModeChanged;
        public virtual extern event DSysInfoEvents_DeviceArrivalEventHandler DeviceArrival;
        public virtual extern event DSysInfoEvents_DeviceQueryRemoveFailedEventHandler DeviceQueryRemoveFailed;
        public virtual extern event DSysInfoEvents_DeviceRemovePendingEventHandler DeviceRemovePending;
        public virtual extern event DSysInfoEvents_DeviceQueryRemoveEventHandler DeviceQueryRemove;
        public virtual extern event DSysInfoEvents_DeviceRemoveCompleteEventHandler DeviceRemoveComplete;
        public virtual extern event DSysInfoEvents_DeviceOtherEventEventHandler DeviceOtherEvent;
        public virtual extern event DSysInfoEvents_QueryChangeConfigEventHandler QueryChangeConfig;
        public virtual extern event DSysInfoEvents_ConfigChangedEventHandler ConfigChanged;
        public virtual extern event DSysInfoEvents_ConfigChangeCancelledEventHandler ConfigChangeCancelled;
    }

    /// <summary>
    /// The coclass interface: `new SysInfo()` creates a SysInfoClass.
    /// </summary>
    [
        ComImport,
        Guid("6FBA474C-43AC-11CE-9A0E-00AA0062BB4C"),
        CoClass(typeof(SysInfoClass)),
    ]
    public interface SysInfo : ISysInfo, DSysInfoEvents_Event
    {
    }

    /// <summary>
    /// The .NET events of the control, one for each event in DSysInfoEvents.
    /// </summary>
    [
        ComEventInterface(typeof(DSysInfoEvents), typeof(DSysInfoEvents_EventProvider)),
        ComVisible(false),
    ]
    public interface DSysInfoEvents_Event
    {
        /// <summary>
        /// These 18 events match the 18 methods of DSysInfoEvents by name and signature; adding an
        /// event means adding a DispId member there, an event here, a delegate, a sink method and a
        /// provider accessor.
        /// </summary>
        event DSysInfoEvents_DisplayChangedEventHandler DisplayChanged;
        event DSysInfoEvents_SettingChangedEventHandler SettingChanged;
        event DSysInfoEvents_TimeChangedEventHandler TimeChanged;
        event DSysInfoEvents_SysColorsChangedEventHandler SysColorsChanged;
        event DSysInfoEvents_PowerSuspendEventHandler PowerSuspend;
        event DSysInfoEvents_PowerResumeEventHandler PowerResume;
        event DSysInfoEvents_PowerQuerySuspendEventHandler PowerQuerySuspend;
        event DSysInfoEvents_PowerStatusChangedEventHandler PowerStatusChanged;
        event DSysInfoEvents_DevModeChangedEventHandler DevModeChanged;
        event DSysInfoEvents_DeviceArrivalEventHandler DeviceArrival;
        event DSysInfoEvents_DeviceQueryRemoveFailedEventHandler DeviceQueryRemoveFailed;
        event DSysInfoEvents_DeviceRemovePendingEventHandler DeviceRemovePending;
        event DSysInfoEvents_DeviceQueryRemoveEventHandler DeviceQueryRemove;
        event DSysInfoEvents_DeviceRemoveCompleteEventHandler DeviceRemoveComplete;
        event DSysInfoEvents_DeviceOtherEventEventHandler DeviceOtherEvent;
        event DSysInfoEvents_QueryChangeConfigEventHandler QueryChangeConfig;
        event DSysInfoEvents_ConfigChangedEventHandler ConfigChanged;
        event DSysInfoEvents_ConfigChangeCancelledEventHandler ConfigChangeCancelled;
    }

    /// <summary>
    /// Each delegate's parameter list must match the event-interface method of the same name
    /// exactly, because the sink invokes it with those arguments; ComVisible(false) keeps the
    /// delegates out of what COM sees.
    /// </summary>
    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_DisplayChangedEventHandler();

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_SettingChangedEventHandler(short Item);

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_TimeChangedEventHandler();

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_SysColorsChangedEventHandler();

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_PowerSuspendEventHandler();

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_PowerResumeEventHandler();

    /// <summary>
    /// Each subscribed handler sits in its own sink, so the control makes a separate call per
    /// handler and receives a Cancel value back from each of those calls.
    /// </summary>
    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_PowerQuerySuspendEventHandler
    (
        ref bool Cancel
    );

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_PowerStatusChangedEventHandler();

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_DevModeChangedEventHandler();

    /// <summary>
    /// The BStr marshaling on DeviceName mirrors the event-interface declaration, so handlers
    /// receive the name as an ordinary managed string.
    /// </summary>
    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_DeviceArrivalEventHandler(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData);

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_DeviceQueryRemoveFailedEventHandler(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData);

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_DeviceRemovePendingEventHandler(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData);

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_DeviceQueryRemoveEventHandler(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData, ref bool Cancel);

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_DeviceRemoveCompleteEventHandler(int DeviceType, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string DeviceName, int DeviceData);

    /// <summary>
    /// DataPointer is an int passed through unchanged; nothing in this file reads memory through
    /// it.
    /// </summary>
    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_DeviceOtherEventEventHandler(int DeviceType, [MarshalAs(UnmanagedType.BStr)] string EventName, int DataPointer);

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_QueryChangeConfigEventHandler(ref bool Cancel);

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_ConfigChangedEventHandler(int OldConfigNum, int NewConfigNum);

    [
        ComVisible(false),
    ]
    [SuppressMessage(@"Microsoft.Design", @"CA1009:DeclareEventHandlersCorrectly", Justification="This is a COM interop type library.")]
    public delegate void DSysInfoEvents_ConfigChangeCancelledEventHandler();

    /// <summary>
    /// The sink that the provider advises on the control's connection point for DSysInfoEvents.
    /// It holds one handler and its cookie; each call from the control reaches the handler only
    /// when the handler is of that event's delegate type. Ref arguments pass through, so the
    /// handler's answer goes back to the control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DSysInfoEvents_SinkHelper : DSysInfoEvents
    {
        /// <summary>
        /// The one delegate this sink forwards to, set once in Advise; it is typed Delegate so a
        /// single sink class can serve any of the 18 events.
        /// </summary>
        internal Delegate Handler;
        /// <summary>
        /// The value returned by IConnectionPoint.Advise, written straight into this field through
        /// the out argument and needed later by Unadvise to detach exactly this sink.
        /// </summary>
        internal int Cookie;

        /// <summary>
        /// Every sink on the connection point receives every event, so each method tests Handler
        /// against its own delegate type with `as`; on a mismatch the result is null and `?.` skips
        /// the call, so a sink holding a TimeChanged handler ignores DisplayChanged.
        /// </summary>
        public void DisplayChanged() => (Handler as DSysInfoEvents_DisplayChangedEventHandler)?.Invoke();
        /// <summary>
        /// For example, if the control raises SettingChanged with Item 3, only a sink whose Handler
        /// is a SettingChanged delegate invokes it with 3; all other sinks return without doing
        /// anything.
        /// </summary>
        public void SettingChanged(short Item) => (Handler as DSysInfoEvents_SettingChangedEventHandler)?.Invoke(Item);
        public void TimeChanged() => (Handler as DSysInfoEvents_TimeChangedEventHandler)?.Invoke();
        public void SysColorsChanged() => (Handler as DSysInfoEvents_SysColorsChangedEventHandler)?.Invoke();
        public void PowerSuspend() => (Handler as DSysInfoEvents_PowerSuspendEventHandler)?.Invoke();
        public void PowerResume() => (Handler as DSysInfoEvents_PowerResumeEventHandler)?.Invoke();
        /// <summary>
        /// Cancel is forwarded by reference, so a handler that sets it to true changes the value
        /// the control reads back after this call.
        /// </summary>
        public void PowerQuerySuspend(ref bool Cancel) => (Handler as DSysInfoEvents_PowerQuerySuspendEventHandler)?.Invoke(ref Cancel);
        public void PowerStatusChanged() => (Handler as DSysInfoEvents_PowerStatusChangedEventHandler)?.Invoke();
        public void DevModeChanged() => (Handler as DSysInfoEvents_DevModeChangedEventHandler)?.Invoke();
        public void DeviceArrival(int DeviceType, int DeviceID, string DeviceName, int DeviceData) => (Handler as DSysInfoEvents_DeviceArrivalEventHandler)?.Invoke(DeviceType, DeviceID, DeviceName, DeviceData);
        public void DeviceQueryRemoveFailed(int DeviceType, int DeviceID, string DeviceName, int DeviceData) => (Handler as DSysInfoEvents_DeviceQueryRemoveFailedEventHandler)?.Invoke(DeviceType, DeviceID, DeviceName, DeviceData);
        public void DeviceRemovePending(int DeviceType, int DeviceID, string DeviceName, int DeviceData) => (Handler as DSysInfoEvents_DeviceRemovePendingEventHandler)?.Invoke(DeviceType, DeviceID, DeviceName, DeviceData);
        /// <summary>
        /// The ref Cancel goes through in the same way as in PowerQuerySuspend, after the four
        /// device arguments.
        /// </summary>
        public void DeviceQueryRemove(int DeviceType, int DeviceID, string DeviceName, int DeviceData, ref bool Cancel) => (Handler as DSysInfoEvents_DeviceQueryRemoveEventHandler)?.Invoke(DeviceType, DeviceID, DeviceName, DeviceData, ref Cancel);
        public void DeviceRemoveComplete(int DeviceType, int DeviceID, string DeviceName, int DeviceData) => (Handler as DSysInfoEvents_DeviceRemoveCompleteEventHandler)?.Invoke(DeviceType, DeviceID, DeviceName, DeviceData);
        public void DeviceOtherEvent(int DeviceType, string EventName, int DataPointer) => (Handler as DSysInfoEvents_DeviceOtherEventEventHandler)?.Invoke(DeviceType, EventName, DataPointer);
        public void QueryChangeConfig(ref bool Cancel) => (Handler as DSysInfoEvents_QueryChangeConfigEventHandler)?.Invoke(ref Cancel);
        public void ConfigChanged(int OldConfigNum, int NewConfigNum) => (Handler as DSysInfoEvents_ConfigChangedEventHandler)?.Invoke(OldConfigNum, NewConfigNum);
        /// <summary>
        /// With a null Handler, this method and every other one in the sink does nothing, since
        /// `as` on null yields null.
        /// </summary>
        public void ConfigChangeCancelled() => (Handler as DSysInfoEvents_ConfigChangeCancelledEventHandler)?.Invoke();
    }

    /// <summary>
    /// The runtime creates this provider, named by the ComEventInterface attribute of
    /// DSysInfoEvents_Event, when a handler is first added to an event of the control. Adding a
    /// handler advises a new sink that holds it; removing the handler unadvises that sink.
    /// </summary>
    internal sealed class DSysInfoEvents_EventProvider : DSysInfoEvents_Event
    {
        /// <summary>
        /// Looked up once in the constructor and shared by every sink this provider advises or
        /// unadvises.
        /// </summary>
        private readonly IConnectionPoint connectionPoint;
        /// <summary>
        /// One entry per successful Advise; adding the same handler twice creates two sinks, so the
        /// control calls it twice per event until both are removed.
        /// </summary>
        private readonly List<DSysInfoEvents_SinkHelper> sinks = new List<DSysInfoEvents_SinkHelper>();

        /// <summary>
        /// The control must support IConnectionPointContainer; a COM object that does not makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public DSysInfoEvents_EventProvider(object control)
        {
            // The interface id comes from the Guid attribute on DSysInfoEvents and is passed by
            // ref because FindConnectionPoint's signature requires it.
            Guid iid = typeof(DSysInfoEvents).GUID;
            ((IConnectionPointContainer)control).FindConnectionPoint(ref iid, out connectionPoint);
        }

        private void Advise(Delegate handler)
        {
            // Handler is set before advising because the control may call the sink as soon as
            // Advise returns.
            var sink = new DSysInfoEvents_SinkHelper { Handler = handler };
            // If Advise throws, the next line is not reached, so the list never holds a sink that
            // has no valid cookie.
            connectionPoint.Advise(sink, out sink.Cookie);
            // Sinks are appended in subscription order, which decides which one Unadvise finds
            // first.
            sinks.Add(sink);
        }

        /// <summary>
        /// Detaches one subscription, matching the handler against the sinks in the order they were
        /// added.
        /// </summary>
        private void Unadvise(Delegate handler)
        {
            // Delegate equality compares target and method and needs the same delegate type, so a
            // newly built delegate for the same method and object finds the earlier sink, while a
            // handler added under one event can never match a sink added under another.
            DSysInfoEvents_SinkHelper sink = sinks.Find(s => s.Handler == handler);
            // Removing a handler that was never added, or was already removed, returns here and
            // leaves the connection point untouched.
            if (sink == null)
                return;
            // Unadvise runs before removal from the list; if it throws, the sink stays listed with
            // its cookie and can be removed on a later attempt.
            connectionPoint.Unadvise(sink.Cookie);
            sinks.Remove(sink);
        }

        /// <summary>
        /// No delegate is stored in a field: each add becomes a new sink on the shared connection
        /// point. Subscribing A to TimeChanged and B to PowerResume gives two sinks; when
        /// TimeChanged fires, both sinks are called but only A's type matches.
        /// </summary>
        public event DSysInfoEvents_DisplayChangedEventHandler DisplayChanged { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_SettingChangedEventHandler SettingChanged { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_TimeChangedEventHandler TimeChanged { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_SysColorsChangedEventHandler SysColorsChanged { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_PowerSuspendEventHandler PowerSuspend { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_PowerResumeEventHandler PowerResume { add => Advise(value); remove => Unadvise(value); }
        /// <summary>
        /// Each subscriber to this event gets its own sink, so each one's Cancel answer goes back
        /// to the control in its own call.
        /// </summary>
        public event DSysInfoEvents_PowerQuerySuspendEventHandler PowerQuerySuspend { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_PowerStatusChangedEventHandler PowerStatusChanged { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_DevModeChangedEventHandler DevModeChanged { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_DeviceArrivalEventHandler DeviceArrival { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_DeviceQueryRemoveFailedEventHandler DeviceQueryRemoveFailed { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_DeviceRemovePendingEventHandler DeviceRemovePending { add => Advise(value); remove => Unadvise(value); }
        /// <summary>
        /// Removing a handler unadvises only the sink that holds it; any other handlers on this
        /// event stay advised.
        /// </summary>
        public event DSysInfoEvents_DeviceQueryRemoveEventHandler DeviceQueryRemove { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_DeviceRemoveCompleteEventHandler DeviceRemoveComplete { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_DeviceOtherEventEventHandler DeviceOtherEvent { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_QueryChangeConfigEventHandler QueryChangeConfig { add => Advise(value); remove => Unadvise(value); }
        public event DSysInfoEvents_ConfigChangedEventHandler ConfigChanged { add => Advise(value); remove => Unadvise(value); }
        /// <summary>
        /// Adding a null handler still advises a sink that never forwards anything, and removing
        /// null later finds that sink because null equals null.
        /// </summary>
        public event DSysInfoEvents_ConfigChangeCancelledEventHandler ConfigChangeCancelled { add => Advise(value); remove => Unadvise(value); }
    }
}
