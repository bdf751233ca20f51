/*
 * Dialog that takes a new report number, rejects it when it is blank after trimming or already
 * present in 보고서정보, and otherwise passes it to the parent form's AddRpt. OK runs CheckValid first,
 * which tests for blank text before any database query, then dispatches on the parent's runtime
 * type. An exception from the query or from AddRpt is shown and keeps the dialog open; only a
 * successful pass sets DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ElmeLix.Common;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 새 보고서번호 입력
    /// </summary>
    public partial class FrmRptNew : Form
    {
        private Form m_parent;     // FrmWork 또는 FrmRptDetails

        /// <summary>
        /// The parent is FrmWork or FrmRptDetails; both add the report row themselves through
        /// their AddRpt.
        /// </summary>
        public FrmRptNew(Form parent)
        {
            m_parent = parent;
            InitializeComponent();
        }

        /// <summary>
        /// Report numbers are unique across every business of the project, so the whole of
        /// 보고서정보 is counted.
        /// </summary>
        private bool IsRptExist(string sRptNo)
        {
            OleDbConnection conn = new OleDbConnection(OleMgr.Instance.GetDBConnString(Constant.Provider, Constant.DataSource));
            try
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT COUNT(*) FROM 보고서정보 WHERE 보고서번호=?", conn);
                // OLE DB binds ? placeholders by position, so the parameter name is ignored and
                // the order of Add calls matters.
                cmd.Parameters.AddWithValue("@보고서번호", sRptNo);
                // A count of 1 or more means the number is a duplicate.
                return (int)cmd.ExecuteScalar() > 0;
            }
            finally
            {
                // This also runs when the query throws, and the exception then reaches
                // btnOK_Click's catch.
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
            }
        }

        private bool CheckValid()
        {
            string sRptNo = txtRptNo.Text.Trim();
            if (sRptNo.Length == 0)
            {
                MessageBox.Show(ResStrMsg.EmptyItemExist, ResStrMsg.OK);
                txtRptNo.Focus();
                return false;
            }
            if (IsRptExist(sRptNo))
            {
                MessageBox.Show(ResStrMsg.SameRptExit, ResStrMsg.OK);
                txtRptNo.Focus();
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckValid())
                    return;

                // This is trimmed the same way as in CheckValid, so the number that is added
                // matches the one that was checked.
                string sRptNo = txtRptNo.Text.Trim();
                // A parent of any other type adds nothing, yet the dialog still closes with OK.
                if (m_parent is FrmWork)
                    ((FrmWork)m_parent).AddRpt(sRptNo);
                else if (m_parent is FrmRptDetails)
                    ((FrmRptDetails)m_parent).AddRpt(sRptNo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here skips setting DialogResult, so the user can correct the number
                // and retry.
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
