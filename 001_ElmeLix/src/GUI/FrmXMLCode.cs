using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Data;

namespace ElmeLix.GUI
{
    /// <summary>
    /// XML 코드표 관리 (발주처 등)
    /// </summary>
    public partial class FrmXMLCode : Form
    {
        private FrmMain m_parent;
        private string m_sTable;           // 대상 코드표
        private XDataGrid m_dgvCode;

        public FrmXMLCode(FrmMain parent, string sTable)
        {
            m_parent = parent;
            m_sTable = sTable;
            InitializeComponent();
        }

        private void FrmXMLCode_Load(object sender, EventArgs e)
        {
            Text = m_sTable + " 관리";
            InitDgvCode();
            BindDgvCode();
        }

        /// <summary>
        /// A pending cell edit is ended so the change reaches the XML file before the form goes.
        /// </summary>
        private void FrmXMLCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_dgvCode != null)
                m_dgvCode.EndEdit();
        }

        /// <summary>
        /// The grid's XML autosave writes the whole code table with XmlData.SaveData on every row
        /// change. Only 발주처 may be edited, as in FrmXMLCodeDetails; other tables are shown
        /// read-only.
        /// </summary>
        private void InitDgvCode()
        {
            try
            {
                m_dgvCode = new XDataGrid(m_sTable, "", "", 0, "", false, false, true, XDataGrid.DataSourceType.XML);
                m_dgvCode.AddUserControlColumns();
                m_dgvCode.doubleClickEvent += new DoubleClickEventHandler(m_dgvCode_DoubleClick);
                pnlCode.Controls.Add(m_dgvCode);

                if (m_sTable != "발주처")
                {
                    m_dgvCode.SetAllColReadOnly();
                    tsbAdd.Enabled = false;
                    tsbInsert.Enabled = false;
                    tsbDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ":" + ex.StackTrace);
            }
        }

        private void BindDgvCode()
        {
            m_dgvCode.DataSource = XmlData.Instance.ExecuteQueryTable(m_sTable).DefaultView;
        }

        /// <summary>
        /// FrmXMLCodeDetails changes the code table itself: Add appends a row, Insert puts one
        /// before the selected row, Edit changes the row whose first column is the selected
        /// one's. The grid's open cell edit is ended first, so its old value is not written into
        /// the rows as they change.
        /// </summary>
        private void ShowFrmXMLCodeDetails(FormMode formMode)
        {
            m_dgvCode.EndEdit();
            DataTable dtCode = ((DataView)m_dgvCode.DataSource).Table;
            FrmXMLCodeDetails frm = new FrmXMLCodeDetails(dtCode);
            frm.formMode = formMode;

            if (formMode != FormMode.Add)
            {
                if (m_dgvCode.SelectedRows.Count == 0)
                {
                    MessageBox.Show(ResStrMsg.NoSelectedItem);
                    frm.Dispose();
                    return;
                }
                DataRow drSel = ((DataRowView)m_dgvCode.SelectedRows[0].DataBoundItem).Row;
                frm.PKCode = drSel[0].ToString();
                frm.RowPos = dtCode.Rows.IndexOf(drSel);
            }

            frm.ShowDialog();
            frm.Dispose();
        }

        private void DeleteCodeRows()
        {
            if (m_dgvCode.SelectedRows.Count == 0)
            {
                MessageBox.Show(ResStrMsg.NoSelectedItem);
                return;
            }
            if (MessageBox.Show(ResStrMsg.DeleteOK, ResStrMsg.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The rows are deleted in the bound view, which the grid follows; the autosave then
            // writes the deletion.
            List<DataRowView> arDel = new List<DataRowView>();
            foreach (DataGridViewRow row in m_dgvCode.SelectedRows)
            {
                arDel.Add((DataRowView)row.DataBoundItem);
            }
            // No current cell while the rows go: Mono's grid would open its editor on a deleted row
            // and write that row's empty value into the row that takes its place.
            m_dgvCode.CurrentCell = null;
            foreach (DataRowView drv in arDel)
            {
                drv.Delete();
            }
        }

        private void m_dgvCode_DoubleClick(int nCol, int nRow)
        {
            ShowFrmXMLCodeDetails(FormMode.Edit);
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            ShowFrmXMLCodeDetails(FormMode.Add);
        }

        private void tsbInsert_Click(object sender, EventArgs e)
        {
            ShowFrmXMLCodeDetails(FormMode.Insert);
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            ShowFrmXMLCodeDetails(FormMode.Edit);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DeleteCodeRows();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsbHelper_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL(Helper.XMLCode);
        }
    }
}
