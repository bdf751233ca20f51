/*
 * A modal dialog for adding or editing one row of a business-information DataTable that the caller
 * passes in. Before showing it, the caller sets formMode, and PKCode as well for Edit mode. On
 * Load the title and button text follow the mode, and in Edit mode the fields are filled from the
 * row whose 사업코드 equals PKCode. Confirming by button or Enter validates the input, then either
 * adds a new row or overwrites the matched row in the in-memory table, and closes with OK. The
 * only database call is the duplicate-code count over 사업정보 through OleGate, made in Add mode.
 */
namespace ElmeLix.GUI
{
    using ElmeLix.Common;
    using ElmeLix.Data;
    using fenriza.daolib.core;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmBizDetails : Form
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label lbl_biz;
        private Label lbl_enddate;
        private DateTimePicker dtp사업완료일;
        private TextBox txt사업명;
        private Label lbl_bizname;
        private Label lbl_PKColNameBiz;
        private Label lbl_startdate;
        private TextBox txt발주처;
        private Label lbl_customer;
        private DateTimePicker dtp사업시작일;
        private TextBox txtPKColNameBiz;
        private Button btnCancel;
        private Button btnOK;
        private FormMode m_formMode;
        private DataTable m_dtData;
        private string m_FKCode;
        private string m_PKCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls with tab order code, name, 발주처, start date, end date, OK
        /// and Cancel. Label1 and label2 sit at a negative x, outside the client area, and have no
        /// text. KeyPreview lets the form see Enter before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.lbl_biz = new Label();
            this.lbl_enddate = new Label();
            this.dtp사업완료일 = new DateTimePicker();
            this.txt사업명 = new TextBox();
            this.lbl_bizname = new Label();
            this.lbl_PKColNameBiz = new Label();
            this.lbl_startdate = new Label();
            this.txt발주처 = new TextBox();
            this.lbl_customer = new Label();
            this.dtp사업시작일 = new DateTimePicker();
            this.txtPKColNameBiz = new TextBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            base.SuspendLayout();
            this.label1.BackColor = Color.Gainsboro;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Location = new Point(-75, 0x5e);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3d, 0x15);
            this.label1.TabIndex = 0x1c;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.BackColor = Color.Gainsboro;
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Location = new Point(-75, 0x72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3d, 0x15);
            this.label2.TabIndex = 0x21;
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_biz.BackColor = Color.Gray;
            this.lbl_biz.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_biz.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.lbl_biz.ForeColor = Color.White;
            this.lbl_biz.Location = new Point(11, 9);
            this.lbl_biz.Name = "lbl_biz";
            this.lbl_biz.Size = new Size(0x176, 0x15);
            this.lbl_biz.TabIndex = 0x2c;
            this.lbl_biz.Text = "사업정보";
            this.lbl_biz.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_enddate.BackColor = Color.Gainsboro;
            this.lbl_enddate.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_enddate.Location = new Point(0xc4, 0x59);
            this.lbl_enddate.Name = "lbl_enddate";
            this.lbl_enddate.Size = new Size(0x4e, 0x15);
            this.lbl_enddate.TabIndex = 0x2b;
            this.lbl_enddate.Text = "사업완료일";
            this.lbl_enddate.TextAlign = ContentAlignment.MiddleCenter;
            this.dtp사업완료일.Format = DateTimePickerFormat.Short;
            this.dtp사업완료일.Location = new Point(0x111, 0x59);
            this.dtp사업완료일.Name = "dtp사업완료일";
            this.dtp사업완료일.Size = new Size(0x70, 0x15);
            this.dtp사업완료일.TabIndex = 4;
            this.txt사업명.BorderStyle = BorderStyle.FixedSingle;
            this.txt사업명.Location = new Point(0x54, 0x31);
            this.txt사업명.Name = "txt사업명";
            this.txt사업명.Size = new Size(0x12d, 0x15);
            this.txt사업명.TabIndex = 1;
            this.lbl_bizname.BackColor = Color.Gainsboro;
            this.lbl_bizname.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_bizname.Location = new Point(11, 0x31);
            this.lbl_bizname.Name = "lbl_bizname";
            this.lbl_bizname.Size = new Size(0x4a, 0x15);
            this.lbl_bizname.TabIndex = 0x29;
            this.lbl_bizname.Text = "사업명";
            this.lbl_bizname.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_PKColNameBiz.BackColor = Color.Gainsboro;
            this.lbl_PKColNameBiz.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_PKColNameBiz.Location = new Point(11, 0x1d);
            this.lbl_PKColNameBiz.Name = "lbl_PKColNameBiz";
            this.lbl_PKColNameBiz.Size = new Size(0x4a, 0x15);
            this.lbl_PKColNameBiz.TabIndex = 0x22;
            this.lbl_PKColNameBiz.Text = "사업코드";
            this.lbl_PKColNameBiz.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_startdate.BackColor = Color.Gainsboro;
            this.lbl_startdate.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_startdate.Location = new Point(11, 0x59);
            this.lbl_startdate.Name = "lbl_startdate";
            this.lbl_startdate.Size = new Size(0x4a, 0x15);
            this.lbl_startdate.TabIndex = 40;
            this.lbl_startdate.Text = "사업시작일";
            this.lbl_startdate.TextAlign = ContentAlignment.MiddleCenter;
            this.txt발주처.BorderStyle = BorderStyle.FixedSingle;
            this.txt발주처.Location = new Point(0x54, 0x45);
            this.txt발주처.Name = "txt발주처";
            this.txt발주처.Size = new Size(0x12d, 0x15);
            this.txt발주처.TabIndex = 2;
            this.lbl_customer.BackColor = Color.Gainsboro;
            this.lbl_customer.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_customer.Location = new Point(11, 0x45);
            this.lbl_customer.Name = "lbl_customer";
            this.lbl_customer.Size = new Size(0x4a, 0x15);
            this.lbl_customer.TabIndex = 0x27;
            this.lbl_customer.Text = "발주처";
            this.lbl_customer.TextAlign = ContentAlignment.MiddleCenter;
            this.dtp사업시작일.Format = DateTimePickerFormat.Short;
            this.dtp사업시작일.Location = new Point(0x54, 0x59);
            this.dtp사업시작일.Name = "dtp사업시작일";
            this.dtp사업시작일.Size = new Size(0x71, 0x15);
            this.dtp사업시작일.TabIndex = 3;
            this.txtPKColNameBiz.BackColor = Color.LightYellow;
            this.txtPKColNameBiz.BorderStyle = BorderStyle.FixedSingle;
            this.txtPKColNameBiz.Location = new Point(0x54, 0x1d);
            this.txtPKColNameBiz.Name = "txtPKColNameBiz";
            this.txtPKColNameBiz.Size = new Size(0x12d, 0x15);
            this.txtPKColNameBiz.TabIndex = 0;
            this.txtPKColNameBiz.Leave += new EventHandler(this.txtPKColNameBiz_Leave);
            this.btnCancel.Location = new Point(0xcf, 0x7c);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 0x17);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.BackColor = Color.Sienna;
            this.btnOK.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(0x6f, 0x7c);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 0x17);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnUpdate_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(0x18c, 0x9c);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lbl_biz);
            base.Controls.Add(this.lbl_enddate);
            base.Controls.Add(this.dtp사업완료일);
            base.Controls.Add(this.txt사업명);
            base.Controls.Add(this.lbl_bizname);
            base.Controls.Add(this.lbl_PKColNameBiz);
            base.Controls.Add(this.lbl_startdate);
            base.Controls.Add(this.txt발주처);
            base.Controls.Add(this.lbl_customer);
            base.Controls.Add(this.dtp사업시작일);
            base.Controls.Add(this.txtPKColNameBiz);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            this.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "FrmBizDetails";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Load += new EventHandler(this.FrmBizDetail_Load);
            base.KeyPress += new KeyPressEventHandler(this.FrmBizDetails_KeyPress);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The table is stored before the controls are built. Mode and codes come later through the
        /// properties, and they must be set before Load reads them.
        /// </summary>
        public FrmBizDetails(DataTable dtData)
        {
            this.m_dtData = dtData;
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Writes columns by position 0 to 4 (code, name, 발주처, start date, end date), so the
        /// table's column order must match that. Dates go in as the pickers' displayed text, not as
        /// DateTime values.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (this.CheckValid())
            {
                DataRow[] rowArray;
               
                if (this.m_formMode == FormMode.Add)
                {
                    DataRow row = this.m_dtData.NewRow();
                    row[0] = this.txtPKColNameBiz.Text.Trim();
                    row[1] = this.txt사업명.Text.Trim();
                    row[2] = this.txt발주처.Text.Trim();
                    row[3] = this.dtp사업시작일.Text.Trim();
                    row[4] = this.dtp사업완료일.Text.Trim();
                    this.m_dtData.Rows.Add(row);
                    row.EndEdit();
                }
                else if (this.m_formMode == FormMode.Edit)
                {
                    // Finds the row by the original code PKCode, so the code itself can be changed
                    // in the box. If no row matches, reading rowArray[0] throws
                    // IndexOutOfRangeException.
                    rowArray = this.m_dtData.Select("사업코드='" + EscapeQuotes(this.m_PKCode) + "'");
                    rowArray[0].BeginEdit();
                    rowArray[0][0] = this.txtPKColNameBiz.Text.Trim();
                    rowArray[0][1] = this.txt사업명.Text.Trim();
                    rowArray[0][2] = this.txt발주처.Text.Trim();
                    rowArray[0][3] = this.dtp사업시작일.Text.Trim();
                    rowArray[0][4] = this.dtp사업완료일.Text.Trim();
                    rowArray[0].EndEdit();
                }
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Doubles single quotes so a value such as A'B becomes A''B inside a quoted filter or
        /// WHERE literal. A null value is returned as null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return (value == null) ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Only the code box is checked for being empty. The duplicate check that follows has
        /// effect only in Add mode, because CodeExists returns false in every other mode.
        /// </summary>
        private bool CheckValid()
        {
            if (this.txtPKColNameBiz.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("비어 있는 항목이 있습니다.", "확인");
                this.txtPKColNameBiz.Focus();
                return false;
            }
            if (this.CodeExists())
            {
                MessageBox.Show("동일한 사업코드가 존재합니다.", "확인");
                this.txtPKColNameBiz.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the fields only in Edit mode. A date cell that holds a DateTime is turned into
        /// short-date text for the picker, and any other value goes in as its string form.
        /// </summary>
        private void FillControls()
        {
            if (this.m_formMode != FormMode.Add)
            {
                if (this.m_formMode == FormMode.Edit)
                {
                    DataRow[] rowArray = this.m_dtData.Select("사업코드='" + EscapeQuotes(this.m_PKCode) + "'");
                    this.txtPKColNameBiz.Text = rowArray[0][0].ToString();
                    this.txt사업명.Text = rowArray[0][1].ToString();
                    this.txt발주처.Text = rowArray[0][2].ToString();
                    this.dtp사업시작일.Text = (rowArray[0][3] is DateTime ? ((DateTime)rowArray[0][3]).ToShortDateString() : rowArray[0][3].ToString());
                    this.dtp사업완료일.Text = (rowArray[0][4] is DateTime ? ((DateTime)rowArray[0][4]).ToShortDateString() : rowArray[0][4].ToString());
                }
            }
        }

        private void FrmBizDetail_Load(object sender, EventArgs e)
        {
            this.InitControls();
            this.FillControls();
        }

        /// <summary>
        /// With KeyPreview on, Enter pressed in any control confirms the dialog the same way the OK
        /// button does.
        /// </summary>
        private void FrmBizDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnUpdate_Click(this, null);
            }
        }

        /// <summary>
        /// For a mode other than Add or Edit, the title stays empty and the button keeps its
        /// designer text 확인. The length limits apply to typed input in every mode.
        /// </summary>
        private void InitControls()
        {
            if (this.m_formMode == FormMode.Add)
            {
                base.Text = "사업정보 추가";
                this.btnOK.Text = "추가";
            }
            else if (this.m_formMode == FormMode.Edit)
            {
                base.Text = "사업정보 수정";
                this.btnOK.Text = "수정";
            }
            this.txtPKColNameBiz.MaxLength = 20;
            this.txt사업명.MaxLength = 25;
            this.txt발주처.MaxLength = 25;
        }

        /// <summary>
        /// Only in Add mode: a count above zero in 사업정보 means the typed code already exists.
        /// </summary>
        private bool CodeExists()
        {
            // The && stops at the mode test, so no database query runs outside Add mode. The code
            // is trimmed and its quotes doubled before it goes into the WHERE text.
            return (this.m_formMode == FormMode.Add) && (OleGate.Instance(Constant.Provider, Constant.DataSource).GetDataCount(
                "사업정보",
                "WHERE 사업코드='" + EscapeQuotes(this.txtPKColNameBiz.Text.Trim()) + "'") > 0);
        }

        /// <summary>
        /// Runs each time focus leaves the code box.
        /// </summary>
        private void txtPKColNameBiz_Leave(object sender, EventArgs e)
        {
            // Focus is moved back to the box when the code is a duplicate. CheckValid runs the
            // same query again on confirm.
            if (this.CodeExists())
            {
                MessageBox.Show("동일한 사업코드가 존재합니다.", "확인");
                this.txtPKColNameBiz.Focus();
            }
        }

        /// <summary>
        /// This property is write-only. It must be set before the form loads so InitControls and
        /// FillControls use the intended mode.
        /// </summary>
        public FormMode formMode
        {
            set
            {
                this.m_formMode = value;
            }
        }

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

        public string PKCode
        {
            get
            {
                return this.m_PKCode;
            }
            set
            {
                this.m_PKCode = value;
            }
        }
    }
}
