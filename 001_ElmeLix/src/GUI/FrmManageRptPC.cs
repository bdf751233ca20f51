/*
 * Copies reports between two database files: the current project at Constant.DataSource and an
 * outer file that the user opens or creates, in either direction. On load two XDataGrid grids are
 * built into panel1 and panel2, and the current-side combo is filled with 사업정보 rows. Picking a
 * 사업코드 in either combo reloads that side's grid with its 보고서정보 rows. Export and merge check the
 * selections, then run ExportProj or ImportProj, which insert the 사업정보 row if the destination
 * lacks it, then each selected report with its 이상정보 rows, all in one transaction on the
 * destination. The outer side is driven by the path in txtOutProj, so a file must be opened or
 * created before anything is exported.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using fenriza.daolib.core;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Apps;

using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace ElmeLix.GUI
{
    public partial class FrmManageRptPC : Form
    {
        /// <summary>
        /// Grid for the current database's reports. It is created in InitDgvCurRpt, refilled by
        /// BindDgvCurRptByFKCode, and its selected rows are what ExportProj copies.
        /// </summary>
        private XDataGrid m_dgvCurRpt;
        /// <summary>
        /// Grid for the outer file's reports. It is created in InitDgvOutRpt, refilled by
        /// BindDgvOutRptByFKCode, and its selected rows are what ImportProj copies.
        /// </summary>
        private XDataGrid m_dgvOutRpt;

        public FrmManageRptPC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both grids must exist before BindCboCurBiz runs, because binding selects a row and calls
        /// the handler that assigns m_dgvCurRpt.DataSource; with the order reversed that assignment
        /// would hit a null field.
        /// </summary>
        private void FrmManageRptPC_Load(object sender, EventArgs e)
        {
            InitDgvCurRpt();
            InitDgvOutRpt();

            this.BindCboCurBiz();

            // txtCurProj is read-only, so this path is shown only for information; the copy
            // routines read Constant.DataSource directly.
            txtCurProj.Text = Constant.DataSource;
        }

        /// <summary>
        /// The predicate 사업코드='' gives the grid its column layout from DBHelper.dicColsString while
        /// leaving it empty, unless rows with an empty code exist. Real rows arrive once a 사업코드 is
        /// selected. The only argument that differs from InitDgvOutRpt is the third boolean, which
        /// is false here and true there.
        /// </summary>
        private void InitDgvCurRpt() //현재 프로젝트 보고서
        {
            string strPredicate = "WHERE 사업코드=''";

            m_dgvCurRpt = new XDataGrid("보고서정보",
                    DBHelper.dicColsString["보고서정보"],
                    strPredicate,
                    1, "",
                    false, true,
                    false,
                    XDataGrid.DataSourceType.OLE);

            // The grid is built in code rather than in the designer, so its header and cell fonts
            // are set here.
            m_dgvCurRpt.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_dgvCurRpt.DefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            m_dgvCurRpt.AddUserControlColumns();
            // All columns are made read-only, so the grid is used only to pick report rows, not to
            // edit them.
            m_dgvCurRpt.SetAllColReadOnly();

            // The current-project grid goes into the left panel; its outer counterpart goes into
            // panel2 on the right.
            this.panel1.Controls.Add(m_dgvCurRpt);
        }

        /// <summary>
        /// Builds the outer-file grid the same way as InitDgvCurRpt, with an empty initial filter,
        /// and puts it into panel2.
        /// </summary>
        private void InitDgvOutRpt() //외부 프로젝트 보고서
        {
            string strPredicate = "WHERE 사업코드=''";

            m_dgvOutRpt = new XDataGrid("보고서정보",
                    DBHelper.dicColsString["보고서정보"], 
                    strPredicate,
                    1, "",
                    false, true,
                    true,
                    XDataGrid.DataSourceType.OLE);

            m_dgvOutRpt.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_dgvOutRpt.DefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));


            m_dgvOutRpt.AddUserControlColumns();
            m_dgvOutRpt.SetAllColReadOnly();

            this.panel2.Controls.Add(m_dgvOutRpt);
        }

        private void BindCboCurBiz()
        {
            // The empty predicate loads every 사업정보 row of the current database. Both display and
            // value members are 사업코드, so SelectedValue is the code used in every filter and copy
            // below.
            cboCurBiz.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            cboCurBiz.DisplayMember = "사업코드";
            cboCurBiz.ValueMember = "사업코드";

            // If the table is empty, nothing is selected and the grid keeps whatever it last
            // showed. Otherwise the last row is chosen; with three rows, SelectedIndex becomes 2.
            // The handler is then called directly so the grid matches that selection whether or
            // not setting the index already raised the event.
            if (cboCurBiz.Items.Count > 0)
            {
                cboCurBiz.SelectedIndex = cboCurBiz.Items.Count - 1;
                this.cboCurBiz_SelectedIndexChanged(null, null);
            }
        }


        /// <summary>
        /// Reads 사업정보 from the file named in txtOutProj through OleMgr and binds only the first
        /// table of the returned set. It is called after opening or creating a file and after an
        /// export, since an export may add a business row.
        /// </summary>
        private void BindCboOutBiz()
        {
            cboOutBiz.DataSource = OleMgr.Instance.GetDataSet(Constant.Provider, txtOutProj.Text.Trim(), "사업정보", DBHelper.dicColsString["사업정보"]).Tables[0];
            cboOutBiz.DisplayMember = "사업코드";
            cboOutBiz.ValueMember = "사업코드";

            if (cboOutBiz.Items.Count > 0)
            {
                cboOutBiz.SelectedIndex = cboOutBiz.Items.Count - 1;
                this.cboOutBiz_SelectedIndexChanged(null, null);
            }
        }

        private void BindDgvCurRptByFKCode(string FKCode)
        {
            // Single quotes are doubled so the code stays inside the SQL literal; for example, A'B
            // becomes 사업코드='A''B'. This helper passes a full WHERE clause to ExecuteQueryTable.
            string strPredicate = "WHERE 사업코드='" + FKCode.Replace("'", "''") + "'";

            m_dgvCurRpt.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보",
                                                                                                                DBHelper.dicColsString["보고서정보"],
                                                                                                                strPredicate,
                                                                                                                1, "").DefaultView;
        }

        /// <summary>
        /// Unlike the current-side helper, this one passes only the condition, without WHERE,
        /// because it goes to OleMgr.GetDataSet rather than to ExecuteQueryTable.
        /// </summary>
        private void BindDgvOutRptByFKCode(string FKCode)
        {
            string strPredicate = "사업코드='" + FKCode.Replace("'", "''") + "'";

            m_dgvOutRpt.DataSource = OleMgr.Instance.GetDataSet(Constant.Provider, txtOutProj.Text.Trim(), "보고서정보", DBHelper.dicColsString["보고서정보"], strPredicate).Tables[0].DefaultView;
        }

        #region "EVENT"

        private void cboCurBiz_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDgvCurRptByFKCode(cboCurBiz.SelectedValue.ToString());
        }

        private void cboOutBiz_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null SelectedValue into an empty string. The filter then
            // becomes 사업코드='', which matches the grid's empty starting state.
            BindDgvOutRptByFKCode(Convert.ToString(cboOutBiz.SelectedValue));
        }

        /// <summary>
        /// Copies the selected current-project reports into the outer file. It uses three
        /// connections: a source, a destination that carries the transaction, and a second
        /// destination connection used only for existence counts. The counts run outside the
        /// transaction. Any exception rolls back every insert and is rethrown to btnExport_Click.
        /// </summary>
        private void ExportProj()
        {
            //선택된 프로젝트 DBFile로 내보내기
            prgWork.Maximum = m_dgvCurRpt.SelectedRows.Count - 1;
            // The bar value starts at 0 and advances by one for each selected row that the loop
            // handles.
            prgWork.Step = 1;
            prgWork.Value = 0;

            //From Proj
            string conntStrFrom = OleMgr.Instance.GetDBConnString(Constant.Provider, Constant.DataSource);
            OleDbConnection connFrom = null;
            OleDbCommand cmdSelectRpt = null;
            OleDbCommand cmdSelectIss = null;
            OleDbDataReader drRptFrom = null;
            OleDbDataReader drIssFrom = null;

            string conntStrTo = OleMgr.Instance.GetDBConnString(Constant.Provider, txtOutProj.Text.Trim());
            OleDbConnection connTo = null;
            OleDbCommand cmdInsertBizTo = null;
            OleDbCommand cmdInsertRptTo = null;
            OleDbCommand cmdInsertIssTo = null;
            OleDbConnection connToJust4Count = null;
            OleDbCommand cmdCountTo = null;

            OleDbTransaction myTran = null;
            try
            {
                connFrom = new OleDbConnection(conntStrFrom.ToString());
                connTo = new OleDbConnection(conntStrTo.ToString());
                connToJust4Count = new OleDbConnection(conntStrTo.ToString());


                connFrom.Open();
                connTo.Open();
                connToJust4Count.Open();
                // Only connTo holds the transaction. ADO.NET refuses to run a command on a
                // connection with a pending local transaction unless that command's Transaction is
                // set, which is why every insert command below gets myTran.
                myTran = connTo.BeginTransaction();

                cmdCountTo = new OleDbCommand(DBHelper.dicCountQuery["사업정보"], connToJust4Count);
                DBHelper.GetCmdParams("사업정보", "사업코드", cboCurBiz.SelectedValue.ToString(),cmdCountTo);
                // A 사업정보 row is inserted only when the destination has no row with this 사업코드, so
                // exporting several times under the same business adds it once.
                if (Convert.ToInt32(cmdCountTo.ExecuteScalar()) == 0) //같은 사업코드가 없으면
                {
                    cmdInsertBizTo = new OleDbCommand(DBHelper.dicInsertQuery["사업정보"], connTo);
                    cmdInsertBizTo.Transaction = myTran;

                    // The row to insert comes from the combo's own DataTable, filtered down to the
                    // selected code. dvCurBiz[0] exists because SelectedValue was taken from that
                    // same table.
                    DataView dvCurBiz = new DataView((DataTable)cboCurBiz.DataSource);
                    dvCurBiz.RowFilter = "사업코드='" + cboCurBiz.SelectedValue.ToString() + "'";

                    DBHelper.GetCmdParams("사업정보", dvCurBiz[0], cmdInsertBizTo);
                    cmdInsertBizTo.ExecuteNonQuery();
                }

                // Walks Rows and tests Selected instead of reading SelectedRows, so reports are
                // copied in the order the grid shows them.
                foreach (DataGridViewRow dgvRow in m_dgvCurRpt.Rows)
                {
                    if (dgvRow.Selected)
                    {
                        cmdSelectRpt = new OleDbCommand(DBHelper.dicSelectQuery["보고서정보"], connFrom);
                        // Only 보고서번호 is taken from the grid. The full source row is read again
                        // from the database, and that reader is handed directly to GetCmdParams to
                        // fill the insert.
                        DBHelper.GetCmdParams("보고서정보", "보고서번호", dgvRow.Cells["보고서번호"].Value, cmdSelectRpt);
                        drRptFrom = cmdSelectRpt.ExecuteReader();
                        // If the number is no longer found in the source, nothing is copied for
                        // this row, but the reader is still closed and the progress bar still
                        // advances.
                        if (drRptFrom.Read())
                        {
                            cmdCountTo = new OleDbCommand(DBHelper.dicCountQuery["보고서정보"], connToJust4Count);
                            DBHelper.GetCmdParams("보고서정보", "보고서번호", drRptFrom["보고서번호"], cmdCountTo);
                            // A zero count means the destination has no report with this number.
                            // In that case the report and all of its 이상정보 rows are inserted.
                            // Otherwise a warning is shown for this report only, the loop goes on,
                            // and the other reports are still committed.
                            if (Convert.ToInt32(cmdCountTo.ExecuteScalar()) == 0)
                            {
                                #region "보고서 입력"
                                cmdInsertRptTo = new OleDbCommand(DBHelper.dicInsertQuery["보고서정보"], connTo);
                                cmdInsertRptTo.Transaction = myTran;

                                DBHelper.GetCmdParams("보고서정보", drRptFrom, cmdInsertRptTo);
                                cmdInsertRptTo.ExecuteNonQuery();
                                #endregion

                                #region "이상정보 입력"
                                // Selects every 이상정보 row that belongs to the report just inserted.
                                // Each row is copied by its own insert command enlisted in the
                                // same transaction.
                                cmdSelectIss = new OleDbCommand(DBHelper.dicSelectQueryAll["이상정보"] +
                                                                " WHERE 보고서번호=@보고서번호" 
                                                                ,connFrom);
                                DBHelper.GetCmdParams("이상정보", "보고서번호", drRptFrom["보고서번호"], cmdSelectIss);
                                drIssFrom = cmdSelectIss.ExecuteReader();
                                while (drIssFrom.Read())
                                {
                                    cmdInsertIssTo = new OleDbCommand(DBHelper.dicInsertQuery["이상정보"], connTo);
                                    cmdInsertIssTo.Transaction = myTran;

                                    DBHelper.GetCmdParams("이상정보", drIssFrom, cmdInsertIssTo);
                                    cmdInsertIssTo.ExecuteNonQuery();
                                }
                                #endregion
                            }
                            else
                            {
                                MessageBox.Show("같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        // The report reader is closed on every pass before the next ExecuteReader
                        // on connFrom reuses the variable. The finally block closes whichever
                        // reader is still open if an exception cuts a pass short.
                        drRptFrom.Close();
                        this.prgWork.PerformStep();
                    }
                }

                // The commit happens only after every selected row has been handled, so a failure
                // on any report also undoes the 사업정보 insert and all earlier reports.
                myTran.Commit();
            }
            catch
            {
                if (myTran != null) myTran.Rollback();
                throw;            
            }
            finally
            {
                // Readers are closed before their connections. The IsClosed and State checks mean
                // that objects already closed in the try block are not closed again.
                if (drRptFrom!=null)
                {
                    if (!drRptFrom.IsClosed) drRptFrom.Close();
                    drRptFrom = null;
                }

                if (drIssFrom != null)
                {
                    if (!drIssFrom.IsClosed) drIssFrom.Close();
                    drIssFrom = null;
                }



                if (connFrom!=null)
                {
                    if (connFrom.State != ConnectionState.Closed) connFrom.Close();
                    connFrom = null;
                }

                if (connTo!=null)
                {
                    if (connTo.State != ConnectionState.Closed) connTo.Close();
                    connTo = null;
                }

                if (connToJust4Count!=null)
                {
                    if (connToJust4Count.State != ConnectionState.Closed) connToJust4Count.Close();
                    connToJust4Count = null;
                }
            }

        }

        /// <summary>
        /// Does the reverse of ExportProj. The outer file is the source, the current database is
        /// the destination, and the selection comes from cboOutBiz and m_dgvOutRpt. The steps, the
        /// duplicate checks and the rollback-and-rethrow behaviour are the same.
        /// </summary>
        private void ImportProj()
        {
            //선택된 프로젝트 파일에서 가져오기
            prgWork.Maximum = m_dgvOutRpt.Rows.Count - 1;
            prgWork.Step = 1;
            prgWork.Value = 0;

            //From Proj
            string conntStrFrom = OleMgr.Instance.GetDBConnString(Constant.Provider, txtOutProj.Text.Trim());
            OleDbConnection connFrom = null;
            OleDbCommand cmdSelectRpt = null;
            OleDbCommand cmdSelectIss = null;
            OleDbDataReader drRptFrom = null;
            OleDbDataReader drIssFrom = null;

            string conntStrTo = OleMgr.Instance.GetDBConnString(Constant.Provider, Constant.DataSource);
            OleDbConnection connTo = null;
            OleDbCommand cmdInsertBizTo = null;
            OleDbCommand cmdInsertRptTo = null;
            OleDbCommand cmdInsertIssTo = null;
            OleDbConnection connToJust4Count = null;
            OleDbCommand cmdCountTo = null;

            OleDbTransaction myTran = null;
            try
            {
                connFrom = new OleDbConnection(conntStrFrom.ToString());
                connTo = new OleDbConnection(conntStrTo.ToString());
                connToJust4Count = new OleDbConnection(conntStrTo.ToString());


                connFrom.Open();
                connTo.Open();
                connToJust4Count.Open();
                myTran = connTo.BeginTransaction();

                cmdCountTo = new OleDbCommand(DBHelper.dicCountQuery["사업정보"], connToJust4Count);
                // The existence check and the possible 사업정보 insert now target the current
                // database, using the outer combo's selected code and its DataTable row.
                DBHelper.GetCmdParams("사업정보", "사업코드", cboOutBiz.SelectedValue.ToString(), cmdCountTo);
                if (Convert.ToInt32(cmdCountTo.ExecuteScalar()) == 0) //같은 사업코드가 없으면
                {
                    cmdInsertBizTo = new OleDbCommand(DBHelper.dicInsertQuery["사업정보"], connTo);
                    cmdInsertBizTo.Transaction = myTran;

                    DataView dvCurBiz = new DataView((DataTable)cboOutBiz.DataSource);
                    dvCurBiz.RowFilter = "사업코드='" + cboOutBiz.SelectedValue.ToString() + "'";

                    DBHelper.GetCmdParams("사업정보", dvCurBiz[0], cmdInsertBizTo);
                    cmdInsertBizTo.ExecuteNonQuery();
                }

                foreach (DataGridViewRow dgvRow in m_dgvOutRpt.Rows)
                {
                    if (dgvRow.Selected)
                    {
                        cmdSelectRpt = new OleDbCommand(DBHelper.dicSelectQuery["보고서정보"], connFrom);
                        DBHelper.GetCmdParams("보고서정보", "보고서번호", dgvRow.Cells["보고서번호"].Value, cmdSelectRpt);
                        drRptFrom = cmdSelectRpt.ExecuteReader();
                        if (drRptFrom.Read())
                        {
                            cmdCountTo = new OleDbCommand(DBHelper.dicCountQuery["보고서정보"], connToJust4Count);
                            DBHelper.GetCmdParams("보고서정보", "보고서번호", drRptFrom["보고서번호"], cmdCountTo);
                            // Report numbers already present in the current database are skipped
                            // with a warning. The remaining selected reports are still merged.
                            if (Convert.ToInt32(cmdCountTo.ExecuteScalar()) == 0)
                            {
                                #region "보고서 입력"
                                cmdInsertRptTo = new OleDbCommand(DBHelper.dicInsertQuery["보고서정보"], connTo);
                                cmdInsertRptTo.Transaction = myTran;

                                DBHelper.GetCmdParams("보고서정보", drRptFrom, cmdInsertRptTo);
                                cmdInsertRptTo.ExecuteNonQuery();
                                #endregion

                                #region "이상정보 입력"
                                cmdSelectIss = new OleDbCommand(DBHelper.dicSelectQueryAll["이상정보"] +
                                                                " WHERE 보고서번호=@보고서번호"
                                                                , connFrom);
                                DBHelper.GetCmdParams("이상정보", "보고서번호", drRptFrom["보고서번호"], cmdSelectIss);
                                drIssFrom = cmdSelectIss.ExecuteReader();
                                while (drIssFrom.Read())
                                {
                                    cmdInsertIssTo = new OleDbCommand(DBHelper.dicInsertQuery["이상정보"], connTo);
                                    cmdInsertIssTo.Transaction = myTran;

                                    DBHelper.GetCmdParams("이상정보", drIssFrom, cmdInsertIssTo);
                                    cmdInsertIssTo.ExecuteNonQuery();
                                }
                                #endregion
                            }
                            else
                            {
                                MessageBox.Show("같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        drRptFrom.Close();
                        this.prgWork.PerformStep();
                    }
                }

                // Commits every merged report and the 사업정보 row together; on any exception the
                // catch below undoes them all and rethrows to btnMerge_Click.
                myTran.Commit();
            }
            catch
            {
                if (myTran != null) myTran.Rollback();
                throw;
            }
            finally
            {
                if (drRptFrom != null)
                {
                    if (!drRptFrom.IsClosed) drRptFrom.Close();
                    drRptFrom = null;
                }

                if (drIssFrom != null)
                {
                    if (!drIssFrom.IsClosed) drIssFrom.Close();
                    drIssFrom = null;
                }



                if (connFrom != null)
                {
                    if (connFrom.State != ConnectionState.Closed) connFrom.Close();
                    connFrom = null;
                }

                if (connTo != null)
                {
                    if (connTo.State != ConnectionState.Closed) connTo.Close();
                    connTo = null;
                }

                if (connToJust4Count != null)
                {
                    if (connToJust4Count.State != ConnectionState.Closed) connToJust4Count.Close();
                    connToJust4Count = null;
                }
            }

        }

        /// <summary>
        /// Creates a new outer project by copying the template cyvibex.mdb.org from
        /// Constant.DBFolder to the chosen path. The suggested name is "cyvibex_" followed by
        /// Utility.GetDateNowStringLY().
        /// </summary>
        private void btnCreateDBFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSaveProj = new SaveFileDialog();

            dlgSaveProj.InitialDirectory = Constant.DBFolder;
            dlgSaveProj.OverwritePrompt = true; //기존파일 겹침 확인
            dlgSaveProj.FileName = "cyvibex_" + Utility.GetDateNowStringLY();
            dlgSaveProj.Filter = "프로젝트(*.mdb)|*.mdb";

            if (dlgSaveProj.ShowDialog() == DialogResult.OK)
            {
                // The overwrite flag is true because the dialog has already asked before replacing
                // an existing file; with false, File.Copy throws IOException when the target
                // exists.
                File.Copy(Constant.DBFolder + @"\cyvibex.mdb.org", dlgSaveProj.FileName, true);
                
                txtOutProj.Text = dlgSaveProj.FileName;

                // The new path becomes the outer project, and its 사업정보 rows are bound straight
                // away, so the combo and grid reflect the new file.
                BindCboOutBiz();
            }
        }

        private void btnOpenDBFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpenProj = new OpenFileDialog();

            dlgOpenProj.Title = "Open Project File...";
            dlgOpenProj.InitialDirectory = Constant.DBFolder;
            // Both .mdb and .accdb files can be opened, while the create button produces only .mdb
            // files.
            dlgOpenProj.Filter = "프로젝트(*.mdb;*.accdb)|*.mdb;*.accdb";

            if (dlgOpenProj.ShowDialog() == DialogResult.OK)
            {
                txtOutProj.Text = dlgOpenProj.FileName;

                BindCboOutBiz();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export needs three things: a current business, at least one selected report, and a
            // non-empty outer path. Each missing item stops the export with its own message,
            // before any connection is opened.
            if (cboCurBiz.SelectedIndex < 0)
            {
                MessageBox.Show("선택된 사업정보가 없습니다.");
                return;
            }

            if (m_dgvCurRpt.SelectedRows.Count == 0)
            {
                MessageBox.Show("선택된 보고서가 없습니다.");
                return;
            }

            if (txtOutProj.Text.Trim().Length == 0)
            {
                MessageBox.Show("선택된 프로젝트파일이 없습니다. 새로생성하거나 선택해주세요.");
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ExportProj();
                // The outer combo is rebound because ExportProj may have added a 사업정보 row.
                // FindString then selects the first item whose text begins with the exported code;
                // for example, A1 would match an A10 listed before it.
                BindCboOutBiz();
                cboOutBiz.SelectedIndex = cboOutBiz.FindString(cboCurBiz.SelectedValue.ToString());
                MessageBox.Show("내보내기 작업 완료.");
            }
            catch (Exception ex)
            {
                // Any exception from ExportProj arrives here after the rollback and is shown as
                // its message only.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            // An outer business can only be selected after BindCboOutBiz has loaded rows from a
            // file, so this check also stands in for the path check that export does.
            if (cboOutBiz.SelectedIndex < 0)
            {
                MessageBox.Show("선택된 사업정보가 없습니다.");
                return;
            }

            if (m_dgvOutRpt.SelectedRows.Count == 0)
            {
                MessageBox.Show("선택된 보고서가 없습니다.");
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ImportProj();
                // The current combo is rebound to pick up a 사업정보 row that ImportProj may have
                // inserted. The merged code is then selected with the same prefix match used after
                // export.
                BindCboCurBiz();
                cboCurBiz.SelectedIndex = cboCurBiz.FindString(cboOutBiz.SelectedValue.ToString());
                MessageBox.Show("합치기 작업 완료.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void lnkSelAllCurRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Selects every row in the grid; ExportProj reads each row's Selected flag, so all
            // listed reports are exported.
            m_dgvCurRpt.SelectAll();
        }

        private void lnkSelAllOutRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Selects every outer row, so ImportProj merges every listed report.
            m_dgvOutRpt.SelectAll();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Opens this form's help page through Utility.NavagateURL; the page address is fixed
            // in the code.
            Utility.NavagateURL("http://www.manual-site.example/help/ManageRptPC.html");
        }
        #endregion

        
    }
}
