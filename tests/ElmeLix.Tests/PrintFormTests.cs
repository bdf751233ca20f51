using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Data;
using ElmeLix.GUI;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The print forms on a copy of the project template holding a business, three reports and their
    /// defects, opened as FrmMain opens a project (Constant.Provider/DataSource, DBHelper.LoadSQLColumnsType).
    /// </summary>
    [Collection("Project database")]
    public class PrintFormTests : IDisposable
    {
        private readonly ProjectFile m_proj = new ProjectFile();

        public PrintFormTests()
        {
            m_proj.Open();
            m_proj.AddBiz("B1", "하수관거 정비", "서울시");
            m_proj.AddReport("B1", "R1", "합류식", 30f, 25f, "CD-01");
            m_proj.AddReport("B1", "R2", "합류식", 20f, 20f, "CD-02");
            m_proj.AddReport("B1", "R3", "합류식", 12.5f, 10f, "CD-03");
            m_proj.AddDefects("R1", new[] { "맨홀뚜껑파손", "A" }, new[] { "맨홀뚜껑파손", "A" }, new[] { "이음부", "B" });
            m_proj.AddDefects("R2", new[] { "이음부", "B" }, new[] { "침입수", "C" }, new[] { "맨홀뚜껑파손", "C" });
            m_proj.AddDefects("R3", new[] { "관변형", "A" });
        }

        public void Dispose()
        {
            m_proj.Dispose();
        }

        /// <summary>
        /// 하수관거 조사 집계표: printing to the (cups-pdf) printer counts each report's defects per 이상항목 and
        /// 등급 and leaves a PDF; the totals per 이상항목 show beside the check boxes. 이미지 파일 writes the
        /// landscape pages into Output\<사업코드> (opening the folder after it fails here: DialogAnswerer.FolderNotOpened).
        /// </summary>
        [Fact]
        public void PrintSumCountsDefectsPrintsToPdfAndExportsImages()
        {
            string pdfDir = PdfFolder();
            string[] before = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir, "*.pdf") : new string[0];
            string imgDir = CleanOutput("B1");

            using (FrmPrintSum frm = new FrmPrintSum())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                frm.Show();
                Invoke(frm, "btnPrintPage_Click");

                Assert.Empty(dialogs.Seen);
                int[,,] byRpt = Field<int[,,]>(frm, "m_arSumOfRptLevel");
                // chkDefect0 맨홀뚜껑파손, chkDefect4 이음부, chkDefect5 침입수, chkDefect17 관변형; grades A, B, C
                Assert.Equal(new[] { 2, 0, 0 }, new[] { byRpt[0, 0, 0], byRpt[0, 0, 1], byRpt[0, 0, 2] });
                Assert.Equal(new[] { 0, 1, 0 }, new[] { byRpt[0, 4, 0], byRpt[0, 4, 1], byRpt[0, 4, 2] });
                Assert.Equal(new[] { 0, 0, 1 }, new[] { byRpt[1, 0, 0], byRpt[1, 0, 1], byRpt[1, 0, 2] });
                Assert.Equal(1, byRpt[1, 5, 2]);
                Assert.Equal(1, byRpt[2, 17, 0]);
                Assert.Equal(new[] { "3", "0", "0", "0", "2", "1" }, Enumerable.Range(0, 6).Select(i => Ctl<Label>(frm, "lblDefect" + i).Text));
                Assert.Equal("1", Ctl<Label>(frm, "lblDefect17").Text);

                Ctl<RadioButton>(frm, "rbTypeImg").Checked = true;
                Invoke(frm, "btnPrintPage_Click");
                Assert.Equal(new[] { DialogAnswerer.FolderNotOpened }, dialogs.Seen);
            }

            string pdf = WaitForNewFile(pdfDir, "*.pdf", before);
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            // 18 categories: two tables of one page each
            Assert.Equal(new[] { "document_001.jpg", "document_002.jpg" }, Directory.GetFiles(imgDir).Select(Path.GetFileName).OrderBy(n => n));
            using (FileStream fs = File.OpenRead(Path.Combine(imgDir, "document_001.jpg")))
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs))
                Assert.True(img.Width > img.Height, "landscape page");
        }

        /// <summary>
        /// A second export with 11 items checked still makes two tables (the first holds 10); each total shows
        /// beside its own box, 0 beside an unchecked one; printing the same document again (as the preview's
        /// print button does) does not add the lengths twice.
        /// </summary>
        [Fact]
        public void PrintSumAgainWithOtherItemsKeepsTablesTotalsAndLengths()
        {
            using (FrmPrintSum frm = new FrmPrintSum())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                frm.Show();
                Ctl<RadioButton>(frm, "rbTypeImg").Checked = true;
                Invoke(frm, "btnPrintPage_Click");
                foreach (int i in new[] { 1, 2, 3, 6, 7, 8, 9 })
                    Ctl<CheckBox>(frm, "chkDefect" + i).Checked = false;
                string imgDir = CleanOutput("B1");
                Invoke(frm, "btnPrintPage_Click");

                Assert.Equal(2, Directory.GetFiles(imgDir).Length);
                Assert.Equal(new[] { "3", "0", "2", "1", "1" }, new[] { 0, 1, 4, 5, 17 }.Select(i => Ctl<Label>(frm, "lblDefect" + i).Text));
                Ctl<RadioButton>(frm, "rbTypePrinter").Checked = true;
                PrintDocument doc = Field<PrintDocument>(frm, "m_printDoc");
                doc.PrintController = new PreviewPrintController();
                doc.Print();
                Assert.Equal(62.5f, Field<float>(frm, "m_nTotalDistSum"));
            }
        }

        /// <summary>
        /// Every 이상항목 a user can pick (the code table) is one of the 집계표's columns; an item of
        /// 구조적내부결함 and one of 운영적내부결함 are counted in their columns under their grades.
        /// </summary>
        [Fact]
        public void PrintSumCountsEveryItemOfTheCodeTables()
        {
            string sStruct = (string)XmlData.Instance.ExecuteQueryTable("구조적내부결함").Rows[0]["이상항목"];
            string sOper = (string)XmlData.Instance.ExecuteQueryTable("운영적내부결함").Rows[0]["이상항목"];
            string[] arItems = XmlData.Instance.ExecuteQueryTable("이상항목").Rows.Cast<DataRow>().Select(r => (string)r["이상항목"]).ToArray();
            m_proj.AddDefects("R3", arItems.Select(s => new[] { s, "C" }).ToArray());
            m_proj.AddDefects("R3", new[] { sStruct, "A" }, new[] { sOper, "B" });

            using (FrmPrintSum frm = new FrmPrintSum())
            {
                frm.Show();
                foreach (string sInit in new[] { "InitPrintGVals", "InitPrintVals" })   // what a print does first
                    typeof(FrmPrintSum).GetMethod(sInit, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                List<string> names = Field<List<string>>(frm, "m_arDefectName");
                int[,,] byRpt = Field<int[,,]>(frm, "m_arSumOfRptLevel");

                Assert.All(arItems, s => Assert.Equal(1, byRpt[2, names.IndexOf(s), 2]));
                Assert.Equal(1, byRpt[2, names.IndexOf(sStruct), 0]);
                Assert.Equal(1, byRpt[2, names.IndexOf(sOper), 1]);
                int[,] byRptLevel = Field<int[,]>(frm, "m_arSumOfRptLevel2");
                Assert.Equal(arItems.Length + 3, byRptLevel[2, 0] + byRptLevel[2, 1] + byRptLevel[2, 2]);   // and R3's 관변형 A
            }
        }

        /// <summary>
        /// 로고 출력 방식: 이미지 방식 lets the user pick a logo image (and not type a text), 텍스트 방식 the reverse.
        /// </summary>
        [Fact]
        public void PrintSumLogoModeSwitchesBetweenImageAndText()
        {
            using (FrmPrintSum frm = new FrmPrintSum())
            {
                frm.Show();
                Button btnSelLogo = Ctl<Button>(frm, "btnSelLogo");
                TextBox txtLogoStr = Ctl<TextBox>(frm, "txtLogoStr");
                Assert.False(btnSelLogo.Enabled);

                Ctl<RadioButton>(frm, "rbLogo1").Checked = true;
                Assert.True(btnSelLogo.Enabled);
                Assert.False(txtLogoStr.Enabled);

                Ctl<RadioButton>(frm, "rbLogo2").Checked = true;
                Assert.False(btnSelLogo.Enabled);
                Assert.True(txtLogoStr.Enabled);
            }
        }

        /// <summary>
        /// Every print form refuses a range whose start report (CD) comes after its end, and prints nothing.
        /// </summary>
        [Fact]
        public void StartAfterEndIsRefused()
        {
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                foreach (Form frm in new Form[] { new FrmPrintSum(), new FrmPrintCDLabel(), new FrmPrintCDDescript() })
                {
                    using (frm)
                    {
                        frm.Show();
                        Ctl<ComboBox>(frm, "cboStart").SelectedIndex = 2;
                        Ctl<ComboBox>(frm, "cboEnd").SelectedIndex = 1;
                        Invoke(frm, frm is FrmPrintSum ? "btnPreviewPage_Click" : "btnPreview_Click");
                        Assert.Null(Field<PrintDocument>(frm, "m_printDoc"));
                    }
                }
                Assert.Equal(new[] { "끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.",
                    "끝CD번호 순서는 시작CD번호 순서보다 크거나 같아야 합니다.", "끝CD번호 순서는 시작CD번호 순서보다 크거나 같아야 합니다." },
                    dialogs.Seen);
            }
        }

        /// <summary>
        /// CD-ROM 라벨: two labels a row, ten a page, for the reports with a CD번호; the preview shows the pages
        /// and 이미지 파일 writes them into Output\label.
        /// </summary>
        [Fact]
        public void CDLabelPreviewsAndExportsPages()
        {
            for (int i = 4; i <= 12; i++)
                m_proj.AddReport("B1", "R" + i, "합류식", 10f, 10f, "CD-" + i.ToString("00"));
            m_proj.AddReport("B1", "R13", "합류식", 10f, 10f, "");
            m_proj.Gate.ExecuteNonQuery("UPDATE 보고서정보 SET 조사일자=NULL WHERE 보고서번호='R5'");   // its label, no date
            Assert.Equal(new[] { 2, 2 }, PreviewAndExport(new FrmPrintCDLabel(), "label"));
        }

        /// <summary>
        /// CD-ROM 보고 명세표: one row a report, with page subtotals and a total on the last page.
        /// </summary>
        [Fact]
        public void CDDescriptPreviewsAndExportsPages()
        {
            for (int i = 4; i <= 30; i++)
                m_proj.AddReport("B1", "R" + i, "합류식", 10f, 10f, "CD-" + i.ToString("00"));
            Assert.Equal(new[] { 2, 2 }, PreviewAndExport(new FrmPrintCDDescript(), "label"));
        }

        /// <summary>
        /// Previews the whole CD range (counting the pages the preview holds), then exports it as images:
        /// returns { preview pages, image files }.
        /// </summary>
        private static int[] PreviewAndExport(Form frm, string folder)
        {
            string imgDir = CleanOutput(folder);
            int pages = -1;
            using (frm)
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                dialogs.OnFormLater = f =>
                {
                    PrintPreviewDialog preview = (PrintPreviewDialog)f;
                    PreviewPrintController controller = new PreviewPrintController();
                    preview.Document.PrintController = controller;
                    preview.Document.Print();
                    pages = controller.GetPreviewPageInfo().Length;
                    preview.Close();
                };
                frm.Show();
                Invoke(frm, "btnPreview_Click");
                Ctl<RadioButton>(frm, "rbTypeImg").Checked = true;
                Invoke(frm, "btnPreview_Click");
                Assert.Equal(new[] { DialogAnswerer.FolderNotOpened }, dialogs.Seen);
            }
            return new[] { pages, Directory.GetFiles(imgDir).Length };
        }
    }
}
