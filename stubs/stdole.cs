// Stand-in for the OLE Automation picture interface stdole.IPictureDisp, which comes only from its maker.
namespace stdole
{
    /// <summary>
    /// A COM picture as the controls hand it. Nothing in the project calls a member of it.
    /// </summary>
    public interface IPictureDisp
    {
    }
}
