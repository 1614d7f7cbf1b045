using System;
using System.Runtime.InteropServices;

namespace PicClip
{

/// <summary>
/// The picture-clip control's own interface, with each property and method that AxPictureClip
/// calls on ocx. It is bound through IDispatch, so each call goes by the DispId that
/// AxPictureClip's own attribute gives that member.
/// </summary>
[ ComImport,
  Guid("A7D6FD2C-AB9A-4868-A6B7-4D74DBC65FDE"),
  InterfaceType(ComInterfaceType.InterfaceIsIDispatch) ]
public interface IPicClip {
   [ DispId(0) ]
   stdole.IPictureDisp _Picture { get; set; }

   [ DispId(11) ]
   Int16 CellHeight { get; set; }

   [ DispId(10) ]
   Int16 CellWidth { get; set; }

   [ DispId(14) ]
   stdole.IPictureDisp Clip { get; set; }

   [ DispId(7) ]
   Int16 ClipHeight { get; set; }

   [ DispId(6) ]
   Int16 ClipWidth { get; set; }

   [ DispId(4) ]
   Int16 ClipX { get; set; }

   [ DispId(5) ]
   Int16 ClipY { get; set; }

   [ DispId(3) ]
   Int16 Cols { get; set; }

   [ DispId(13) ]
   Int16 Height { get; set; }

   [ DispId(1) ]
   stdole.IPictureDisp Picture { get; set; }

   [ DispId(2) ]
   Int16 Rows { get; set; }

   [ DispId(8) ]
   Int16 StretchX { get; set; }

   [ DispId(9) ]
   Int16 StretchY { get; set; }

   [ DispId(12) ]
   Int16 Width { get; set; }

   [ DispId(-515) ]
   int Hwnd { get; set; }

   stdole.IPictureDisp get_GraphicCell( Int16 sIndex);

   void set_GraphicCell( Int16 sIndex, stdole.IPictureDisp ppPictureDisp);

   void let_GraphicCell( Int16 sIndex, stdole.IPictureDisp ppPictureDisp);

   /// <summary>
   /// DispId -552 is the standard dispatch id for an about box.
   /// </summary>
   [ DispId(-552) ]
   void AboutBox();
}

/// <summary>
/// The control's event source interface. AxPictureClipEventMulticaster implements it with no
/// members, so it declares none.
/// </summary>
[ ComImport,
  Guid("A064C3D2-DAFE-4C35-99BA-236E667945F9"),
  InterfaceType(ComInterfaceType.InterfaceIsIDispatch) ]
public interface DPicClipEvents {
}

}
