using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.GUI;
using ElmeLix.Net;
using Xunit;
using static ElmeLix.Tests.TestSupport;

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
        private readonly string m_sOutput;

        public PrintComTests()
        {
            m_project.Open();
            Constant.ServerIP = "127.0.0.1";
            Constant.ShowBiz = false;
            m_project.AddBiz("B1", "하수관로 정밀조사");
            m_project.AddReport("B1", "R1", "합류", 60f, 55f);
            m_project.AddDefect("R1", "순주행(시작->끝)", 0f, "C", "관파손및크랙", "12시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 4.2f, "A", "관변형", "3시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 4.7f, "B", "관파손및크랙", "6시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 12f, "", "이상없음", "없음");
            m_project.AddDefect("R1", "순주행(시작->끝)", 20.5f, "A", "토사퇴적", "전체");
            m_project.AddDefect("R1", "역주행(끝->시작)", 3f, "B", "연결관돌출", "9시");
            m_project.AddDefect("R1", "역주행(끝->시작)", 8f, "A", "타관통과", "1시");
            m_project.AddReport("B1", "R2", "오수", 30f, 30f);
            m_project.AddDefect("R2", "순주행(시작->끝)", 2f, "E", "이음부", "4시");
            m_project.AddDefect("R2", "순주행(시작->끝)", 30f, "D", "침입수", "8시");
            m_sOutput = CleanOutput("B1");
        }

        public void Dispose()
        {
            NetClient.Instance.Dispose();
            m_project.Dispose();
            CleanOutput("B1");
        }

        [Fact]
        public void PreviewsPrintsToPdfAndExportsPageImagesOfTwoReports()
        {
            // R1: 관파손및크랙 C(15) at 0m, 관변형 A(40) + 관파손및크랙 B(30) within metre 4 → structural max 70 (불량), average
            // 85/55 = 1.55 (양호); 토사퇴적 A(10), 연결관돌출 B(6), 타관통과 A(8) → operational max 10 (양호),
            // average 24/55 = 0.44 (매우좋음). The page header shows them.
            DataTable dtRpt = m_project.Read("보고서정보", "WHERE 보고서번호='R1'");
            DataTable dtDefect = m_project.Read("이상정보", "WHERE 보고서번호='R1' ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC");
            string sMax, sAvg, sMax2, sAvg2;
            FrmPrintCom.GetDefectGrade(dtRpt.Rows[0], dtDefect, out sMax, out sAvg, out sMax2, out sAvg2);
            Assert.Equal(new[] { "불량", "양호", "양호", "매우좋음" }, new[] { sMax, sAvg, sMax2, sAvg2 });

            using (FrmMain main = new FrmMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                SignIn(main, "demo", "demo1234");

                FrmPrintCom frm = new FrmPrintCom();
                frm.Show();
                Assert.Equal("한국관로조사", Field<TextBox>(frm, "txtLogoStr").Text);
                Assert.Equal(new object[] { "R1", "R2" }, Field<ComboBox>(frm, "cboEnd").Items.Cast<object>());
                Field<CheckBox>(frm, "chkPrintCover").Checked = true;
                Field<ComboBox>(frm, "cboPicCnt").SelectedIndex = 0;   // 6 photos a page: R1 takes two pages

                // Preview: cover, R1 (2 pages), R2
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
                // The preview's own print button prints the same document again, the cover with it.
                PrintDocument doc = Field<PrintDocument>(frm, "m_printDoc");
                PreviewPrintController again = new PreviewPrintController();
                doc.PrintController = again;
                doc.Print();
                Assert.Equal(4, again.GetPreviewPageInfo().Length);

                // Print: 프린터 → PrintDialog (OK) → the PDF queue
                string sPdfDir = PdfFolder();
                HashSet<string> oldPdfs = new HashSet<string>(Directory.GetFiles(sPdfDir, "*.pdf"));
                bool bPrintDialog = false;
                dialogs.Setup = dlg => bPrintDialog = dlg is PrintDialog;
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

                // Export: 이미지 파일 (Jpeg) → Output\B1\document_001.jpg ...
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
}
