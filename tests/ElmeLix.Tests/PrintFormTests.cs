using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.GUI;
using fenriza.daolib.core;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The print forms on a copy of the project template holding a business, three reports and their
    /// defects, opened as FrmMain opens a project (Constant.Provider/DataSource, DBHelper.LoadSQLColumnsType).
    /// </summary>
    [Collection("Project database")]
    public class PrintFormTests : IDisposable
    {
        private readonly TestProject m_proj = new TestProject();

        public PrintFormTests()
        {
            m_proj.Open();
            m_proj.AddBiz("B1", "하수관거 정비", "서울시");
            m_proj.AddReport("B1", "R1", "CD-01", 30f, 25f);
            m_proj.AddReport("B1", "R2", "CD-02", 20f, 20f);
            m_proj.AddReport("B1", "R3", "CD-03", 12.5f, 10f);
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
        /// landscape pages into Output\<사업코드> (opening the folder after it fails here: FormDialogs.FolderNotOpened).
        /// </summary>
        [Fact]
        public void PrintSumCountsDefectsPrintsToPdfAndExportsImages()
        {
            string pdfDir = TestProject.PdfFolder();
            string[] before = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir, "*.pdf") : new string[0];
            string imgDir = TestProject.CleanOutput("B1");

            using (FrmPrintSum frm = new FrmPrintSum())
            using (FormDialogs dialogs = new FormDialogs())
            {
                frm.Show();
                TestProject.Click(frm, "btnPrintPage_Click");

                Assert.Empty(dialogs.Messages);
                int[,,] byRpt = TestProject.Field<int[,,]>(frm, "m_arSumOfRptLevel");
                // chkDefect0 맨홀뚜껑파손, chkDefect4 이음부, chkDefect5 침입수, chkDefect17 관변형; grades A, B, C
                Assert.Equal(new[] { 2, 0, 0 }, new[] { byRpt[0, 0, 0], byRpt[0, 0, 1], byRpt[0, 0, 2] });
                Assert.Equal(new[] { 0, 1, 0 }, new[] { byRpt[0, 4, 0], byRpt[0, 4, 1], byRpt[0, 4, 2] });
                Assert.Equal(new[] { 0, 0, 1 }, new[] { byRpt[1, 0, 0], byRpt[1, 0, 1], byRpt[1, 0, 2] });
                Assert.Equal(1, byRpt[1, 5, 2]);
                Assert.Equal(1, byRpt[2, 17, 0]);
                Assert.Equal(new[] { "3", "0", "0", "0", "2", "1" }, Enumerable.Range(0, 6).Select(i => TestProject.Ctl<Label>(frm, "lblDefect" + i).Text));
                Assert.Equal("1", TestProject.Ctl<Label>(frm, "lblDefect17").Text);

                TestProject.Ctl<RadioButton>(frm, "rbTypeImg").Checked = true;
                TestProject.Click(frm, "btnPrintPage_Click");
                Assert.Equal(new[] { FormDialogs.FolderNotOpened }, dialogs.Messages);
            }

            string pdf = TestProject.WaitForNewFile(pdfDir, "*.pdf", before);
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            // 18 categories: two tables of one page each
            Assert.Equal(new[] { "document_001.jpg", "document_002.jpg" }, Directory.GetFiles(imgDir).Select(Path.GetFileName).OrderBy(n => n));
            using (FileStream fs = File.OpenRead(Path.Combine(imgDir, "document_001.jpg")))
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs))
                Assert.True(img.Width > img.Height, "landscape page");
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
                Button btnSelLogo = TestProject.Ctl<Button>(frm, "btnSelLogo");
                TextBox txtLogoStr = TestProject.Ctl<TextBox>(frm, "txtLogoStr");
                Assert.False(btnSelLogo.Enabled);

                TestProject.Ctl<RadioButton>(frm, "rbLogo1").Checked = true;
                Assert.True(btnSelLogo.Enabled);
                Assert.False(txtLogoStr.Enabled);

                TestProject.Ctl<RadioButton>(frm, "rbLogo2").Checked = true;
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
            using (FormDialogs dialogs = new FormDialogs())
            {
                foreach (Form frm in new Form[] { new FrmPrintSum(), new FrmPrintCDLabel(), new FrmPrintCDDescript() })
                {
                    using (frm)
                    {
                        frm.Show();
                        TestProject.Ctl<ComboBox>(frm, "cboStart").SelectedIndex = 2;
                        TestProject.Ctl<ComboBox>(frm, "cboEnd").SelectedIndex = 1;
                        TestProject.Click(frm, frm is FrmPrintSum ? "btnPreviewPage_Click" : "btnPreview_Click");
                        Assert.Null(TestProject.Field<PrintDocument>(frm, "m_printDoc"));
                    }
                }
                Assert.Equal(new[] { "끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.",
                    "끝CD번호 순서는 시작CD번호 순서보다 크거나 같아야 합니다.", "끝CD번호 순서는 시작CD번호 순서보다 크거나 같아야 합니다." },
                    dialogs.Messages);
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
                m_proj.AddReport("B1", "R" + i, "CD-" + i.ToString("00"), 10f, 10f);
            m_proj.AddReport("B1", "R13", "", 10f, 10f);
            Assert.Equal(new[] { 2, 2 }, PreviewAndExport(new FrmPrintCDLabel(), "label"));
        }

        /// <summary>
        /// CD-ROM 보고 명세표: one row a report, with page subtotals and a total on the last page.
        /// </summary>
        [Fact]
        public void CDDescriptPreviewsAndExportsPages()
        {
            for (int i = 4; i <= 30; i++)
                m_proj.AddReport("B1", "R" + i, "CD-" + i.ToString("00"), 10f, 10f);
            Assert.Equal(new[] { 2, 2 }, PreviewAndExport(new FrmPrintCDDescript(), "label"));
        }

        /// <summary>
        /// Previews the whole CD range (counting the pages the preview holds), then exports it as images:
        /// returns { preview pages, image files }.
        /// </summary>
        private static int[] PreviewAndExport(Form frm, string folder)
        {
            string imgDir = TestProject.CleanOutput(folder);
            int pages = -1;
            using (frm)
            using (FormDialogs dialogs = new FormDialogs())
            {
                dialogs.Answer = f =>
                {
                    PrintPreviewDialog preview = f as PrintPreviewDialog;
                    if (preview == null) return false;
                    PreviewPrintController controller = new PreviewPrintController();
                    preview.Document.PrintController = controller;
                    preview.Document.Print();
                    pages = controller.GetPreviewPageInfo().Length;
                    preview.Close();
                    return true;
                };
                frm.Show();
                TestProject.Click(frm, "btnPreview_Click");
                TestProject.Ctl<RadioButton>(frm, "rbTypeImg").Checked = true;
                TestProject.Click(frm, "btnPreview_Click");
                Assert.Equal(new[] { FormDialogs.FolderNotOpened }, dialogs.Messages);
            }
            return new[] { pages, Directory.GetFiles(imgDir).Length };
        }
    }

    /// <summary>
    /// A copy of the project template (DB/cyvibex.mdb.org) opened as the current project, as FrmMain does.
    /// </summary>
    internal sealed class TestProject : IDisposable
    {
        public const string Provider = "Microsoft.ACE.OLEDB.12.0";
        private static readonly string[] Tables = new string[] { "사업정보", "보고서정보", "이상정보" };
        public readonly string FileName;
        private int m_nDefect = 0;

        public TestProject()
        {
            FileName = Path.Combine(Path.GetTempPath(), "cyvibex_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Path.Combine(Constant.DBFolder, "cyvibex.mdb.org"), FileName);
        }

        /// <summary>
        /// Makes this file the program's project: FrmMain.LoadDatasourceString and DBHelper.LoadSQLColumnsType.
        /// </summary>
        public void Open()
        {
            Constant.Provider = Provider;
            Constant.DataSource = FileName;
            foreach (IDictionary dic in new IDictionary[] { DBHelper.dicTables, DBHelper.dicColsString, DBHelper.dicColsString2,
                DBHelper.dicColsString3, DBHelper.dicCountQuery, DBHelper.dicSelectQuery, DBHelper.dicSelectQueryAll,
                DBHelper.dicInsertQuery, DBHelper.dicUpdateQuery, DBHelper.dicDeleteQuery })
                dic.Clear();
            DBHelper.LoadSQLColumnsType(Constant.Provider, Constant.DataSource, Tables);
            OleGate.ResetInstance();
        }

        public void Dispose()
        {
            OleGate.ResetInstance();
            File.Delete(FileName);
        }

        private OleGate Gate
        {
            get { return OleGate.Instance(Provider, FileName); }
        }

        private DataTable Read(string sTable, string sCondition, int nPKColumnPos, string FKCode)
        {
            return Gate.ExecuteQueryTable(sTable, DBHelper.dicColsString[sTable], sCondition, nPKColumnPos, FKCode);
        }

        public void AddBiz(string code, string name, string orderer)
        {
            DataTable biz = Read("사업정보", "", DBHelper.PKColPosBiz, "");
            biz.Rows.Add(code, name, orderer, new DateTime(2024, 3, 1), DBNull.Value);
            Gate.SaveData("사업정보", DBHelper.dicColsString["사업정보"], "", biz);
        }

        public void AddReport(string biz, string no, string cd, float length, float run)
        {
            string sCond = "WHERE 사업코드='" + biz + "'";
            DataTable rpt = Read("보고서정보", sCond, DBHelper.PKColPosRpt, biz);
            DataRow r = rpt.NewRow();
            r["보고서번호"] = no;
            r["관로번호"] = "P-" + no;
            r["도엽번호"] = "M-" + no;
            r["조사일자"] = new DateTime(2024, 3, 5);
            r["시공자"] = "한강건설";
            r["지번"] = "12-" + no;
            r["배수방식"] = "합류식";
            r["CD번호"] = cd;
            r["연장"] = length;
            r["총주행거리"] = run;
            rpt.Rows.Add(r);
            Gate.SaveData("보고서정보", DBHelper.dicColsString["보고서정보"], sCond, rpt);
        }

        /// <summary>Each defect as { 이상항목, 등급 }.</summary>
        public void AddDefects(string rpt, params string[][] defects)
        {
            string sCond = "WHERE 보고서번호='" + rpt + "'";
            DataTable dt = Read("이상정보", sCond, DBHelper.PKColPosDefect, rpt);
            foreach (string[] d in defects)
            {
                DataRow r = dt.NewRow();
                r["이상번호"] = rpt + "-D" + (++m_nDefect);
                r["거리"] = 1.5f * m_nDefect;
                r["이상항목"] = d[0];
                r["등급"] = d[1];
                r["이상그림"] = new byte[] { 1, 2, 3 };
                dt.Rows.Add(r);
            }
            Gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], sCond, dt);
        }

        public int Count(string sFile, string sTable, string sCondition)
        {
            DataSet ds = sCondition.Length == 0 ? OleMgr.Instance.GetDataSet(Provider, sFile, sTable, "COUNT(*) AS N")
                : OleMgr.Instance.GetDataSet(Provider, sFile, sTable, "COUNT(*) AS N", sCondition);
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>Calls a form's private event handler as its control would.</summary>
        public static void Click(Form frm, string handler)
        {
            Invoke(frm, handler, EventArgs.Empty);
        }

        public static void Invoke(Form frm, string handler, EventArgs e)
        {
            frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, e });
        }

        public static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        public static T Ctl<T>(Form frm, string name) where T : System.Windows.Forms.Control
        {
            return (T)frm.Controls.Find(name, true)[0];
        }

        /// <summary>An empty folder under Output beside the program.</summary>
        public static string CleanOutput(string sub)
        {
            string dir = Path.Combine(Constant.OutputFolder, sub);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            return dir;
        }

        /// <summary>The folder the cups-pdf printer writes into (scripts/services.sh start_cups).</summary>
        public static string PdfFolder()
        {
            string dir = Environment.GetEnvironmentVariable("ELMELIX_PDF_DIR");
            if (!string.IsNullOrEmpty(dir)) return dir;
            foreach (string line in File.ReadAllLines("/etc/cups/cups-pdf.conf"))
                if (line.StartsWith("Out ")) return line.Substring(4).Trim();
            return null;
        }

        public static string WaitForNewFile(string dir, string pattern, string[] before)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < end)
            {
                if (Directory.Exists(dir))
                {
                    string f = Directory.GetFiles(dir, pattern).Except(before).FirstOrDefault();
                    if (f != null)
                    {
                        long size = -1;
                        while (size != new FileInfo(f).Length)
                        {
                            size = new FileInfo(f).Length;
                            Thread.Sleep(500);
                        }
                        return f;
                    }
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException("no new " + pattern + " in " + dir);
        }
    }

    /// <summary>
    /// Answers the dialogs a form opens while a test drives it: message boxes are closed (their texts
    /// kept), a common dialog (print, save, open) is accepted after Setup has filled it, and Answer
    /// handles other forms (the print preview).
    /// </summary>
    internal sealed class FormDialogs : IDisposable
    {
        /// <summary>
        /// After an image export the print forms open Constant.OutputFolder with Process.Start (printDoc_EndPrint).
        /// Mono cannot hand a folder to the desktop here: Process.Start throws this, the form shows it, and the
        /// "Exporting" status window of PrintControllerWithStatusDialog is left open (Dispose closes it).
        /// </summary>
        public const string FolderNotOpened = "Cannot find the specified file";

        public readonly List<string> Messages = new List<string>();
        public Func<Form, bool> Answer;
        public Action<CommonDialog> Setup;
        private readonly HashSet<Form> m_handled = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

        public FormDialogs()
        {
            m_timer.Interval = 100;
            m_timer.Tick += Tick;
            m_timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (m_handled.Contains(f) || !f.Visible) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    m_handled.Add(f);
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
                else if (f.GetType().Name == "DialogForm")
                {
                    m_handled.Add(f);
                    CommonDialog owner = (CommonDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    if (Setup != null) Setup(owner);
                    ((IButtonControl)f.AcceptButton).PerformClick();
                }
                else if (Answer != null && Answer(f))
                {
                    m_handled.Add(f);
                }
            }
        }

        public void Dispose()
        {
            m_timer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "PrintingDialog").ToArray())
                f.Close();
        }
    }
}
