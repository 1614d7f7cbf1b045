using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSComCtl2
{
    /// <summary>
    /// Represents the UpDown class from how it appears in the type library
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("603C7E80-87C2-11D1-8BE3-0000F8754DA1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [DefaultMember("Value")]
    [ComSourceInterfaces("MSComCtl2.DUpDownEvents\0\0")]
    public class UpDownClass : MSComCtl2.UpDown, MSComCtl2.IUpDown, MSComCtl2.DUpDownEvents_Event
    {
        /// <summary>
        /// Property "let" accessor: assigning a buddy goes through the Variant put path, so the
        /// argument travels as a VARIANT (UnmanagedType.Struct), not a typed object reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        public virtual extern void let_BuddyControl([In, MarshalAs(UnmanagedType.Struct)] Object pvarBuddyCtl);
        
        /// <summary>
        /// PreserveSig means no HRESULT is turned into an exception, so a failed about box returns
        /// silently.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Starts an OLE drag from the control using dispatch ID 1552.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1552)]
        public virtual extern void OLEDrag();
    }

    /// <summary>
    /// The up-down control's own interface, with the members that UpDownClass declares. It is
    /// bound through IDispatch, so each call goes by the DispId given here.
    /// </summary>
    [ComImport()]
    [Guid("CF3BC38D-005D-41CD-874B-386020EDCB1B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUpDown
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        void let_BuddyControl([In, MarshalAs(UnmanagedType.Struct)] Object pvarBuddyCtl);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1552)]
        void OLEDrag();
    }

    /// <summary>
    /// The events of the up-down control. No event of it is named here, so it declares none.
    /// </summary>
    [ComVisible(false)]
    public interface DUpDownEvents_Event
    {
    }

    /// <summary>
    /// The coclass interface: `new UpDown()` creates an UpDownClass.
    /// </summary>
    [ComImport()]
    [Guid("CF3BC38D-005D-41CD-874B-386020EDCB1B")]
    [CoClass(typeof(UpDownClass))]
    public interface UpDown : IUpDown, DUpDownEvents_Event
    {
    }
}
