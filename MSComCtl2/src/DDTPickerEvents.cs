/*
 * Declares a COM control's dispatch event interface and a matching delegate for each of its twenty
 * members, so managed code can handle what the control raises. Alongside the click, key, mouse and
 * drag events it has Change, CloseUp and DropDown, plus three callback members that take a field
 * name and ask the handler for text, a size or a date. Those three return data through out and ref
 * parameters. The drag members reuse the DataObject interface declared with DAnimationEvents in
 * the same namespace.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSComCtl2
{
	#region delegates
	/// <summary>
	/// KeyCode, Shift and the field name go in only, while CallbackDate goes both ways. A DateTime
	/// crosses COM as an OLE Automation date, so a date the handler assigns is returned to the
	/// caller.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDTPickerEvents_CallbackKeyDownEventHandler(
		[MarshalAs(UnmanagedType.I2)][In] 
		System.Int16 KeyCode,
		[In] 
		System.Int16 Shift,
		[MarshalAs(UnmanagedType.BStr)][In] 
		System.String CallbackField,
		[In, Out] ref DateTime CallbackDate);

	/// <summary>
	/// Change, Click, CloseUp, DblClick and DropDown carry no arguments, so nothing flows back from
	/// their handlers.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDTPickerEvents_ChangeEventHandler();
	[ComVisible(false)]
	public delegate void DDTPickerEvents_ClickEventHandler();
	[ComVisible(false)]
	public delegate void DDTPickerEvents_CloseUpEventHandler();
	[ComVisible(false)]
	public delegate void DDTPickerEvents_DblClickEventHandler();
	[ComVisible(false)]
	public delegate void DDTPickerEvents_DropDownEventHandler();
	/// <summary>
	/// The field name goes in, and the handler must assign FormattedString. Being out, it carries
	/// no incoming value and goes back to the caller as a BSTR.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDTPickerEvents_FormatEventHandler(
		[MarshalAs(UnmanagedType.BStr)][In] 
		System.String CallbackField,
		[MarshalAs(UnmanagedType.BStr)] out System.String FormattedString);

	/// <summary>
	/// Works like Format but returns a 16-bit Size instead of text; as an out parameter it must be
	/// assigned before the handler returns.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDTPickerEvents_FormatSizeEventHandler(
		[MarshalAs(UnmanagedType.BStr)][In] 
		System.String CallbackField,
		out System.Int16 Size);

	/// <summary>
	/// KeyCode is ref while Shift is by value, so a handler can replace the key code the caller
	/// sees but not the shift state.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDTPickerEvents_KeyDownEventHandler(ref System.Int16 KeyCode, System.Int16 Shift);
	/// <summary>
	/// KeyAscii is by reference as well, so a value assigned in the handler is returned to the
	/// caller.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDTPickerEvents_KeyPressEventHandler(ref System.Int16 KeyAscii);
	[ComVisible(false)]
	public delegate void DDTPickerEvents_KeyUpEventHandler(ref System.Int16 KeyCode, System.Int16 Shift);
	/// <summary>
	/// The mouse and drag delegates repeat those of DAnimationEvents with identical parameter
	/// lists. They are still distinct delegate types, so one cannot be passed where the other is
	/// expected without conversion.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDTPickerEvents_MouseDownEventHandler(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
	[ComVisible(false)]
	public delegate void DDTPickerEvents_MouseMoveEventHandler(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
	[ComVisible(false)]
	public delegate void DDTPickerEvents_MouseUpEventHandler(System.Int16 Button, System.Int16 Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] System.Int32 x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] System.Int32 y);
	[ComVisible(false)]
	public delegate void DDTPickerEvents_OLECompleteDragEventHandler([In, Out] ref System.Int32 Effect);
	/// <summary>
	/// Data is the DataObject interface declared alongside DAnimationEvents.
	/// </summary>
	[ComVisible(false)]
	public delegate void DDTPickerEvents_OLEDragDropEventHandler([MarshalAs(UnmanagedType.Interface)][In, Out] ref DataObject Data, [In, Out] ref System.Int32 Effect, [In, Out] ref System.Int16 Button, [In, Out] ref System.Int16 Shift, [In, Out] ref System.Single x, [In, Out] ref System.Single y);
	[ComVisible(false)]
	public delegate void DDTPickerEvents_OLEDragOverEventHandler([MarshalAs(UnmanagedType.Interface)][In, Out] ref DataObject Data, [In, Out] ref System.Int32 Effect, [In, Out] ref System.Int16 Button, [In, Out] ref System.Int16 Shift, [In, Out] ref System.Single x, [In, Out] ref System.Single y, [In, Out] ref System.Int16 State);
	[ComVisible(false)]
	public delegate void DDTPickerEvents_OLEGiveFeedbackEventHandler([In, Out] ref System.Int32 Effect, [In, Out] ref System.Boolean DefaultCursors);
	[ComVisible(false)]
	public delegate void DDTPickerEvents_OLESetDataEventHandler([MarshalAs(UnmanagedType.Interface)][In, Out] ref DataObject Data, [MarshalAs(UnmanagedType.I2)][In, Out] ref System.Int16 DataFormat);
	[ComVisible(false)]
	public delegate void DDTPickerEvents_OLEStartDragEventHandler([MarshalAs(UnmanagedType.Interface)][In, Out] ref DataObject Data, [In, Out] ref System.Int32 AllowedEffects);
	#endregion

	#region interfaces
	/// <summary>
	/// Bound by Guid and dispatched by ID like DAnimationEvents; the members particular to this
	/// interface take the IDs 1 to 6.
	/// </summary>
	[ComImport()]
	[Guid("20DD1B9D-87C4-11D1-8BE3-0000F8754DA1")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DDTPickerEvents
	{

		#region methods
		/// <summary>
		/// Here KeyCode has an explicit I2 and is in only, unlike KeyDown where it is ref.
		/// CallbackDate is the only value the handler can send back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void CallbackKeyDown(
			[MarshalAs(UnmanagedType.I2)][In] 
			System.Int16 KeyCode,
			[In] 
			System.Int16 Shift,
			[MarshalAs(UnmanagedType.BStr)][In] 
			System.String CallbackField,
			[In, Out] ref DateTime CallbackDate);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Change();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void CloseUp();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void DropDown();
		
		/// <summary>
		/// The handler's string is converted to a BSTR, and under COM rules for out parameters the
		/// caller owns it afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Format(
			[MarshalAs(UnmanagedType.BStr)][In] 
			System.String CallbackField,
			[MarshalAs(UnmanagedType.BStr)] out System.String FormattedString);
		
		/// <summary>
		/// With no MarshalAs, Size goes back as a plain 16-bit integer.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void FormatSize(
			[MarshalAs(UnmanagedType.BStr)][In] 
			System.String CallbackField,
			out System.Int16 Size);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-600)]
		void Click();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-601)]
		void DblClick();
		
		/// <summary>
		/// The key members are declared out of ID order (-602, -604, -603). Because dispatch is by
		/// ID, declaration order has no effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-602)]
		void KeyDown(ref System.Int16 KeyCode, System.Int16 Shift);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-604)]
		void KeyUp(ref System.Int16 KeyCode, System.Int16 Shift);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-603)]
		void KeyPress(ref System.Int16 KeyAscii);
		
		/// <summary>
		/// Mouse coordinates are by value here, as in DAnimationEvents.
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
		/// The six drag members match DAnimationEvents exactly, IDs 1550 to 1555 included.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1550)]
		void OLEStartDrag(
			[MarshalAs(UnmanagedType.Interface)][In, Out]
			ref DataObject Data,
			[In, Out]
			ref System.Int32 AllowedEffects);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1551)]
		void OLEGiveFeedback(
			[In, Out]
			ref System.Int32 Effect,
			[In, Out]
			ref bool DefaultCursors);
		
		/// <summary>
		/// I2 keeps DataFormat at 16 bits in both directions.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1552)]
		void OLESetData(
			[MarshalAs(UnmanagedType.Interface)][In, Out]
			ref DataObject Data,
			[MarshalAs(UnmanagedType.I2)][In, Out]
			ref System.Int16 DataFormat);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1553)]
		void OLECompleteDrag(
			[In, Out]
			ref System.Int32 Effect);
		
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
	#endregion
}
