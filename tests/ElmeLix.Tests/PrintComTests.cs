using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The comprehensive report (FrmPrintCom) on a copy of the project template holding business B1 with
    /// reports R1 (합류, seven defects, forward and reverse run) and R2 (오수, two defects), signed in as demo
    /// through the stand-in server so the surveyor name is the member's company. Preview, print (to the
    /// cups-pdf queue) and image export go through the form's own buttons; the dialogs are answered from
    /// a timer.
    /// </summary>
    [Collection("Project database")]
    public class PrintComTests : IDisposable
    {
        private readonly ProjectFile m_project = new ProjectFile();
        private readonly string m_sOutput = Path.Combine(Constant.OutputFolder, "B1");

        public PrintComTests()
        {
            Constant.ServerIP = "127.0.0.1";
            Constant.ShowBiz = false;
            m_project.AddBiz("B1", "하수관로 정밀조사");
            m_project.AddReport("B1", "R1", "합류", 60f, 55f);
            m_project.AddDefect("R1", "순주행(시작->끝)", 0f, "C", "파손", "12시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 4.2f, "A", "균열", "3시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 4.7f, "B", "파손", "6시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 12f, "", "이상없음", "없음");
            m_project.AddDefect("R1", "순주행(시작->끝)", 20.5f, "A", "토사퇴적", "전체");
            m_project.AddDefect("R1", "역주행(끝->시작)", 3f, "B", "연결관 돌출", "9시");
            m_project.AddDefect("R1", "역주행(끝->시작)", 8f, "A", "뿌리침입", "1시");
            m_project.AddReport("B1", "R2", "오수", 30f, 30f);
            m_project.AddDefect("R2", "순주행(시작->끝)", 2f, "E", "이음부 손상", "4시");
            m_project.AddDefect("R2", "순주행(시작->끝)", 30f, "D", "침입수", "8시");
            if (Directory.Exists(m_sOutput)) Directory.Delete(m_sOutput, true);
        }

        public void Dispose()
        {
            NetClient.Instance.Dispose();
            m_project.Dispose();
            if (Directory.Exists(m_sOutput)) Directory.Delete(m_sOutput, true);
        }

        [Fact]
        public void PreviewsPrintsToPdfAndExportsPageImagesOfTwoReports()
        {
            // R1: 파손 C(15) at 0m, 균열 A(40) + 파손 B(30) within metre 4 → structural max 70 (불량), average
            // 85/55 = 1.55 (양호); 토사퇴적 A(10), 연결관 돌출 B(6), 뿌리침입 A(8) → operational max 10 (양호),
            // average 24/55 = 0.44 (매우좋음). The page header shows them.
            DataTable dtRpt = m_project.Read("보고서정보", "WHERE 보고서번호='R1'");
            DataTable dtDefect = m_project.Read("이상정보", "WHERE 보고서번호='R1' ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC");
            string sMax, sAvg, sMax2, sAvg2;
            FrmPrintCom.GetDefectGrade(dtRpt.Rows[0], dtDefect, out sMax, out sAvg, out sMax2, out sAvg2);
            Assert.Equal(new[] { "불량", "양호", "양호", "매우좋음" }, new[] { sMax, sAvg, sMax2, sAvg2 });

            using (FrmMain main = new FrmMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                IntPtr handle = main.Handle;
                NetClient.Instance.Connect(Constant.ServerIP, Constant.ServerPort, "demo", "demo1234");
                Pump(() => NetClient.Instance.IsConnected, 20);

                FrmPrintCom frm = new FrmPrintCom();
                frm.Show();
                Assert.Equal("한국관로조사", Field<TextBox>(frm, "txtLogoStr").Text);
                Assert.Equal(new object[] { "R1", "R2" }, Field<ComboBox>(frm, "cboEnd").Items.Cast<object>());
                Field<CheckBox>(frm, "chkPrintCover").Checked = true;
                Field<ComboBox>(frm, "cboPicCnt").SelectedIndex = 0;   // 6 photos a page: R1 takes two pages

                // J59 preview: cover, R1 (2 pages), R2
                int nPreviewPages = -1;
                DateTime giveUp = DateTime.Now.AddSeconds(60);
                dialogs.OnForm = f =>
                {
                    PrintPreviewDialog pd = f as PrintPreviewDialog;
                    if (pd == null) return false;
                    Array pages = PreviewPages(pd.PrintPreviewControl);
                    if (pages == null && DateTime.Now < giveUp) return false;
                    nPreviewPages = pages == null ? -1 : pages.Length;
                    pd.Close();
                    return true;
                };
                Invoke(frm, "btnPreviewPage_Click");
                Assert.Equal(4, nPreviewPages);

                // J60 print: 프린터 → PrintDialog (OK) → the PDF queue
                string sPdfDir = PdfFolder();
                HashSet<string> oldPdfs = new HashSet<string>(Directory.GetFiles(sPdfDir, "*.pdf"));
                bool bPrintDialog = false;
                dialogs.OnForm = f =>
                {
                    if (f.Text != "Print" || f.AcceptButton == null) return false;
                    bPrintDialog = true;
                    ((Button)f.AcceptButton).PerformClick();
                    return true;
                };
                Invoke(frm, "btnPrintPage_Click");
                Assert.True(bPrintDialog);
                // The PDF of this job is the new one whose pages show the pipe's total length. Mono's printer
                // surface drops text laid out in a rectangle (the header cells, captions, distance labels)
                // and the footer; the title and the pipe's 전체거리 are drawn at a point and remain.
                string sText = null;
                Pump(() => Directory.GetFiles(sPdfDir, "*.pdf").Where(p => !oldPdfs.Contains(p))
                    .Any(p => (sText = Run("pdftotext", p + " -")).Contains("전체거리:")), 60);
                Assert.Equal(4, Count(sText, "하수관거 현황 조사 보고서"));
                Assert.Equal(3, Count(sText, "전체거리:"));
                Assert.Empty(dialogs.Seen);

                // J61 export: 이미지 파일 (Jpeg) → Output\B1\document_001.jpg ...
                dialogs.OnForm = null;
                Field<RadioButton>(frm, "rbTypeImg").Checked = true;
                Invoke(frm, "btnPrintPage_Click");
                string[] files = Directory.GetFiles(m_sOutput).OrderBy(p => p).ToArray();
                Assert.Equal(4, files.Length);
                Assert.EndsWith("document_004.jpg", files[3]);
                using (FileStream fs = File.OpenRead(files[1]))
                using (Image img = Image.FromStream(fs))
                    Assert.Equal(ImageFormat.Jpeg.Guid, img.RawFormat.Guid);

                // printDoc_EndPrint then opens the folder through the shell, which finds no program here
                // to open a folder with.
                Assert.All(dialogs.Seen, s => Assert.Equal("Cannot find the specified file", s));
                frm.Close();
            }
        }

        // cups-pdf reads its output folder (Out) from its configuration for every job; scripts/services.sh
        // start_cups sets it to ELMELIX_PDF_DIR.
        private static string PdfFolder()
        {
            foreach (string line in File.ReadAllLines("/etc/cups/cups-pdf.conf"))
            {
                if (line.StartsWith("Out "))
                    return line.Substring(4).Trim();
            }
            return Environment.GetEnvironmentVariable("ELMELIX_PDF_DIR");
        }

        // Mono's PrintPreviewControl keeps the pages it has drawn in a private PreviewPageInfo[] field.
        internal static Array PreviewPages(PrintPreviewControl ppc)
        {
            foreach (FieldInfo fi in typeof(PrintPreviewControl).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (fi.FieldType.IsArray && fi.FieldType.GetElementType().Name == "PreviewPageInfo")
                    return (Array)fi.GetValue(ppc);
            }
            return null;
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        internal static void Invoke(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        internal static void Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static int Count(string s, string part)
        {
            return (s.Length - s.Replace(part, "").Length) / part.Length;
        }

        private static string Run(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string s = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return s;
            }
        }
    }

    /// <summary>
    /// A copy of the project template as Constant.DataSource, filled through OleGate as the grids save.
    /// </summary>
    internal class ProjectFile : IDisposable
    {
        private const string Provider = "Microsoft.ACE.OLEDB.12.0";
        private readonly string m_sFile;
        private readonly string m_sOldProvider = Constant.Provider;
        private readonly string m_sOldDataSource = Constant.DataSource;
        private readonly Dictionary<string, int> m_dicDefectCnt = new Dictionary<string, int>();

        public ProjectFile()
        {
            m_sFile = Path.Combine(Path.GetTempPath(), "cyvibex_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Path.Combine(Constant.DBFolder, "cyvibex.mdb.org"), m_sFile);
            foreach (IDictionary dic in new IDictionary[] { DBHelper.dicTables, DBHelper.dicColsString, DBHelper.dicColsString2,
                DBHelper.dicColsString3, DBHelper.dicCountQuery, DBHelper.dicSelectQuery, DBHelper.dicSelectQueryAll,
                DBHelper.dicInsertQuery, DBHelper.dicUpdateQuery, DBHelper.dicDeleteQuery })
                dic.Clear();
            DBHelper.LoadSQLColumnsType(Provider, m_sFile, new string[] { "사업정보", "보고서정보", "이상정보" });
            Constant.Provider = Provider;
            Constant.DataSource = m_sFile;
            OleGate.ResetInstance();
        }

        public void Dispose()
        {
            OleGate.ResetInstance();
            Constant.Provider = m_sOldProvider;
            Constant.DataSource = m_sOldDataSource;
            File.Delete(m_sFile);
        }

        private OleGate Gate
        {
            get { return OleGate.Instance(Provider, m_sFile); }
        }

        public DataTable Read(string sTable, string sCondition)
        {
            return Gate.ExecuteQueryTable(sTable, DBHelper.dicColsString[sTable], sCondition, 1, "");
        }

        public void AddBiz(string sBiz, string sName)
        {
            DataTable biz = Gate.ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            biz.Rows.Add(sBiz, sName, "서울특별시", new DateTime(2024, 3, 1), new DateTime(2024, 12, 31));
            Gate.SaveData("사업정보", DBHelper.dicColsString["사업정보"], "", biz);
        }

        public void AddReport(string sBiz, string sRpt, string sDrainType, float nLen, float nRunLen)
        {
            string where = "WHERE 사업코드='" + sBiz + "'";
            DataTable rpt = Gate.ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], where, 1, sBiz);
            DataRow r = rpt.NewRow();
            r["사업코드"] = sBiz;
            r["보고서번호"] = sRpt;
            r["관로번호"] = "P-" + sRpt;
            r["조사목적"] = "정밀조사";
            r["조사일자"] = new DateTime(2024, 5, 20);
            r["시공자"] = "대한건설";
            r["처리구역"] = "중랑";
            r["배수구역"] = "성북";
            r["배수분구"] = "성북1";
            r["배수방식"] = sDrainType;
            r["시군구"] = "성북구";
            r["읍면동리"] = "정릉동";
            r["관종"] = "흄관";
            r["규격"] = "D450";
            r["맨홀번호"] = "MH-" + sRpt + "-1";
            r["맨홀번호2"] = "MH-" + sRpt + "-2";
            r["맨홀EL"] = 35.2f;
            r["맨홀EL2"] = 34.1f;
            r["연장"] = nLen;
            r["총주행거리"] = nRunLen;
            r["미주행사유"] = "없음";
            rpt.Rows.Add(r);
            Gate.SaveData("보고서정보", DBHelper.dicColsString["보고서정보"], where, rpt);
        }

        /// <summary>
        /// One defect with a 352×240 JPEG photo that shows its report, item and distance.
        /// </summary>
        public void AddDefect(string sRpt, string sDir, float nDist, string sGrade, string sItem, string sQuad)
        {
            int n;
            m_dicDefectCnt.TryGetValue(sRpt, out n);
            m_dicDefectCnt[sRpt] = ++n;

            string where = "WHERE 보고서번호='" + sRpt + "'";
            DataTable defect = Gate.ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], where, 1, sRpt);
            DataRow d = defect.NewRow();
            d["보고서번호"] = sRpt;
            d["이상번호"] = Guid.NewGuid().ToString();
            d["주행방향"] = sDir;
            d["거리"] = nDist;
            d["등급"] = sGrade;
            d["이상항목"] = sItem;
            d["사분면"] = sQuad;
            d["이상그림위치"] = n.ToString("00");
            d["이상그림"] = Photo(sRpt + " " + sItem + " " + nDist + "m", n);
            defect.Rows.Add(d);
            Gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], where, defect);
        }

        private static byte[] Photo(string sText, int n)
        {
            using (Bitmap bmp = new Bitmap(352, 240))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font ft = new Font("NanumGothic", 20f))
            using (MemoryStream ms = new MemoryStream())
            {
                Color[] colors = { Color.SteelBlue, Color.SeaGreen, Color.Sienna, Color.SlateGray };
                g.Clear(colors[n % colors.Length]);
                g.FillEllipse(Brushes.DimGray, 96, 40, 160, 160);
                g.FillEllipse(Brushes.Black, 126, 70, 100, 100);
                g.DrawString(sText, ft, Brushes.White, 10, 8);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }

    /// <summary>
    /// Closes every message box (its text is recorded) and offers any other modal form to OnForm until
    /// OnForm answers true for it.
    /// </summary>
    internal class DialogAnswerer : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public Func<Form, bool> OnForm;
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> m_handled = new HashSet<Form>();

        public DialogAnswerer()
        {
            m_timer.Interval = 200;
            m_timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (OnForm != null && f.Modal && !m_handled.Contains(f) && OnForm(f))
                    {
                        m_handled.Add(f);
                    }
                }
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
