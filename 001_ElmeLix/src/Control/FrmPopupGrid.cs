using System;
using System.Data;
using System.Windows.Forms;

using ElmeLix.Data;

namespace ElmeLix.Control
{
	/// <summary>
	/// XDataGrid에서 "Grid" 형식 열의 셀을 누르면 뜨는 코드표 창.
	/// 열 이름과 같은 이름의 코드표(XmlData)를 보여주고, 고른 행의 그 열 값을 원래 셀(grid[nCol, nRow])에 쓴다.
	/// 행을 더블클릭하거나 Enter 또는 확인으로 고른다.
	/// </summary>
	public partial class FrmPopupGrid : Form
	{
		private XDataGrid m_grid;		//값을 돌려줄 그리드
		private int m_nCol, m_nRow;		//값을 돌려줄 셀
		private string m_sColName;		//셀의 열 이름 = 코드표 이름 = 값을 가져올 코드표의 열
		private int m_nMode;			//0: 값 하나를 골라 셀에 쓰고 닫는다 (호출하는 쪽은 0만 쓴다)

		public FrmPopupGrid(XDataGrid grid, int nCol, int nRow, string colName, int mode)
		{
			InitializeComponent();
			m_grid = grid;
			m_nCol = nCol;
			m_nRow = nRow;
			m_sColName = colName;
			m_nMode = mode;

			this.Text = colName;
			dgvCode.DataSource = XmlData.Instance.ExecuteQueryTable(colName);
		}

		private void FrmPopupGrid_Load(object sender, EventArgs e)
		{
			//열 폭을 값에 맞춘다
			dgvCode.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
		}

		/// <summary>
		/// 코드표의 nRow번째 행 값을 원래 셀에 쓰고 창을 닫는다.
		/// 행 편집까지 끝내므로 XDataGrid의 자동 저장(RowChanged)이 일어난다.
		/// </summary>
		private void SelectRow(int nRow)
		{
			if (nRow < 0) return;

			DataRowView drv = (DataRowView)dgvCode.Rows[nRow].DataBoundItem;
			m_grid[m_nCol, m_nRow].Value = drv[m_sColName];
			//셀이 편집 중이면 편집 상자에도 새 값을 보여준다(편집 상자의 옛 값이 다시 쓰이지 않게)
			if (m_grid.IsCurrentCellInEditMode) m_grid.RefreshEdit();
			((DataView)m_grid.DataSource)[m_nRow].EndEdit();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void dgvCode_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			SelectRow(e.RowIndex);
		}

		private void dgvCode_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && dgvCode.CurrentRow != null)
			{
				e.Handled = true;
				SelectRow(dgvCode.CurrentRow.Index);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (dgvCode.CurrentRow != null) SelectRow(dgvCode.CurrentRow.Index);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
