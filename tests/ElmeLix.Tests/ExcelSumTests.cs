using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElmeLix.GUI;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The summary table to Excel (FrmExcelSum): business, drainage type, report range and items chosen on
    /// the form, the button clicked, and the workbook read back from the CSV the Excel stand-in writes when
    /// it is shown. CalculateSumData counts the grades A/B/C (m_arLevel), as the captures write them.
    /// </summary>
    [Collection("Project database")]
    public class ExcelSumTests : IDisposable
    {
        private readonly ProjectFile m_project = new ProjectFile();

        public ExcelSumTests()
        {
            m_project.Open();
            m_project.AddBiz("B1", "하수관로 정밀조사");
            m_project.AddReport("B1", "R1", "합류", 60f, 55f);
            m_project.AddDefect("R1", "순주행(시작->끝)", 1f, "A", "관파손및크랙", "12시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 2f, "A", "관파손및크랙", "3시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 3f, "B", "관변형", "3시");
            m_project.AddDefect("R1", "순주행(시작->끝)", 4f, "C", "토사퇴적", "6시");
            m_project.AddDefect("R1", "역주행(끝->시작)", 5f, "A", "관구배", "전체");
            m_project.AddReport("B1", "R2", "합류", 30f, 20f);
            m_project.AddDefect("R2", "순주행(시작->끝)", 1f, "C", "관파손및크랙", "9시");
            m_project.AddDefect("R2", "순주행(시작->끝)", 2f, "B", "침입수", "1시");
            m_project.AddDefect("R2", "순주행(시작->끝)", 3f, "A", "관변형", "1시");
            m_project.AddReport("B1", "R3", "오수", 40f, 40f);
            m_project.AddDefect("R3", "순주행(시작->끝)", 1f, "A", "관파손및크랙", "12시");
            m_project.AddBiz("B2", "다른 사업");
            m_project.AddReport("B2", "R9", "합류", 10f, 10f);
            m_project.AddDefect("R9", "순주행(시작->끝)", 1f, "A", "관파손및크랙", "12시");
        }

        public void Dispose()
        {
            m_project.Dispose();
        }

        [Fact]
        public void WritesTheCountsOfTheChosenReportsAndItems()
        {
            FrmExcelSum frm = new FrmExcelSum();
            frm.Show();
            // B1, 합류 only: R1 and R2; 관변형 left out of the items.
            Field<ComboBox>(frm, "cboBiz").SelectedIndex = 0;
            Invoke(frm, "cboBiz_SelectionChangeCommitted");
            Field<ComboBox>(frm, "cboDrainType").SelectedItem = "합류";
            Invoke(frm, "cboDrainType_SelectionChangeCommitted");
            Assert.Equal(new object[] { "R1", "R2" }, Field<ComboBox>(frm, "cboEnd").Items.Cast<object>());
            CheckedListBox lbx = Field<CheckedListBox>(frm, "chkLbxDefect");
            lbx.SetItemChecked(lbx.Items.IndexOf("관변형"), false);

            List<string[]> rows = Csv(ClickAndReadWorkbook(frm, new List<string>()));
            frm.Close();

            Assert.Equal("하수관로 정밀조사", rows[2][1]);
            Assert.Equal("R1~R2", rows[3][1]);
            Assert.Equal("2건", rows[4][1]);
            Assert.Equal(new[] { "1", "P-R1", "MH-R1-1", "MH-R1-2" }, rows[11].Take(4));
            Assert.Equal(new[] { "2", "P-R2" }, rows[12].Take(2));
            Assert.Equal(new[] { "소   계", "합   계" }, new[] { rows[13][0], rows[14][0] });
            Assert.Equal(15, rows.Count);
            Assert.DoesNotContain("관변형", rows[9]);

            // A, B, C of each report, then 소계, then the 합계 row (one number per item)
            Assert.Equal(new[] { "3", "", "1", "", "1", "1", "3", "1", "2", "6" }, Block(rows, "합계"));
            Assert.Equal(new[] { "2", "", "", "", "", "1", "2", "", "1", "3" }, Block(rows, "관파손및크랙"));
            Assert.Equal(new[] { "", "", "1", "", "", "", "", "", "1", "1" }, Block(rows, "토사퇴적"));
            Assert.Equal(new[] { "", "", "", "", "1", "", "", "1", "", "1" }, Block(rows, "침입수"));
            Assert.Equal(new[] { "1", "", "", "", "", "", "1", "", "", "1" }, Block(rows, "관구배"));
        }

        [Fact]
        public void RefusesAStartAfterTheEnd()
        {
            FrmExcelSum frm = new FrmExcelSum();
            frm.Show();
            Field<ComboBox>(frm, "cboBiz").SelectedIndex = 0;
            Invoke(frm, "cboBiz_SelectionChangeCommitted");
            Field<ComboBox>(frm, "cboStart").SelectedIndex = 2;
            Field<ComboBox>(frm, "cboEnd").SelectedIndex = 1;

            List<string> seen = new List<string>();
            Assert.Null(ClickAndReadWorkbook(frm, seen));
            Assert.Equal(new[] { "끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다." }, seen);
            frm.Close();
        }

        // Clicks 집계표 출력 (엑셀 파일); returns the CSV the shown workbook was written to, or null.
        private static string ClickAndReadWorkbook(FrmExcelSum frm, List<string> seen)
        {
            TextWriter stdout = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                using (DialogAnswerer dialogs = new DialogAnswerer())
                {
                    Field<Button>(frm, "btnPrintPage").PerformClick();
                    seen.AddRange(dialogs.Seen);
                }
            }
            finally
            {
                Console.SetOut(stdout);
            }
            // "Excel: Book1 Sheet1 -> <path>" (NAR also writes here: the stand-in's objects are no COM objects)
            string line = captured.ToString().Split('\n').FirstOrDefault(l => l.StartsWith("Excel: "));
            if (line == null) return null;
            string path = line.Substring(line.IndexOf("-> ") + 3).Trim();
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        // The three level columns under the header sHead (row 10), read down the two report rows, 소계,
        // and the first cell of 합계.
        private static string[] Block(List<string[]> rows, string sHead)
        {
            int c = Array.IndexOf(rows[9], sHead);
            Assert.Equal(new[] { "A", "B", "C" }, rows[10].Skip(c).Take(3));
            return rows.Skip(11).Take(3).SelectMany(r => r.Skip(c).Take(3)).Concat(new[] { rows[14][c] }).ToArray();
        }

        private static List<string[]> Csv(string text)
        {
            List<string[]> rows = new List<string[]>();
            foreach (string line in text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                List<string> fields = new List<string>();
                StringBuilder sb = new StringBuilder();
                bool bQuoted = false;
                for (int i = 0; i < line.Length; i++)
                {
                    if (line[i] == '"') bQuoted = !bQuoted;
                    else if (line[i] == ',' && !bQuoted) { fields.Add(sb.ToString()); sb.Clear(); }
                    else sb.Append(line[i]);
                }
                fields.Add(sb.ToString());
                rows.Add(fields.ToArray());
            }
            return rows;
        }
    }
}
