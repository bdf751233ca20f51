using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The ground of the business and report jobs: a copy of the project template holding business B1
    /// (reports R1 with two defects and R2 with one) and B2 (report R9 with one defect) is made the last
    /// project in the settings, and the main window starts as the program starts: it opens that project,
    /// asks for the login (answered as demo), signs in through the stand-in server and opens the business
    /// list. The report forms then read the member's surveyor name (GetSurveryorName) and user name. The
    /// shipped ElmeLix.xml is copied first and put back after. Message boxes and modal dialogs are
    /// answered from a timer.
    /// </summary>
    public abstract class BizRptJobBase : IDisposable
    {
        protected readonly ProjectFile m_project = new ProjectFile();
        protected readonly FrmMain m_main;
        protected readonly DialogAnswerer m_dialogs = new DialogAnswerer();
        private readonly string m_sXml = Path.Combine(Constant.AppPath, "ElmeLix.xml");

        protected BizRptJobBase()
        {
            OleGate.ResetInstance();
            ProjectFile.LoadColumns(m_project.FileName);
            m_project.AddBiz("B1", "하수관로 정비");
            m_project.AddReport("B1", "R1", "합류", 50f, 42.5f);
            AddDefect("R1", 1.5f);
            AddDefect("R1", 7f);
            m_project.AddReport("B1", "R2", "오수", 30f, 30f);
            AddDefect("R2", 3f);
            m_project.AddBiz("B2", "우수관로 조사");
            m_project.AddReport("B2", "R9", "우수", 20f, 20f);
            AddDefect("R9", 2f);

            File.Copy(m_sXml, m_sXml + ".rpttest", true);
            XmlData.Instance.LoadXml();
            XmlData.Instance.SaveConfigString("Network", "ServerIP", "127.0.0.1");

            // FrmMain_Load reads the columns again (StartMain empties them first).
            m_main = StartMain(m_dialogs, m_project.FileName);
            Pump(() => NetClient.Instance.IsConnected && m_main.MdiChildren.Any(f => f is FrmBiz));
            Assert.Equal(m_project.FileName, Constant.DataSource);
        }

        public void Dispose()
        {
            m_dialogs.Dispose();
            NetClient.Instance.Dispose();
            m_main.Dispose();
            File.Copy(m_sXml + ".rpttest", m_sXml, true);
            File.Delete(m_sXml + ".rpttest");
            XmlData.Instance.LoadXml();
            m_project.Dispose();
        }

        /// <summary>
        /// 공사(사업) 관리 > 공사(사업) 목록
        /// </summary>
        protected FrmBiz OpenBizList()
        {
            Invoke(m_main, "tsmiBizList_Click");
            return (FrmBiz)m_main.MdiChildren.Single(f => f is FrmBiz);
        }

        /// <summary>
        /// The business list, the business's row chosen, then 보고서정보.
        /// </summary>
        protected FrmWork OpenWork(string sBiz)
        {
            FrmBiz biz = OpenBizList();
            SelectRow(Field<XDataGrid>(biz, "m_dgvBiz"), 0, sBiz);
            Invoke(biz, "tsbRpt_Click");
            return (FrmWork)m_main.MdiChildren.Single(f => f is FrmWork);
        }

        protected static void SelectRow(XDataGrid grid, int nCol, string sValue)
        {
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = row.Cells[nCol].Value.ToString() == sValue;
        }

        protected int Count(string sTable, string sWhere)
        {
            return m_project.Gate.GetDataCount(sTable, sWhere);
        }

        protected DataRow ReadRpt(string sRpt)
        {
            return m_project.Read("보고서정보", "WHERE 보고서번호='" + sRpt + "'").Rows[0];
        }

        // A defect row carries its photo; a row without one cannot be painted by Mono's image cell.
        private void AddDefect(string sRpt, float nDist)
        {
            m_project.AddDefect(sRpt, "순주행(시작->끝)", nDist, "B", "관변형", "3시");
        }

        /// <summary>
        /// Clicks a button once the current handler has returned, so that a modal dialog the click
        /// opens runs in the dialog loop rather than inside the answering timer.
        /// </summary>
        protected static void ClickLater(Form f, string button)
        {
            f.BeginInvoke((Action)(() => Field<Button>(f, button).PerformClick()));
        }
    }

    /// <summary>
    /// The report jobs in the report window (FrmWork) of B1, opened from the business list.
    /// </summary>
    [Collection("Project database")]
    public class ReportJobTests : BizRptJobBase
    {
        /// <summary>
        /// The grid lists B1's reports with the relabelled address headers; choosing a report
        /// shows its defects; a search filters the list by substring (text column) or by value (number
        /// column), and 전체 보고서 shows all again.
        /// </summary>
        [Fact]
        public void WorkShowsTheSelectedReportsDefectsAndSearches()
        {
            FrmWork work = OpenWork("B1");
            XDataGrid rpt = work.DgvRpt;
            Assert.Equal(new[] { "R1", "R2" }, rpt.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["보고서번호"].Value.ToString()));
            Assert.Equal("시/도", rpt.Columns["시군구"].HeaderText);

            SelectRow(rpt, 1, "R1");
            Assert.Equal(2, work.DgvDefect.Rows.Count);
            SelectRow(rpt, 1, "R2");
            Assert.Equal(new[] { "R2" }, work.DgvDefect.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["보고서번호"].Value.ToString()));

            ToolStripComboBox fields = Field<ToolStripComboBox>(work, "tscbFields");
            ToolStripTextBox keyword = Field<ToolStripTextBox>(work, "tstxtKeyword");
            Assert.True(keyword.Bounds.Width >= 140, "keyword box laid out " + keyword.Bounds.Width + " px wide");
            rpt.CurrentCell = rpt.Rows[1].Cells["보고서번호"];     // R2 clicked: its editor opens (EditOnEnter)
            fields.Text = "관로번호";
            keyword.Text = "R1";
            Invoke(work, "tsbSearch_Click");
            Assert.Equal(new[] { "R1" }, rpt.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["보고서번호"].Value.ToString()));
            keyword.Text = "R'1";     // an apostrophe in the keyword is searched for, not a broken filter
            Invoke(work, "tsbSearch_Click");
            Assert.Equal(0, rpt.Rows.Count);
            fields.Text = "연장";
            keyword.Text = "30";
            Invoke(work, "tsbSearch_Click");
            Assert.Equal(new[] { "R2" }, rpt.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["보고서번호"].Value.ToString()));
            Invoke(work, "tsbSearchTotal_Click");
            Assert.Equal(new[] { "R1", "R2" }, rpt.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["보고서번호"].Value.ToString()));
            Assert.Empty(m_dialogs.Seen);
            Assert.Equal(new object[] { "P-R1", "P-R2" }, new[] { ReadRpt("R1")["관로번호"], ReadRpt("R2")["관로번호"] });
        }

        /// <summary>
        /// From the report window, 보고서추가 asks for the number (FrmRptNew), adds the row with the
        /// survey and location fields of the last report and opens its details; 보고서 추가 there adds
        /// another (surveyor = the member's company) and switches the dialog to it, and 저장 및 닫기
        /// writes it with the fields the dialog shows.
        /// </summary>
        [Fact]
        public void AddedReportsCopyTheLastOneAndOpenInTheDetails()
        {
            FrmWork work = OpenWork("B1");
            List<string> details = new List<string>();
            Form frmDetails = null;
            int nNew = 0;
            m_dialogs.OnForm = f =>
            {
                if (f is FrmRptNew)
                {
                    Field<TextBox>(f, "txtRptNo").Text = ++nNew == 1 ? "R3" : "R4";
                    f.BeginInvoke((Action)(() =>
                    {
                        Field<Button>(f, "btnOK").PerformClick();
                        if (nNew == 2)
                            frmDetails.BeginInvoke((Action)(() =>
                            {
                                details.Add(Field<MultiComboBox>(frmDetails, "cboPKColNameRpt").Text);
                                ((FrmRptDetails)frmDetails).txt관로번호.Text = "P-R4";
                                Field<Button>(frmDetails, "btnSave").PerformClick();
                            }));
                    }));
                }
                else if (f is FrmRptDetails)
                {
                    frmDetails = f;
                    details.Add(Field<MultiComboBox>(f, "cboPKColNameRpt").Text);
                    ClickLater(f, "btnAdd");
                }
                else
                    return false;
                return true;
            };
            Invoke(work, "tsbAdd_Click");

            Assert.Equal(new[] { "R3", "R4" }, details);
            DataRow r3 = ReadRpt("R3");
            Assert.Equal(new object[] { "B1", "유지관리", new DateTime(2024, 5, 20), "김조사", "오수", "서울특별시", "강남구", DBNull.Value },
                new[] { r3["사업코드"], r3["조사목적"], r3["조사일자"], r3["조사자"], r3["배수방식"], r3["시군구"], r3["읍면동리"], r3["관로번호"] });
            DataRow r4 = ReadRpt("R4");
            Assert.Equal(new object[] { "B1", "P-R4", "유지관리", "홍길동", "오수", "서울특별시", "강남구" },
                new[] { r4["사업코드"], r4["관로번호"], r4["조사목적"], r4["조사자"], r4["배수방식"], r4["시군구"], r4["읍면동리"] });
            Assert.Empty(m_dialogs.Seen);
        }

        /// <summary>
        /// 보고서조회및수정 on R1 shows the code tables in the combos, the member's company as
        /// surveyor, 미완주 with 7.5 m undriven, and the stored address; 시도→구군→동 cascade, and leaving
        /// 총주행거리 recomputes the run. 저장 및 닫기 refuses an empty pipe number, then writes the
        /// dialog back into the project file through the report grid. 작성 예제 shows the sample.
        /// </summary>
        [Fact]
        public void DetailsShowCodesCascadeTheAddressAndSaveToTheProjectFile()
        {
            FrmWork work = OpenWork("B1");
            work.DgvRpt.CurrentCell = work.DgvRpt.Rows[0].Cells["관로번호"];    // R1's pipe number clicked: its editor opens
            SelectRow(work.DgvRpt, 1, "R1");
            List<string> seen = new List<string>();
            Form frmDetails = null;
            m_dialogs.OnForm = f =>
            {
                if (f is FrmRptSample)
                {
                    seen.Add(Field<PictureBox>(f, "picSample").Image == null ? "no sample" : "sample");
                    f.Close();
                    frmDetails.BeginInvoke((Action)(() =>
                    {
                        ((FrmRptDetails)frmDetails).txt관로번호.Text = " ";
                        Field<Button>(frmDetails, "btnSave").PerformClick();
                        seen.Add(frmDetails.Visible ? "open" : "closed");
                        ((FrmRptDetails)frmDetails).txt관로번호.Text = "P-R1b";
                        Field<Button>(frmDetails, "btnSave").PerformClick();
                    }));
                    return true;
                }
                if (!(f is FrmRptDetails)) return false;
                frmDetails = f;
                Assert.Equal(XmlData.Instance.DicData["조사목적"].Rows.Count, Field<ComboBox>(f, "cbo조사목적").Items.Count);
                Assert.Equal("정밀조사", Field<ComboBox>(f, "cbo조사목적").Text);
                Assert.Equal("한국관로조사", Field<TextBox>(f, "txt조사자").Text);
                Assert.Equal(new[] { "미완주", "7.5" }, new[] { Field<TextBox>(f, "txt_runthewhole").Text, Field<System.Windows.Forms.Control>(f, "txt_lessrundistance").Text });
                ComboBox sido = Field<ComboBox>(f, "cbo시도"), gugun = Field<ComboBox>(f, "cbo구군"), dong = Field<ComboBox>(f, "cbo동");
                Assert.Equal(new[] { "서울특별시", "강남구", "역삼동" }, new[] { sido.Text, gugun.Text, dong.Text });

                sido.SelectedItem = "부산광역시";
                Assert.Equal(new object[] { "동래구", "해운대구" }, gugun.Items.Cast<object>());
                gugun.SelectedItem = "해운대구";
                Assert.Contains("우동", dong.Items.Cast<string>());
                dong.SelectedItem = "우동";
                Field<System.Windows.Forms.Control>(f, "txt총주행거리").Text = "50";
                Invoke(f, "txt총주행거리_Leave");
                Assert.Equal(new[] { "완주", "0" }, new[] { Field<TextBox>(f, "txt_runthewhole").Text, Field<System.Windows.Forms.Control>(f, "txt_lessrundistance").Text });
                Field<TextBox>(f, "txt미주행비고").Text = "it's ok";
                ClickLater(f, "btnViewSample");
                return true;
            };
            Invoke(work, "miUpdate_Click");
            work.DgvRpt.CurrentCell = work.DgvRpt.Rows[1].Cells["관로번호"];    // then R2

            Assert.Equal(new[] { "sample", "open" }, seen);
            Assert.Equal(new[] { "비어 있는 항목이 있습니다." }, m_dialogs.Seen);
            DataRow r1 = ReadRpt("R1");
            Assert.Equal(new object[] { "P-R1b", "부산광역시", "해운대구", "우동", 50f, "홍길동", "it`s ok" },
                new[] { r1["관로번호"], r1["시군구"], r1["읍면동리"], r1["비고"], r1["총주행거리"], r1["조사자"], r1["미주행비고"] });
        }

        /// <summary>
        /// A combo column of the report grid lists its code table; a value chosen in its cell
        /// editor is in the project file once the row is left (autosave). 조사자 cannot be edited.
        /// </summary>
        [Fact]
        public void GridComboEditIsSavedWhenTheRowIsLeft()
        {
            FrmWork work = OpenWork("B1");
            XDataGrid grid = work.DgvRpt;
            Assert.True(grid.Columns["조사자"].ReadOnly);
            DataGridViewComboBoxColumn col = Assert.IsType<DataGridViewComboBoxColumn>(grid.Columns["배수방식"]);
            Assert.Equal(XmlData.Instance.DicData["배수방식"].Rows.Count, ((DataTable)col.DataSource).Rows.Count);

            int nRow = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["보고서번호"].Value.ToString() == "R2").Index;
            grid.CurrentCell = grid[col.Index, nRow];
            grid.BeginEdit(false);
            ((ComboBox)grid.EditingControl).SelectedIndex = ((ComboBox)grid.EditingControl).FindStringExact("우수");
            grid.CurrentCell = grid[1, 1 - nRow];

            Assert.Equal("우수", ReadRpt("R2")["배수방식"]);
        }

        /// <summary>
        /// 삭제 hands the Delete key to the grid through Win32.SendMessage, which Mono does not
        /// deliver, so nothing happens here. The Delete key itself asks first: No keeps the report,
        /// Yes deletes it from the project file with its defects.
        /// </summary>
        [Fact]
        public void DeleteKeyAsksThenDeletesTheReportWithItsDefects()
        {
            FrmWork work = OpenWork("B1");
            XDataGrid grid = work.DgvRpt;
            SelectRow(grid, 1, "R2");
            Invoke(work, "tsbDelete_Click");
            Assert.Equal(1, Count("보고서정보", "WHERE 보고서번호='R2'"));

            // The Delete key under Mono removes the selected rows without raising UserDeletingRow, so the
            // grid's DeleteWarning is never asked; .NET raises it first, as done here.
            m_dialogs.Answer = text => DialogResult.No;
            Assert.False(PressDelete(grid));
            Assert.Equal(2, grid.Rows.Count);
            m_dialogs.Answer = text => DialogResult.Yes;
            Assert.True(PressDelete(grid));

            Assert.Equal(2, m_dialogs.Seen.Count);
            Assert.Equal(new[] { "R1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            Assert.Equal(0, Count("보고서정보", "WHERE 보고서번호='R2'"));
            Assert.Equal(0, Count("이상정보", "WHERE 보고서번호='R2'"));
            Assert.Equal(2, Count("이상정보", "WHERE 보고서번호='R1'"));
        }

        /// <summary>
        /// 저장 writes every change of the report table that is not in the project file yet (here
        /// with the grid's row autosave unhooked, XDataGrid.RemoveEventRowUpdate): an edited and an
        /// added report.
        /// </summary>
        [Fact]
        public void SaveWritesTheChangesOfTheReportTable()
        {
            FrmWork work = OpenWork("B1");
            work.DgvRpt.RemoveEventRowUpdate();
            DataTable dt = ((DataView)work.DgvRpt.DataSource).Table;
            dt.Select("보고서번호='R1'")[0]["관로번호"] = "P-NEW";
            work.AddRpt("R5");
            Assert.Equal(new object[] { "P-R1", 0 }, new object[] { ReadRpt("R1")["관로번호"], Count("보고서정보", "WHERE 보고서번호='R5'") });

            Invoke(work, "tsbSave_Click");

            Assert.Equal(new object[] { "P-NEW", 1 }, new object[] { ReadRpt("R1")["관로번호"], Count("보고서정보", "WHERE 보고서번호='R5' AND 사업코드='B1'") });
        }

        /// <summary>
        /// 출력 opens FrmPrintDgv with the table name as title; 미리보기 lays the list out on pages
        /// (60 reports: two portrait pages). Mono's preview dialog cannot print (its print button
        /// only writes "do print here").
        /// </summary>
        [Fact]
        public void PrintPreviewPagesTheReportList()
        {
            FrmWork work = OpenWork("B1");
            DataTable dt = ((DataView)work.DgvRpt.DataSource).Table;
            for (int i = 10; i < 68; i++)
                work.AddRpt("R" + i);
            Assert.Equal(60, Count("보고서정보", "WHERE 사업코드='B1'"));

            string sTitle = null;
            int nPages = -1;
            m_dialogs.OnForm = f =>
            {
                PrintPreviewDialog pd = f as PrintPreviewDialog;
                if (f is FrmPrintDgv)
                {
                    sTitle = Field<TextBox>(f, "txtTitle").Text;
                    ClickLater(f, "btnPreview");
                }
                else if (pd != null)
                {
                    f.BeginInvoke((Action)(() =>
                    {
                        Pump(() => PreviewPages(pd.PrintPreviewControl) != null);
                        nPages = PreviewPages(pd.PrintPreviewControl).Length;
                        pd.Close();
                        Form dgv = Application.OpenForms.Cast<Form>().First(o => o is FrmPrintDgv);
                        ClickLater(dgv, "btnClose");
                    }));
                }
                else
                    return false;
                return true;
            };
            Invoke(work, "tsbPrint_Click");

            Assert.Equal("보고서정보", sTitle);
            Assert.Equal(2, nPages);
        }

        /// <summary>
        /// 엑셀 puts the whole report table into a shown workbook (the stand-in writes it as CSV).
        /// </summary>
        [Fact]
        public void ExcelWritesTheReportList()
        {
            FrmWork work = OpenWork("B1");
            TextWriter stdout = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                Invoke(work, "tsbExcel_Click");
            }
            finally
            {
                Console.SetOut(stdout);
            }

            string output = captured.ToString();
            string path = output.Substring(output.IndexOf("-> ") + 3).Trim();
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.Empty(m_dialogs.Seen);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("사업코드,보고서번호,관로번호,", lines[0]);
            Assert.StartsWith("B1,R1,P-R1,", lines[1]);
            Assert.StartsWith("B1,R2,P-R2,", lines[2]);
        }

        // The Delete key as .NET's grid handles it: UserDeletingRow for each selected row, then, if
        // none is cancelled, the rows are removed.
        private static bool PressDelete(XDataGrid grid)
        {
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                DataGridViewRowCancelEventArgs e = new DataGridViewRowCancelEventArgs(row);
                typeof(DataGridView).GetMethod("OnUserDeletingRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
                if (e.Cancel) return false;
            }
            typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { Keys.Delete });
            return true;
        }
    }
}
