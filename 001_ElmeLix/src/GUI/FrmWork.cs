/*
 * Shows one project's reports in an upper grid and the defect records of the selected report in a
 * lower grid, with toolbars and context menus to add, edit, delete, save, print, search and export
 * either list. On Load the report grid is built and filtered by FKCode, and then the defect grid
 * is built. After that, every change of report selection rebinds the defect grid through
 * BindDgvDefect and the report number of the first selected row. Defect rows are also created by
 * dropping image files, or file lists from an FrmAutoFinder window, onto the defect grid. Each
 * captured frame becomes a new row. Both grids exist only after Load, so every handler and the
 * DgvRpt/DgvDefect properties depend on Load having run.
 */
namespace ElmeLix.GUI
{
    using ElmeLix;
    using ElmeLix.Apps;
    using ElmeLix.Common;
    using ElmeLix.Control;
    using ElmeLix.Data;
    using ElmeLix.Properties;
    using fenriza.daolib.core;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Both grids come from XDataGrid with DataView sources, so many handlers cast DataSource to
    /// DataView to reach the underlying DataTable.
    /// </summary>
    public class FrmWork : Form
    {
        private IContainer components;
        private ContextMenu ctxMenu;
        private ContextMenu ctxMenu2;
        /// <summary>
        /// Project key that filters the report grid. It defaults to empty, which gives the filter
        /// 사업코드=''.
        /// </summary>
        private string m_FKCode = "";
        /// <summary>
        /// Caption written into txtCategory1 during Load, so FKTitle must be set before the form
        /// loads.
        /// </summary>
        private string m_FKTitle = "";
        /// <summary>
        /// Owner window. It is searched for an FrmAutoFinder child, cast to FrmMain for the wait
        /// cursor and MDI parent, and so must be an FrmMain for those buttons to work.
        /// </summary>
        private Form m_parent;
        /// <summary>
        /// Created in InitDgvDefect and refilled by BindDgvDefect each time the selected report
        /// changes.
        /// </summary>
        private XDataGrid m_dgvDefect;
        private XDataGrid m_dgvRpt;
        private MenuItem miAdd;
        private MenuItem miAdd2;
        private MenuItem miDelete;
        private MenuItem miDelete2;
        private MenuItem miUpdate;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer4;
        private ToolStrip tsMain;
        private ToolStrip tsSub;
        private ToolStripTextBox txtCategory1;
        private ToolStripTextBox txtCategory2;
        private ToolStripLabel tslPKColNameBiz;
        private ToolStripLabel tslPKColNameRpt;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbExcel;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbUpdate2;
        private ToolStripButton tsbDelete2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbPrint2;
        private ToolStripButton tsbExcel2;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbSave2;
        private ToolStripButton tsbAdd;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbHelper;
        private ToolStripButton tsbHelper2;
        private ToolStrip toolStrip1;
        private ToolStripComboBox tscbFields;
        private ToolStripTextBox tstxtKeyword;
        private ToolStripButton tsbSearch;
        private ToolStripButton tsbSearchTotal;
        private ToolStripButton tsbExit;
        private ToolStripButton tsbAutoFinder;

        /// <summary>
        /// Only stores the parent and builds the designer layout. The grids and context menus are
        /// created later in FrmWork_Load.
        /// </summary>
        public FrmWork(Form Parent)
        {
            this.m_parent = Parent;
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: A'B becomes
        /// A''B. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends one defect row built from an image file. Only BMP, JPG or GIF extensions,
        /// compared in upper case, are accepted; others are ignored silently. Any failure is shown
        /// in a message box and no row is added.
        /// </summary>
        private void AddCapFile(string sFilePath)
        {
            if (ElmeLix.Apps.Utility.GetFileExtFromFileName(sFilePath).ToUpper() == "BMP" || (ElmeLix.Apps.Utility.GetFileExtFromFileName(sFilePath).ToUpper() == "JPG" || ElmeLix.Apps.Utility.GetFileExtFromFileName(sFilePath).ToUpper() == "GIF"))
            {
                MemoryStream stream = null;
                try
                {
                    // On Windows the separator is already a backslash, so the replace changes
                    // nothing there. It matters when paths built with a backslash, as in the
                    // drag-drop handler, run elsewhere.
                    Bitmap image = new Bitmap(sFilePath.Replace('\\', Path.DirectorySeparatorChar));
                    // Scales the frame to 352×240 pixels before it is stored as JPEG bytes, so
                    // every stored picture has the same size whatever the source resolution.
                    Bitmap bitmap2 = new Bitmap(image, 0x160, 240);
                    stream = new MemoryStream();
                    bitmap2.Save(stream, ImageFormat.Jpeg);
                    image.Dispose();
                    bitmap2.Dispose();
                    DataRow row = ((DataView) this.m_dgvDefect.DataSource).Table.NewRow();
                    // A fresh GUID becomes the 이상번호 key, so dropping the same file twice yields
                    // two distinct rows.
                    row["이상번호"] = Guid.NewGuid().ToString();
                    // Columns 2, 4, 5 and 6 get fixed starting values that the user edits
                    // afterwards. Column 8 holds the image bytes and column 9 a time taken from
                    // the file name.
                    row[2] = "순주행(시작->끝)";
                    row[4] = "B";
                    row[5] = "기타";
                    row[6] = "없음";
                    row[8] = stream.GetBuffer();
                    string timeFromCapFile = ElmeLix.Apps.Utility.GetTimeFromCapFile(sFilePath);
                    // When no time can be read from the capture file, 00:00:00 is used so the time
                    // column is never left empty.
                    if (timeFromCapFile != null)
                    {
                        row[9] = timeFromCapFile;
                    }
                    else
                    {
                        row[9] = "00:00:00";
                    }
                    ((DataView) this.m_dgvDefect.DataSource).Table.Rows.Add(row);
                    stream.Close();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    stream = null;
                }
            }
        }

        /// <summary>
        /// Loads the defects of one report into the defect grid, sorted by 주행방향, then 거리, then
        /// 이상그림위치. A null result keeps the previous rows and FKCode, so the grid can still show the
        /// old report's defects.
        /// </summary>
        private void BindDgvDefect(string FKCode)
        {
            string where = "WHERE 보고서번호='" + EscapeSql(FKCode) + "' ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC";
            DataTable table = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(this.m_dgvDefect.TableName, this.m_dgvDefect.ColumnNames, where, this.m_dgvDefect.PKColumnPos, FKCode);
            if (table != null)
            {
                this.m_dgvDefect.DataSource = table.DefaultView;
                this.m_dgvDefect.FKCode = FKCode;
            }
        }

        /// <summary>
        /// Reloads the report grid for one project key. Only header captions are renamed, and the
        /// column names stay unchanged, so code that indexes Columns by name (such as 도엽번호 or 시군구)
        /// keeps working.
        /// </summary>
        private void BindDgvRpt(string FKCode)
        {
            string where = "WHERE 사업코드='" + EscapeSql(FKCode) + "'";
            this.m_dgvRpt.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(this.m_dgvRpt.TableName, this.m_dgvRpt.ColumnNames, where, 1, FKCode).DefaultView;
            this.m_dgvRpt.Columns["도엽번호"].HeaderText = "매설년수";
            this.m_dgvRpt.Columns["시군구"].HeaderText = "시/도";
            this.m_dgvRpt.Columns["읍면동리"].HeaderText = "구/군";
            this.m_dgvRpt.Columns["비고"].HeaderText = "면/동";
            this.m_dgvRpt.Columns["CD번호"].HeaderText = "나머지주소";
        }

        /// <summary>
        /// Removes every selected grid row, showing a message when none is selected.
        /// </summary>
        private void DeleteDefectRows()
        {
            if (this.m_dgvDefect.SelectedRows.Count == 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                foreach (DataGridViewRow selectedRow in this.m_dgvDefect.SelectedRows)
                {
                    this.m_dgvDefect.Rows.Remove(selectedRow);
                }
            }
        }

        private void DeleteRptRows()
        {
            if (this.m_dgvRpt.SelectedRows.Count == 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                foreach (DataGridViewRow selectedRow in this.m_dgvRpt.SelectedRows)
                {
                    this.m_dgvRpt.Rows.Remove(selectedRow);
                }
            }
        }

        /// <summary>
        /// Adds an empty report row with the given number. When earlier rows exist, it copies the
        /// survey and location fields from the last row of the table (table order, not display
        /// order), so consecutive reports start with the same values.
        /// </summary>
        public void AddRpt(string sReportNo)
        {
            try
            {
                DataTable table = ((DataView) this.m_dgvRpt.DataSource).Table;
                DataRow row = table.NewRow();
                row["보고서번호"] = sReportNo;
                if (table.Rows.Count > 0)
                {
                    DataRow row2 = table.Rows[table.Rows.Count - 1];
                    row["조사목적"] = row2["조사목적"];
                    row["조사일자"] = row2["조사일자"];
                    row["조사자"] = row2["조사자"];
                    row["시공자"] = row2["시공자"];
                    row["처리구역"] = row2["처리구역"];
                    row["배수구역"] = row2["배수구역"];
                    row["배수분구"] = row2["배수분구"];
                    row["배수방식"] = row2["배수방식"];
                    row["시군구"] = row2["시군구"];
                    row["읍면동리"] = row2["읍면동리"];
                    row["지번"] = row2["지번"];
                    row["관종"] = row2["관종"];
                    row["규격"] = row2["규격"];
                    row["형태"] = row2["형태"];
                    row["배수체계"] = row2["배수체계"];
                }
                table.Rows.Add(row);
                row.EndEdit();
                // Selects only the rows whose column 1 equals the new number and clears every
                // other selection. This raises SelectionChanged, which loads the new report's
                // (empty) defect list, and lets ShowFrmRptDetails read the new row as
                // SelectedRows[0].
                foreach (DataGridViewRow row3 in (IEnumerable) this.m_dgvRpt.Rows)
                {
                    row3.Selected = row3.Cells[1].Value.ToString() == sReportNo;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Moves focus onto the two read-only text boxes, off the grids, before the form closes,
        /// the same focus move the save buttons make before saving.
        /// </summary>
        private void FrmWork_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.txtCategory2.Focus();
            this.txtCategory1.Focus();
        }

        /// <summary>
        /// Order matters. The grid must be created before BindDgvRpt assigns its DataSource, and
        /// InitCboFields runs last so it lists the columns of the bound grid.
        /// </summary>
        private void FrmWork_Load(object sender, EventArgs e)
        {
            this.InitDgvRpt();
            this.InitDgvDefect();
            this.BindDgvRpt(this.m_FKCode);
            this.InitContextMenu();
            this.txtCategory1.Text = this.m_FKTitle;
            this.InitCboFields();
        }

        private void FrmWork_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the search field list with every report column except column 0 and preselects the
        /// first remaining name, so tscbFields always holds a real column name for tsbSearch_Click.
        /// </summary>
        private void InitCboFields()
        {
            foreach (DataGridViewColumn column in (IEnumerable) this.m_dgvRpt.Columns)
            {
                this.tscbFields.Items.Add(column.Name);
            }
            this.tscbFields.Items.Remove(this.m_dgvRpt.Columns[0].Name);
            this.tscbFields.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds two menus: ctxMenu (add, edit, delete reports) for the report grid and ctxMenu2
        /// (add defect, delete) for the defect grid. The MouseUp handlers show them.
        /// </summary>
        private void InitContextMenu()
        {
            this.ctxMenu = new ContextMenu();
            this.miAdd = new MenuItem();
            this.miAdd.Text = "추가";
            this.miAdd.Click += new EventHandler(this.miAdd_Click);
            this.ctxMenu.MenuItems.Add(this.miAdd);
            this.miUpdate = new MenuItem();
            this.miUpdate.Text = "수정";
            this.miUpdate.Click += new EventHandler(this.miUpdate_Click);
            this.ctxMenu.MenuItems.Add(this.miUpdate);
            this.miDelete = new MenuItem();
            this.miDelete.Text = "삭제";
            this.miDelete.Click += new EventHandler(this.miDelete_Click);
            this.ctxMenu.MenuItems.Add(this.miDelete);
            this.ctxMenu2 = new ContextMenu();
            this.miAdd2 = new MenuItem();
            this.miAdd2.Text = "이상정보 추가";
            this.miAdd2.Click += new EventHandler(this.miAdd2_Click);
            this.ctxMenu2.MenuItems.Add(this.miAdd2);
            this.miDelete2 = new MenuItem();
            this.miDelete2.Text = "삭제";
            this.miDelete2.Click += new EventHandler(this.miDelete2_Click);
            this.ctxMenu2.MenuItems.Add(this.miDelete2);
        }

        /// <summary>
        /// Creates the defect grid with no filter and no FKCode. Rows arrive only when a report is
        /// selected and BindDgvDefect runs. Column 9 becomes a link whose click opens the defect
        /// viewer, and columns 5 and 6 are read-only.
        /// </summary>
        private void InitDgvDefect()
        {
            try
            {
                this.m_dgvDefect = new XDataGrid("이상정보", DBHelper.dicColsString["이상정보"], "", 1, "", false, true, true, XDataGrid.DataSourceType.OLE);
                this.m_dgvDefect.AddUserControlColumns();
                this.m_dgvDefect.ChangeToLinkColumn(9, null);
                this.m_dgvDefect.SetColVisible(1, false);
                this.m_dgvDefect.SetColBgColor(3, Color.LightYellow);
                this.m_dgvDefect.SetColReadOnly(5, true);
                this.m_dgvDefect.SetColReadOnly(6, true);
                this.m_dgvDefect.SetColFill(7);
                this.m_dgvDefect.cellValueChangedEvent += new CellValueChangedHandler(this.m_dgvFalut_CellValueChanged);
                this.m_dgvDefect.doubleClickEvent += new DoubleClickEventHandler(this.m_dgvDefect_DoubleClick);
                this.m_dgvDefect.mouseUpEvent += new MouseUpEventHandler(this.m_dgvDefect_MouseUp);
                this.m_dgvDefect.linkClickedEvent += new LinkClickedEventHandler2(this.m_dgvDefect_LinkClicked);
                // Accepts drops so captured frames can be dragged in; the three drag handlers
                // below do the work.
                this.m_dgvDefect.AllowDrop = true;
                this.m_dgvDefect.DragEnter += new DragEventHandler(this.m_dgvDefect_DragEnter);
                this.m_dgvDefect.DragOver += new DragEventHandler(this.m_dgvDefect_DragOver);
                this.m_dgvDefect.DragDrop += new DragEventHandler(this.m_dgvDefect_DragDrop);
                this.splitContainer4.Panel2.Controls.Add(this.m_dgvDefect);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + ":" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Creates the report grid already filtered by m_FKCode. Column 조사자 is made read-only and
        /// greyed, and a failure is only reported in a message box.
        /// </summary>
        private void InitDgvRpt()
        {
            try
            {
                string where = "WHERE 사업코드='" + EscapeSql(this.m_FKCode) + "'";
                this.m_dgvRpt = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"], where, 1, this.m_FKCode, false, false, true, XDataGrid.DataSourceType.OLE);
                this.m_dgvRpt.AddUserControlColumns();
                this.m_dgvRpt.SetColBgColor(2, Color.LightYellow);
                this.m_dgvRpt.DeleteWarning = true;
                this.m_dgvRpt.doubleClickEvent += new DoubleClickEventHandler(this.m_dgvRpt_DoubleClick);
                this.m_dgvRpt.mouseUpEvent += new MouseUpEventHandler(this.m_dgvRpt_MouseUp);
                // SelectionChanged, not a click, drives the defect grid, so keyboard navigation
                // and AddRpt's selection change both rebind it.
                this.m_dgvRpt.SelectionChanged += new EventHandler(this.m_dgvRpt_SelectionChanged);
                this.splitContainer2.Panel1.Controls.Add(this.m_dgvRpt);
                this.m_dgvRpt.Columns["조사자"].ReadOnly = true;
                this.m_dgvRpt.Columns["조사자"].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + ":" + exception.StackTrace);
            }
        }

        private void m_dgvDefect_DoubleClick(int nCol, int nRow)
        {
        }

        /// <summary>
        /// Two drop sources are handled. A ListView selection from an open FrmAutoFinder gives file
        /// names that are joined to its SelectedFolderPath. An Explorer file drop gives full paths.
        /// Both are sorted before insertion, so rows are appended in name order, a.jpg before
        /// b.jpg, whatever order the items were dropped in.
        /// </summary>
        private void m_dgvDefect_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection"))
            {
                FrmAutoFinder finder = ElmeLix.Apps.Utility.FindMdiChild(this.m_parent, "FrmAutoFinder") as FrmAutoFinder;
                // Without an open FrmAutoFinder the folder path is unknown, so a ListView drop
                // adds nothing.
                if (finder != null)
                {
                    List<string> list = new List<string>();
                    ListView.SelectedListViewItemCollection data = (ListView.SelectedListViewItemCollection) e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
                    foreach (ListViewItem item in data)
                    {
                        list.Add(item.SubItems[0].Text);
                    }
                    list.Sort();
                    for (int i = 0; i < list.Count; i++)
                    {
                        this.AddCapFile(finder.SelectedFolderPath + @"\" + list[i]);
                    }
                }
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] data = (string[]) e.Data.GetData(DataFormats.FileDrop);
                Array.Sort<string>(data);
                for (int j = 0; j < data.Length; j++)
                {
                    this.AddCapFile(data[j]);
                }
            }
        }

        /// <summary>
        /// Shows Move by default. When Copy is allowed and key-state bit 8 is set, Copy replaces
        /// Move. For other data formats the effect stays unset, so the drop is refused.
        /// </summary>
        private void m_dgvDefect_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection") || e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if ((e.AllowedEffect & DragDropEffects.Move) != DragDropEffects.None)
                {
                    e.Effect = DragDropEffects.Move;
                }
                if (((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.None) && ((e.KeyState & 8) != 0))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Repeats the DragEnter rule while the cursor moves, so the shown effect follows the
        /// modifier key during the drag.
        /// </summary>
        private void m_dgvDefect_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection") || e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if ((e.AllowedEffect & DragDropEffects.Move) != DragDropEffects.None)
                {
                    e.Effect = DragDropEffects.Move;
                }
                if (((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.None) && ((e.KeyState & 8) != 0))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Opens the defect viewer for the clicked row. It needs a selected report, because the
        /// video path comes from that report's 동영상파일 column.
        /// </summary>
        private void m_dgvDefect_LinkClicked(int nCol, int nRow)
        {
            string columnValue = OleMgr.Instance.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호='" + EscapeSql(this.m_dgvRpt.SelectedRows[0].Cells["보고서번호"].Value.ToString()) + "'");
            // When the stored video path is missing, the user may pick a new file. The chosen path
            // is written to the report row and the viewer then opens without a second existence
            // check. Cancelling either prompt returns without opening the viewer.
            if (!File.Exists(columnValue))
            {
                MessageBox.Show("파일이 존재하지 않습니다.");
                if (MessageBox.Show("폴더위치를 변경하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "Open Media File...";
                dialog.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
                dialog.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                OleMgr.Instance.UpdateRow(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일='" + EscapeSql(dialog.FileName) + "'", "보고서번호='" + EscapeSql(this.m_dgvRpt.SelectedRows[0].Cells["보고서번호"].Value.ToString()) + "'");
            }
            // nRow indexes the DataView, so PKCode is the 이상번호 of the clicked row as the view
            // orders it.
            new FrmDefect(this, (DataView) this.m_dgvDefect.DataSource) { FKCode = this.m_dgvRpt.SelectedRows[0].Cells[1].Value.ToString(), PKCode = ((DataView) this.m_dgvDefect.DataSource)[nRow]["이상번호"].ToString() }.ShowDialog();
        }

        /// <summary>
        /// Converts the screen cursor position to grid client coordinates so the menu appears where
        /// the mouse was released.
        /// </summary>
        private void m_dgvDefect_MouseUp(int nCol, int nRow)
        {
            Point point = this.m_dgvDefect.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            this.ctxMenu2.Show(this.m_dgvDefect, point);
        }

        /// <summary>
        /// Keeps the sign of 거리 consistent with the travel direction. For example, 순주행(시작-&gt;끝)
        /// with -12.5 becomes 12.5, and 역주행(끝-&gt;시작) with 3 becomes -3. If writing the cell raises
        /// this event again, the sign already matches and nothing changes.
        /// </summary>
        private void m_dgvFalut_CellValueChanged(int nCol, int nRow)
        {
            if ((this.m_dgvDefect.Columns[nCol].Name == "주행방향") || (this.m_dgvDefect.Columns[nCol].Name == "거리"))
            {
                if (((this.m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString() == "순주행(시작->끝)") && (Convert.ToSingle(this.m_dgvDefect.Rows[nRow].Cells["거리"].Value) < 0f)) || ((this.m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString() == "역주행(끝->시작)") && (Convert.ToSingle(this.m_dgvDefect.Rows[nRow].Cells["거리"].Value) > 0f)))
                {
                    this.m_dgvDefect.Rows[nRow].Cells["거리"].Value = -Convert.ToSingle(this.m_dgvDefect.Rows[nRow].Cells["거리"].Value);
                }
            }
            else if ((this.m_dgvDefect.Columns[nCol].Name == "등급") || (this.m_dgvDefect.Columns[nCol].Name == "이상항목"))
            {
                this.m_dgvDefect.Rows[nRow].Cells["비고"].Value = "";
                DataRow[] rowArray = XmlData.Instance.ExecuteQueryTable("구조적내부결함").Select("이상항목='" + this.m_dgvDefect.Rows[nRow].Cells["이상항목"].Value.ToString() + "' AND 등급='" + this.m_dgvDefect.Rows[nRow].Cells["등급"].Value.ToString() + "'");
                if (rowArray.Length > 0)
                {
                    this.m_dgvDefect.Rows[nRow].Cells["비고"].Value = "구조적내부결함(등급점수:" + rowArray[0]["등급점수"].ToString() + ")";
                }
                else
                {
                    DataRow[] rowArray2 = XmlData.Instance.ExecuteQueryTable("운영적내부결함").Select("이상항목='" + this.m_dgvDefect.Rows[nRow].Cells["이상항목"].Value.ToString() + "' AND 등급='" + this.m_dgvDefect.Rows[nRow].Cells["등급"].Value.ToString() + "'");
                    if (rowArray2.Length > 0)
                    {
                        this.m_dgvDefect.Rows[nRow].Cells["비고"].Value = "운영적내부결함(등급점수:" + rowArray2[0]["등급점수"].ToString() + ")";
                    }
                }
            }
        }

        private void m_dgvRpt_DoubleClick(int nCol, int nRow)
        {
            this.ShowFrmRptDetails(FormMode.Edit);
        }

        private void m_dgvRpt_MouseUp(int nCol, int nRow)
        {
            Point point = this.m_dgvRpt.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            this.ctxMenu.Show(this.m_dgvRpt, point);
        }

        /// <summary>
        /// Binds defects by the grid's PK column and labels txtCategory2 with a prefix, unlike
        /// SelectionChanged, which uses the 보고서번호 column and no prefix.
        /// </summary>
        private void m_dgvRpt_MouseDown(int nCol, int nRow)
        {
            this.BindDgvDefect(this.m_dgvRpt[this.m_dgvRpt.PKColumnPos, nRow].Value.ToString());
            this.txtCategory2.Text = "보고서번호:" + this.m_dgvRpt[1, nRow].Value.ToString();
        }

        /// <summary>
        /// With several rows selected, only SelectedRows[0] decides which defects are shown.
        /// </summary>
        private void m_dgvRpt_SelectionChanged(object sender, EventArgs e)
        {
            if (this.m_dgvRpt.SelectedRows.Count >= 1)
            {
                this.BindDgvDefect(this.m_dgvRpt.SelectedRows[0].Cells["보고서번호"].Value.ToString());
                this.txtCategory2.Text = this.m_dgvRpt.SelectedRows[0].Cells["보고서번호"].Value.ToString();
            }
        }

        /// <summary>
        /// Commit actions are skipped, so rows whose changes are being accepted are not written
        /// again. Every other change is saved through the defect grid's table name, columns and
        /// filter, whichever table raised it.
        /// </summary>
        public void OnRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (Constant.AutoSave && (e.Action != DataRowAction.Commit))
            {
                OleGate.Instance(Constant.Provider, Constant.DataSource).SaveDataRow(this.m_dgvDefect.TableName, this.m_dgvDefect.ColumnNames, this.m_dgvDefect.Where, e.Row);
            }
        }

        /// <summary>
        /// Same rule as OnRowChanged: deletions are saved unless the action is a Commit.
        /// </summary>
        public void OnRowDeleted(object sender, DataRowChangeEventArgs e)
        {
            if (Constant.AutoSave && (e.Action != DataRowAction.Commit))
            {
                OleGate.Instance(Constant.Provider, Constant.DataSource).SaveDataRow(this.m_dgvDefect.TableName, this.m_dgvDefect.ColumnNames, this.m_dgvDefect.Where, e.Row);
            }
        }

        /// <summary>
        /// After FrmRptNew returns OK, details open for the first selected row. This relies on the
        /// new report being selected, as AddRpt does; with no selection, SelectedRows[0] throws.
        /// The grids' open cell edits are ended first, so their old values are not written back
        /// over the report and defects the details change.
        /// </summary>
        public void ShowFrmRptDetails(FormMode formMode)
        {
            this.m_dgvRpt.EndEdit();
            this.m_dgvDefect.EndEdit();
            if (formMode == FormMode.Add)
            {
                FrmRptNew new2 = new FrmRptNew(this);
                if (new2.ShowDialog() == DialogResult.OK)
                {
                    new FrmRptDetails(this) { formMode = FormMode.Edit, FKCode = this.m_dgvRpt.FKCode, PKCode = this.m_dgvRpt.SelectedRows[0].Cells[this.m_dgvRpt.PKColumnPos].Value.ToString() }.ShowDialog();
                }
            }
            else if (this.m_dgvRpt.SelectedRows.Count > 0)
            {
                new FrmRptDetails(this) { formMode = FormMode.Edit, FKCode = this.m_dgvRpt.FKCode, PKCode = this.m_dgvRpt.SelectedRows[0].Cells[this.m_dgvRpt.PKColumnPos].Value.ToString() }.ShowDialog();
            }
            else
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
        }

        /// <summary>
        /// Opens the defect capture form for the selected report. Both a selected row and a
        /// non-empty project key are required. The defect DataView is handed over so the form works
        /// on the rows this grid shows.
        /// </summary>
        private void ShowFrmDefect()
        {
            if ((this.m_dgvRpt.SelectedRows.Count < 1) || (this.m_dgvRpt.FKCode.Length == 0))
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                new FrmDefect(this, (DataView) this.m_dgvDefect.DataSource) { FKCode = this.m_dgvRpt.SelectedRows[0].Cells[1].Value.ToString() }.ShowDialog();
            }
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            this.ShowFrmRptDetails(FormMode.Add);
        }

        /// <summary>
        /// Each click opens a new finder as an MDI child of the parent, which must be an FrmMain or
        /// the cast throws. Drag-drop later uses whichever finder FindMdiChild returns.
        /// </summary>
        private void tsbAutoFinder_Click(object sender, EventArgs e)
        {
            FrmAutoFinder finder = new FrmAutoFinder();
            finder.MdiParent = (FrmMain) this.m_parent;
            finder.Show();
        }

        /// <summary>
        /// Deletion goes through a window message to the report grid instead of removing rows here,
        /// so the grid's own handling of that message applies.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            Win32.SendMessage(this.m_dgvRpt.Handle, 0x100, 0x2e, 0);
        }

        private void tsbDelete2_Click(object sender, EventArgs e)
        {
            Win32.SendMessage(this.m_dgvDefect.Handle, 0x100, 0x2e, 0);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            this.ShowFrmRptDetails(FormMode.Edit);
        }

        /// <summary>
        /// Exports the whole underlying table, so rows hidden by the search RowFilter are included.
        /// Any exception is reported as Excel not being installed, and the parent's cursor is
        /// restored in every case.
        /// </summary>
        private void tsbExcel_Click(object sender, EventArgs e)
        {
            if (this.m_dgvRpt.Rows.Count < 1)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                ((FrmMain) this.m_parent).Cursor = Cursors.WaitCursor;
                try
                {
                    new ExcelDgv().DataTableToExcel(((DataView) this.m_dgvRpt.DataSource).Table, "");
                }
                catch
                {
                    MessageBox.Show("Microsoft Excel 이 설치 되어 있어야 합니다.");
                }
                finally
                {
                    ((FrmMain) this.m_parent).Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same as tsbExcel_Click for the defect table of the current report.
        /// </summary>
        private void tsbExcel2_Click(object sender, EventArgs e)
        {
            if (this.m_dgvDefect.Rows.Count < 1)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                ((FrmMain) this.m_parent).Cursor = Cursors.WaitCursor;
                try
                {
                    new ExcelDgv().DataTableToExcel(((DataView) this.m_dgvDefect.DataSource).Table, "");
                }
                catch
                {
                    MessageBox.Show("Microsoft Excel 이 설치 되어 있어야 합니다.");
                }
                finally
                {
                    ((FrmMain) this.m_parent).Cursor = Cursors.Default;
                }
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void tsbHelper_Click(object sender, EventArgs e)
        {
            ElmeLix.Apps.Utility.NavagateURL(@"http://www.manual-site.example/help/Rpt.html");
        }

        private void tsbHelper2_Click(object sender, EventArgs e)
        {
            ElmeLix.Apps.Utility.NavagateURL(@"http://www.manual-site.example/help/Defect.html");
        }

        /// <summary>
        /// Refuses to print an empty grid and otherwise passes the live grid to the print dialog.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            if (this.m_dgvRpt.Rows.Count < 1)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                new FrmPrintDgv(this.m_dgvRpt).ShowDialog();
            }
        }

        private void tsbPrint2_Click(object sender, EventArgs e)
        {
            if (this.m_dgvDefect.Rows.Count < 1)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                new FrmPrintDgv(this.m_dgvDefect).ShowDialog();
            }
        }

        /// <summary>
        /// Focus moves off the grid first, so a cell still being edited leaves edit mode before
        /// SaveGridData writes the rows.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.txtCategory1.Focus();
            this.m_dgvRpt.SaveGridData();
        }

        private void tsbSave2_Click(object sender, EventArgs e)
        {
            this.txtCategory2.Focus();
            this.m_dgvDefect.SaveGridData();
        }

        /// <summary>
        /// An empty keyword clears the filter. String columns match by substring with LIKE. For
        /// other columns the keyword is inserted unquoted, so it must be a literal of the column's
        /// type, or setting RowFilter throws. The open cell edit is ended first, so its value is
        /// not written into the row that takes its place.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            this.m_dgvRpt.EndEdit();
            string columnName = this.tscbFields.Text.Trim();
            string str2 = this.tstxtKeyword.Text.Trim();
            if (str2.Length != 0)
            {
                // Type.GetType of System.String equals typeof(string), so text columns get a
                // quoted substring pattern. For example, the keyword abc gives 조사자 LIKE '%abc%',
                // while an integer column with 5 gives column=5.
                if (((DataView) this.m_dgvRpt.DataSource).Table.Columns[columnName].DataType == Type.GetType("System.String"))
                {
                    ((DataView) this.m_dgvRpt.DataSource).RowFilter = columnName + " LIKE '%" + EscapeSql(str2) + "%'";
                }
                else
                {
                    ((DataView) this.m_dgvRpt.DataSource).RowFilter = columnName + "=" + str2;
                }
            }
            else
            {
                ((DataView) this.m_dgvRpt.DataSource).RowFilter = string.Empty;
            }
        }

        /// <summary>
        /// Ends any cell edit and clears the filter so every report of the project shows again.
        /// </summary>
        private void tsbSearchTotal_Click(object sender, EventArgs e)
        {
            this.m_dgvRpt.EndEdit();
            ((DataView) this.m_dgvRpt.DataSource).RowFilter = string.Empty;
        }

        /// <summary>
        /// Enter in the keyword box runs the search. Marking the key handled keeps the carriage
        /// return out of the box.
        /// </summary>
        private void tstxtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tsbSearch_Click(this, null);
                e.Handled = true;
            }
        }

        private void tsbUpdate2_Click(object sender, EventArgs e)
        {
            this.ShowFrmDefect();
        }

        private void miAdd_Click(object sender, EventArgs e)
        {
            this.ShowFrmRptDetails(FormMode.Add);
        }

        private void miUpdate_Click(object sender, EventArgs e)
        {
            this.ShowFrmRptDetails(FormMode.Edit);
        }

        private void miDelete_Click(object sender, EventArgs e)
        {
            Win32.SendMessage(this.m_dgvRpt.Handle, 0x100, 0x2e, 0);
        }

        private void miAdd2_Click(object sender, EventArgs e)
        {
            this.ShowFrmDefect();
        }

        private void miDelete2_Click(object sender, EventArgs e)
        {
            Win32.SendMessage(this.m_dgvDefect.Handle, 0x100, 0x2e, 0);
        }

        /// <summary>
        /// Disposes designer components; the grids and context menus, created outside
        /// InitializeComponent, are released with the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. splitContainer1 has a fixed top panel holding the search strip and
        /// tsMain, and a lower panel with splitContainer2. Its Panel1 later receives the report
        /// grid, and its Panel2 holds splitContainer4, which puts tsSub above the defect grid.
        /// tsbUpdate is wired to miUpdate_Click, so toolbar and menu edits share one path.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmWork));
            this.splitContainer1 = new SplitContainer();
            this.toolStrip1 = new ToolStrip();
            this.tscbFields = new ToolStripComboBox();
            this.tstxtKeyword = new ToolStripTextBox();
            this.tsbSearch = new ToolStripButton();
            this.tsbSearchTotal = new ToolStripButton();
            this.tsMain = new ToolStrip();
            this.tslPKColNameBiz = new ToolStripLabel();
            this.txtCategory1 = new ToolStripTextBox();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tsbUpdate = new ToolStripButton();
            this.tsbAdd = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsbPrint = new ToolStripButton();
            this.tsbExcel = new ToolStripButton();
            this.tsbExit = new ToolStripButton();
            this.tsbHelper = new ToolStripButton();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer4 = new SplitContainer();
            this.tsSub = new ToolStrip();
            this.tslPKColNameRpt = new ToolStripLabel();
            this.txtCategory2 = new ToolStripTextBox();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbUpdate2 = new ToolStripButton();
            this.tsbAutoFinder = new ToolStripButton();
            this.tsbDelete2 = new ToolStripButton();
            this.tsbSave2 = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsbPrint2 = new ToolStripButton();
            this.tsbExcel2 = new ToolStripButton();
            this.tsbHelper2 = new ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tsSub.SuspendLayout();
            base.SuspendLayout();
            this.splitContainer1.BackColor = SystemColors.AppWorkspace;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = SystemColors.AppWorkspace;
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.tsMain);
            this.splitContainer1.Panel2.BackColor = SystemColors.AppWorkspace;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(0x368, 0x24a);
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tscbFields, this.tstxtKeyword, this.tsbSearch, this.tsbSearchTotal });
            this.toolStrip1.Location = new Point(0, 0x19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x368, 0x19);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.tscbFields.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbFields.FlatStyle = FlatStyle.Standard;
            this.tscbFields.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tscbFields.Margin = new Padding(4, 0, 1, 0);
            this.tscbFields.Name = "tscbFields";
            this.tscbFields.Size = new Size(0x79, 0x19);
            this.tstxtKeyword.BorderStyle = BorderStyle.FixedSingle;
            this.tstxtKeyword.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tstxtKeyword.Name = "tstxtKeyword";
            this.tstxtKeyword.Size = new Size(140, 0x19);
            this.tstxtKeyword.TextBox.MinimumSize = new Size(140, 0);
            this.tstxtKeyword.KeyPress += new KeyPressEventHandler(this.tstxtKeyword_KeyPress);
            this.tsbSearch.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbSearch.Image = Resources.ico_search;
            this.tsbSearch.ImageTransparentColor = Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new Size(0x5f, 0x16);
            this.tsbSearch.Text = "보고서 검색";
            this.tsbSearch.Click += new EventHandler(this.tsbSearch_Click);
            this.tsbSearchTotal.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.tsbSearchTotal.Image = Resources.ico_searchtotal;
            this.tsbSearchTotal.ImageTransparentColor = Color.Magenta;
            this.tsbSearchTotal.Name = "tsbSearchTotal";
            this.tsbSearchTotal.Size = new Size(0x59, 0x16);
            this.tsbSearchTotal.Text = "전체 보고서";
            this.tsbSearchTotal.Click += new EventHandler(this.tsbSearchTotal_Click);
            this.tsMain.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.tslPKColNameBiz, this.txtCategory1, this.toolStripSeparator6, this.tsbUpdate, this.tsbAdd, this.tsbDelete, this.tsbSave, this.toolStripSeparator2, this.tsbPrint, this.tsbExcel, this.tsbExit, this.tsbHelper });
            this.tsMain.Location = new Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new Size(0x368, 0x19);
            this.tsMain.TabIndex = 4;
            this.tsMain.Text = "tsMain";
            this.tslPKColNameBiz.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.tslPKColNameBiz.ForeColor = Color.DarkBlue;
            this.tslPKColNameBiz.Margin = new Padding(2, 1, 0, 2);
            this.tslPKColNameBiz.Name = "tslPKColNameBiz";
            this.tslPKColNameBiz.Size = new Size(0x3d, 0x16);
            this.tslPKColNameBiz.Text = " 사업코드 ";
            this.txtCategory1.BackColor = Color.LightYellow;
            this.txtCategory1.BorderStyle = BorderStyle.FixedSingle;
            this.txtCategory1.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.txtCategory1.ForeColor = Color.Maroon;
            this.txtCategory1.Name = "txtCategory1";
            this.txtCategory1.ReadOnly = true;
            this.txtCategory1.Size = new Size(110, 0x19);
            this.txtCategory1.TextBox.MinimumSize = new Size(110, 0);
            this.txtCategory1.TextBoxTextAlign = HorizontalAlignment.Center;
            this.toolStripSeparator6.Margin = new Padding(0, 0, 2, 0);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 0x19);
            this.tsbUpdate.BackColor = SystemColors.AppWorkspace;
            this.tsbUpdate.Font = new Font("Gulim", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0x81);
            this.tsbUpdate.ForeColor = Color.DarkRed;
            this.tsbUpdate.Image = Resources.ico_bizlist;
            this.tsbUpdate.ImageTransparentColor = Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new Size(0x81, 0x16);
            this.tsbUpdate.Text = "보고서조회및수정";
            this.tsbUpdate.Click += new EventHandler(this.miUpdate_Click);
            this.tsbAdd.BackColor = SystemColors.AppWorkspace;
            this.tsbAdd.Font = new Font("Gulim", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0x81);
            this.tsbAdd.ForeColor = Color.DarkRed;
            this.tsbAdd.Image = Resources.ico_adddata;
            this.tsbAdd.ImageTransparentColor = Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new Size(90, 0x16);
            this.tsbAdd.Text = "보고서추가";
            this.tsbAdd.Click += new EventHandler(this.tsbAdd_Click);
            this.tsbDelete.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.tsbDelete.ForeColor = SystemColors.ControlText;
            this.tsbDelete.Image = Resources.ico_deletedata;
            this.tsbDelete.ImageTransparentColor = Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new Size(0x33, 0x16);
            this.tsbDelete.Text = "삭제";
            this.tsbDelete.Click += new EventHandler(this.tsbDelete_Click);
            this.tsbSave.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.tsbSave.Image = Resources.ico_savedata;
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(0x31, 0x16);
            this.tsbSave.Text = "저장";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x19);
            this.tsbPrint.Image = Resources.ico_printdata;
            this.tsbPrint.ImageTransparentColor = Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new Size(0x31, 0x16);
            this.tsbPrint.Text = "출력";
            this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
            this.tsbExcel.Image = Resources.ico_outexcel;
            this.tsbExcel.ImageTransparentColor = Color.Magenta;
            this.tsbExcel.Name = "tsbExcel";
            this.tsbExcel.Size = new Size(0x31, 0x16);
            this.tsbExcel.Text = "엑셀";
            this.tsbExcel.Click += new EventHandler(this.tsbExcel_Click);
            this.tsbExit.Image = Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = Color.Magenta;
            this.tsbExit.Margin = new Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new Size(0x3d, 0x16);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new EventHandler(this.tsbExit_Click);
            this.tsbHelper.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbHelper.Image = Resources.ico_help;
            this.tsbHelper.ImageTransparentColor = Color.Magenta;
            this.tsbHelper.Name = "tsbHelper";
            this.tsbHelper.Size = new Size(0x17, 0x16);
            this.tsbHelper.Text = "도움말 사이트";
            this.tsbHelper.Click += new EventHandler(this.tsbHelper_Click);
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Margin = new Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.BackColor = SystemColors.AppWorkspace;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new Size(0x368, 0x217);
            this.splitContainer2.SplitterDistance = 0x113;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.FixedPanel = FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new Point(0, 0);
            this.splitContainer4.Margin = new Padding(0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.tsSub);
            this.splitContainer4.Size = new Size(0x368, 0x103);
            this.splitContainer4.SplitterDistance = 0x19;
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 0;
            this.tsSub.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.tsSub.GripStyle = ToolStripGripStyle.Hidden;
            this.tsSub.Items.AddRange(new ToolStripItem[] { this.tslPKColNameRpt, this.txtCategory2, this.toolStripSeparator5, this.tsbUpdate2, this.tsbAutoFinder, this.tsbDelete2, this.tsbSave2, this.toolStripSeparator4, this.tsbPrint2, this.tsbExcel2, this.tsbHelper2 });
            this.tsSub.Location = new Point(0, 0);
            this.tsSub.Name = "tsSub";
            this.tsSub.Size = new Size(0x368, 0x19);
            this.tsSub.TabIndex = 6;
            this.tsSub.Text = "toolStrip1";
            this.tslPKColNameRpt.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.tslPKColNameRpt.ForeColor = Color.DarkBlue;
            this.tslPKColNameRpt.Margin = new Padding(3, 1, 0, 2);
            this.tslPKColNameRpt.Name = "tslPKColNameRpt";
            this.tslPKColNameRpt.Size = new Size(0x41, 0x16);
            this.tslPKColNameRpt.Text = "보고서번호";
            this.txtCategory2.BackColor = Color.LightYellow;
            this.txtCategory2.BorderStyle = BorderStyle.FixedSingle;
            this.txtCategory2.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.txtCategory2.ForeColor = Color.Maroon;
            this.txtCategory2.Name = "txtCategory2";
            this.txtCategory2.ReadOnly = true;
            this.txtCategory2.RightToLeft = RightToLeft.Yes;
            this.txtCategory2.Size = new Size(110, 0x19);
            this.txtCategory2.TextBox.MinimumSize = new Size(110, 0);
            this.txtCategory2.TextBoxTextAlign = HorizontalAlignment.Center;
            this.toolStripSeparator5.Margin = new Padding(0, 0, 2, 0);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 0x19);
            this.tsbUpdate2.BackColor = SystemColors.AppWorkspace;
            this.tsbUpdate2.Font = new Font("Gulim", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0x81);
            this.tsbUpdate2.ForeColor = Color.DarkRed;
            this.tsbUpdate2.Image = Resources.avi_capture;
            this.tsbUpdate2.ImageTransparentColor = Color.Magenta;
            this.tsbUpdate2.Margin = new Padding(2, 1, 2, 2);
            this.tsbUpdate2.Name = "tsbUpdate2";
            this.tsbUpdate2.Size = new Size(0x67, 0x16);
            this.tsbUpdate2.Text = "이상정보캡쳐";
            this.tsbUpdate2.Click += new EventHandler(this.tsbUpdate2_Click);
            this.tsbAutoFinder.BackColor = SystemColors.AppWorkspace;
            this.tsbAutoFinder.Font = new Font("Gulim", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0x81);
            this.tsbAutoFinder.ForeColor = Color.DarkRed;
            this.tsbAutoFinder.Image = Resources.ico_adddata;
            this.tsbAutoFinder.ImageTransparentColor = Color.Magenta;
            this.tsbAutoFinder.Margin = new Padding(2, 1, 2, 2);
            this.tsbAutoFinder.Name = "tsbAutoFinder";
            this.tsbAutoFinder.Size = new Size(0x4d, 0x16);
            this.tsbAutoFinder.Text = "자동캡쳐";
            this.tsbAutoFinder.Click += new EventHandler(this.tsbAutoFinder_Click);
            this.tsbDelete2.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.tsbDelete2.ForeColor = SystemColors.ControlText;
            this.tsbDelete2.Image = Resources.ico_deletedata;
            this.tsbDelete2.ImageTransparentColor = Color.Magenta;
            this.tsbDelete2.Name = "tsbDelete2";
            this.tsbDelete2.Size = new Size(0x33, 0x16);
            this.tsbDelete2.Text = "삭제";
            this.tsbDelete2.Click += new EventHandler(this.tsbDelete2_Click);
            this.tsbSave2.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.tsbSave2.Image = Resources.ico_savedata;
            this.tsbSave2.ImageTransparentColor = Color.Magenta;
            this.tsbSave2.Name = "tsbSave2";
            this.tsbSave2.Size = new Size(0x31, 0x16);
            this.tsbSave2.Text = "저장";
            this.tsbSave2.Click += new EventHandler(this.tsbSave2_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 0x19);
            this.tsbPrint2.Image = Resources.ico_printdata;
            this.tsbPrint2.ImageTransparentColor = Color.Magenta;
            this.tsbPrint2.Name = "tsbPrint2";
            this.tsbPrint2.Size = new Size(0x31, 0x16);
            this.tsbPrint2.Text = "출력";
            this.tsbPrint2.Click += new EventHandler(this.tsbPrint2_Click);
            this.tsbExcel2.Image = Resources.ico_outexcel;
            this.tsbExcel2.ImageTransparentColor = Color.Magenta;
            this.tsbExcel2.Name = "tsbExcel2";
            this.tsbExcel2.Size = new Size(0x31, 0x16);
            this.tsbExcel2.Text = "엑셀";
            this.tsbExcel2.Click += new EventHandler(this.tsbExcel2_Click);
            this.tsbHelper2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbHelper2.Image = Resources.ico_help;
            this.tsbHelper2.ImageTransparentColor = Color.Magenta;
            this.tsbHelper2.Name = "tsbHelper2";
            this.tsbHelper2.Size = new Size(0x17, 0x16);
            this.tsbHelper2.Text = "도움말 사이트";
            this.tsbHelper2.Click += new EventHandler(this.tsbHelper2_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(0x368, 0x24a);
            base.Controls.Add(this.splitContainer1);
            this.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "FrmWork";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "보고서정보";
            base.Load += new EventHandler(this.FrmWork_Load);
            base.Shown += new EventHandler(this.FrmWork_Shown);
            base.FormClosing += new FormClosingEventHandler(this.FrmWork_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.tsSub.ResumeLayout(false);
            this.tsSub.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Must be set before the form loads, since InitDgvRpt and BindDgvRpt read it during Load.
        /// </summary>
        public string FKCode
        {
            get
            {
                return this.m_FKCode;
            }
            set
            {
                this.m_FKCode = value;
            }
        }

        /// <summary>
        /// Write-only. It is read once during Load, so later assignments do not change the
        /// displayed caption.
        /// </summary>
        public string FKTitle
        {
            set
            {
                this.m_FKTitle = value;
            }
        }

        /// <summary>
        /// Null until Load has created the grid.
        /// </summary>
        public XDataGrid DgvRpt
        {
            get
            {
                return this.m_dgvRpt;
            }
        }

        /// <summary>
        /// Null until Load has created the grid, and empty until a report is selected.
        /// </summary>
        public XDataGrid DgvDefect
        {
            get
            {
                return this.m_dgvDefect;
            }
        }
    }
}
