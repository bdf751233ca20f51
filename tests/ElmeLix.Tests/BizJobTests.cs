using System.Linq;
using System.Windows.Forms;
using ElmeLix.Control;
using ElmeLix.GUI;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The business jobs in the business list (FrmBiz) the main window opens after the
    /// login (adding a business is in FormTests).
    /// </summary>
    [Collection("Project database")]
    public class BizJobTests : BizRptJobBase
    {
        /// <summary>
        /// The list shows the project's businesses; 사업수정 on B2 changes its name and its code,
        /// and its reports follow the new code in the project file.
        /// </summary>
        [Fact]
        public void ListEditsABusinessAndItsReportsFollowTheNewCode()
        {
            FrmBiz biz = OpenBizList();
            XDataGrid grid = Field<XDataGrid>(biz, "m_dgvBiz");
            Assert.Equal(new[] { "B1", "B2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));

            grid.CurrentCell = grid.Rows[1].Cells["사업명"];     // B2's name clicked: its editor opens
            SelectRow(grid, 0, "B2");
            m_dialogs.OnForm = f =>
            {
                if (!(f is FrmBizDetails)) return false;
                Assert.Equal("우수관로 조사", Field<TextBox>(f, "txt사업명").Text);
                Field<TextBox>(f, "txtPKColNameBiz").Text = "B3";
                Field<TextBox>(f, "txt사업명").Text = "우수관로 정밀조사";
                ClickLater(f, "btnOK");
                return true;
            };
            Invoke(biz, "tsbUpdate_Click");
            grid.CurrentCell = grid.Rows[0].Cells["사업명"];     // then B1

            Assert.Equal(1, Count("사업정보", "WHERE 사업코드='B3' AND 사업명='우수관로 정밀조사'"));
            Assert.Equal(0, Count("사업정보", "WHERE 사업코드='B2'"));
            Assert.Equal(1, Count("보고서정보", "WHERE 사업코드='B3' AND 보고서번호='R9'"));
            Assert.Empty(m_dialogs.Seen);
        }

        /// <summary>
        /// 삭제 asks first; No keeps the business, Yes deletes it from the project file with
        /// its reports and their defects, and the other business keeps its own.
        /// </summary>
        [Fact]
        public void DeleteAsksThenTakesTheBusinessWithItsReportsAndDefects()
        {
            FrmBiz biz = OpenBizList();
            XDataGrid grid = Field<XDataGrid>(biz, "m_dgvBiz");
            grid.CurrentCell = grid.Rows[0].Cells["사업명"];     // B1's name clicked: its editor opens
            SelectRow(grid, 0, "B1");
            m_dialogs.Answer = text => DialogResult.No;
            Invoke(biz, "tsbDelete_Click");
            Assert.Equal(1, Count("사업정보", "WHERE 사업코드='B1'"));

            m_dialogs.Answer = text => DialogResult.Yes;
            Invoke(biz, "tsbDelete_Click");
            grid.CurrentCell = grid.Rows[0].Cells["사업코드"];    // then B2

            Assert.Equal(2, m_dialogs.Seen.Count);
            Assert.Equal(1, Count("사업정보", "WHERE 사업코드='B2' AND 사업명='우수관로 조사'"));
            Assert.Equal(new[] { "B2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
            Assert.Equal(0, Count("사업정보", "WHERE 사업코드='B1'"));
            Assert.Equal(0, Count("보고서정보", "WHERE 사업코드='B1'"));
            Assert.Equal(0, Count("이상정보", "WHERE 보고서번호 IN ('R1', 'R2')"));
            Assert.Equal(1, Count("이상정보", "WHERE 보고서번호='R9'"));
        }

        /// <summary>
        /// 보고서정보 opens the chosen business's reports as a child window of the main window, with
        /// the business code in its header and only that business's reports.
        /// </summary>
        [Fact]
        public void ReportsOfTheChosenBusinessOpenInTheMainWindow()
        {
            FrmWork work = OpenWork("B2");

            Assert.Same(m_main, work.MdiParent);
            Assert.True(work.Visible);
            Assert.Equal("B2", Field<ToolStripTextBox>(work, "txtCategory1").Text);
            Assert.Equal(new[] { "R9" }, work.DgvRpt.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["보고서번호"].Value.ToString()));
        }
    }
}
