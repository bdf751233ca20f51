/*
 * Checks two export helpers. PrintControllerFile renders each page of a PrintDocument to an image
 * file in a folder. ExcelDgv.DataTableToExcel writes a file whose path the test reads from the
 * console output. Each test deletes the files it reads.
 */
using System;
using System.Data;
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
            // A fresh folder for each run, so only this run's pages are counted.
            string folder = Path.Combine(Path.GetTempPath(), "elmelix-print-" + Guid.NewGuid().ToString("N"));
            PrintControllerFormat png = Array.Find(PrintControllerFormat.Formats, f => f.Name == "Png");
            using (Form owner = new Form())
            {
                PrintDocument doc = new PrintDocument();
                int page = 0;
                doc.PrintPage += (s, e) =>
                {
                    page++;
                    // In the printer's default hundredths of an inch, this square covers one inch
                    // from the page corner.
                    e.Graphics.FillRectangle(Brushes.Black, 0, 0, 100, 100);
                    // True after the first call and false after the second, so exactly two pages
                    // print.
                    e.HasMorePages = page < 2;
                };
                doc.PrintController = new PrintControllerFile(owner, png.Format, 0.5f, 90, folder);
                doc.Print();
            }

            string[] files = Directory.GetFiles(folder);
            // Sorting by the numbered suffix puts the second page at files[1].
            Array.Sort(files);
            Assert.Equal(2, files.Length);
            Assert.EndsWith("_002.png", files[1]);
            using (FileStream fs = File.OpenRead(files[0]))
            using (Image img = Image.FromStream(fs))
            {
                Assert.Equal(ImageFormat.Png.Guid, img.RawFormat.Guid);
                // 0.5 scale of 300 dpi: one inch of page is 150 pixels, and that inch is drawn black
                Bitmap bmp = (Bitmap)img;
                // Pixels 140 and 160 sit just inside and just outside the 150-pixel edge of the
                // black square.
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(140, 140).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(160, 160).ToArgb());
            }
            Directory.Delete(folder, true);
        }
    
        [Fact]
        public void ExcelDgvWritesHeaderAndRowsIntoTheShownWorkbook()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("보고서번호", typeof(string));
            dt.Columns.Add("조사연장", typeof(double));
            dt.Columns.Add("이상그림", typeof(byte[]));
            dt.Columns.Add("비고", typeof(string));
            dt.Rows.Add("R-001", 12.5, new byte[] { 1 }, "관로, 파손");
            // The second row checks a null byte array and a DBNull note.
            dt.Rows.Add("R-002", 3, null, DBNull.Value);

            TextWriter stdout = Console.Out;
            StringWriter captured = new StringWriter();
            // DataTableToExcel reports its output path on the console, so stdout is captured here.
            // The finally block restores stdout even if the call throws.
            Console.SetOut(captured);
            try
            {
                new ExcelDgv().DataTableToExcel(dt, "");
            }
            finally
            {
                Console.SetOut(stdout);
            }

            string output = captured.ToString();
            string path = output.Substring(output.IndexOf("-> ") + 3).Trim();
            string[] lines = File.ReadAllLines(path);
            // The byte[] column is left out, a value with a comma is quoted, and DBNull becomes an
            // empty last field.
            Assert.Equal(new[] { "보고서번호,조사연장,비고", "R-001,12.5,\"관로, 파손\"", "R-002,3," }, lines);
            File.Delete(path);
        }
    }
}
