using System.Windows.Forms;
using AxPicClip;
using Xunit;

namespace Tests
{
    public class AxPictureClipTests
    {
        // No ActiveX control can be created here, so ocx stays null and every proxy must refuse.
        [Fact]
        public void ProxiesThrowWhileNoControlExists()
        {
            var clip = new AxPictureClip();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => clip.Rows);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => clip.Cols = 4);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => clip.get_GraphicCell(0));
        }
    }
}
