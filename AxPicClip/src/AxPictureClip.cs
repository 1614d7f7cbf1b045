/*
 * Wraps a COM picture-clip ActiveX control as a Windows Forms control by deriving from AxHost.
 * Each property and method forwards to the COM interface held in ocx after checking that it has
 * been obtained, and throws InvalidActiveXStateException when ocx is null, for example before the
 * control is created. Picture values are converted between System.Drawing.Image and
 * stdole.IPictureDisp with AxHost helpers on the way in and out. AttachInterfaces fills ocx,
 * CreateSink relies on that to connect an event sink and keep its cookie, and DetachSink uses the
 * cookie to disconnect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
 
namespace AxPicClip
{
 
/// <summary>
/// Sink object handed to the COM connection point in CreateSink; it implements the control's event
/// interface and keeps a reference back to the wrapper that created it.
/// </summary>
public class AxPictureClipEventMulticaster : PicClip.DPicClipEvents {
    #region AxPictureClipEventMulticaster Constructors
 
    public AxPictureClipEventMulticaster( AxPictureClip parent)    
    {  
        // The parent is stored so the sink stays tied to one AxPictureClip instance.
        this.parent = parent; 
    }
    #endregion 
 
    private AxPictureClip parent;   
}
 
 /// <summary>
 /// AxHost reads ClsidAttribute to know which COM class it hosts; the constructor passes the same
 /// identifier without braces.
 /// </summary>
 [ DefaultProperty("_Picture") ]
 [ DesignTimeVisible(true) ]
 [ AxHost.ClsidAttribute("{27395f85-0c0c-101b-a3c9-08002b2f49fb}") ]
 public class AxPictureClip : AxHost 
 {
    #region AxPictureClip Constructors
 
    /// <summary>
    /// Only the CLSID is fixed here; ocx stays null until AxHost calls AttachInterfaces, so any
    /// member used before then throws.
    /// </summary>
    public AxPictureClip() : base( "27395f85-0c0c-101b-a3c9-08002b2f49fb")
    {  
        // Registers AboutBox with AxHost so the host can open the control's About dialog through
        // its own About box support.
        SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
    }
 
 
   #endregion 
 
   #region Property Proxies
   /// <summary>
   /// Dispatch ID 0 is the default member of the COM interface; hidden from the property grid and
   /// from designer code, so it is reached only through code.
   /// </summary>
   [ DispId(0), 
    BrowsableAttribute(false),
    ComAliasNameAttribute("stdole.IPictureDisp"),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Image _Picture { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("_Picture", AxHost.ActiveXInvokeKind.PropertyGet);
       // Converts the COM IPictureDisp returned by the control into a System.Drawing.Image for
       // callers.
       return AxHost.GetPictureFromIPicture(ocx._Picture);
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("_Picture", AxHost.ActiveXInvokeKind.PropertySet);
       // Converts the Image back to an IPictureDisp before handing it to the control; the cast is
       // needed because the helper returns object.
       ocx._Picture = (stdole.IPictureDisp) AxHost.GetIPictureFromPicture(value);
       } 
    }
   
   /// <summary>
   /// Int16 mirrors the COM property type, so values are limited to -32768 through 32767 and larger
   /// numbers must be narrowed by the caller.
   /// </summary>
   [ DispId(11), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 CellHeight { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("CellHeight", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.CellHeight;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("CellHeight", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.CellHeight = value;
       } 
    }
   
   [ DispId(10), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 CellWidth { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("CellWidth", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.CellWidth;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("CellWidth", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.CellWidth = value;
       } 
    }
   
   /// <summary>
   /// Read and write both pass through the same Image and IPictureDisp conversion as Picture and
   /// _Picture.
   /// </summary>
   [ DispId(14), 
    BrowsableAttribute(false),
    ComAliasNameAttribute("stdole.IPictureDisp"),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Image Clip { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("Clip", AxHost.ActiveXInvokeKind.PropertyGet);
       return AxHost.GetPictureFromIPicture(ocx.Clip);
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("Clip", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.Clip = (stdole.IPictureDisp) AxHost.GetIPictureFromPicture(value);
       } 
    }
   
   [ DispId(7), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 ClipHeight { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("ClipHeight", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.ClipHeight;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("ClipHeight", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.ClipHeight = value;
       } 
    }
   
   [ DispId(6), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 ClipWidth { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("ClipWidth", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.ClipWidth;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("ClipWidth", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.ClipWidth = value;
       } 
    }
   
   /// <summary>
   /// Together with ClipY, ClipWidth and ClipHeight, these forward the four Int16 clip values to
   /// the control, which uses them to produce the Clip picture.
   /// </summary>
   [ DispId(4), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 ClipX { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("ClipX", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.ClipX;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("ClipX", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.ClipX = value;
       } 
    }
   
   [ DispId(5), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 ClipY { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("ClipY", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.ClipY;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("ClipY", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.ClipY = value;
       } 
    }
   
   /// <summary>
   /// Unlike most properties here, Cols and Rows carry no Browsable(false), so they appear in the
   /// property grid, though they are still not written into designer code.
   /// </summary>
   [ DispId(3), 
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 Cols { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("Cols", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.Cols;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("Cols", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.Cols = value;
       } 
    }
   
   /// <summary>
   /// Exposed under a different name because Control already defines an int Height; this one
   /// reaches the COM control's own Int16 Height instead.
   /// </summary>
   [ DispId(13), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 CtlHeight { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.Height;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.Height = value;
       } 
    }
   
   /// <summary>
   /// A separate property from _Picture, with its own dispatch ID 1, that uses the same conversion
   /// in both directions.
   /// </summary>
   [ DispId(1), 
    ComAliasNameAttribute("stdole.IPictureDisp"),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Image Picture { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertyGet);
       return AxHost.GetPictureFromIPicture(ocx.Picture);
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.Picture = (stdole.IPictureDisp) AxHost.GetIPictureFromPicture(value);
       } 
    }
   
   [ DispId(2), 
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 Rows { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("Rows", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.Rows;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("Rows", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.Rows = value;
       } 
    }
   
   /// <summary>
   /// StretchX and StretchY forward Int16 values unchanged; no range check happens on this side.
   /// </summary>
   [ DispId(8), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 StretchX { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("StretchX", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.StretchX;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("StretchX", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.StretchX = value;
       } 
    }
   
   [ DispId(9), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 StretchY { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("StretchY", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.StretchY;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("StretchY", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.StretchY = value;
       } 
    }
   
   /// <summary>
   /// Named CtlWidth to avoid clashing with Control.Width, while forwarding to the COM control's
   /// Width.
   /// </summary>
   [ DispId(12), 
    BrowsableAttribute(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual Int16 CtlWidth { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.Width;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.Width = value;
       } 
    }
   
   /// <summary>
   /// Dispatch ID -515 is the standard ID for a control's window handle; the value is passed as a
   /// 32-bit int in both directions.
   /// </summary>
   [ DispId(-515), 
    BrowsableAttribute(false),
    ComAliasNameAttribute("System.Int32"),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
   public virtual int Hwnd { 
     get { 
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("Hwnd", AxHost.ActiveXInvokeKind.PropertyGet);
       return ocx.Hwnd;
       } 
     set {
       if ( ocx == null )
          throw new AxHost.InvalidActiveXStateException("Hwnd", AxHost.ActiveXInvokeKind.PropertySet);
       ocx.Hwnd = value;
       } 
    }
 
   #endregion   
 
   #region Method Proxies
   /// <summary>
   /// Takes a raw IPictureDisp rather than an Image, so callers must convert with AxHost helpers
   /// themselves; the cell index is passed through as is.
   /// </summary>
   public virtual void set_GraphicCell( Int16 sIndex, stdole.IPictureDisp ppPictureDisp) {
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("set_GraphicCell", AxHost.ActiveXInvokeKind.MethodInvoke);
       ocx.set_GraphicCell( sIndex, ppPictureDisp);
    }
 
   /// <summary>
   /// Same arguments as set_GraphicCell but forwards to the control's let_GraphicCell, the other
   /// assignment form of the GraphicCell property.
   /// </summary>
   public virtual void let_GraphicCell( Int16 sIndex, stdole.IPictureDisp ppPictureDisp) {
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("let_GraphicCell", AxHost.ActiveXInvokeKind.MethodInvoke);
       ocx.let_GraphicCell( sIndex, ppPictureDisp);
    }
 
   /// <summary>
   /// Only the getter form converts its result, turning the cell's IPictureDisp into an Image.
   /// </summary>
   public virtual Image get_GraphicCell( Int16 sIndex) {
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("get_GraphicCell", AxHost.ActiveXInvokeKind.MethodInvoke);
       return AxHost.GetPictureFromIPicture(ocx.get_GraphicCell( sIndex));
    }
 
   /// <summary>
   /// Also the target of the delegate registered in the constructor, so it shares the null check on
   /// ocx.
   /// </summary>
   public virtual void AboutBox() {
       if ( ocx == null )  
          throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
       ocx.AboutBox();
    }
   #endregion  
 
   #region Event Hookup and Unhooking
 
   /// <summary>
   /// Builds the sink and attaches it to the control's event source; any exception is caught and
   /// discarded, leaving cookie null and no events connected.
   /// </summary>
   protected override void CreateSink() {
 
        try {
            eventMulticaster = new AxPictureClipEventMulticaster( this);
            // The cookie records the connection so DetachSink can undo it; this needs ocx to be
            // set already by AttachInterfaces.
            cookie = new AxHost.ConnectionPointCookie( ocx, eventMulticaster, typeof(PicClip.DPicClipEvents));
        }
        catch ( Exception ) {
        }
    }
 
 
 
   /// <summary>
   /// If CreateSink failed, cookie is null and the resulting exception is caught here as well, so
   /// teardown carries on.
   /// </summary>
   protected override void DetachSink() {
        try {
            cookie.Disconnect();
        }  
        catch ( Exception ) {}
    }
 
 
   /// <summary>
   /// Casts the hosted object to the COM interface; if the cast fails the exception is swallowed,
   /// ocx stays null, and every proxy member then throws InvalidActiveXStateException.
   /// </summary>
   protected override void AttachInterfaces() {
 
        try {
            ocx = (PicClip.IPicClip)GetOcx();
        }  
        catch (Exception ) {}
 
    }
 
 
   #endregion
 
   /// <summary>
   /// The only link to the COM control; each property and method proxy checks it for null before
   /// use.
   /// </summary>
   private PicClip.IPicClip ocx; 
 
   private AxPictureClipEventMulticaster eventMulticaster;
   /// <summary>
   /// Set only by CreateSink and read only by DetachSink.
   /// </summary>
   private AxHost.ConnectionPointCookie cookie;
 }
 
}
