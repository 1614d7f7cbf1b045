/*
 * Declares the managed view of two COM controls, a data combo and a data list, along with the
 * plumbing that carries their events into .NET handlers. Each control has a creatable class, a
 * dispatch interface called by DispId, and a coclass interface that `new` maps to the class. Each
 * control also has a source interface that it calls back through, and a set of delegates that
 * mirror that interface. When a handler is added to an event, an event provider finds the
 * control's connection point and advises one sink per handler. When the control raises an event,
 * every advised sink receives the call, and only sinks whose handler has the matching delegate
 * type forward it.
 */
namespace MSDataListLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Guid is the class id used to create the control, and ComSourceInterfaces names
    /// DDataComboEvents as its outgoing interface. ClassInterface None means only the listed
    /// interfaces are exposed. Every member is extern with MethodCodeType Runtime, so the runtime
    /// supplies each body and forwards it to the COM object.
    /// </summary>
    [ComImport, Guid("F0D2F21C-CCB0-11D0-A316-00AA00688B10"), ComSourceInterfaces("MSDataListLib.DDataComboEvents\0\0"), TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DataComboClass : IDataCombo, DataCombo, DDataComboEvents_Event
    {
        /// <summary>
        /// SpecialName marks this as an accessor rather than an ordinary method. The picture is
        /// passed as an IPictureDisp interface pointer. Its DispId of 7 must stay equal to the one
        /// on IDataCombo; the list uses 6 for the same member.
        /// </summary>
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp ppMouseIconDisp);
        /// <summary>
        /// FHidden keeps this member out of type-library browsing but does not stop calls to it.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AboutBox();
        /// <summary>
        /// 1552 is 0x610, the same number OLESetData uses on the event interface. DispIds only need
        /// to be unique within one interface, so the two do not clash.
        /// </summary>
        [DispId(1552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OLEDrag();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-550)]
        public virtual extern void Refresh();
        /// <summary>
        /// The combo's ReFill is DispId 0x11, which is 17, while the list's ReFill is 13. DispIds
        /// are per control, so copying a member between the two classes needs its number checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void ReFill();
        /// <summary>
        /// The events are extern as well. Adding or removing a handler goes through
        /// DDataComboEvents_Event, whose ComEventInterface attribute names the provider that
        /// advises or unadvises a sink.
        /// </summary>
        public virtual extern event DDataComboEvents_ChangeEventHandler Change;
        /// <summary>
        /// The combo's Click passes an Area argument, so its delegate differs from the list's
        /// argument-less Click.
        /// </summary>
        public virtual extern event DDataComboEvents_ClickEventHandler Click;
        public virtual extern event DDataComboEvents_DblClickEventHandler DblClick;
        /// <summary>
        /// KeyCode is by reference, so a value the handler writes is returned to the control
        /// through the sink.
        /// </summary>
        public virtual extern event DDataComboEvents_KeyDownEventHandler KeyDown;
        public virtual extern event DDataComboEvents_KeyPressEventHandler KeyPress;
        public virtual extern event DDataComboEvents_KeyUpEventHandler KeyUp;
        public virtual extern event DDataComboEvents_MouseDownEventHandler MouseDown;
        public virtual extern event DDataComboEvents_MouseMoveEventHandler MouseMove;
        public virtual extern event DDataComboEvents_MouseUpEventHandler MouseUp;
        /// <summary>
        /// The OLE events take most of their arguments by reference. Changes a handler makes to
        /// Effect and the other arguments are written back to the control.
        /// </summary>
        public virtual extern event DDataComboEvents_OLECompleteDragEventHandler OLECompleteDrag;
        public virtual extern event DDataComboEvents_OLEDragDropEventHandler OLEDragDrop;
        public virtual extern event DDataComboEvents_OLEDragOverEventHandler OLEDragOver;
        public virtual extern event DDataComboEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        public virtual extern event DDataComboEvents_OLESetDataEventHandler OLESetData;
        public virtual extern event DDataComboEvents_OLEStartDragEventHandler OLEStartDrag;
    }

    /// <summary>
    /// Same layout as DataComboClass, but for the list control. Its source interface is
    /// DDataListEvents, it has no Change event, and its Click and DblClick carry no arguments.
    /// </summary>
    [ComImport, ComSourceInterfaces("MSDataListLib.DDataListEvents\0\0"), Guid("F0D2F219-CCB0-11D0-A316-00AA00688B10"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FCanCreate)]
    public class DataListClass : IDataList, DataList, DDataListEvents_Event
    {
        /// <summary>
        /// DispId 6 here against 7 on the combo. It must match IDataList, which binds the same
        /// member.
        /// </summary>
        [DispId(6), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp ppMouseIconDisp);
        /// <summary>
        /// ReFill is DispId 13 on the list; the combo uses 0x11 for its ReFill.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReFill();
        [DispId(-550), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AboutBox();
        [DispId(1552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OLEDrag();
        /// <summary>
        /// Takes no arguments, unlike the combo's Click, which receives an Area.
        /// </summary>
        public virtual extern event DDataListEvents_ClickEventHandler Click;
        public virtual extern event DDataListEvents_DblClickEventHandler DblClick;
        public virtual extern event DDataListEvents_KeyDownEventHandler KeyDown;
        public virtual extern event DDataListEvents_KeyPressEventHandler KeyPress;
        public virtual extern event DDataListEvents_KeyUpEventHandler KeyUp;
        public virtual extern event DDataListEvents_MouseDownEventHandler MouseDown;
        public virtual extern event DDataListEvents_MouseMoveEventHandler MouseMove;
        public virtual extern event DDataListEvents_MouseUpEventHandler MouseUp;
        public virtual extern event DDataListEvents_OLECompleteDragEventHandler OLECompleteDrag;
        public virtual extern event DDataListEvents_OLEDragDropEventHandler OLEDragDrop;
        public virtual extern event DDataListEvents_OLEDragOverEventHandler OLEDragOver;
        public virtual extern event DDataListEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        public virtual extern event DDataListEvents_OLESetDataEventHandler OLESetData;
        public virtual extern event DDataListEvents_OLEStartDragEventHandler OLEStartDrag;
    }

    /// <summary>
    /// The combo's own interface, with the members that DataComboClass declares and the class's
    /// DispIds. It is bound through IDispatch, so each call goes by DispId.
    /// </summary>
    [ComImport, Guid("4837B4AC-EEEB-4002-923E-24C1E6963733"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDataCombo
    {
        /// <summary>
        /// Each DispId and flag on this interface must equal the one on DataComboClass. Calls made
        /// through the interface are dispatched by that number, not by member order.
        /// </summary>
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp ppMouseIconDisp);
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void AboutBox();
        /// <summary>
        /// Not PreserveSig, unlike AboutBox, Refresh and ReFill. Keep these flags the same on the
        /// class and on the interface.
        /// </summary>
        [DispId(1552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OLEDrag();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-550)]
        void Refresh();
        /// <summary>
        /// 0x11 is 17, and it is the DispId the control answers ReFill on.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void ReFill();
    }

    /// <summary>
    /// The list's own interface, with the members that DataListClass declares and the class's
    /// DispIds.
    /// </summary>
    [ComImport, Guid("BFD57E00-862B-4526-AA42-66DB6DB691B0"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDataList
    {
        /// <summary>
        /// Kept at DispId 6 to match DataListClass.
        /// </summary>
        [DispId(6), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp ppMouseIconDisp);
        /// <summary>
        /// DispId 13, matching DataListClass; the combo interface uses 0x11 for its ReFill.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReFill();
        [DispId(-550), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void AboutBox();
        [DispId(1552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OLEDrag();
    }

    /// <summary>
    /// The coclass interfaces: `new DataCombo()` creates a DataComboClass, `new DataList()` a
    /// DataListClass.
    /// </summary>
    [ComImport, Guid("4837B4AC-EEEB-4002-923E-24C1E6963733"), CoClass(typeof(DataComboClass))]
    public interface DataCombo : IDataCombo, DDataComboEvents_Event
    {
    }

    /// <summary>
    /// Shares its GUID with IDataList, so a cast to either interface requests the same COM
    /// interface. CoClass makes `new DataList()` create a DataListClass.
    /// </summary>
    [ComImport, Guid("BFD57E00-862B-4526-AA42-66DB6DB691B0"), CoClass(typeof(DataListClass))]
    public interface DataList : IDataList, DDataListEvents_Event
    {
    }

    /// <summary>
    /// The OLE data object that the drag events hand by reference. Nothing here calls a member of
    /// it, so it declares none.
    /// </summary>
    [ComImport, Guid("FC80C52B-9078-4838-BEE0-41EAA68227A4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DataObject
    {
    }

    /// <summary>
    /// The .NET events of each control, one for each of its event delegates.
    /// </summary>
    [ComEventInterface(typeof(DDataComboEvents), typeof(DDataComboEvents_EventProvider)), ComVisible(false)]
    public interface DDataComboEvents_Event
    {
        /// <summary>
        /// Only the combo exposes Change; the list's event interface has no member with DispId 1.
        /// </summary>
        event DDataComboEvents_ChangeEventHandler Change;
        /// <summary>
        /// The handler's delegate type receives the Area argument that the control passes.
        /// </summary>
        event DDataComboEvents_ClickEventHandler Click;
        event DDataComboEvents_DblClickEventHandler DblClick;
        event DDataComboEvents_KeyDownEventHandler KeyDown;
        event DDataComboEvents_KeyPressEventHandler KeyPress;
        event DDataComboEvents_KeyUpEventHandler KeyUp;
        event DDataComboEvents_MouseDownEventHandler MouseDown;
        event DDataComboEvents_MouseMoveEventHandler MouseMove;
        event DDataComboEvents_MouseUpEventHandler MouseUp;
        event DDataComboEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event DDataComboEvents_OLEDragDropEventHandler OLEDragDrop;
        event DDataComboEvents_OLEDragOverEventHandler OLEDragOver;
        event DDataComboEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event DDataComboEvents_OLESetDataEventHandler OLESetData;
        event DDataComboEvents_OLEStartDragEventHandler OLEStartDrag;
    }

    /// <summary>
    /// The list's counterpart: fourteen events, with no Change. Handlers added here go through
    /// DDataListEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(DDataListEvents), typeof(DDataListEvents_EventProvider)), ComVisible(false)]
    public interface DDataListEvents_Event
    {
        event DDataListEvents_ClickEventHandler Click;
        event DDataListEvents_DblClickEventHandler DblClick;
        event DDataListEvents_KeyDownEventHandler KeyDown;
        event DDataListEvents_KeyPressEventHandler KeyPress;
        event DDataListEvents_KeyUpEventHandler KeyUp;
        event DDataListEvents_MouseDownEventHandler MouseDown;
        event DDataListEvents_MouseMoveEventHandler MouseMove;
        event DDataListEvents_MouseUpEventHandler MouseUp;
        event DDataListEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event DDataListEvents_OLEDragDropEventHandler OLEDragDrop;
        event DDataListEvents_OLEDragOverEventHandler OLEDragOver;
        event DDataListEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event DDataListEvents_OLESetDataEventHandler OLESetData;
        event DDataListEvents_OLEStartDragEventHandler OLEStartDrag;
    }

    /// <summary>
    /// Its GUID is the IID the combo provider passes to FindConnectionPoint. The sink class
    /// implements this interface. The control calls sinks through IDispatch, so each incoming call
    /// reaches the method whose DispId matches.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("F0D2F21B-CCB0-11D0-A316-00AA00688B10"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DDataComboEvents
    {
        /// <summary>
        /// DispId 1 belongs to the combo only and carries no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void Change();
        [DispId(-600), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click([In] short Area);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-601)]
        void DblClick([In] short Area);
        /// <summary>
        /// KeyCode is by reference and Shift by value. Only KeyCode can be changed on its way back
        /// to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-602)]
        void KeyDown([In, Out] ref short KeyCode, [In] short Shift);
        [DispId(-603), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress([In, Out] ref short KeyAscii);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-604)]
        void KeyUp([In, Out] ref short KeyCode, [In] short Shift);
        /// <summary>
        /// The x and y aliases mark these as integer pixel positions, unlike the float coordinates
        /// of the OLE drag events.
        /// </summary>
        [DispId(-605), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseDown([In] short Button, [In] short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS"), In] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);
        [DispId(-606), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseMove([In] short Button, [In] short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS"), In] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-607)]
        void MouseUp([In] short Button, [In] short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS"), In] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);
        /// <summary>
        /// 0x60e is 1550. Data and AllowedEffects are both by reference, so a handler can replace
        /// the data object or narrow the effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60e)]
        void OLEStartDrag([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int AllowedEffects);
        /// <summary>
        /// DefaultCursors is a by-reference bool, so the handler's answer goes back to the control.
        /// </summary>
        [DispId(0x60f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEGiveFeedback([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);
        [DispId(0x610), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLESetData([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref short DataFormat);
        [DispId(0x611), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLECompleteDrag([In, Out] ref int Effect);
        /// <summary>
        /// Coordinates here are floats, not the pixel ints of the mouse events. State is the
        /// seventh by-reference argument, and OLEDragDrop does not have it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x612)]
        void OLEDragOver([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y, [In, Out] ref short State);
        [DispId(0x613), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEDragDrop([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);
    }

    /// <summary>
    /// Members are listed in a different order from the combo's interface, with KeyDown before
    /// DblClick. Dispatch goes by DispId, so the order does not change which method is called.
    /// </summary>
    [ComImport, Guid("F0D2F218-CCB0-11D0-A316-00AA00688B10"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface DDataListEvents
    {
        /// <summary>
        /// DispId -600 with no Area argument, so the list's Click delegate takes no parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-600)]
        void Click();
        [DispId(-602), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyDown([In, Out] ref short KeyCode, [In] short Shift);
        /// <summary>
        /// DispId -601, and like Click it has no arguments.
        /// </summary>
        [DispId(-601), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DblClick();
        [DispId(-603), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress([In, Out] ref short KeyAscii);
        [DispId(-604), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyUp([In, Out] ref short KeyCode, [In] short Shift);
        [DispId(-605), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseDown([In] short Button, [In] short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS"), In] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);
        [DispId(-606), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseMove([In] short Button, [In] short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS"), In] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-607)]
        void MouseUp([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60e)]
        void OLEStartDrag([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int AllowedEffects);
        [DispId(0x60f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEGiveFeedback([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x610)]
        void OLESetData([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref short DataFormat);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x611)]
        void OLECompleteDrag([In, Out] ref int Effect);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x612)]
        void OLEDragOver([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y, [In, Out] ref short State);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x613)]
        void OLEDragDrop([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);
    }

    /// <summary>
    /// Each delegate mirrors one event-interface method, parameter for parameter and in the same
    /// order. This lets a sink forward a call unchanged. ComVisible(false) keeps the delegates out
    /// of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDataComboEvents_ChangeEventHandler();

    /// <summary>
    /// Same shape as the DblClick delegate below, but a different type. A sink holding one of them
    /// ignores calls meant for the other.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDataComboEvents_ClickEventHandler([In] short Area);

    [ComVisible(false)]
    public delegate void DDataComboEvents_DblClickEventHandler([In] short Area);

    /// <summary>
    /// The by-reference KeyCode lets a handler change the key before the sink returns to the
    /// control.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDataComboEvents_KeyDownEventHandler([In, Out] ref short KeyCode, [In] short Shift);

    [ComVisible(false)]
    public delegate void DDataComboEvents_KeyPressEventHandler([In, Out] ref short KeyAscii);

    [ComVisible(false)]
    public delegate void DDataComboEvents_KeyUpEventHandler([In, Out] ref short KeyCode, [In] short Shift);

    [ComVisible(false)]
    public delegate void DDataComboEvents_MouseDownEventHandler([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);

    [ComVisible(false)]
    public delegate void DDataComboEvents_MouseMoveEventHandler([In] short Button, [In] short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS"), In] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    [ComVisible(false)]
    public delegate void DDataComboEvents_MouseUpEventHandler([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    [ComVisible(false)]
    public delegate void DDataComboEvents_OLECompleteDragEventHandler([In, Out] ref int Effect);

    /// <summary>
    /// Parameter order must match OLEDragDrop on DDataComboEvents, because the sink forwards the
    /// arguments by position.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDataComboEvents_OLEDragDropEventHandler([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

    /// <summary>
    /// Adds State after the coordinates, matching the seven-argument OLEDragOver on the event
    /// interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDataComboEvents_OLEDragOverEventHandler([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y, [In, Out] ref short State);

    [ComVisible(false)]
    public delegate void DDataComboEvents_OLEGiveFeedbackEventHandler([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);

    [ComVisible(false)]
    public delegate void DDataComboEvents_OLESetDataEventHandler([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref short DataFormat);

    [ComVisible(false)]
    public delegate void DDataComboEvents_OLEStartDragEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int AllowedEffects);

    /// <summary>
    /// Identical in shape to the DblClick delegate. Delegate equality also compares types, so one
    /// method added to both events gives two sinks that can each be removed on its own.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDataListEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void DDataListEvents_DblClickEventHandler();

    /// <summary>
    /// Same parameters as the combo's KeyDown delegate, but a separate type tied to
    /// DDataListEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDataListEvents_KeyDownEventHandler([In, Out] ref short KeyCode, [In] short Shift);

    [ComVisible(false)]
    public delegate void DDataListEvents_KeyPressEventHandler([In, Out] ref short KeyAscii);

    [ComVisible(false)]
    public delegate void DDataListEvents_KeyUpEventHandler([In, Out] ref short KeyCode, [In] short Shift);

    [ComVisible(false)]
    public delegate void DDataListEvents_MouseDownEventHandler([In] short Button, [In] short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS"), In] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);

    [ComVisible(false)]
    public delegate void DDataListEvents_MouseMoveEventHandler([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);

    [ComVisible(false)]
    public delegate void DDataListEvents_MouseUpEventHandler([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    [ComVisible(false)]
    public delegate void DDataListEvents_OLECompleteDragEventHandler([In, Out] ref int Effect);

    /// <summary>
    /// Parameter order must match OLEDragDrop on DDataListEvents for the sink to forward by
    /// position.
    /// </summary>
    [ComVisible(false)]
    public delegate void DDataListEvents_OLEDragDropEventHandler([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

    [ComVisible(false)]
    public delegate void DDataListEvents_OLEDragOverEventHandler([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y, [In, Out] ref short State);

    [ComVisible(false)]
    public delegate void DDataListEvents_OLEGiveFeedbackEventHandler([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);

    [ComVisible(false)]
    public delegate void DDataListEvents_OLESetDataEventHandler([MarshalAs(UnmanagedType.Interface), In, Out] ref DataObject Data, [In, Out] ref short DataFormat);

    [ComVisible(false)]
    public delegate void DDataListEvents_OLEStartDragEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int AllowedEffects);

    /// <summary>
    /// The sink that the provider advises on the control's connection point for DDataComboEvents.
    /// It holds one handler and its cookie; each call from the control reaches the handler only
    /// when the handler is of that event's delegate type. Ref arguments pass through, so the
    /// handler's answer goes back to the control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DDataComboEvents_SinkHelper : DDataComboEvents
    {
        /// <summary>
        /// Set once by the provider when the sink is created. A sink carries a single delegate,
        /// never a list of them.
        /// </summary>
        internal Delegate Handler;
        /// <summary>
        /// Written by IConnectionPoint.Advise through its out parameter, and later handed back to
        /// Unadvise to detach this sink.
        /// </summary>
        internal int Cookie;

        /// <summary>
        /// Every advised sink gets every event. For example, a sink holding a Click handler that
        /// receives Change finds the cast null, so ?. skips the call.
        /// </summary>
        public void Change() => (Handler as DDataComboEvents_ChangeEventHandler)?.Invoke();
        /// <summary>
        /// The Area argument the control passed is forwarded unchanged to the Click handler.
        /// </summary>
        public void Click(short Area) => (Handler as DDataComboEvents_ClickEventHandler)?.Invoke(Area);
        public void DblClick(short Area) => (Handler as DDataComboEvents_DblClickEventHandler)?.Invoke(Area);
        /// <summary>
        /// ref KeyCode passes the caller's variable through. A value the handler assigns ends up in
        /// the argument the control sees after the call.
        /// </summary>
        public void KeyDown(ref short KeyCode, short Shift) => (Handler as DDataComboEvents_KeyDownEventHandler)?.Invoke(ref KeyCode, Shift);
        public void KeyPress(ref short KeyAscii) => (Handler as DDataComboEvents_KeyPressEventHandler)?.Invoke(ref KeyAscii);
        public void KeyUp(ref short KeyCode, short Shift) => (Handler as DDataComboEvents_KeyUpEventHandler)?.Invoke(ref KeyCode, Shift);
        public void MouseDown(short Button, short Shift, int x, int y) => (Handler as DDataComboEvents_MouseDownEventHandler)?.Invoke(Button, Shift, x, y);
        public void MouseMove(short Button, short Shift, int x, int y) => (Handler as DDataComboEvents_MouseMoveEventHandler)?.Invoke(Button, Shift, x, y);
        public void MouseUp(short Button, short Shift, int x, int y) => (Handler as DDataComboEvents_MouseUpEventHandler)?.Invoke(Button, Shift, x, y);
        /// <summary>
        /// Data is by reference, so a handler that assigns a different DataObject replaces it for
        /// the control.
        /// </summary>
        public void OLEStartDrag(ref DataObject Data, ref int AllowedEffects) => (Handler as DDataComboEvents_OLEStartDragEventHandler)?.Invoke(ref Data, ref AllowedEffects);
        public void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors) => (Handler as DDataComboEvents_OLEGiveFeedbackEventHandler)?.Invoke(ref Effect, ref DefaultCursors);
        public void OLESetData(ref DataObject Data, ref short DataFormat) => (Handler as DDataComboEvents_OLESetDataEventHandler)?.Invoke(ref Data, ref DataFormat);
        public void OLECompleteDrag(ref int Effect) => (Handler as DDataComboEvents_OLECompleteDragEventHandler)?.Invoke(ref Effect);
        /// <summary>
        /// All seven arguments are forwarded by reference, in the order of the delegate and the
        /// interface method.
        /// </summary>
        public void OLEDragOver(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State) => (Handler as DDataComboEvents_OLEDragOverEventHandler)?.Invoke(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y, ref State);
        public void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y) => (Handler as DDataComboEvents_OLEDragDropEventHandler)?.Invoke(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y);
    }

    /// <summary>
    /// The runtime creates this provider, named by the ComEventInterface attribute of
    /// DDataComboEvents_Event, when a handler is first added to an event of the control. Adding a
    /// handler advises a new sink that holds it; removing the handler unadvises that sink.
    /// </summary>
    internal sealed class DDataComboEvents_EventProvider : DDataComboEvents_Event
    {
        /// <summary>
        /// Found once in the constructor and shared by every Advise and Unadvise call afterward.
        /// </summary>
        private readonly IConnectionPoint connectionPoint;
        /// <summary>
        /// One entry per added handler. Adding the same handler twice leaves two sinks, two cookies
        /// and two callbacks per event.
        /// </summary>
        private readonly List<DDataComboEvents_SinkHelper> sinks = new List<DDataComboEvents_SinkHelper>();

        /// <summary>
        /// control is expected to be the COM object. The cast asks it for
        /// IConnectionPointContainer, and a failed cast or lookup surfaces as an exception from the
        /// constructor.
        /// </summary>
        public DDataComboEvents_EventProvider(object control)
        {
            // The Guid attribute on DDataComboEvents gives the IID of the combo's source
            // interface. That IID selects the connection point.
            Guid iid = typeof(DDataComboEvents).GUID;
            ((IConnectionPointContainer)control).FindConnectionPoint(ref iid, out connectionPoint);
        }

        /// <summary>
        /// Called by every event's add accessor. The handler's delegate type is what later decides
        /// which incoming calls the sink forwards.
        /// </summary>
        private void Advise(Delegate handler)
        {
            var sink = new DDataComboEvents_SinkHelper { Handler = handler };
            // The sink is advised before it is added to the list. If Advise throws, no entry is
            // left without a cookie.
            connectionPoint.Advise(sink, out sink.Cookie);
            sinks.Add(sink);
        }

        /// <summary>
        /// Called by every event's remove accessor. A handler that was never added matches nothing,
        /// and the call returns without change.
        /// </summary>
        private void Unadvise(Delegate handler)
        {
            // Delegate == compares type, target and method. A new delegate made for the same
            // method and object still finds the sink, but a delegate of another event's type does
            // not. Only the first match is taken.
            DDataComboEvents_SinkHelper sink = sinks.Find(s => s.Handler == handler);
            if (sink == null)
                return;
            // Detaches the sink using the cookie it got from Advise, then forgets it. With
            // duplicates, each removal drops one sink.
            connectionPoint.Unadvise(sink.Cookie);
            sinks.Remove(sink);
        }

        /// <summary>
        /// Each accessor passes its value straight to Advise or Unadvise. Events differ only in the
        /// delegate type stored in the sink.
        /// </summary>
        public event DDataComboEvents_ChangeEventHandler Change { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_ClickEventHandler Click { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_DblClickEventHandler DblClick { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_KeyDownEventHandler KeyDown { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_KeyPressEventHandler KeyPress { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_KeyUpEventHandler KeyUp { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_MouseDownEventHandler MouseDown { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_MouseMoveEventHandler MouseMove { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_MouseUpEventHandler MouseUp { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_OLECompleteDragEventHandler OLECompleteDrag { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_OLEDragDropEventHandler OLEDragDrop { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_OLEDragOverEventHandler OLEDragOver { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_OLESetDataEventHandler OLESetData { add => Advise(value); remove => Unadvise(value); }
        public event DDataComboEvents_OLEStartDragEventHandler OLEStartDrag { add => Advise(value); remove => Unadvise(value); }
    }

    /// <summary>
    /// The sink that the provider advises on the control's connection point for DDataListEvents.
    /// It holds one handler and its cookie; each call from the control reaches the handler only
    /// when the handler is of that event's delegate type. Ref arguments pass through, so the
    /// handler's answer goes back to the control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DDataListEvents_SinkHelper : DDataListEvents
    {
        /// <summary>
        /// Set by the list provider at creation; one delegate per sink.
        /// </summary>
        internal Delegate Handler;
        /// <summary>
        /// Filled in by Advise and used by Unadvise to detach this sink from the list control.
        /// </summary>
        internal int Cookie;

        /// <summary>
        /// A sink holding a DblClick handler also receives Click. The as-cast to the Click delegate
        /// type yields null, so nothing is called.
        /// </summary>
        public void Click() => (Handler as DDataListEvents_ClickEventHandler)?.Invoke();
        /// <summary>
        /// KeyCode is passed by reference, so the handler's new value goes back to the list
        /// control.
        /// </summary>
        public void KeyDown(ref short KeyCode, short Shift) => (Handler as DDataListEvents_KeyDownEventHandler)?.Invoke(ref KeyCode, Shift);
        public void DblClick() => (Handler as DDataListEvents_DblClickEventHandler)?.Invoke();
        public void KeyPress(ref short KeyAscii) => (Handler as DDataListEvents_KeyPressEventHandler)?.Invoke(ref KeyAscii);
        public void KeyUp(ref short KeyCode, short Shift) => (Handler as DDataListEvents_KeyUpEventHandler)?.Invoke(ref KeyCode, Shift);
        public void MouseDown(short Button, short Shift, int x, int y) => (Handler as DDataListEvents_MouseDownEventHandler)?.Invoke(Button, Shift, x, y);
        public void MouseMove(short Button, short Shift, int x, int y) => (Handler as DDataListEvents_MouseMoveEventHandler)?.Invoke(Button, Shift, x, y);
        public void MouseUp(short Button, short Shift, int x, int y) => (Handler as DDataListEvents_MouseUpEventHandler)?.Invoke(Button, Shift, x, y);
        /// <summary>
        /// Data and AllowedEffects are passed back to the control after the handler runs.
        /// </summary>
        public void OLEStartDrag(ref DataObject Data, ref int AllowedEffects) => (Handler as DDataListEvents_OLEStartDragEventHandler)?.Invoke(ref Data, ref AllowedEffects);
        public void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors) => (Handler as DDataListEvents_OLEGiveFeedbackEventHandler)?.Invoke(ref Effect, ref DefaultCursors);
        public void OLESetData(ref DataObject Data, ref short DataFormat) => (Handler as DDataListEvents_OLESetDataEventHandler)?.Invoke(ref Data, ref DataFormat);
        public void OLECompleteDrag(ref int Effect) => (Handler as DDataListEvents_OLECompleteDragEventHandler)?.Invoke(ref Effect);
        /// <summary>
        /// Forwards all seven by-reference arguments in interface order.
        /// </summary>
        public void OLEDragOver(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State) => (Handler as DDataListEvents_OLEDragOverEventHandler)?.Invoke(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y, ref State);
        public void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y) => (Handler as DDataListEvents_OLEDragDropEventHandler)?.Invoke(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y);
    }

    /// <summary>
    /// The runtime creates this provider, named by the ComEventInterface attribute of
    /// DDataListEvents_Event, when a handler is first added to an event of the control. Adding a
    /// handler advises a new sink that holds it; removing the handler unadvises that sink.
    /// </summary>
    internal sealed class DDataListEvents_EventProvider : DDataListEvents_Event
    {
        /// <summary>
        /// Obtained in the constructor from the list's IConnectionPointContainer and used for every
        /// later advise and unadvise.
        /// </summary>
        private readonly IConnectionPoint connectionPoint;
        /// <summary>
        /// Holds one sink per added handler, duplicates included, so each sink's cookie can be
        /// found again on removal.
        /// </summary>
        private readonly List<DDataListEvents_SinkHelper> sinks = new List<DDataListEvents_SinkHelper>();

        /// <summary>
        /// A failed cast to IConnectionPointContainer or a failed FindConnectionPoint throws here.
        /// </summary>
        public DDataListEvents_EventProvider(object control)
        {
            // Uses the IID of DDataListEvents, not the combo's event interface, so the list's own
            // connection point is found.
            Guid iid = typeof(DDataListEvents).GUID;
            ((IConnectionPointContainer)control).FindConnectionPoint(ref iid, out connectionPoint);
        }

        /// <summary>
        /// Creates one sink for the handler and advises it. The sink is recorded only once Advise
        /// has returned a cookie.
        /// </summary>
        private void Advise(Delegate handler)
        {
            var sink = new DDataListEvents_SinkHelper { Handler = handler };
            connectionPoint.Advise(sink, out sink.Cookie);
            sinks.Add(sink);
        }

        /// <summary>
        /// Looks up the first sink whose handler equals the one given, by delegate type, target and
        /// method. If none matches, nothing is changed.
        /// </summary>
        private void Unadvise(Delegate handler)
        {
            DDataListEvents_SinkHelper sink = sinks.Find(s => s.Handler == handler);
            if (sink == null)
                return;
            // Unadvise comes before the list removal and uses the cookie that Advise stored in the
            // sink.
            connectionPoint.Unadvise(sink.Cookie);
            sinks.Remove(sink);
        }

        /// <summary>
        /// Like the combo's accessors, but there is no Change event, and Click and DblClick
        /// delegates take no arguments.
        /// </summary>
        public event DDataListEvents_ClickEventHandler Click { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_DblClickEventHandler DblClick { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_KeyDownEventHandler KeyDown { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_KeyPressEventHandler KeyPress { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_KeyUpEventHandler KeyUp { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_MouseDownEventHandler MouseDown { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_MouseMoveEventHandler MouseMove { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_MouseUpEventHandler MouseUp { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_OLECompleteDragEventHandler OLECompleteDrag { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_OLEDragDropEventHandler OLEDragDrop { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_OLEDragOverEventHandler OLEDragOver { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_OLESetDataEventHandler OLESetData { add => Advise(value); remove => Unadvise(value); }
        public event DDataListEvents_OLEStartDragEventHandler OLEStartDrag { add => Advise(value); remove => Unadvise(value); }
    }
}
