/*
 * Declares the dispatch event interface of a COM control, and one delegate per event so that
 * managed code can handle each event the control raises. The control calls the interface members
 * by dispatch ID. Each delegate copies one member's parameter list exactly, so a handler has the
 * right shape for that event. The drag members pass the DataObject interface declared at the end
 * of this file, which DDTPickerEvents also uses. Most of their values are passed by reference, so
 * a handler's changes go back to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSComCtl2
{
	#region delegates
	/// <summary>
	/// ComVisible(false) keeps these delegates out of any type library exported from the assembly,
	/// so they are seen only by managed handlers.
	/// </summary>
	[ComVisible(false)]
	public delegate void DAnimationEvents_ClickEventHandler();
	[ComVisible(false)]
	public delegate void DAnimationEvents_DblClickEventHandler();
	/// <summary>
	/// Button and Shift are Int16 and x, y are Int32, all passed by value; the ComAliasName
	/// attributes only record the type-library alias and do not change how the values are
	/// marshaled.
	/// </summary>
	[ComVisible(false)]
	public delegate void DAnimationEvents_MouseDownEventHandler(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
	[ComVisible(false)]
	public delegate void DAnimationEvents_MouseMoveEventHandler(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
	[ComVisible(false)]
	public delegate void DAnimationEvents_MouseUpEventHandler(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
	/// <summary>
	/// Effect is in-out, so a value the handler assigns is copied back to the caller when the call
	/// returns.
	/// </summary>
	[ComVisible(false)]
	public delegate void DAnimationEvents_OLECompleteDragEventHandler([In, Out] ref System.Int32 Effect);
	/// <summary>
	/// Unlike the mouse delegates, the drag delegates take x and y as Single and pass every
	/// argument by reference, so a handler may rewrite any of them, Data included.
	/// </summary>
	[ComVisible(false)]
	public delegate void DAnimationEvents_OLEDragDropEventHandler([MarshalAs(UnmanagedType.Interface)][In, Out] ref DataObject Data, [In, Out] ref System.Int32 Effect, [In, Out] ref System.Int16 Button, [In, Out] ref System.Int16 Shift, [In, Out] ref System.Single x, [In, Out] ref System.Single y);
	/// <summary>
	/// This has the same arguments as the drop delegate plus a trailing State, in the same order as
	/// the OLEDragOver member.
	/// </summary>
	[ComVisible(false)]
	public delegate void DAnimationEvents_OLEDragOverEventHandler([MarshalAs(UnmanagedType.Interface)][In, Out] ref DataObject Data, [In, Out] ref System.Int32 Effect, [In, Out] ref System.Int16 Button, [In, Out] ref System.Int16 Shift, [In, Out] ref System.Single x, [In, Out] ref System.Single y, [In, Out] ref System.Int16 State);
	[ComVisible(false)]
	public delegate void DAnimationEvents_OLEGiveFeedbackEventHandler([In, Out] ref System.Int32 Effect, [In, Out] ref System.Boolean DefaultCursors);
	/// <summary>
	/// MarshalAs I2 pins DataFormat to a 16-bit integer in both directions, matching its Int16
	/// type.
	/// </summary>
	[ComVisible(false)]
	public delegate void DAnimationEvents_OLESetDataEventHandler([MarshalAs(UnmanagedType.Interface)][In, Out] ref DataObject Data, [MarshalAs(UnmanagedType.I2)][In, Out] ref System.Int16 DataFormat);
	/// <summary>
	/// AllowedEffects is in-out, so the effects the handler settles on reach the caller along with
	/// any replaced Data object.
	/// </summary>
	[ComVisible(false)]
	public delegate void DAnimationEvents_OLEStartDragEventHandler([MarshalAs(UnmanagedType.Interface)][In, Out] ref DataObject Data, [In, Out] ref System.Int32 AllowedEffects);
	#endregion

	#region interfaces
	/// <summary>
	/// With InterfaceIsIDispatch the control invokes these members through IDispatch by dispatch
	/// ID, not by slot, so each DispId must equal the ID the control fires. ComImport with this
	/// Guid binds the interface to the control's own event interface.
	/// </summary>
	[ComImport()]
	[Guid("B09DE714-87C1-11D1-8BE3-0000F8754DA1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface DAnimationEvents
	{

		#region methods
		/// <summary>
		/// PreserveSig keeps the void signature as written rather than wrapping an HRESULT into an
		/// exception. Click and DblClick share their negative IDs with the members of the same name
		/// in DDTPickerEvents.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-600)]
		void Click();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-601)]
		void DblClick();
		
		/// <summary>
		/// The coordinates are by value, so unlike the drag events a handler cannot send changed
		/// positions back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-605)]
		void MouseDown(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-606)]
		void MouseMove(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-607)]
		void MouseUp(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
		
		/// <summary>
		/// The six drag members take consecutive IDs 1550 through 1555, the same IDs
		/// DDTPickerEvents uses for its drag members.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1550)]
		void OLEStartDrag(
			[MarshalAs(UnmanagedType.Interface)][In, Out]
			ref DataObject Data,
			[In, Out]
			ref System.Int32 AllowedEffects);
		
		/// <summary>
		/// bool here and System.Boolean in the matching delegate are the same type, so the two
		/// signatures still agree.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1551)]
		void OLEGiveFeedback(
			[In, Out]
			ref System.Int32 Effect,
			[In, Out]
			ref bool DefaultCursors);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1552)]
		void OLESetData(
			[MarshalAs(UnmanagedType.Interface)][In, Out]
			ref DataObject Data,
			[MarshalAs(UnmanagedType.I2)][In, Out]
			ref System.Int16 DataFormat);
		
		/// <summary>
		/// Only the final Effect is passed, in and out.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1553)]
		void OLECompleteDrag(
			[In, Out]
			ref System.Int32 Effect);
		
		/// <summary>
		/// Dispatch passes arguments by position, so reordering these parameters would misroute
		/// values between the control and the handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1554)]
		void OLEDragOver(
			[MarshalAs(UnmanagedType.Interface)][In, Out]
			ref DataObject Data,
			[In, Out]
			ref System.Int32 Effect,
			[In, Out]
			ref System.Int16 Button,
			[In, Out]
			ref System.Int16 Shift,
			[In, Out]
			ref System.Single x,
			[In, Out]
			ref System.Single y,
			[In, Out]
			ref System.Int16 State);
		
		/// <summary>
		/// Same arguments as OLEDragOver without State.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1555)]
		void OLEDragDrop(
			[MarshalAs(UnmanagedType.Interface)][In, Out]
			ref DataObject Data,
			[In, Out]
			ref System.Int32 Effect,
			[In, Out]
			ref System.Int16 Button,
			[In, Out]
			ref System.Int16 Shift,
			[In, Out]
			ref System.Single x,
			[In, Out]
			ref System.Single y);
		#endregion
	}

	/// <summary>
	/// The OLE data object that the drag events above hand by reference. Nothing here calls a
	/// member of it, so it declares none.
	/// </summary>
	[ComImport()]
	[Guid("B8F105EF-B81E-4BFD-9AD8-C89A3ED89035")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DataObject
	{
	}
	#endregion
}
