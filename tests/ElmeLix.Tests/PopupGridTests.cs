using System.Data;
using System.Windows.Forms;
using ElmeLix.Control;
using ElmeLix.Data;
using Xunit;

namespace ElmeLix.Tests
{
    public class PopupGridTests
    {
        /// <summary>
        /// A "Grid" text cell of an XDataGrid opens FrmPopupGrid on the code table named by its column
        /// (배수방식 in the configuration XML). Choosing a code row writes its value into the cell the popup
        /// came from, even while that cell is in edit mode, and commits it to the bound row.
        /// </summary>
        [Fact]
        public void ChoosingACodeRowWritesItsValueIntoTheGridCell()
        {
            XmlData.Instance.LoadXml();
            DataTable dtRpt = new DataTable("보고서정보");
            dtRpt.Columns.Add("보고서번호");
            dtRpt.Columns.Add("배수방식");
            dtRpt.Rows.Add("R-001", "");
            dtRpt.AcceptChanges();

            using (Form host = new Form())
            {
                XDataGrid grid = new XDataGrid("보고서정보", "", "", 0, "", true, true, false, XDataGrid.DataSourceType.OLE);
                host.Controls.Add(grid);
                host.Show();
                grid.DataSource = dtRpt.DefaultView;
                grid.CurrentCell = grid[1, 0];
                grid.BeginEdit(false);      // the click that opens the popup puts the cell in edit mode (EditOnEnter)

                FrmPopupGrid popup = new FrmPopupGrid(grid, 1, 0, "배수방식", 0);
                popup.Show();
                DataGridView dgvCode = (DataGridView)popup.Controls.Find("dgvCode", true)[0];
                string sChosen = dgvCode.Rows[1].Cells["배수방식"].Value.ToString();
                dgvCode.CurrentCell = dgvCode.Rows[1].Cells[0];
                ((Button)popup.Controls.Find("btnOK", true)[0]).PerformClick();

                grid.EndEdit();
                Assert.Equal(sChosen, grid[1, 0].Value);
                Assert.Equal(sChosen, dtRpt.Rows[0]["배수방식"]);
                Assert.Equal(DataRowState.Modified, dtRpt.Rows[0].RowState);
                Assert.True(popup.IsDisposed);
            }
        }
    }
}
