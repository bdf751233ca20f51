/*
 * Collects sewer inspection counts and distances for a chosen business, drain type, report range
 * and set of defect items, then hands them to ExcelOut for export to Excel. On load, the business
 * rows and the distinct defect items of three categories fill the controls, and picking a business
 * or drain type reloads the report list. The print button validates the range, shows a progress
 * form, then InitPrintGVals gathers names, distances and grades and calls CalculateSumData to fill
 * the count arrays. Those arrays are indexed by a report's row position in m_dtRpt, which matches
 * the index in the start and end combos because both come from the same rows in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using fenriza.daolib.core;
using System.Data.SqlTypes;


using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.Control;
using Excel = Microsoft.Office.Interop.Excel;

namespace ElmeLix.GUI
{
	/// <summary>
	/// 하수관거 조사 집계표 엑셀 출력
	/// </summary>
	public partial class FrmExcelSum : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set in InitPrintGVals as 11 fixed columns plus three per item, with one extra group of
		/// three for the total.
		/// </summary>
		int m_nTotalColCnt = 0;  // 총 출력될 칼럼 수
		int m_nTotalRowCnt = 0;  // 총 출력될 Row 수

		/// <summary>
		/// Bound to cboBiz, so cboBiz.SelectedIndex is used directly as a row index into this
		/// table.
		/// </summary>
		DataTable m_dtBiz = new DataTable();      // 사업정보
		/// <summary>
		/// Replaced by each BindCboRpt call; its row positions are the indices used by cboStart,
		/// cboEnd and every per-report array.
		/// </summary>
		DataTable m_dtRpt = new DataTable();      // 보고서 범위에 대한 보고서정보

		private string strTitle = "하수관거 조사 집계표";
		/// <summary>
		/// Order is all checked structural items, then operational, then pipe-state; this position
		/// is the item index j in the count arrays.
		/// </summary>
		private List<string> m_arDefectName = new List<string>(); // 이상항목들을 선택된 순서로 배열에 담는다.
		/// <summary>
		/// Grade codes queried per item; their positions form the last index of the grade count
		/// arrays.
		/// </summary>
		private string[] m_arLevel = new string[] { "A", "B", "C" };

		/// <summary>
		/// Sized m_nRptEnd+1 and filled only from m_nCurRpt to m_nRptEnd, so entries before the
		/// start index stay null.
		/// </summary>
		string[] m_arMaxGrade; // 보고서별 최대 상태 등급
		string[] m_arAvgGrade; // 보고서별 평균 상태 등급

		string[] m_arMaxGrade2; // 보고서별 최대 PACP 등급
		string[] m_arAvgGrade2; // 보고서별 평균 PACP 등급

		string m_strBizName;      // 선택된 사업정보명
		string m_strRptRange;     // 선택된 보고서범위

		int nCurRow = 0, nCurCol = 0;

		string m_strSearchCondition;

		float m_nTotalDistSum; // 총 조사연장 합계
		float m_nRunDistSum;   // 총 주행거리 합계
		float m_nNotRunDistSum;// 무조사 거리 합계

		/// <summary>
		/// Index of the first report in the range, taken from cboStart.SelectedIndex.
		/// </summary>
		int m_nCurRpt; // 현재 보고서 번호
		int m_nRptEnd; // 끝 보고서 번호
		int m_nRptCnt; // 범위에 해당하는 보고서 수

		// [보고서 번호, 이상항목, 등급]에 대한 건수
		int[,,] m_arSumOfRptLevel;
		// [보고서 번호, 등급]에 대한 건수
		int[,] m_arSumOfRptLevel2;
		// [이상항목, 등급]에 대한 건수
		int[,] m_arSumOfDefectLevel;
		// [등급]에 대한 건수 (이상항목은 전체)
		int[] m_arSumOfDefectLevel2;
		// [이상항목]에 대한 건수
		int[] m_arSumOfDefect;
		/// <summary>
		/// Sum of every count returned by CalculateSumData over the whole range.
		/// </summary>
		int m_arSumOfDefect2;	// 건수의 총합

		/// <summary>
		/// Non-null only while an export is running; btnPrintPage_Click uses it to refuse a second
		/// concurrent run.
		/// </summary>
		FrmPrgExcel m_frmPrgExcel = null;

		#region 폼 코드

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElmeLix.GUI.FrmExcelSum));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboRptSort = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cboDrainType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.btnPrintPage = new System.Windows.Forms.Button();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsmiHelpSite = new System.Windows.Forms.ToolStripButton();
            this.gbSDefect = new System.Windows.Forms.GroupBox();
            this.chkDefectAll = new System.Windows.Forms.CheckBox();
            this.chkLbxDefect = new System.Windows.Forms.CheckedListBox();
            this.gbMDefect = new System.Windows.Forms.GroupBox();
            this.chkDefectAll2 = new System.Windows.Forms.CheckBox();
            this.chkLbxDefect2 = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDefectAll3 = new System.Windows.Forms.CheckBox();
            this.chkLbxDefect3 = new System.Windows.Forms.CheckedListBox();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbSDefect.SuspendLayout();
            this.gbMDefect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboRptSort);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.cboDrainType);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cboBiz);
            this.groupBox2.Controls.Add(this.btnPrintPage);
            this.groupBox2.Controls.Add(this.cboStart);
            this.groupBox2.Controls.Add(this.cboEnd);
            this.groupBox2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(11, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(612, 120);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "출력범위 설정";
            // 
            // cboRptSort
            // 
            this.cboRptSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRptSort.FormattingEnabled = true;
            this.cboRptSort.Items.AddRange(new object[] {
            "보고서번호"});
            this.cboRptSort.Location = new System.Drawing.Point(118, 81);
            this.cboRptSort.Name = "cboRptSort";
            this.cboRptSort.Size = new System.Drawing.Size(190, 20);
            this.cboRptSort.TabIndex = 32;
            this.cboRptSort.SelectionChangeCommitted += new System.EventHandler(this.cboRptSort_SelectionChangeCommitted);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label16.Location = new System.Drawing.Point(52, 86);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(61, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "출력순서 :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new System.Drawing.Point(349, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "배수방식 :";
            // 
            // cboDrainType
            // 
            this.cboDrainType.FormattingEnabled = true;
            this.cboDrainType.Items.AddRange(new object[] {
            "전체",
            "오수",
            "우수",
            "합류"});
            this.cboDrainType.Location = new System.Drawing.Point(414, 24);
            this.cboDrainType.Name = "cboDrainType";
            this.cboDrainType.Size = new System.Drawing.Size(127, 20);
            this.cboDrainType.TabIndex = 27;
            this.cboDrainType.SelectionChangeCommitted += new System.EventHandler(this.cboDrainType_SelectionChangeCommitted);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.Location = new System.Drawing.Point(34, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 26;
            this.label14.Text = "보고서 범위 :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.Location = new System.Drawing.Point(22, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "사업정보 선택 :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.MediumBlue;
            this.label2.Location = new System.Drawing.Point(548, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "까지";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(314, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "부터";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(118, 24);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(190, 21);
            this.cboBiz.TabIndex = 1;
            this.cboBiz.SelectionChangeCommitted += new System.EventHandler(this.cboBiz_SelectionChangeCommitted);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.BackColor = System.Drawing.Color.Sienna;
            this.btnPrintPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPrintPage.ForeColor = System.Drawing.Color.White;
            this.btnPrintPage.Image = global::ElmeLix.Properties.Resources.ico_outexcel;
            this.btnPrintPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintPage.Location = new System.Drawing.Point(350, 79);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new System.Drawing.Size(191, 24);
            this.btnPrintPage.TabIndex = 22;
            this.btnPrintPage.Text = "  집계표 출력 (엑셀 파일)";
            this.btnPrintPage.UseVisualStyleBackColor = false;
            this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
            // 
            // cboStart
            // 
            this.cboStart.BackColor = System.Drawing.Color.LightYellow;
            this.cboStart.FormattingEnabled = true;
            this.cboStart.Location = new System.Drawing.Point(118, 52);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(190, 20);
            this.cboStart.TabIndex = 0;
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.Location = new System.Drawing.Point(351, 52);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(190, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsmiHelpSite});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(634, 25);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsmiHelpSite
            // 
            this.tsmiHelpSite.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsmiHelpSite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiHelpSite.Name = "tsmiHelpSite";
            this.tsmiHelpSite.Size = new System.Drawing.Size(61, 22);
            this.tsmiHelpSite.Text = "도움말";
            this.tsmiHelpSite.Click += new System.EventHandler(this.tsmiHelpSite_Click);
            // 
            // gbSDefect
            // 
            this.gbSDefect.Controls.Add(this.chkDefectAll);
            this.gbSDefect.Controls.Add(this.chkLbxDefect);
            this.gbSDefect.Location = new System.Drawing.Point(11, 160);
            this.gbSDefect.Name = "gbSDefect";
            this.gbSDefect.Size = new System.Drawing.Size(194, 252);
            this.gbSDefect.TabIndex = 27;
            this.gbSDefect.TabStop = false;
            this.gbSDefect.Text = "구조적 내부 결함";
            // 
            // chkDefectAll
            // 
            this.chkDefectAll.AutoSize = true;
            this.chkDefectAll.Checked = true;
            this.chkDefectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefectAll.Location = new System.Drawing.Point(18, 23);
            this.chkDefectAll.Name = "chkDefectAll";
            this.chkDefectAll.Size = new System.Drawing.Size(76, 16);
            this.chkDefectAll.TabIndex = 1;
            this.chkDefectAll.Text = "모두 선택";
            this.chkDefectAll.UseVisualStyleBackColor = true;
            this.chkDefectAll.CheckedChanged += new System.EventHandler(this.chkDefectAll_CheckedChanged);
            // 
            // chkLbxDefect
            // 
            this.chkLbxDefect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkLbxDefect.FormattingEnabled = true;
            this.chkLbxDefect.Location = new System.Drawing.Point(16, 45);
            this.chkLbxDefect.Name = "chkLbxDefect";
            this.chkLbxDefect.Size = new System.Drawing.Size(164, 194);
            this.chkLbxDefect.TabIndex = 0;
            // 
            // gbMDefect
            // 
            this.gbMDefect.Controls.Add(this.chkDefectAll2);
            this.gbMDefect.Controls.Add(this.chkLbxDefect2);
            this.gbMDefect.Location = new System.Drawing.Point(220, 160);
            this.gbMDefect.Name = "gbMDefect";
            this.gbMDefect.Size = new System.Drawing.Size(194, 252);
            this.gbMDefect.TabIndex = 28;
            this.gbMDefect.TabStop = false;
            this.gbMDefect.Text = "운영적 내부 결함";
            // 
            // chkDefectAll2
            // 
            this.chkDefectAll2.AutoSize = true;
            this.chkDefectAll2.Checked = true;
            this.chkDefectAll2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefectAll2.Location = new System.Drawing.Point(17, 23);
            this.chkDefectAll2.Name = "chkDefectAll2";
            this.chkDefectAll2.Size = new System.Drawing.Size(76, 16);
            this.chkDefectAll2.TabIndex = 2;
            this.chkDefectAll2.Text = "모두 선택";
            this.chkDefectAll2.UseVisualStyleBackColor = true;
            this.chkDefectAll2.CheckedChanged += new System.EventHandler(this.chkDefectAll2_CheckedChanged);
            // 
            // chkLbxDefect2
            // 
            this.chkLbxDefect2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkLbxDefect2.FormattingEnabled = true;
            this.chkLbxDefect2.Location = new System.Drawing.Point(15, 45);
            this.chkLbxDefect2.Name = "chkLbxDefect2";
            this.chkLbxDefect2.Size = new System.Drawing.Size(164, 194);
            this.chkLbxDefect2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDefectAll3);
            this.groupBox1.Controls.Add(this.chkLbxDefect3);
            this.groupBox1.Location = new System.Drawing.Point(429, 159);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 252);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "하수관거 결함 상태";
            // 
            // chkDefectAll3
            // 
            this.chkDefectAll3.AutoSize = true;
            this.chkDefectAll3.Checked = true;
            this.chkDefectAll3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefectAll3.Location = new System.Drawing.Point(18, 24);
            this.chkDefectAll3.Name = "chkDefectAll3";
            this.chkDefectAll3.Size = new System.Drawing.Size(76, 16);
            this.chkDefectAll3.TabIndex = 2;
            this.chkDefectAll3.Text = "모두 선택";
            this.chkDefectAll3.UseVisualStyleBackColor = true;
            this.chkDefectAll3.CheckedChanged += new System.EventHandler(this.chkDefectAll3_CheckedChanged);
            // 
            // chkLbxDefect3
            // 
            this.chkLbxDefect3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkLbxDefect3.FormattingEnabled = true;
            this.chkLbxDefect3.Location = new System.Drawing.Point(16, 45);
            this.chkLbxDefect3.Name = "chkLbxDefect3";
            this.chkLbxDefect3.Size = new System.Drawing.Size(164, 194);
            this.chkLbxDefect3.TabIndex = 1;
            // 
            // FrmExcelSum
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(634, 422);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbMDefect);
            this.Controls.Add(this.gbSDefect);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmExcelSum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "하수관거 조사 집계표 - 엑셀 출력";
            this.Load += new System.EventHandler(this.FrmExcelExamSum_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbSDefect.ResumeLayout(false);
            this.gbSDefect.PerformLayout();
            this.gbMDefect.ResumeLayout(false);
            this.gbMDefect.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

        private GroupBox groupBox2;
        private MultiComboBox cboBiz;
        private ToolStripButton tsmiHelpSite;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbExit;
        private ComboBox cboEnd;
        private ComboBox cboStart;
        private Button btnPrintPage;
        private Label label2;
        private Label label1;
        private Label label14;
        private Label label13;
        private Label label15;
        private ComboBox cboDrainType;
        private ComboBox cboRptSort;
        private Label label16;
        private GroupBox gbSDefect;
        private CheckedListBox chkLbxDefect;
        private GroupBox gbMDefect;
        private CheckedListBox chkLbxDefect2;
        private GroupBox groupBox1;
        private CheckedListBox chkLbxDefect3;
        private CheckBox chkDefectAll;
        private CheckBox chkDefectAll2;
        private CheckBox chkDefectAll3;

		public FrmExcelSum()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The business combo is bound first because InitControls selects its last row and reads
		/// m_dtBiz with that index.
		/// </summary>
		private void FrmExcelExamSum_Load(object sender, System.EventArgs e)
		{
			InitCboBiz();
			InitControls();
		}

		/// <summary>
		/// 사업정보 콤보박스 초기화
		/// </summary>
		private void InitCboBiz()
		{
			m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");

			cboBiz.DataSource = m_dtBiz;
			cboBiz.DisplayMember = "사업코드";
			cboBiz.ValueMember = "사업코드";
		}

		/// <summary>
		/// 보고서범위 선택 콤보박스 초기화
		/// </summary>
		private void InitControls()
		{
			// Must be set before BindCboRpt, which reads cboDrainType.SelectedItem and would fail
			// on a null selection.
			cboDrainType.SelectedIndex = 0;
			cboRptSort.SelectedIndex = 0;

			if(cboBiz.Items.Count > 0) {
				// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
				// report list is bound explicitly on the next line.
				cboBiz.SelectedIndex = cboBiz.Items.Count-1;				
				BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
			}

			// "구조적내부결함", "운영적내부결함", "하수관거결함상태" 3개의 이상항목에 대해 체크박스 리스트박스에 추가
			DataTable dt = XmlData.Instance.ExecuteQueryTable("구조적내부결함");
			DataTable dt2 = XmlData.Instance.ExecuteQueryTable("운영적내부결함");
			DataTable dt3 = XmlData.Instance.ExecuteQueryTable("하수관거결함상태");

			// Each category table can hold several rows per item, so duplicates are removed to
			// list each item name once.
			dt = SelectDistinct(dt, "이상항목");
			dt2 = SelectDistinct(dt2, "이상항목");
			dt3 = SelectDistinct(dt3, "이상항목");

			// 구조적내부결함에 대해 체크박스리스트박스에 초기화
			foreach(DataRow dr in dt.Rows) {
				chkLbxDefect.Items.Add(dr[0], CheckState.Checked);
			}
			// 운영적내부결함에 대해 초기화
			foreach(DataRow dr in dt2.Rows) {
				chkLbxDefect2.Items.Add(dr[0], CheckState.Checked);
			}
			// 하수관거결함상태에 대해 초기화
			foreach(DataRow dr in dt3.Rows) {
				chkLbxDefect3.Items.Add(dr[0], CheckState.Checked);
			}
		}

		/// <summary>
		/// 출력물 생성에 사용되는 멤버변수 초기화
		/// </summary>
		private void InitPrintGVals()
		{
			// Cleared and rebuilt from the current checks on every export, so unchecking an item
			// between runs removes it.
			m_arDefectName.Clear();
			m_nTotalDistSum = 0;
			m_nRunDistSum = 0;
			m_nNotRunDistSum = 0;

			foreach(object obj in chkLbxDefect.CheckedItems) {
				m_arDefectName.Add(obj.ToString());
			}
			foreach(object obj in chkLbxDefect2.CheckedItems) {
				m_arDefectName.Add(obj.ToString());
			}
			foreach(object obj in chkLbxDefect3.CheckedItems) {
				m_arDefectName.Add(obj.ToString());
			}


			m_nCurRpt = cboStart.SelectedIndex;
			m_nRptEnd = cboEnd.SelectedIndex;
			// Inclusive range size; for start index 2 and end index 4 this gives 3 reports.
			m_nRptCnt = m_nRptEnd - m_nCurRpt + 1;

			m_arMaxGrade = new string[m_nRptEnd+1];
			m_arAvgGrade = new string[m_nRptEnd+1];
			m_arMaxGrade2 = new string[m_nRptEnd+1];
			m_arAvgGrade2 = new string[m_nRptEnd+1];

			for(int i = m_nCurRpt; i <= m_nRptEnd; i++) {
				// 조사연장 합계와 주행거리 합계 구하기
				m_nTotalDistSum += ConvertEx.ToSingle(m_dtRpt.Rows[i]["연장"]);
				m_nRunDistSum += ConvertEx.ToSingle(m_dtRpt.Rows[i]["총주행거리"]);
				// Recomputed after each report from the running sums, so after the loop it equals
				// total length minus total run distance.
				m_nNotRunDistSum = m_nTotalDistSum - m_nRunDistSum;

				// 보고서 별 최대 상태등급, 평균 상태등급, 최대 PACP, 평균 PACP 계산
				string strCondition = "WHERE 보고서번호='" + m_dtRpt.Rows[i]["보고서번호"].ToString().Replace("'", "''") + "' ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC";
				DataTable dtDefect = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], strCondition, 1, "");
				// Writes the four grades for report i into the arrays at the same absolute index
				// i.
				FrmPrintCom.GetDefectGrade(m_dtRpt.Rows[i], dtDefect, out m_arMaxGrade[i], out m_arAvgGrade[i], out m_arMaxGrade2[i], out m_arAvgGrade2[i]);
			}


			// 선택된 사업정보명
			m_strBizName = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업명"].ToString();
			// 선택된 보고서범위
			m_strRptRange = cboStart.SelectedItem.ToString() + "~" + cboEnd.SelectedItem.ToString();

			// 엑셀 출력시 총 칼럼 수 계산 (값이 증가하면 엑셀파일 만드는 로직도 수정해줘야 함)
			m_nTotalColCnt = 11 + (1 + m_arDefectName.Count) * 3;

			// 엑셀 출력시 총 행(Row) 수 계산 (값이 증가하면 엑셀파일 만드는 로직도 수정해줘야 함)
			m_nTotalRowCnt = 13 + m_nRptCnt;
		
			// 데이터값 조회시간이 오래 걸리므로 프로그래스바에 상태 표시
			m_frmPrgExcel.UpdatePrg("데이터값 수집중..", 10);

			CalculateSumData();
		}

		/// <summary>
		/// 구분에 해당하는 보고서 검색 및 보고서범위 콤보박스 초기화
		/// </summary>
		/// <param name="FKCode"></param>
		private void BindCboRpt(string FKCode)
		{
			// Both combos are emptied first so that a query with no rows leaves them with no
			// selection, which CheckPrintOption then rejects.
			cboStart.Items.Clear();
			cboStart.Text = "";
			cboEnd.Items.Clear();
			cboEnd.Text = "";

			string strCondition = "WHERE 사업코드='" + (FKCode ?? "").Replace("'", "''") + "'";
			// The "전체" entry means no drain type filter; any other entry adds an equality
			// condition on 배수방식.
			if(cboDrainType.SelectedItem.ToString() != "전체")
				strCondition += " AND 배수방식='" + cboDrainType.SelectedItem.ToString().Replace("'", "''") + "'";
			strCondition += " ORDER BY 보고서번호";
			m_dtRpt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], strCondition, 1, "");

			if(m_dtRpt.Rows.Count < 1) {
				return;
			}

			// Both combos receive the same report numbers in the table's order, keeping combo
			// index equal to row index in m_dtRpt.
			foreach(DataRow dr in m_dtRpt.Rows) {
				cboStart.Items.Add(dr["보고서번호"]);
			}
			foreach(DataRow dr in m_dtRpt.Rows) {
				cboEnd.Items.Add(dr["보고서번호"]);
			}

			// Defaults to the full range, first report to last.
			cboStart.SelectedIndex = 0;
			cboEnd.SelectedIndex = cboEnd.Items.Count-1;
		}

		/// <summary>
		/// 사용자가 바르게 출력 옵션을 선택했는지 체크
		/// </summary>
		private bool CheckPrintOption()
		{
			if(cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1) {
				MessageBox.Show("출력할 시작보고서와 끝보고서를 설정하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// The comparison is on positions in the report number order, not on the report values
			// themselves.
			if(cboStart.SelectedIndex > cboEnd.SelectedIndex) {
				MessageBox.Show("끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		#region 출력물 생성시 사용되는 메서드들

        /// <summary>
        /// 출력 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintPage_Click(object sender, System.EventArgs e)
        {
            if (!CheckPrintOption()) return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Returns at once while a previous export's progress form still exists.
                if (m_frmPrgExcel != null) return;
                m_frmPrgExcel = new FrmPrgExcel();
                m_frmPrgExcel.InitControls(FrmPrgExcel.enPrgStyle.Blocks, "초기화중..", 100);
                m_frmPrgExcel.Show();

                // Data gathering must complete before ExcelOut runs, since ExcelOut relies on the
                // fields filled here.
                InitPrintGVals();
                ExcelOut();
            }
            catch (Exception ex)
            {
                // On failure the progress form is closed before the message box so it does not
                // remain on screen behind the error.
                if (null != m_frmPrgExcel)
                {
                    m_frmPrgExcel.Close();
                    m_frmPrgExcel.Dispose();
                }
                m_frmPrgExcel = null;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Runs on every path; after the catch block the field is already null, so the form
                // is closed only once.
                if (null != m_frmPrgExcel)
                {
                    m_frmPrgExcel.Close();
                    m_frmPrgExcel.Dispose();
                }
                m_frmPrgExcel = null;
            }
        }

        /// <summary>
        /// 반드시 호출을 해주어야 제대로 엑셀 프로세스가 종료됨
        /// </summary>
        /// <param name="o"></param>
        private static void NAR(Object o)
        {
            try
            {
                // Decrements the runtime callable wrapper's reference count on the COM object; a
                // failure is written to the console instead of propagating.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
            finally
            {
                o = null;
            }
        }

        /// <summary>
        /// [보고서번호별, 이상항목별, 등급별] 건수 계산
        /// </summary>
        private void CalculateSumData()
        {
            OleDbConnection conn = new OleDbConnection(ConnString(Constant.DataSource));
            conn.Open();

            // [보고서 번호, 이상항목, 등급]에 대한 건수
            m_arSumOfRptLevel = new int[m_dtRpt.Rows.Count, m_arDefectName.Count, m_arLevel.Length];
            // [보고서 번호, 등급]에 대한 건수
            m_arSumOfRptLevel2 = new int[m_dtRpt.Rows.Count, m_arLevel.Length];
            // [이상항목, 등급]에 대한 건수
            m_arSumOfDefectLevel = new int[m_arDefectName.Count, m_arLevel.Length];
            // [등급]에 대한 건수 (이상항목은 전체)
            m_arSumOfDefectLevel2 = new int[m_arLevel.Length];
            // [이상항목]에 대한 건수
            m_arSumOfDefect = new int[m_arDefectName.Count];
            // 전체 건수
            m_arSumOfDefect2 = 0;

            try
            {
                // Runs one COUNT query per report, item and grade; 3 reports with 10 items make 3
                // * 10 * 3 = 90 queries on one open connection.
                for (int i = m_nCurRpt; i <= m_nRptEnd; i++)
                {
                    for (int j = 0; j < m_arDefectName.Count; j++)
                    {
                        for (int k = 0; k < m_arLevel.Length; ++k)
                        {
                            StringBuilder sb = new StringBuilder(128);
                            sb.Append("SELECT COUNT(*) FROM ");
                            sb.Append("이상정보");
                            sb.Append(" WHERE 보고서번호=?");
                            sb.Append(" AND 이상항목=?");
                            sb.Append(" AND 등급=?");

                            OleDbCommand objCmd = new OleDbCommand(sb.ToString(), conn);
                            // OleDb binds ? placeholders by position, so these three AddWithValue
                            // calls must stay in the same order as the WHERE conditions.
                            objCmd.Parameters.AddWithValue("@보고서번호", m_dtRpt.Rows[i]["보고서번호"].ToString());
                            objCmd.Parameters.AddWithValue("@이상항목", m_arDefectName[j]);
                            objCmd.Parameters.AddWithValue("@등급", m_arLevel[k]);
                            // Each count is added to every total that contains it: report by
                            // grade, item by grade, grade, item and overall.
                            int nResult = (int)objCmd.ExecuteScalar();
                            m_arSumOfRptLevel[i, j, k] = nResult;
                            m_arSumOfRptLevel2[i, k] += nResult;
                            m_arSumOfDefectLevel[j, k] += nResult;
                            m_arSumOfDefectLevel2[k] += nResult;
                            m_arSumOfDefect[j] += nResult;
                            m_arSumOfDefect2 += nResult;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes the connection whether the loop finishes or a query throws, and the
                // exception is rethrown to btnPrintPage_Click.
                if (null != conn)
                {
                    if (conn.State != ConnectionState.Closed)
                        conn.Close();
                    conn = null;
                }
            }
        }


        /// <summary>
        /// Access DB 연결 문자열 생성
        /// </summary>
        /// <param name="sDatasource"></param>
        /// <returns></returns>
        private string ConnString(string sDatasource)
        {
            // Produces "Provider=" followed by Constant.Provider, then ";Data Source=" followed by
            // the given path, with no other keys.
            StringBuilder sb = new StringBuilder(100);

            sb.Append("Provider=");
            sb.Append(Constant.Provider);
            sb.Append(";Data Source=");
            sb.Append(sDatasource);

            return sb.ToString();
        }
        #endregion

        #region 도구모음 클릭

        /// <summary>
        /// 닫기버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 콤보박스 이벤트

        private void cboBiz_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Rebinds the report range for the newly chosen business row, discarding the previous
            // start and end choices.
            BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        private void cboDrainType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The drain type filter is applied inside BindCboRpt, so a change here reloads reports
            // for the current business.
            BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        #endregion

        private void cboRptSort_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
        }
        
        private void tsmiHelpSite_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL("http://www.sewer-help.example/help/PrintSumExcel.html");
        }

        private void chkDefectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every item in the list to the state of the check box, both for checking all and
            // for clearing all.
            for(int i =0 ; i< chkLbxDefect.Items.Count; i++){
                chkLbxDefect.SetItemChecked(i, chkDefectAll.Checked);
            }
        }

        private void chkDefectAll2_CheckedChanged(object sender, EventArgs e)
        {
            for(int i =0 ; i< chkLbxDefect2.Items.Count; i++){
                chkLbxDefect2.SetItemChecked(i, chkDefectAll2.Checked);
            }
        }

        private void chkDefectAll3_CheckedChanged(object sender, EventArgs e)
        {
            for(int i =0 ; i< chkLbxDefect3.Items.Count; i++){
                chkLbxDefect3.SetItemChecked(i, chkDefectAll3.Checked);
            }
        }

        //중복데이터제거하기
        public DataTable SelectDistinct(DataTable SourceTable, string FieldName) {
            DataTable dt = new DataTable(SourceTable.TableName);
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);

            object LastValue = null;
            // Rows come back sorted by the field, so equal values are adjacent and only a
            // comparison with the previous value is needed; values B, A, B sort to A, B, B and
            // produce A, B.
            foreach(DataRow dr in SourceTable.Select("", FieldName)) {
                // LastValue starts as a C# null, which DBNull.Value is not, so the first row is
                // always added even when its value is DBNull.
                if(LastValue == null || !(ColumnEqual(LastValue, dr[FieldName]))) {
                    LastValue = dr[FieldName];
                    dt.Rows.Add(new object[] { LastValue });
                }
            }
            return dt;
        }

        private bool ColumnEqual(object A, object B) {
            // Two DBNull values count as equal so that consecutive null rows collapse into a
            // single row.
            if(A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
                return true;
            if(A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
                return false;
            // Uses the runtime type's Equals, so boxed values of different types compare unequal
            // even when their numbers match.
            return (A.Equals(B));  // value type standard comparison
        }
    }
}
