/*
 * Checks that the program's embedded images and form resources load, and that the image files,
 * version file and folders it reads at run time lie beside the executable. Each test reads only
 * from the program assembly or Constant.AppPath and opens no form.
 */
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ElmeLix.Common;
using Xunit;

namespace ElmeLix.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void ProgramImagesLoadFromPropertiesResources()
        {
            Assert.Equal(new Size(16, 16), Properties.Resources.ico_exit.Size);
            int count = 0;
            // With createIfNotExists and tryParents both true, the invariant-culture set is loaded
            // even if not cached, so the loop sees every entry of Properties.Resources.
            foreach (DictionaryEntry e in Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true))
            {
                // Every entry must be a Bitmap; a string or icon entry would fail here.
                Assert.IsType<Bitmap>(e.Value);
                count++;
            }
            // The count is fixed, so adding or removing a resource fails this test until the
            // number is changed.
            Assert.Equal(63, count);
        }

        [Theory]
        [InlineData("ElmeLix.Control.FrmPreview")]
        [InlineData("ElmeLix.GUI.FrmAutoFinder")]
        [InlineData("ElmeLix.GUI.FrmDefect")]
        [InlineData("ElmeLix.GUI.FrmExcelSum")]
        [InlineData("ElmeLix.GUI.FrmGroup")]
        [InlineData("ElmeLix.GUI.FrmMain")]
        [InlineData("ElmeLix.GUI.FrmManageRptNet")]
        [InlineData("ElmeLix.GUI.FrmManageRptPC")]
        [InlineData("ElmeLix.GUI.FrmPrintCom")]
        [InlineData("ElmeLix.GUI.FrmPrintSum")]
        [InlineData("ElmeLix.GUI.FrmRptDetails")]
        [InlineData("ElmeLix.GUI.FrmWork")]
        public void FormResourcesLoadUnderTheFormTypeName(string form)
        {
            // ComponentResourceManager(typeof(form)) looks the resources up under the form's full type name.
            ResourceManager resources = new ResourceManager(form, typeof(Constant).Assembly);
            Assert.IsType<Icon>(resources.GetObject("$this.Icon"));
            // Only FrmGroup's resources are also checked for an image list stream.
            if (form == "ElmeLix.GUI.FrmGroup")
            {
                ImageList imageList1 = new ImageList();
                imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
                Assert.Equal(3, imageList1.Images.Count);
            }
        }

        [Fact]
        public void FilesAndFoldersLieBesideTheProgram()
        {
            // Each image is opened and disposed in turn; Image.FromFile throws if a file is
            // missing or unreadable.
            foreach (string name in new[] { "noimage.bmp", "pipe_covert.gif", "pipeo_bg.gif", "pipeu_coverb.gif", "downstream.gif", "upstream.gif" })
                using (Image img = Image.FromFile(Path.Combine(Constant.AppPath, "Image", name)))
                    Assert.True(img.Width > 0);
            Assert.Equal("20150410", File.ReadAllLines(Path.Combine(Constant.AppPath, "version.dat"))[0]);
            Assert.True(Directory.Exists(Path.Combine(Constant.AppPath, "Temp")));
            Assert.True(Directory.Exists(Constant.OutputFolder));
        }
    }
}
