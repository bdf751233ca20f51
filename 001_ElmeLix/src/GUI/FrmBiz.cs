using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Control;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 공사(사업) 목록
    /// </summary>
    public partial class FrmBiz : Form
    {
        private FrmMain m_parent;
        private XDataGrid m_dgvBiz;

        public FrmBiz(FrmMain parent)
        {
            m_parent = parent;
            InitializeComponent();
        }

        /// <summary>
        /// The grid must exist and be bound before FrmMain calls ShowFrmBizDetails, which it does
        /// right after Show.
        /// </summary>
        private void FrmBiz_Load(object sender, EventArgs e)
        {
            InitDgvBiz();
            BindDgvBiz();
        }

        /// <summary>
        /// A pending cell edit is ended so the row change reaches the autosave before the form
        /// goes.
        /// </summary>
        private void FrmBiz_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_dgvBiz != null)
                m_dgvBiz.EndEdit();
        }

        /// <summary>
        /// 사업코드 is column 0 and the key. With autosave every added, changed or deleted row is
        /// written to 사업정보 at once.
        /// </summary>
        private void InitDgvBiz()
        {
            try
            {
                m_dgvBiz = new XDataGrid("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "", false, true, true, XDataGrid.DataSourceType.OLE);
                m_dgvBiz.AddUserControlColumns();
                m_dgvBiz.DeleteWarning = true;
                m_dgvBiz.doubleClickEvent += new DoubleClickEventHandler(m_dgvBiz_DoubleClick);
                pnlBiz.Controls.Add(m_dgvBiz);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ":" + ex.StackTrace);
            }
        }

        private void BindDgvBiz()
        {
            m_dgvBiz.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(m_dgvBiz.TableName, m_dgvBiz.ColumnNames, m_dgvBiz.Where, m_dgvBiz.PKColumnPos, m_dgvBiz.FKCode).DefaultView;
        }

        /// <summary>
        /// Opens FrmBizDetails on the grid's own table: in Add mode it appends a row, in Edit mode
        /// it changes the selected one; the grid's autosave writes either to the database.
        /// </summary>
        public void ShowFrmBizDetails(FormMode formMode)
        {
            // The grid's open cell edit is ended first, so its old value is not written back
            // over the row FrmBizDetails changes.
            m_dgvBiz.EndEdit();
            DataTable dtBiz = ((DataView)m_dgvBiz.DataSource).Table;
            string sBizCode = null;

            if (formMode == FormMode.Add)
            {
                FrmBizDetails frm = new FrmBizDetails(dtBiz);
                frm.formMode = FormMode.Add;
                // The added row is the table's last one.
                if (frm.ShowDialog() == DialogResult.OK && dtBiz.Rows.Count > 0)
                    sBizCode = dtBiz.Rows[dtBiz.Rows.Count - 1][0].ToString();
                frm.Dispose();
            }
            else if (m_dgvBiz.SelectedRows.Count > 0)
            {
                FrmBizDetails frm = new FrmBizDetails(dtBiz);
                frm.formMode = FormMode.Edit;
                frm.PKCode = m_dgvBiz.SelectedRows[0].Cells[m_dgvBiz.PKColumnPos].Value.ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                    sBizCode = m_dgvBiz.SelectedRows[0].Cells[m_dgvBiz.PKColumnPos].Value.ToString();
                frm.Dispose();
            }
            else
            {
                MessageBox.Show(ResStrMsg.NoSelectedBiz);
                return;
            }

            if (sBizCode != null)
            {
                foreach (DataGridViewRow row in m_dgvBiz.Rows)
                {
                    row.Selected = row.Cells[m_dgvBiz.PKColumnPos].Value.ToString() == sBizCode;
                }
            }
        }

        /// <summary>
        /// Deleting a business deletes its reports and their defects with it (the database
        /// cascades), so the same warning as the grid's Delete key is asked first.
        /// </summary>
        private void DeleteBizRows()
        {
            if (m_dgvBiz.SelectedRows.Count == 0)
            {
                MessageBox.Show(ResStrMsg.NoSelectedBiz);
                return;
            }
            if (MessageBox.Show(ResStrMsg.DeleteWithSubOK, ResStrMsg.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The rows are deleted in the bound view, which the grid follows; the autosave then
            // writes the deletion.
            List<DataRowView> arDel = new List<DataRowView>();
            foreach (DataGridViewRow row in m_dgvBiz.SelectedRows)
            {
                arDel.Add((DataRowView)row.DataBoundItem);
            }
            // No current cell while the rows go: Mono's grid would open its editor on a deleted row
            // and write that row's empty value into the row that takes its place.
            m_dgvBiz.CurrentCell = null;
            foreach (DataRowView drv in arDel)
            {
                drv.Delete();
            }
        }

        /// <summary>
        /// 선택된 사업의 보고서정보 화면 (FrmMain의 MDI 자식)
        /// </summary>
        private void ShowFrmWork()
        {
            if (m_dgvBiz.SelectedRows.Count == 0)
            {
                MessageBox.Show(ResStrMsg.NoSelectedBiz);
                return;
            }

            // FrmWork shows FKTitle beside its 사업코드 label.
            string sBizCode = m_dgvBiz.SelectedRows[0].Cells[m_dgvBiz.PKColumnPos].Value.ToString();
            FrmWork frm = new FrmWork(m_parent);
            frm.FKCode = sBizCode;
            frm.FKTitle = sBizCode;
            frm.MdiParent = m_parent;
            frm.Show();
        }

        private void m_dgvBiz_DoubleClick(int nCol, int nRow)
        {
            ShowFrmWork();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            ShowFrmBizDetails(FormMode.Add);
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            ShowFrmBizDetails(FormMode.Edit);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DeleteBizRows();
        }

        private void tsbRpt_Click(object sender, EventArgs e)
        {
            ShowFrmWork();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsbHelper_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL(Helper.Biz);
        }
    }
}
