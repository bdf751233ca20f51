/*
 * Extends DataGridView to edit a bound DataView and, when auto-save is on, write each changed or
 * deleted DataRow back through the OLE, SQL, MySQL or XML gateway picked by DataSourceType. The
 * full constructor sets the look and edit behaviour and hooks DataSourceChanged, which attaches
 * RowChanged and RowDeleted handlers to the view's underlying table; those handlers do the per-row
 * saving. AddUserControlColumns builds columns from a per-table type map, or from the XML table's
 * schema, choosing text, calendar, image, combo or key styling by type and position. Cell clicks
 * open popups for Grid-typed text columns and image columns, or raise the grid's own events with
 * (column, row) indices. Code that reads DataSource casts it to DataView, so the grid must be
 * bound to one. The nested Calendar classes supply a DateTimePicker editor for date columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using fenriza.daolib.core;

namespace ElmeLix.Control
{
	/// <summary>
	/// Only the parameterized constructor applies styling and subscribes to DataSourceChanged,
	/// DataBindingComplete and UserDeletingRow. A grid made with the parameterless one gets no row
	/// auto-save, no auto-scroll and no delete prompt.
	/// </summary>
	[Browsable(false)]	//Designer에 노출 안함
	public class XDataGrid : DataGridView
	{
		private const int WM_KEYDOWN  = 0x0100;
		private const char TypeDelimiter = '#';
		/// <summary>
		/// Minimum width in pixels for every column that AddUserControlColumns and
		/// ChangeToLinkColumn create.
		/// </summary>
		private const int DefaultCellWidth = 60;

		#region 1. Member 변수
		//-----Cell 변화시 호출될 이벤트 delegate-----
		public event CellValueChangedHandler cellValueChangedEvent;
		/// <summary>
		/// Raised from OnCellMouseDown only for a left click on a row header (column index -1) of
		/// an existing row while the grid isn't ReadOnly.
		/// </summary>
		public event MouseDownEventHandler mouseDownEvent;
		public event DoubleClickEventHandler doubleClickEvent;
		/// <summary>
		/// Raised on right-button release over an already selected row when the column index is at
		/// or left of m_nPKColumnPos.
		/// </summary>
		public event MouseUpEventHandler mouseUpEvent;
		/// <summary>
		/// Raised on left mouse down in a link column, and only while m_bShowPopup is true.
		/// </summary>
		public event LinkClickedEventHandler2 linkClickedEvent;
        /// <summary>
        /// Applied only to the key column at m_nPKColumnPos for database sources; the XML branch of
        /// AddUserControlColumns always passes false.
        /// </summary>
        bool m_bPKReadOnly = true;
		/// <summary>
		/// Checked both when DataSourceChanged hooks the row events and inside each row handler, so
		/// turning it off later stops saving without unhooking.
		/// </summary>
		bool m_bAutoSave = true;	//Cell값이 변경됐을 때 Row단위로 자격을 바로 수정
		/// <summary>
		/// Cleared only by SetAllColReadOnly; when false, mouse down skips image and grid popups
		/// and link-click events.
		/// </summary>
		bool m_bShowPopup = true;	//Click 했을 때 Popup 창을 보여줄 것인가?
		bool m_bResizePreviewImg = true;	//보여주기 선에 리사이징 할 것인가?
		/// <summary>
		/// Passed unchanged to the gateway Save calls; m_sTable also keys DBHelper.dicTables and
		/// names the XML table.
		/// </summary>
		string m_sTable, m_sColumns, m_sCondition;
		/// <summary>
		/// Columns before this index get grey leading-key styling, and the column at it gets the
		/// yellow sortable key styling; it also bounds which columns raise mouseUpEvent.
		/// </summary>
		int m_nPKColumnPos;		//Primary Key(Foreign Key도 여기에 존재)컬럼 번호
		string m_FKCode;
		/// <summary>
		/// Defaults to false, so deletes are not confirmed unless DeleteWarning is set.
		/// </summary>
		bool m_bDeleteWarning;	//사용자가 행삭제를 시도했을 때 경고 메시지 여부
		DataTable m_dtValidation;
		DataSourceType m_dataSourceType;	//DataSource의 type
		/// <summary>
		/// Selects the gateway that OnRowChanged, OnRowDeleted and SaveGridData call; XML saves the
		/// whole named table instead of a single row.
		/// </summary>
		public enum DataSourceType{OLE, SQL, MySQL, XML};
		public enum ValidationType{NumbericInt, NumericDouble, Date, Email}
		#endregion

		/// <summary>
		/// Leaves styling and hooks unset, and the source type at its default value OLE; the caller
		/// must set the properties.
		/// </summary>
		public XDataGrid()
		{
		}

		/// <summary>
		/// Stores the query parts and key position, applies fixed look and edit settings, then
		/// subscribes to the three grid events. The parameter named m_dataSourceType hides the
		/// field, so the assignment needs this.
		/// </summary>
		public XDataGrid(string sTable,string sColumns,string sCondition, int nPKColumnPos, string FKCode,
			bool bAutoGenCols, bool bPKReadOnly, bool bAutoSave,DataSourceType m_dataSourceType)
		{
			m_sTable = sTable;
			m_sColumns = sColumns;
			m_sCondition = sCondition;
			m_nPKColumnPos = nPKColumnPos;
			m_FKCode = FKCode;
			this.m_dataSourceType = m_dataSourceType;
			//
			this.AutoGenerateColumns = bAutoGenCols;
			m_bPKReadOnly = bPKReadOnly;
			m_bAutoSave = bAutoSave;
			//
			this.Dock = DockStyle.Fill;		//부모채우기
			this.DoubleBuffered = true;	//Scroll이벤트시 펄러깜박임 방지
			this.EditMode = DataGridViewEditMode.EditOnEnter;	//enter키를 누르면 수정상태로 들어감
			this.SelectionMode= DataGridViewSelectionMode.FullRowSelect;	//행 단위 선택가능
			this.EnableHeadersVisualStyles = false;
			this.AllowUserToAddRows = false;	//User가 행을 추가할 수 없게
			this.AllowUserToResizeRows = false;	//행 크기 조절 못하게
			this.AllowUserToResizeColumns = false;
			this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// Columns size to their displayed cells, so the widths given to the Add*Column methods
			// act only as minimums.
			this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
			this.RowHeadersWidth = 21;
			this.ColumnHeadersHeight = 20;
			this.RowTemplate.Height = 18;	// Mono draws no cell text in a row under 18 px
			this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ColumnHeadersDefaultCellStyle.Padding = new Padding(0);
			this.DefaultCellStyle.Padding = new Padding(0);
			this.DefaultCellStyle.SelectionBackColor = Color.FromArgb(51,153,255);
			this.DefaultCellStyle.SelectionForeColor = Color.White;
			this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
			this.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
			this.CellBorderStyle = DataGridViewCellBorderStyle.Single;
			
			this.BorderStyle = BorderStyle.None;
			this.BackgroundColor = Color.FromArgb(0,68,136);
			//-----------------------------
			this.DataSourceChanged += new System.EventHandler(OleDataGrid_DataSourceChanged);
			this.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(OleDataGrid_DataBindingComplete);
			this.UserDeletingRow += new DataGridViewRowCancelEventHandler(OleDataGrid_UserDeletingRow);
		}
		#region 일반함수
		[Browsable(true)]
		public string TableName
		{
			get	{return m_sTable;}
			set	{m_sTable = value;}
		}
		[Browsable(true)]
		public string ColumnNames
		{
			get	{return m_sColumns;}
			set	{m_sColumns = value;}
		}
		[Browsable(true)]
		public string Where
		{
			get	{return m_sCondition;}
			set	{m_sCondition = value;}
		}
		[Browsable(true)]
		public int PKColumnPos
		{
			get	{return m_nPKColumnPos;}
			set	{m_nPKColumnPos = value;}
		}
		[Browsable(true)]
		public string FKCode
		{
			get	{return m_FKCode;}
			set	{m_FKCode = value;}
		}
		public bool AutoSave
		{
			set	{m_bAutoSave = value;}	
		}
		public bool DeleteWarning
		{
			set	{m_bDeleteWarning = value;}	
		}
		public bool ResizePreviewImg
		{
			set	{m_bResizePreviewImg = value;}	
		}

		#endregion
		
		#region 사용자 정의 Event
		/// <summary>
		/// Cell 값 변경시 이벤트 호출
		/// </summary>
		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			// The base call comes first, so the grid's standard CellValueChanged subscribers run
			// before cellValueChangedEvent.
			base.OnCellValueChanged(e);
			if(cellValueChangedEvent!=null)cellValueChangedEvent(e.ColumnIndex,e.RowIndex);
		}

		/// <summary>
		/// Row 값 변경시 실시간 자동 저장(Change이벤트이므로 OnCellValueChanged보다 앞에 발생함)
		/// </summary>
		public void OnRowChanged(object sender, DataRowChangeEventArgs e) 
		{
			// Runs for every RowChanged of the bound table once hooked, including the Commit
			// raised by AcceptChanges; database branches drop Commit so an already saved row isn't
			// sent again.
			if(!m_bAutoSave)return;
			if(m_dataSourceType==DataSourceType.OLE)
			{
				if(e.Action	!=	DataRowAction.Commit)	//수정 완료후 호출을 막기 위해서
					OleGate.Instance(Common.Constant.Provider,Common.Constant.DataSource).SaveDataRow(m_sTable,m_sColumns,m_sCondition,e.Row);
			}
			else if(m_dataSourceType==DataSourceType.SQL)
			{
				if(e.Action	!=	DataRowAction.Commit)	//수정 완료후 호출을 막기 위해서
					SqlGate.Instance.SaveDataRow(m_sTable,m_sColumns,m_sCondition,e.Row);
			}
			else if(m_dataSourceType==DataSourceType.MySQL)
			{
				if(e.Action	!=	DataRowAction.Commit)	//수정 완료후 호출을 막기 위해서
					MySqlGate.Instance.SaveDataRow(m_sTable,m_sColumns,m_sCondition,e.Row);
			}
			else if(m_dataSourceType==DataSourceType.XML)
			{
				// This branch has no Commit filter, so the whole XML table is saved on every row
				// action, commits included.
				Data.XmlData.Instance.SaveData(m_sTable);
			}
		}

		public void OnRowDeleted(object sender, DataRowChangeEventArgs e)
		{
			// Mirrors OnRowChanged for RowDeleted: the row, now in Deleted state, goes to the same
			// SaveDataRow call.
			if(!m_bAutoSave)return;
			if(m_dataSourceType==DataSourceType.OLE)
			{
				if(e.Action	!=	DataRowAction.Commit)	//수정 완료후 호출을 막기 위해서
					OleGate.Instance(Common.Constant.Provider,Common.Constant.DataSource).SaveDataRow(m_sTable,m_sColumns,m_sCondition,e.Row);
			}
			else if(m_dataSourceType==DataSourceType.SQL)
			{
				if(e.Action	!=	DataRowAction.Commit)	//수정 완료후 호출을 막기 위해서
					SqlGate.Instance.SaveDataRow(m_sTable,m_sColumns,m_sCondition,e.Row);
			}
			else if(m_dataSourceType==DataSourceType.MySQL)
			{
				if(e.Action	!=	DataRowAction.Commit)	//수정 완료후 호출을 막기 위해서
					MySqlGate.Instance.SaveDataRow(m_sTable,m_sColumns,m_sCondition,e.Row);
			}
			else if(m_dataSourceType==DataSourceType.XML)
			{
				Data.XmlData.Instance.SaveData(m_sTable);
			}
		}

		/// <summary>
		/// DataConstraint Exception(Unique, NotNull, NullValue, AutoGenIdentity) 발생시 처리할 이벤트
		/// </summary>
		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			// Combo-box columns get no dialog, so value mismatches in them pass silently. Other
			// errors show the message, stack trace and the column's rules, and passing false keeps
			// the base from showing its own error dialog.
			if(!(Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
			{
				MessageBox.Show(e.Exception.Message+ "\n" + e.Exception.StackTrace + "\n" + GetValidationString(e));
			}
			
			base.OnDataError(false, e);
		}
		#endregion
				
		/// <summary>
		/// Uses the grid column index as the table column index, so it relies on grid columns
		/// following the table's column order. It adds one line for each rule that applies (unique,
		/// non-null, numeric for Int32/Single/Double), then the ESC hint. Example: a non-null Int32
		/// column Qty yields the not-null line, the numeric line and the hint.
		/// </summary>
		private string GetValidationString(DataGridViewDataErrorEventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			DataColumn dc = ((DataView)DataSource).Table.Columns[e.ColumnIndex];
			if(dc.Unique)
				sb.Append("[" + dc.ColumnName + "]열은 중복값을 허용하지 않습니다.\r\n");
			if(!dc.AllowDBNull)
				sb.Append("[" + dc.ColumnName + "]열은 빈문자열을 허용하지 않습니다.\r\n");
			if(dc.DataType == Type.GetType("System.Int32") ||
				dc.DataType == Type.GetType("System.Single") ||
				dc.DataType == Type.GetType("System.Double"))
				sb.Append("[" + dc.ColumnName + "]열은 숫자값만을 허용합니다.\r\n");
			sb.Append("<ESC>키를 누르면 원래의 값으로 복원됩니다.");
			return sb.ToString();
		}

		//DataSource가 설정되면 자동 저장을 위해 Row 이벤트를 연결
		private void OleDataGrid_DataSourceChanged(object sender, System.EventArgs e)
		{
			// Throws InvalidCastException if the new source isn't a DataView; RemoveEventRowUpdate
			// undoes this subscription.
			if(m_bAutoSave && this.DataSource != null)
			{
				((DataView)DataSource).Table.RowChanged += new DataRowChangeEventHandler(OnRowChanged);	//Commit시에도 호출되므로 CellValueChanged이벤트보다 먼저 수행시킬 수 없음
				((DataView)DataSource).Table.RowDeleted += new DataRowChangeEventHandler(OnRowDeleted);	//Commit시에도 호출되므로 CellValueChanged이벤트보다 먼저 수행시킬 수 없음
			}
		}

		private void OleDataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			// The scroll handler is attached only once binding completes, so rows created by the
			// initial load don't move the grid.
			this.RowsAdded += new DataGridViewRowsAddedEventHandler(OleDataGrid_RowsAdded);	//자동 스크롤
		}
		//--------- 자동 스크롤 -------------
		private void OleDataGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Scrolls so the first newly added row becomes the top visible row.
			this.FirstDisplayedScrollingRowIndex = e.RowIndex;
		}
		//==================================
		private void OleDataGrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// Any answer other than Yes cancels the delete, which leaves both the grid row and its
			// DataRow in place.
			if(m_bDeleteWarning)	
			{
				DialogResult result = MessageBox.Show("정말로 삭제하시겠습니까?\r\n\r\n종속된 하위정보도 함께 삭제되며 삭제된 정보는\r\n복구할 수 없습니다. 미리 백업하시기 바랍니다.",
					"경고",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(result != DialogResult.Yes)e.Cancel = true;
			}
		}
		/// <summary>
		/// 루틴상 row이벤트가 해제돼야 할 부분을 Wrapping
		/// </summary>
		public void RemoveEventRowUpdate()
		{
			// Detaches the auto-save handlers, so later row changes are no longer saved one at a
			// time. Removal with new delegates works because delegates to the same method on the
			// same instance compare equal, but DataSource must still be the DataView that was
			// bound.
			DataTable pDataTable = ((DataView)DataSource).Table;
			pDataTable.RowChanged -= new DataRowChangeEventHandler(OnRowChanged);
			pDataTable.RowDeleted -= new DataRowChangeEventHandler(OnRowDeleted);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Ctrl+S saves the whole table and skips the base call, so KeyDown subscribers never
			// see that key.
			if(e.KeyData ==	(Keys.S | Keys.Control))	//Ctrl + S
				SaveGridData();
			else 
				base.OnKeyDown(e);
		}
		protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			// Non-left buttons return before the base call, so neither the base handling nor the
			// CellMouseDown event runs for them.
			if(e.Button != MouseButtons.Left)return;
			base.OnCellMouseDown(e);	
			// The row must lie in 0..Count-1 of the view, which excludes the column-header row at
			// -1; a ReadOnly grid raises no events and opens no popups.
			if(e.RowIndex < 0 || e.RowIndex > ((DataView)DataSource).Count-1 || this.ReadOnly)return;	//e.RowIndex는 -1에서 시작

			// Column index -1 is the row header.
			if(e.ColumnIndex < 0) //Header
			{
				if(mouseDownEvent!= null)mouseDownEvent(e.ColumnIndex,e.RowIndex);
			}
			else //일반 Cell
			{
				if(!m_bShowPopup)return;
				//TextBox
				if(Columns[e.ColumnIndex].GetType().Name == "DataGridViewTextBoxColumn")
				{
					// Matching on the exact type name excludes derived column classes; a text
					// column opens the popup grid only when Data.XmlData reports its type as Grid.
					if(Data.XmlData.Instance.GetDataType(this.Columns[e.ColumnIndex].Name) == "Grid")
						ShowPopupGrid(e.ColumnIndex,e.RowIndex);
				}
				//Image
				else if(Columns[e.ColumnIndex].GetType().Name == "DataGridViewImageColumn")
				{
					ShowPopupImage(e.ColumnIndex,e.RowIndex);
				}
				//Link
				else if(Columns[e.ColumnIndex].GetType().Name == "DataGridViewLinkColumn")
				{
					if(linkClickedEvent!= null)linkClickedEvent(e.ColumnIndex,e.RowIndex);
				}
			}
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);	
			// Unlike mouse down, this also fires on ReadOnly grids, and the column index may be -1
			// for a row-header double click.
			if(e.RowIndex < 0 || e.RowIndex > ((DataView)DataSource).Count-1)return;	//e.RowIndex는 -1에서 시작
			if(doubleClickEvent != null )doubleClickEvent(e.ColumnIndex,e.RowIndex);
		}

		protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseUp(e);	
			if(e.RowIndex < 0 || e.RowIndex > ((DataView)DataSource).Count-1 || this.ReadOnly)return;	//e.RowIndex는 -1에서 시작
			// Example: with m_nPKColumnPos 1, a right-button release in column -1, 0 or 1 of a
			// selected row raises mouseUpEvent, but one in column 2 doesn't.
			if(e.Button == MouseButtons.Right)
			{
				//오른쪽 버튼 클릭, 선택된 Row
				if(e.ColumnIndex <=m_nPKColumnPos && this.Rows[e.RowIndex].Selected)
				{
					if(mouseUpEvent != null )mouseUpEvent(e.ColumnIndex,e.RowIndex);
				}
			}
		}
		#region 컬럼 추가
		/// <summary>
		/// Both Name and DataPropertyName come from columnName, so Columns[columnName] finds the
		/// bound column. A non-null format also sets DataSourceNullValue to 0, so a cleared cell is
		/// written back as 0 rather than DBNull.
		/// </summary>
		public void AddTextBoxColumn(string columnName, string headerText, int width, DataGridViewContentAlignment align, DataGridViewColumnSortMode SortMode,
			System.Drawing.Color bgcolor, bool bReadOnly,string format)
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.DataPropertyName = columnName;
			col.Name = columnName;
			col.HeaderText = headerText;		
			col.MinimumWidth = width;
			col.DefaultCellStyle.Alignment = align;
			col.DefaultCellStyle.BackColor = bgcolor;
			col.ReadOnly = bReadOnly;
			if(format != null)
			{
				col.DefaultCellStyle.Format = format;
				// Example: with format N2, 3.5 shows as 3.50, and emptying the cell stores 0.
				col.DefaultCellStyle.DataSourceNullValue = 0;
			}
			col.SortMode = SortMode;
			this.Columns.Add(col);
		}

		public void AddComboColumn(string columnName, string headerText, string displayColumn,string valueColumn, int width, DataGridViewContentAlignment align)
		{
			try
			{
				DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
				// Items come from the Data.XmlData table named after the column; if anything in
				// this block throws, the message is shown and the column isn't added.
				col.DataSource = Data.XmlData.Instance.ExecuteQueryTable(columnName);
				col.DisplayMember = displayColumn;
				col.ValueMember = valueColumn;
				col.DataPropertyName = columnName;
				col.Name = columnName;
				col.HeaderText = headerText;
				// Shows the value as plain text, with no drop-down button, until the cell is
				// edited.
				col.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
				col.MinimumWidth = width;
				col.DefaultCellStyle.Alignment = align;
				col.MaxDropDownItems = 20;
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
				this.Columns.Add(col);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message + ":데이터를 읽어오는데 실패했습니다, 프로그램을 재설치 하시기 바랍니다.");
			}
		}

		public void AddCalendarColumn(string columnName, string headerText, int width, DataGridViewContentAlignment align,DataGridViewColumnSortMode SortMode)
		{
			CalendarColumn col = new CalendarColumn();
			col.DataPropertyName = columnName;
			col.Name = columnName;
			col.HeaderText = headerText;
			col.MinimumWidth = width;
			col.DefaultCellStyle.Alignment = align;
			col.SortMode = SortMode;
			this.Columns.Add(col);
		}

		public void AddLinkColumn(string columnName, string headerText,string cellText, int width, DataGridViewContentAlignment align)
		{
			DataGridViewLinkColumn col = new DataGridViewLinkColumn();
			col.SortMode =DataGridViewColumnSortMode.Automatic;
			col.DataPropertyName = columnName;
			col.Name = columnName;
			col.HeaderText = headerText;		
			col.MinimumWidth = width;
			col.DefaultCellStyle.Alignment = align;
			col.SortMode = DataGridViewColumnSortMode.NotSortable;
			// Read-only, so a click only raises linkClickedEvent and never edits the value.
			col.ReadOnly = true;
			if(cellText != null)	//Cell 텍스트를 별도 지정할 경우
			{
				col.UseColumnTextForLinkValue = true;	//이 속성이 false이면 DataSource의 실제값이 들어간다
				col.Text=cellText;	//Column 텍스트
			}
			this.Columns.Add(col);
		}
		//---- 이미 Grid가 존재하고 Data도 존재하는 상황에서 Column을 LinkColumn으로 대체함
		public void ChangeToLinkColumn(int nPos, string strCellText)
		{
			// Rebuilds the column as a link column, using its Name as both data property and
			// header. The new column is appended, and DisplayIndex moves it back into view at
			// nPos. Example: replacing column 2 of 5 leaves Columns[4] as the link column, shown
			// third.
			string strName = this.Columns[nPos].Name;
			this.Columns.RemoveAt(nPos);
			AddLinkColumn(strName,strName,strCellText,DefaultCellWidth,DataGridViewContentAlignment.MiddleCenter);
			this.Columns[this.Columns.Count - 1].DisplayIndex=nPos;
		}
		public void AddCheckBoxColumn(string columnName, string headerText, int width)
		{
			DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
			col.DataPropertyName = columnName;
			col.Name = columnName;
			col.HeaderText = headerText;		
			col.MinimumWidth = width;
			col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col.SortMode = DataGridViewColumnSortMode.NotSortable;
			col.DefaultCellStyle.BackColor = SystemColors.ControlLight;
			col.ReadOnly = false;
			//-----------------------------------
			this.Columns.Add(col);
			// Checkbox columns always display first, however late they are added.
			this.Columns[this.Columns.Count - 1].DisplayIndex = 0;
		}

		public void AddImageColumn(string columnName, string headerText, int width)
		{
			DataGridViewImageColumn col = new DataGridViewImageColumn();
			col.DataPropertyName = columnName;
			col.Name = columnName;
			col.HeaderText = headerText;		
			col.MinimumWidth = width;
			// Left out of the grid's DisplayedCells auto-sizing, so image data doesn't widen the
			// column.
			col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Columns.Add(col);
		}
		#endregion
		
		#region 컬럼 설정
		public void SetAllColReadOnly()
		{
			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			// Cells then enter edit mode only through code. Clearing m_bShowPopup also stops
			// link-click events, since OnCellMouseDown checks it before the column type;
			// row-header events still fire. Only columns present now become unsortable.
			this.EditMode = DataGridViewEditMode.EditProgrammatically;
			foreach (DataGridViewColumn col in this.Columns) col.SortMode = DataGridViewColumnSortMode.NotSortable; //헤더 클릭시 정렬모드
			this.m_bShowPopup = false;
		}

		public void AddUserControlColumns()
		{
			// Adds one column per entry, in order, and the first matching rule wins: type first,
			// then position against m_nPKColumnPos, then a Combo type from Data.XmlData, else
			// plain text. Because type rules come first, a numeric or date key column gets no key
			// styling. Example with m_nPKColumnPos 1 and string columns A, B, C: A is grey and
			// read-only, B yellow and sortable, C white or combo.
			if(m_dataSourceType==DataSourceType.OLE || m_dataSourceType==DataSourceType.SQL || m_dataSourceType==DataSourceType.MySQL)
			{
				// Dictionary enumeration order decides both column order and the index compared to
				// m_nPKColumnPos; an unknown table name throws KeyNotFoundException.
				Dictionary<string, Type> ht = fenriza.daolib.core.DBHelper.dicTables[m_sTable];
				int i=0;
				foreach(string sKey in ht.Keys)
				{
					if(ht[sKey]==Type.GetType("System.Single") || ht[sKey]==Type.GetType("System.Double"))
						AddTextBoxColumn(sKey, sKey, DefaultCellWidth, DataGridViewContentAlignment.MiddleRight, DataGridViewColumnSortMode.NotSortable, Color.White, false, "N2");
					else if(ht[sKey]==Type.GetType("System.Int32"))
						AddTextBoxColumn(sKey, sKey, DefaultCellWidth, DataGridViewContentAlignment.MiddleRight, DataGridViewColumnSortMode.NotSortable, Color.White, false, "D");
					else if(ht[sKey]==Type.GetType("System.DateTime"))
						AddCalendarColumn(sKey, sKey, DefaultCellWidth, DataGridViewContentAlignment.MiddleCenter, DataGridViewColumnSortMode.Automatic);
					else if(ht[sKey]==Type.GetType("System.Byte[]"))
						AddImageColumn(sKey, sKey, DefaultCellWidth);
					else if(i < m_nPKColumnPos)
						AddTextBoxColumn(sKey, sKey, DefaultCellWidth, DataGridViewContentAlignment.MiddleLeft, DataGridViewColumnSortMode.NotSortable, Color.Gainsboro, true,null);  //Primery Key
					else if(i == m_nPKColumnPos)
						AddTextBoxColumn(sKey, sKey, DefaultCellWidth, DataGridViewContentAlignment.MiddleLeft, DataGridViewColumnSortMode.Automatic, Color.Yellow, m_bPKReadOnly,null);  //Primery Key
					else if(Data.XmlData.Instance.GetDataType(sKey) == "Combo")
						this.AddComboColumn(sKey,sKey, sKey, sKey, DefaultCellWidth, DataGridViewContentAlignment.MiddleLeft);
					else
						AddTextBoxColumn(sKey, sKey, DefaultCellWidth, DataGridViewContentAlignment.MiddleLeft, DataGridViewColumnSortMode.NotSortable, Color.White, false,null);
					//----------------
					i+=1;
				}
			}
			else if(m_dataSourceType==DataSourceType.XML)
			{
				// The schema comes from the XML table. There is no Int32 case here, so integer
				// columns fall through to the position or text rules, and date columns aren't
				// sortable.
				int i=0;
				foreach(DataColumn dc in Data.XmlData.Instance.ExecuteQueryTable(m_sTable).Columns)
				{
					if(dc.DataType==Type.GetType("System.Single") || dc.DataType==Type.GetType("System.Double"))
						AddTextBoxColumn(dc.ColumnName, dc.ColumnName, DefaultCellWidth, DataGridViewContentAlignment.MiddleRight, DataGridViewColumnSortMode.NotSortable, Color.White, false, "N2");
					else if(dc.DataType==Type.GetType("System.DateTime"))
						AddCalendarColumn(dc.ColumnName, dc.ColumnName, DefaultCellWidth, DataGridViewContentAlignment.MiddleCenter, DataGridViewColumnSortMode.NotSortable);
					else if(dc.DataType==Type.GetType("System.Byte[]"))
						AddImageColumn(dc.ColumnName, dc.ColumnName, DefaultCellWidth);
					else if(i < m_nPKColumnPos)
						AddTextBoxColumn(dc.ColumnName, dc.ColumnName, DefaultCellWidth, DataGridViewContentAlignment.MiddleLeft, DataGridViewColumnSortMode.NotSortable, Color.Gainsboro, false,null);
					else if(i == m_nPKColumnPos)
						AddTextBoxColumn(dc.ColumnName, dc.ColumnName, DefaultCellWidth, DataGridViewContentAlignment.MiddleLeft, DataGridViewColumnSortMode.Automatic, Color.LightYellow, false,null);
					else if(Data.XmlData.Instance.GetDataType(dc.ColumnName) == "Combo")
						this.AddComboColumn(dc.ColumnName,dc.ColumnName, dc.ColumnName, dc.ColumnName, DefaultCellWidth, DataGridViewContentAlignment.MiddleLeft);
					else
						AddTextBoxColumn(dc.ColumnName, dc.ColumnName, DefaultCellWidth, DataGridViewContentAlignment.MiddleLeft, DataGridViewColumnSortMode.NotSortable, Color.White, false,null);
					//-------
					i+=1;
				}
			}
		}
		//---- 개별 Column에 대한 옵션추가
		public void SetColHeaderText(int nColPos, string headerText)
		{
			this.Columns[nColPos].HeaderText = headerText;
		}
		public void SetColWidth(int nColPos, int width)
		{
			// Sets MinimumWidth because the grid auto-sizes, so a fixed Width would be overridden.
			this.Columns[nColPos].MinimumWidth = width;
		}
		public void SetColAlign(int nColPos, DataGridViewContentAlignment align)
		{
			this.Columns[nColPos].DefaultCellStyle.Alignment = align;
		}
		public void SetColForeColor(int nColPos, Color forecolor)
		{
			this.Columns[nColPos].DefaultCellStyle.ForeColor = forecolor;		
		}
		public void SetColBgColor(int nColPos, Color bgcolor)
		{
			this.Columns[nColPos].DefaultCellStyle.BackColor = bgcolor;		
		}
		public void SetColReadOnly(int nColPos, bool bReadOnly)
		{
			this.Columns[nColPos].ReadOnly = bReadOnly;
		}
		public void SetColFormat(int nColPos,string format)
		{
			this.Columns[nColPos].DefaultCellStyle.Format = format;
		}
		public void SetColSortMode(int nColPos, DataGridViewColumnSortMode SortMode)
		{
			this.Columns[nColPos].SortMode = SortMode;
		}
		public void SetColVisible(int nColPos, bool bVisible)
		{
			this.Columns[nColPos].Visible = bVisible;
		}
		public void SetFontStyle(int nColPos, Font font)
		{
			this.Columns[nColPos].DefaultCellStyle.Font = font;
		}
		public void SetColFill(int nColPos)
		{
			this.Columns[nColPos].AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;	//폼 리사이징시 일치되게(스크롤바 제외)
		}
		#endregion

		private Image GetImageFromDataSource(int row, int col)
		{
			Image image = null;
			
			// Indexes the DataRowView by column position, so col must match the table column.
			// Values that aren't byte arrays, such as DBNull, yield null, and the stream stays
			// open because the GDI+ image reads from it.
			byte[] bytes = ((DataView)DataSource)[row][col] as Byte[];
			if(bytes != null)
			{
				MemoryStream ms = new MemoryStream(bytes);
				image = Image.FromStream(ms);
			}
			return image;
		}

		private void SetImageToDataSource(Image image, int row, int col)
		{
			MemoryStream ms = new MemoryStream();
			// BeginEdit and EndEdit commit the new bytes as one edit; EndEdit raises RowChanged,
			// which triggers auto-save for that row.
			image.Save(ms,ImageFormat.Bmp);
			((DataView)DataSource)[row].BeginEdit();
			((DataView)DataSource)[row][col] = ms.GetBuffer();
			((DataView)DataSource)[row].EndEdit();
		}

		public bool IsDataChanged()
		{
			if(this.DataSource != null)
				foreach (DataRow dr in ((DataView)DataSource).Table.Rows)
				{
					// Returns true at the first Added, Modified or Deleted row; Unchanged and
					// Detached rows don't count, and a null DataSource yields false.
					if(dr.RowState==DataRowState.Modified||dr.RowState==DataRowState.Deleted||dr.RowState==DataRowState.Added)return true;
				}
			return false;
		}


		public void SaveGridData()
		{
			// Saves the whole table regardless of m_bAutoSave; Ctrl+S reaches it through
			// OnKeyDown.
			if(m_dataSourceType==DataSourceType.OLE)
				OleGate.Instance(Common.Constant.Provider,Common.Constant.DataSource).SaveData(m_sTable,m_sColumns,m_sCondition,((DataView)DataSource).Table);	//수동
			else if(m_dataSourceType==DataSourceType.SQL)
					SqlGate.Instance.SaveData(m_sTable,m_sColumns,m_sCondition,((DataView)DataSource).Table);	//수동
			else if(m_dataSourceType==DataSourceType.MySQL)
					MySqlGate.Instance.SaveData(m_sTable,m_sColumns,m_sCondition,((DataView)DataSource).Table);	//수동
			else if(m_dataSourceType==DataSourceType.XML)
				Data.XmlData.Instance.SaveData(m_sTable);
		}

		//-------Row선택,이동 관련-----------------------
		public void Select(int nRow)
		{
			// Negative indices are ignored and an index past the last row throws. The new
			// selection is added to any existing one, so call DeselectAll first for a single
			// selection.
			if(nRow >-1)this.Rows[nRow].Selected = true;	//nRow번째 Row선택
		}

		public void DeselectAll()
		{
			foreach (DataGridViewRow row in this.SelectedRows)row.Selected = false;
		}

		private void ShowPopupCode(int nCol, int nRow)
		{

		}

		private void ShowPopupGrid(int nCol, int nRow)
		{
			// Opens a non-modal popup with this grid, the cell position and the column name,
			// placed at the cursor and vertically centred on it.
			FrmPopupGrid popup = new FrmPopupGrid(this,nCol,nRow,Columns[nCol].Name,0);
			popup.StartPosition = FormStartPosition.Manual;
			popup.Location = new Point(Cursor.Position.X, Cursor.Position.Y - popup.Height/2);
			popup.Show();
		}
		private void ShowPopupImage(int nCol, int nRow)
		{
			// Shows the cell's image, or the noimage.bmp placeholder when the cell holds no byte
			// array, in a modal preview. The image is written back only on OK with Modified set,
			// then the preview image and the popup are disposed.
			FrmPreview popup = new FrmPreview(m_bResizePreviewImg);

			byte[] bytes = ((DataView)DataSource)[nRow][nCol] as Byte[];
			if(bytes != null)
			{
				MemoryStream ms = new MemoryStream(bytes);
                popup.ImageSource = Image.FromStream(ms);
			}
			else
				popup.ImageSource = Image.FromFile(Common.Constant.AppPath + "/Image/noimage.bmp");

			DialogResult result = popup.ShowDialog(this);
			if(result == DialogResult.OK)
			{
				if(popup.Modified) //VB와 틀림(int형이 아닌 bool형이라서)
					SetImageToDataSource(popup.ImageSource, nRow, nCol);
			}

			if(popup.ImageSource != null) popup.ImageSource.Dispose();			
			popup.Dispose();

			Rows[nRow].Selected=true;
		}
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// XDataGrid
			// 
			this.RowTemplate.Height = 23;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#region CalendarColumn
		/// <summary>
		/// A template passes the setter check when CalendarCell can be assigned to its type, which
		/// covers CalendarCell and its base cell types; anything else throws InvalidCastException.
		/// </summary>
		public class CalendarColumn : DataGridViewColumn
		{
			public CalendarColumn() : base(new CalendarCell()) {}
			public override DataGridViewCell CellTemplate
			{
				get{return base.CellTemplate;}
				set
				{
					if (value != null && !value.GetType().IsAssignableFrom(typeof(CalendarCell)))
						throw new InvalidCastException("Must be a CalendarCell");
					base.CellTemplate = value;
				}
			}
		}
		#endregion
	
		#region CalendarCell
		/// <summary>
		/// A text cell that reports DateTime as its value type and edits through
		/// CalendarEditingControl. Format d shows the short date, and a cleared cell is written
		/// back as the short-date string of the moment this cell was constructed.
		/// </summary>
		public class CalendarCell : DataGridViewTextBoxCell
		{
			public CalendarCell() : base()
			{
				this.Style.Format = "d";
				this.Style.ForeColor = Color.DarkGreen;
				this.Style.DataSourceNullValue = DateTime.Now.ToShortDateString();
			}
			public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
			{
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
				CalendarEditingControl ctl = DataGridView.EditingControl as CalendarEditingControl;
			}

			public override Type EditType
			{
				get{return typeof (CalendarEditingControl);}
			}

			public override Type ValueType
			{
				get{return typeof (DateTime);}
			}
		}
		#endregion

		#region CalendarEditingControle
		/// <summary>
		/// DateTimePicker hosted by the grid to edit a CalendarCell. The formatted value goes both
		/// ways as a short-date string, and OnValueChanged marks the cell dirty so the grid commits
		/// the picked date.
		/// </summary>
		public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
		{
			private DataGridView dataGridView;
			private bool valueChanged;
			private int rowIndex;

			public CalendarEditingControl()
			{
				this.Format = DateTimePickerFormat.Short;
			}

			public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
			{
				this.Font = dataGridViewCellStyle.Font;
				this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
				this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
			}

			public DataGridView EditingControlDataGridView
			{
				get { return dataGridView;}
				set	{dataGridView = value;}
			}

			public object EditingControlFormattedValue
			{
				get{ return this.Value.ToShortDateString(); }
				set
					{
						// Non-string values and empty strings are ignored. A string that does not
						// parse as a date throws FormatException.
						if (value is String && ((String)value).Length > 0)
							this.Value = DateTime.Parse((String)value);
					}
			}

			public int EditingControlRowIndex 
			{
				get{return rowIndex;}
				set{rowIndex = value;}
			}

			public bool EditingControlValueChanged
			{
				get{return valueChanged;}
				set{valueChanged = value;}
			}

			public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
			{
				// Masking with KeyCode drops modifiers, so Shift+Left also stays with the picker.
				// Arrow, Home/End and Page keys move within the picker's date fields, and every
				// other key, Tab and Enter included, goes to the grid.
				switch (keyData & Keys.KeyCode)
				{
					case Keys.Left:
					case Keys.Up:
					case Keys.Down:
					case Keys.Right:
					case Keys.Home:
					case Keys.End:
					case Keys.PageDown:
					case Keys.PageUp:
						return true;
					default:
						return false;
				}
			}
			public Cursor EditingPanelCursor
			{
				get	{return base.Cursor;}
			}
			public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
			{
				return EditingControlFormattedValue;
			}

			public void PrepareEditingControlForEdit(bool selectAll)
			{}

			public bool	RepositionEditingControlOnValueChange
			{
				// False: the grid doesn't move or resize the picker when its value changes.
				get{return false;}
			}

			protected override void OnValueChanged(EventArgs eventargs)
			{
				// Sets the flag and marks the cell dirty before the base raises ValueChanged, so
				// subscribers see the cell already dirty; this needs EditingControlDataGridView
				// set, which the grid does when it hosts the control.
				valueChanged = true;
				this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
				base.OnValueChanged(eventargs);
			}
		}
		#endregion
	}
}
