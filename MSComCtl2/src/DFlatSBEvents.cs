/*
 * Declares a COM control's dispatch event interface, with Change and Scroll, and a parameterless
 * delegate for each so managed handlers can receive them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSComCtl2
{
	#region delegates
	[ComVisible(false)]
	public delegate void DFlatSBEvents_ChangeEventHandler();
	[ComVisible(false)]
	public delegate void DFlatSBEvents_ScrollEventHandler();
	#endregion

	#region interfaces
	[ComImport()]
	[Guid("FE387539-44A3-11D1-B5B7-0000C09000C4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface DFlatSBEvents
	{

		#region methods
		/// <summary>
		/// Neither event passes arguments, and the IDs 1 and 2 must match what the control fires.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Change();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Scroll();
		#endregion
	}
	#endregion
}
