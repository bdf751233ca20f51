/*
 * Shows one row of a DataTable in a small dialog, pairing each column with the label and text box
 * whose names end in that column's index. The caller builds the form with the table, then sets
 * formMode, PKCode and, for inserts, RowPos before showing it, because Load reads them. Load
 * labels and reveals one field per column, fills the fields from the row matched by PKCode when
 * editing, and sets the caption. OK or Enter validates, then appends, inserts or overwrites a row
 * in the caller's table and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElmeLix.Common;

namespace ElmeLix.GUI
{
    public partial class FrmXMLCodeDetails : Form
    {
        private DataTable m_dtData;                // 대상 테이블..
        private string m_FKCode;                   // 마스터 코드.
        private string m_PKCode;                   // 마스터 자식 코드.
        /// <summary>
        /// Row index used only by Insert mode; stays -1 unless the caller sets RowPos.
        /// </summary>
        private int m_nRowPos = -1;
        private FormMode m_formMode;
        public FormMode formMode
        {
            set { m_formMode = value; }
        }

        public string FKCode
        {
            get { return m_FKCode; }
            set { m_FKCode = value; }
        }

        public string PKCode
        {
            get { return m_PKCode; }
            set { m_PKCode = value; }
        }

        public int RowPos
        {
            set { m_nRowPos = value; }
        }

        public FrmXMLCodeDetails(DataTable dtData)
        {
            m_dtData = dtData;
            InitializeComponent();
        }

        /// <summary>
        /// Modes other than Add, Insert and Edit keep the designer caption and button text.
        /// </summary>
        private void FrmXMLCodeDetails_Load(object sender, EventArgs e)
        {
            InitControls();
            FillControls();
            if (m_formMode == FormMode.Add)
            {
                Text = "추가";
                btnOK.Text = "추가";
            }
            else if (m_formMode == FormMode.Insert)
            {
                Text = "삽입";
                btnOK.Text = "삽입";
            }
            else if (m_formMode == FormMode.Edit)
            {
                Text = "수정";
                btnOK.Text = "수정";
            }
        }

        /// <summary>
        ///  컨트롤 초기화..
        /// </summary>
        private void InitControls()
        {
            // The designer defines only indices 0 to 5, so the table must have at most six columns
            // or the control lookup finds nothing.
            for (int ii = 0; ii < m_dtData.Columns.Count; ii++)
            {
                Controls["lblTitle" + ii].Text = m_dtData.Columns[ii].ColumnName;
                Controls["lblTitle" + ii].Visible = true;
                Controls["txtContent" + ii].Visible = true;
            }
            // Only the table named "발주처" stays editable; for any other name every field and the OK
            // button are disabled, so the dialog only displays.
            if (m_dtData.TableName != "발주처")
            {
                for (int ii = 0; ii < m_dtData.Columns.Count; ii++)
                {
                    Controls["txtContent" + ii].Enabled = false;
                }
                btnOK.Enabled = false;
            }

            if (m_dtData.TableName == "발주처")
            {
                txtContent0.MaxLength = 25;
            }
            else if (m_dtData.TableName == "이상항목")
            {
                txtContent0.MaxLength = 20;
                txtContent1.MaxLength = 50;
            }
        }

        /// <summary>
        ///  컨트롤에 표시해줄 데이타 채우기..
        /// </summary>
        private void FillControls()
        {
            if (m_formMode == FormMode.Edit)
            {
                // Matches the first column against PKCode, doubling single quotes so a code like
                // O'K stays one filter literal; drData[0] needs at least one matching row.
                DataRow[] drData = m_dtData.Select(m_dtData.Columns[0].ColumnName + "='" + (m_PKCode ?? string.Empty).Replace("'", "''") + "'");
                for (int ii = 0; ii < m_dtData.Columns.Count; ii++)
                {
                    Controls["txtContent" + ii].Text = drData[0][ii].ToString();
                }
            }
        }

        private bool CheckValid()
        {
            // Only the first field is required; the other fields may be left empty.
            if (txtContent0.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("비어 있는 항목이 있습니다.", "확인");
                txtContent0.Focus();
                return false;
            }
            return true;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!CheckValid())
                return;
            // 추가..
            if (m_formMode == FormMode.Add)
            {
                DataRow drNew = m_dtData.NewRow();
                for (int ii = 0; ii < m_dtData.Columns.Count; ii++)
                {
                    drNew[ii] = Controls["txtContent" + ii].Text;
                }
                m_dtData.Rows.Add(drNew);
                drNew.EndEdit();
            }
            else if (m_formMode == FormMode.Insert)
            {
                DataRow drNew = m_dtData.NewRow();
                for (int ii = 0; ii < m_dtData.Columns.Count; ii++)
                {
                    drNew[ii] = Controls["txtContent" + ii].Text;
                }
                // RowPos 2 places the new row third and shifts the later rows down.
                m_dtData.Rows.InsertAt(drNew, m_nRowPos);
                drNew.EndEdit();
            }
            else if (m_formMode == FormMode.Edit)
            {
                // Same lookup as FillControls, so the edit lands on the row that was displayed.
                DataRow[] drEdit = m_dtData.Select(m_dtData.Columns[0].ColumnName + "='" + (m_PKCode ?? string.Empty).Replace("'", "''") + "'");
                drEdit[0].BeginEdit();
                for (int ii = 0; ii < m_dtData.Columns.Count; ii++)
                {
                    drEdit[0][ii] = Controls["txtContent" + ii].Text;
                }
                drEdit[0].EndEdit();
            }
            // OK tells the caller the table was changed; Cancel leaves it untouched.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmXMLCodeDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form see Enter before the focused text box
            // does, so Enter takes the same path as OK.
            if(e.KeyChar == '\r')
                btnUpdate_Click(this, null);
        }
    }
}
