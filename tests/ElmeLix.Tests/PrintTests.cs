using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Apps;
using Xunit;

namespace ElmeLix.Tests
{
    public class PrintTests
    {
        [Fact]
        public void PrintControllerFileWritesOneImagePerPage()
        {
            string folder = Path.Combine(Path.GetTempPath(), "elmelix-print-" + Guid.NewGuid().ToString("N"));
            PrintControllerFormat png = Array.Find(PrintControllerFormat.Formats, f => f.Name == "Png");
            using (Form owner = new Form())
            {
                PrintDocument doc = new PrintDocument();
                int page = 0;
                doc.PrintPage += (s, e) =>
                {
                    page++;
                    e.Graphics.FillRectangle(Brushes.Black, 0, 0, 100, 100);
                    e.HasMorePages = page < 2;
                };
                doc.PrintController = new PrintControllerFile(owner, png.Format, 0.5f, 90, folder);
                doc.Print();
            }

            string[] files = Directory.GetFiles(folder);
            Array.Sort(files);
            Assert.Equal(2, files.Length);
            Assert.EndsWith("_002.png", files[1]);
            using (FileStream fs = File.OpenRead(files[0]))
            using (Image img = Image.FromStream(fs))
            {
                Assert.Equal(ImageFormat.Png.Guid, img.RawFormat.Guid);
                // 0.5 scale of 300 dpi: one inch of page is 150 pixels, and that inch is drawn black
                Bitmap bmp = (Bitmap)img;
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(140, 140).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(160, 160).ToArgb());
            }
            Directory.Delete(folder, true);
        }
    }
}
