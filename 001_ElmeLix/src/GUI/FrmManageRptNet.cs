/*
 * Windows Forms dialog that copies survey projects between a local OLE DB database and a per-user
 * MySQL database on a server. The left grid lists the 보고서정보 rows of the 사업정보 code chosen in
 * cboCurBiz. After btnConnect opens MySqlGate, the right grid does the same for the server side
 * through cboOutBiz. Export and merge run the same copy in opposite directions inside one
 * transaction on the destination: insert the 사업정보 row if its key is missing, then, for each
 * selected report not yet present, insert the report and all its 이상정보 rows. Link labels select all
 * rows or delete server records, and the static GetCreateDBQuery builds the MySQL script that sets
 * up a user database with the same three tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;


using fenriza.daolib.core;

using ElmeLix.Apps;
using ElmeLix.Control;
using ElmeLix.Common;
using ElmeLix.Net;

namespace ElmeLix.GUI
{
	/// <summary>
	/// Form that holds two report grids, the local one on panel1 and the server one on panel2, plus
	/// the buttons that move selected reports between them.
	/// </summary>
	public class FrmManageRptNet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_bizoutcode;
		private System.Windows.Forms.Label lbl_outproj;
		private System.Windows.Forms.Label lbl_curproj;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbExit;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lbl_bizcurcode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Server-side business code picker, filled by BindCboOutBiz from MySqlGate once a
        /// connection exists; its selection drives the right grid and is the 사업코드 copied or
        /// deleted.
        /// </summary>
        private ElmeLix.Control.MultiComboBox cboOutBiz;
        /// <summary>
        /// Local business code picker, filled from the OLE DB source on load; its selection drives
        /// the left grid and is the 사업코드 exported.
        /// </summary>
        private ElmeLix.Control.MultiComboBox cboCurBiz;
        private System.Windows.Forms.LinkLabel lnkDelOutRpt;
        private System.Windows.Forms.LinkLabel lnkDelOutCustomer;
        private System.Windows.Forms.TextBox txtCurProj;
        private System.Windows.Forms.LinkLabel lnkSelAllCurRpt;
        private System.Windows.Forms.LinkLabel lnkSelAllOutRpt;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Read-only display of NetClient.Instance.UserDB, the server database that every MySQL
        /// connection string in this form is built for.
        /// </summary>
        private TextBox txtDBName;
        private ToolStripLabel toolStripLabel2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Progress bar that ExportProj and ImportProj reset before copying and advance once per
        /// processed selected report.
        /// </summary>
        private ToolStripProgressBar prgWork;
		/// <summary>
		/// 필수 설계 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls; the grids are created and data is bound later, in the Load
		/// handler.
		/// </summary>
		public FrmManageRptNet()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form disposes the child controls, including the two grids added to the
			// panels at load time.
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageRptNet));
            this.lbl_bizoutcode = new System.Windows.Forms.Label();
            this.lbl_outproj = new System.Windows.Forms.Label();
            this.lbl_curproj = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.prgWork = new System.Windows.Forms.ToolStripProgressBar();
            this.lbl_bizcurcode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.lnkDelOutRpt = new System.Windows.Forms.LinkLabel();
            this.lnkDelOutCustomer = new System.Windows.Forms.LinkLabel();
            this.txtCurProj = new System.Windows.Forms.TextBox();
            this.lnkSelAllCurRpt = new System.Windows.Forms.LinkLabel();
            this.lnkSelAllOutRpt = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.cboOutBiz = new ElmeLix.Control.MultiComboBox();
            this.cboCurBiz = new ElmeLix.Control.MultiComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_bizoutcode
            // 
            this.lbl_bizoutcode.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizoutcode.Location = new System.Drawing.Point(428, 64);
            this.lbl_bizoutcode.Name = "lbl_bizoutcode";
            this.lbl_bizoutcode.Size = new System.Drawing.Size(89, 12);
            this.lbl_bizoutcode.TabIndex = 47;
            this.lbl_bizoutcode.Text = "사업정보";
            this.lbl_bizoutcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_outproj
            // 
            this.lbl_outproj.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_outproj.Location = new System.Drawing.Point(407, 33);
            this.lbl_outproj.Name = "lbl_outproj";
            this.lbl_outproj.Size = new System.Drawing.Size(110, 25);
            this.lbl_outproj.TabIndex = 45;
            this.lbl_outproj.Text = "원격 프로젝트\r\n데이터베이스 계정";
            this.lbl_outproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_curproj
            // 
            this.lbl_curproj.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_curproj.Location = new System.Drawing.Point(4, 39);
            this.lbl_curproj.Name = "lbl_curproj";
            this.lbl_curproj.Size = new System.Drawing.Size(89, 12);
            this.lbl_curproj.TabIndex = 43;
            this.lbl_curproj.Text = "현재 프로젝트";
            this.lbl_curproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(408, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 26);
            this.label2.TabIndex = 51;
            this.label2.Text = "가져오기";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsbHelp,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.toolStripLabel1,
            this.prgWork});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(854, 25);
            this.toolStrip1.TabIndex = 42;
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.toolStripLabel2.Size = new System.Drawing.Size(87, 12);
            this.toolStripLabel2.Text = "toolStripLabel2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Image = global::ElmeLix.Properties.Resources.ico_trans;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(69, 22);
            this.toolStripLabel1.Text = "진행상태";
            // 
            // prgWork
            // 
            this.prgWork.AutoSize = false;
            this.prgWork.Margin = new System.Windows.Forms.Padding(4, 2, 4, 1);
            this.prgWork.Name = "prgWork";
            this.prgWork.Size = new System.Drawing.Size(200, 15);
            // 
            // lbl_bizcurcode
            // 
            this.lbl_bizcurcode.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizcurcode.Location = new System.Drawing.Point(4, 63);
            this.lbl_bizcurcode.Name = "lbl_bizcurcode";
            this.lbl_bizcurcode.Size = new System.Drawing.Size(89, 12);
            this.lbl_bizcurcode.TabIndex = 40;
            this.lbl_bizcurcode.Text = "사업정보";
            this.lbl_bizcurcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(447, 104);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(397, 416);
            this.panel2.TabIndex = 37;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(8, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(397, 416);
            this.panel1.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(407, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 26);
            this.label1.TabIndex = 50;
            this.label1.Text = "내보내기";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.Brown;
            this.btnConnect.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Location = new System.Drawing.Point(722, 34);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(122, 23);
            this.btnConnect.TabIndex = 52;
            this.btnConnect.Text = "인터넷 서버 접속";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnMerge
            // 
            this.btnMerge.BackColor = System.Drawing.Color.Sienna;
            this.btnMerge.ForeColor = System.Drawing.Color.White;
            this.btnMerge.Image = global::ElmeLix.Properties.Resources.ico_projin;
            this.btnMerge.Location = new System.Drawing.Point(409, 260);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(34, 34);
            this.btnMerge.TabIndex = 41;
            this.btnMerge.UseVisualStyleBackColor = false;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Sienna;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Image = global::ElmeLix.Properties.Resources.ico_projout;
            this.btnExport.Location = new System.Drawing.Point(409, 182);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(34, 34);
            this.btnExport.TabIndex = 49;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lnkDelOutRpt
            // 
            this.lnkDelOutRpt.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkDelOutRpt.Image = global::ElmeLix.Properties.Resources.sico_delete;
            this.lnkDelOutRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkDelOutRpt.LinkColor = System.Drawing.Color.BlueViolet;
            this.lnkDelOutRpt.Location = new System.Drawing.Point(580, 89);
            this.lnkDelOutRpt.Name = "lnkDelOutRpt";
            this.lnkDelOutRpt.Size = new System.Drawing.Size(79, 14);
            this.lnkDelOutRpt.TabIndex = 335;
            this.lnkDelOutRpt.TabStop = true;
            this.lnkDelOutRpt.Text = "선택 보고서 삭제";
            this.lnkDelOutRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkDelOutRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelOutRpt_LinkClicked);
            // 
            // lnkDelOutCustomer
            // 
            this.lnkDelOutCustomer.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkDelOutCustomer.Image = global::ElmeLix.Properties.Resources.sico_delete;
            this.lnkDelOutCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkDelOutCustomer.LinkColor = System.Drawing.Color.BlueViolet;
            this.lnkDelOutCustomer.Location = new System.Drawing.Point(724, 64);
            this.lnkDelOutCustomer.Name = "lnkDelOutCustomer";
            this.lnkDelOutCustomer.Size = new System.Drawing.Size(66, 14);
            this.lnkDelOutCustomer.TabIndex = 334;
            this.lnkDelOutCustomer.TabStop = true;
            this.lnkDelOutCustomer.Text = "사업정보 삭제";
            this.lnkDelOutCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkDelOutCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelOutBiz_LinkClicked);
            // 
            // txtCurProj
            // 
            this.txtCurProj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCurProj.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtCurProj.Location = new System.Drawing.Point(96, 35);
            this.txtCurProj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCurProj.Name = "txtCurProj";
            this.txtCurProj.Size = new System.Drawing.Size(302, 20);
            this.txtCurProj.TabIndex = 336;
            // 
            // lnkSelAllCurRpt
            // 
            this.lnkSelAllCurRpt.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSelAllCurRpt.Image = ((System.Drawing.Image)(resources.GetObject("lnkSelAllCurRpt.Image")));
            this.lnkSelAllCurRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSelAllCurRpt.Location = new System.Drawing.Point(9, 89);
            this.lnkSelAllCurRpt.Name = "lnkSelAllCurRpt";
            this.lnkSelAllCurRpt.Size = new System.Drawing.Size(79, 14);
            this.lnkSelAllCurRpt.TabIndex = 329;
            this.lnkSelAllCurRpt.TabStop = true;
            this.lnkSelAllCurRpt.Text = "모든 보고서 선택";
            this.lnkSelAllCurRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSelAllCurRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelAllCurRpt_LinkClicked);
            // 
            // lnkSelAllOutRpt
            // 
            this.lnkSelAllOutRpt.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSelAllOutRpt.Image = ((System.Drawing.Image)(resources.GetObject("lnkSelAllOutRpt.Image")));
            this.lnkSelAllOutRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSelAllOutRpt.Location = new System.Drawing.Point(447, 89);
            this.lnkSelAllOutRpt.Name = "lnkSelAllOutRpt";
            this.lnkSelAllOutRpt.Size = new System.Drawing.Size(79, 14);
            this.lnkSelAllOutRpt.TabIndex = 330;
            this.lnkSelAllOutRpt.TabStop = true;
            this.lnkSelAllOutRpt.Text = "모든 보고서 선택";
            this.lnkSelAllOutRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSelAllOutRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelAllOutRpt_LinkClicked);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(725, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 11);
            this.label3.TabIndex = 337;
            this.label3.Text = "(하위보고서도 삭제됨)";
            // 
            // txtDBName
            // 
            this.txtDBName.Location = new System.Drawing.Point(520, 34);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.ReadOnly = true;
            this.txtDBName.Size = new System.Drawing.Size(196, 21);
            this.txtDBName.TabIndex = 338;
            // 
            // cboOutBiz
            // 
            this.cboOutBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboOutBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboOutBiz.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboOutBiz.FormattingEnabled = true;
            this.cboOutBiz.ItemHeight = 15;
            this.cboOutBiz.Location = new System.Drawing.Point(520, 59);
            this.cboOutBiz.MaxColCnt = 7;
            this.cboOutBiz.MaxDropDownItems = 10;
            this.cboOutBiz.Name = "cboOutBiz";
            this.cboOutBiz.Size = new System.Drawing.Size(196, 21);
            this.cboOutBiz.TabIndex = 39;
            this.cboOutBiz.SelectedIndexChanged += new System.EventHandler(this.cboOutBiz_SelectedIndexChanged);
            // 
            // cboCurBiz
            // 
            this.cboCurBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboCurBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCurBiz.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboCurBiz.FormattingEnabled = true;
            this.cboCurBiz.ItemHeight = 15;
            this.cboCurBiz.Location = new System.Drawing.Point(96, 59);
            this.cboCurBiz.MaxColCnt = 7;
            this.cboCurBiz.MaxDropDownItems = 10;
            this.cboCurBiz.Name = "cboCurBiz";
            this.cboCurBiz.Size = new System.Drawing.Size(240, 21);
            this.cboCurBiz.TabIndex = 38;
            this.cboCurBiz.SelectedIndexChanged += new System.EventHandler(this.cboCurBiz_SelectedIndexChanged);
            // 
            // FrmManageRptNet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(854, 530);
            this.Controls.Add(this.txtDBName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCurProj);
            this.Controls.Add(this.lnkDelOutRpt);
            this.Controls.Add(this.lnkDelOutCustomer);
            this.Controls.Add(this.lnkSelAllOutRpt);
            this.Controls.Add(this.lnkSelAllCurRpt);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lbl_bizoutcode);
            this.Controls.Add(this.lbl_outproj);
            this.Controls.Add(this.lbl_curproj);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cboOutBiz);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lbl_bizcurcode);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cboCurBiz);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmManageRptNet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "프로젝트 내보내기/합치기 (인터넷)";
            this.Load += new System.EventHandler(this.FrmManageRptNet_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmManageRptNet_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        /// <summary>
        /// Grid of local 보고서정보 rows, created in InitDgvCurRpt and rebound whenever cboCurBiz
        /// changes.
        /// </summary>
        private XDataGrid m_dgvCurRpt;
        /// <summary>
        /// Grid of server 보고서정보 rows, created in InitDgvOutRpt and rebound whenever cboOutBiz
        /// changes.
        /// </summary>
        private XDataGrid m_dgvOutRpt;

        #region Form Event Procedures

        /// <summary>
        /// Grids must exist before BindCboCurBiz runs, because binding the combo immediately calls
        /// the handler that sets m_dgvCurRpt.DataSource.
        /// </summary>
        private void FrmManageRptNet_Load(object sender, System.EventArgs e)
		{
			InitDgvCurRpt();
			InitDgvOutRpt();

			BindCboCurBiz();

            // The server combo stays empty here; it is filled only after btnConnect succeeds.
            txtCurProj.Text = Constant.DataSource;
            txtDBName.Text = NetClient.Instance.UserDB;
		}

		/// <summary>
		/// Creates the local grid with a filter on an empty business code, so it starts with the
		/// right columns until a real code is bound.
		/// </summary>
		private void InitDgvCurRpt()
		{
			//보고서정보                    
            string sWhere = "WHERE 사업코드=''";
            // Same table and column list as the server grid; the two grids differ only in data
            // source type and in the panel that hosts them.
            m_dgvCurRpt = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"],
                sWhere, 1, "", false, true, false, XDataGrid.DataSourceType.OLE);
                        
			m_dgvCurRpt.ColumnHeadersDefaultCellStyle.Font = new Font("돋움", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			m_dgvCurRpt.DefaultCellStyle.Font = new Font("돋움", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

			// Columns are all made read-only, so the grid is used only for viewing and picking
			// rows to copy or delete.
			m_dgvCurRpt.AddUserControlColumns();
			m_dgvCurRpt.SetAllColReadOnly();

			// Docking and sizing inside panel1 are left to XDataGrid; the panel only hosts it.
			panel1.Controls.Add(m_dgvCurRpt);
		}

		/// <summary>
		/// Mirror of InitDgvCurRpt for the server side, using the MySQL data source type and
		/// panel2.
		/// </summary>
		private void InitDgvOutRpt()
		{            
            string sWhere = "WHERE 사업코드=''";
            m_dgvOutRpt = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"],
                sWhere, 1, "", false, true, false, XDataGrid.DataSourceType.MySQL);

            m_dgvOutRpt.ColumnHeadersDefaultCellStyle.Font = new Font("돋움", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_dgvOutRpt.DefaultCellStyle.Font = new Font("돋움", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            m_dgvOutRpt.AddUserControlColumns();
            m_dgvOutRpt.SetAllColReadOnly();

            panel2.Controls.Add(m_dgvOutRpt);
		}
		
		/// <summary>
		/// Loads every local 사업정보 row into cboCurBiz, with 사업코드 as both the shown text and the
		/// value.
		/// </summary>
		private void BindCboCurBiz()
		{
            // An empty WHERE string requests all rows; the resulting DataTable is kept as
            // DataSource and reused by ExportProj to find the full 사업정보 row to copy.
            cboCurBiz.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
			cboCurBiz.DisplayMember = "사업코드";
			cboCurBiz.ValueMember = "사업코드";
			// With at least one code, the last item is selected; calling the handler directly
			// binds the grid even if assigning the index raised no change event. With no codes,
			// the grid keeps its previous contents.
			if (cboCurBiz.Items.Count > 0)
			{
				cboCurBiz.SelectedIndex = cboCurBiz.Items.Count - 1;
				cboCurBiz_SelectedIndexChanged(null, null);
			}
		}

        /// <summary>
        /// Loads the server's 사업정보 rows into cboOutBiz; called after connecting, after an export
        /// and after every server-side delete, so the combo and right grid always show the latest
        /// server state.
        /// </summary>
        private void BindCboOutBiz()
        {
            DataTable dt = null;

            // A null table is taken as a failed query; the message is shown and the combo keeps
            // its old data source.
            dt = MySqlGate.Instance.ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            if (dt == null)
            {
                MessageBox.Show("연결에 실패했습니다.");
                return;
            }

            cboOutBiz.DataSource = dt;
            cboOutBiz.DisplayMember = "사업코드";
            cboOutBiz.ValueMember = "사업코드";
            // As in BindCboCurBiz, the last code is selected and the grid is bound by a direct
            // handler call.
            if (cboOutBiz.Items.Count > 0)
            {
                cboOutBiz.SelectedIndex = cboOutBiz.Items.Count - 1;
                cboOutBiz_SelectedIndexChanged(null, null);
            }
        }
                
		/// <summary>
		/// Rebinds the local grid to the reports of one business code, read again from the database
		/// on each call.
		/// </summary>
		private void BindDgvCurRptByFKCode(string FKCode)
		{
            // The code is put into the SQL text as a literal, so single quotes are doubled and
            // null becomes an empty string; for example A'1 gives WHERE 사업코드='A''1'.
            string sWhere = "WHERE 사업코드='" + (FKCode ?? "").Replace("'", "''") + "'";
            m_dgvCurRpt.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], sWhere, 1, "").DefaultView;
		}

		private void BindDgvOutRptByFKCode(string FKCode)
		{
            // Same quoting as BindDgvCurRptByFKCode, applied to the server query.
            string sWhere = "WHERE 사업코드='" + (FKCode ?? "").Replace("'", "''") + "'";
            m_dgvOutRpt.DataSource = MySqlGate.Instance.ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], sWhere, 1, "").DefaultView;
		}

		/// <summary>
		/// Triggered by the user or directly from BindCboCurBiz; either way the grid shows only
		/// reports under the selected code.
		/// </summary>
		private void cboCurBiz_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BindDgvCurRptByFKCode(cboCurBiz.SelectedValue.ToString());
		}

		/// <summary>
		/// Convert.ToString turns a null SelectedValue into an empty string, which the bind method
		/// turns into WHERE 사업코드=''.
		/// </summary>
		private void cboOutBiz_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BindDgvOutRptByFKCode(Convert.ToString(cboOutBiz.SelectedValue));
		}
		#endregion

		#region 프로젝트 Export / import / Delete
        /// <summary>
        /// Copies the selected local reports and their 이상정보 rows to the server inside one MySQL
        /// transaction; any exception rolls everything back and is rethrown for btnExport_Click to
        /// show.
        /// </summary>
        private void ExportProj()
        {
            // btnExport_Click rejects an empty selection first, so Rows.Count is at least 1 and
            // Maximum at least 0; with 5 rows Maximum is 4 and each processed selected row adds 1.
            prgWork.Maximum = m_dgvCurRpt.Rows.Count - 1;
            prgWork.Step = 1;
            prgWork.Value = 0;

            // 연결정보
            string outString = OleMgr.Instance.GetDBConnString(Constant.Provider, Constant.DataSource);
            OleDbConnection source = null;
            OleDbCommand cmd = null, cmd1 = null;
            OleDbDataReader rdr = null, rdr1 = null;
            // Export opens its own connections from connection strings instead of going through
            // MySqlGate, so the transaction is independent of the connection the combo and grid
            // use.
            string outString2 = MySqlAdmin.Instance.GetDBConnString(Constant.ServerIP, Constant.DBServerPort, NetClient.Instance.UserDB, Constant.AdminID, Constant.AdminPwd);
            MySqlConnection destination = null;
            MySqlCommand insCmd = null, insCmd1 = null, cntCmd = null;
            // Second server connection used only for the existence counts; the inserts go through
            // destination, which owns tran.
            MySqlConnection destination2 = null;
            MySqlTransaction tran = null;

            try
            {
                // 연결객체 생성
                source = new OleDbConnection(outString.ToString());
                destination = new MySqlConnection(outString2.ToString());
                destination2 = new MySqlConnection(outString2.ToString());
                // 연결 생성
                source.Open();
                destination.Open();
                destination2.Open();

                // 트랜잭션
                tran = destination.BeginTransaction();

                // 공유테이블 대상에 대한 선택처리
                cntCmd = new MySqlCommand(DBHelper.dicCountQuery["사업정보"], destination2);
                // The 사업정보 row is copied first, because the server's 보고서정보 rows reference it by
                // 사업코드 and must find it.
                DBHelper.GetCmdParams("사업정보", "사업코드", cboCurBiz.SelectedValue.ToString(), cntCmd);
                if (Convert.ToInt32(cntCmd.ExecuteScalar()) == 0)
                {
                    insCmd = new MySqlCommand(DBHelper.dicInsertQuery["사업정보"], destination);
                    insCmd.Transaction = tran;

                    // The full 사업정보 row is taken from the table already bound to cboCurBiz rather
                    // than queried again; the filter on the selected code leaves exactly the
                    // matching row at dv[0].
                    DataView dv = new DataView((DataTable)cboCurBiz.DataSource);
                    string filter = "사업코드='" + cboCurBiz.SelectedValue.ToString().Replace("'", "''") + "'";
                    dv.RowFilter = filter;
                    DBHelper.GetCmdParams("사업정보", dv[0], insCmd);
                    insCmd.ExecuteNonQuery();
                }         

                // Only rows the user selected are copied; each one is read again from the source
                // by its 보고서번호 so every column is sent, not just the grid's columns.
                foreach (DataGridViewRow dr in m_dgvCurRpt.SelectedRows)
                {
                    if (dr.Selected)
                    {
                        cmd = new OleDbCommand(DBHelper.dicSelectQuery["보고서정보"], source);
                        DBHelper.GetCmdParams("보고서정보", "보고서번호", dr.Cells["보고서번호"].Value, cmd);
                        rdr = cmd.ExecuteReader();
                        
                        // A report number that no longer exists in the source gives no row; it is
                        // skipped but still advances the progress bar.
                        if (rdr.Read())
                        {                            
                            // 보고서중복체크
                            cntCmd = new MySqlCommand(DBHelper.dicCountQuery["보고서정보"], destination2);
                            // The count on the server decides whether the report is new; an
                            // existing 보고서번호 is never overwritten.
                            DBHelper.GetCmdParams("보고서정보", "보고서번호", rdr["보고서번호"], cntCmd);
                            if (Convert.ToInt32(cntCmd.ExecuteScalar()) == 0)
                            {
                                // 보고서정보 입력
                                insCmd1 = new MySqlCommand(DBHelper.dicInsertQuery["보고서정보"], destination);
                                insCmd1.Transaction = tran;
                                // Parameters are filled from the current reader row, so rdr must
                                // stay open and positioned until this insert has run.
                                DBHelper.GetCmdParams("보고서정보", rdr, insCmd1);
                                insCmd1.ExecuteNonQuery();

                                // All 이상정보 rows of the report are read through a second reader on
                                // the same OLE DB connection while rdr is still open.
                                cmd1 = new OleDbCommand(DBHelper.dicSelectQueryAll["이상정보"] + " WHERE 보고서번호=@보고서번호", source);
                                DBHelper.GetCmdParams("이상정보", "보고서번호", rdr["보고서번호"], cmd1);
                                rdr1 = cmd1.ExecuteReader();

                                // 이상정보 입력
                                while (rdr1.Read())
                                {
                                    insCmd = new MySqlCommand(DBHelper.dicInsertQuery["이상정보"], destination);
                                    insCmd.Transaction = tran;
                                    DBHelper.GetCmdParams("이상정보", rdr1, insCmd);
                                    insCmd.ExecuteNonQuery();
                                }
                                rdr1.Close();
                            }
                            else
                            {
                                // A duplicate only warns and skips this report; the loop continues
                                // and the other reports are still committed.
                                MessageBox.Show("같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        // The reader is closed before the next iteration creates a new command and
                        // reader.
                        rdr.Close();
                        
                        prgWork.PerformStep();
                    }                 
                }
                // The 사업정보 insert and every report and 이상정보 insert become visible on the server
                // together, only here.
                tran.Commit();
			}
            catch
            {
                // tran is still null if opening a connection failed, in which case there is
                // nothing to roll back.
                if (tran != null)
                {
                    tran.Rollback();
                }
                throw;
			}
            finally
            {
                // Cleanup runs on success and failure; readers are closed before their
                // connections.
                if (rdr != null)
                {
                    if (!rdr.IsClosed)
                    {
                        rdr.Close();
                    }
                    rdr = null;
                }
                if (rdr1 != null)
                {
                    if (!rdr1.IsClosed)
                    {
                        rdr1.Close();
                    }
                    rdr1 = null;
                }

                if (source != null)
                {
                    // State 0 is ConnectionState.Closed, so only connections that were opened are
                    // closed.
                    if (source.State != 0)
                    {
                        source.Close();
                    }
                    source = null;
                }

                if (destination != null)
                {
                    if (destination.State != 0)
                    {
                        destination.Close();
                    }
                    destination = null;
                }
                
                if (destination2 != null)
                {
                    if (destination2.State != 0)
                    {
                        destination2.Close();
                    }
                    destination2 = null;
                }
            }
        }

        /// <summary>
        /// Mirror of ExportProj: copies selected server reports and their 이상정보 rows into the local
        /// database inside one OLE DB transaction, rolling back and rethrowing on any error.
        /// </summary>
        private void ImportProj()
        {
            // btnMerge_Click rejects an empty selection, so Maximum is at least 0 here too.
            prgWork.Maximum = m_dgvOutRpt.Rows.Count - 1;
            prgWork.Step = 1;
            prgWork.Value = 0;

            // 연결정보
            string outString = MySqlAdmin.Instance.GetDBConnString(Constant.ServerIP, Constant.DBServerPort, NetClient.Instance.UserDB, Constant.AdminID, Constant.AdminPwd);
            MySqlConnection source = null;
            // A second MySQL source connection is needed because a MySQL connection allows one
            // open data reader at a time, and rdr stays open while rdr1 reads the 이상정보 rows.
            MySqlConnection source2 = null;
            MySqlCommand cmd = null;
            MySqlCommand cmd1 = null;
            MySqlDataReader rdr = null;
            MySqlDataReader rdr1 = null;
            string outString2 = OleMgr.Instance.GetDBConnString(Constant.Provider, Constant.DataSource);
            OleDbConnection destination = null;
            OleDbCommand insCmd = null, insCmd1 = null, insCmd2 = null, cntCmd = null;
            OleDbConnection destination2 = null;
            OleDbTransaction tran = null;
            
            try
            {
                // 연결객체 생성
                source = new MySqlConnection(outString.ToString());
                // Both source connections use the same connection string built for
                // NetClient.Instance.UserDB.
                source2 = new MySqlConnection(outString.ToString());
                destination = new OleDbConnection(outString2.ToString());
                destination2 = new OleDbConnection(outString2.ToString());
                // 연결 생성
                source.Open();
                source2.Open();
                destination.Open();
                destination2.Open();

                // 트랜잭션
                tran = destination.BeginTransaction();

                // 공유테이블 대상 비교 후 입력
                cntCmd = new OleDbCommand(DBHelper.dicCountQuery["사업정보"], destination2);
                // As in export, the parent 사업정보 row goes in first, here taken from the DataTable
                // bound to cboOutBiz.
                DBHelper.GetCmdParams("사업정보", "사업코드", cboOutBiz.SelectedValue.ToString(), cntCmd);
                if (Convert.ToInt32(cntCmd.ExecuteScalar()) == 0)
                {
                    insCmd = new OleDbCommand(DBHelper.dicInsertQuery["사업정보"], destination);
                    insCmd.Transaction = tran;

                    DataView dv = new DataView((DataTable)cboOutBiz.DataSource);
                    string filter = "사업코드='" + cboOutBiz.SelectedValue.ToString().Replace("'", "''") + "'";
                    dv.RowFilter = filter;
                    DBHelper.GetCmdParams("사업정보", dv[0], insCmd);
                    insCmd.ExecuteNonQuery();
                }            
                
                // Each selected server row is read again by 보고서번호 so the full row, not just the
                // grid columns, is copied.
                foreach (DataGridViewRow dr in m_dgvOutRpt.SelectedRows)
                {
                    if (dr.Selected)
                    {
                        // 보고서 SELECT
                        cmd = new MySqlCommand(DBHelper.dicSelectQuery["보고서정보"], source);
                        DBHelper.GetCmdParams("보고서정보", "보고서번호", dr.Cells["보고서번호"].Value, cmd);
                        rdr = cmd.ExecuteReader();
                        if (rdr.Read())
                        {
                            // 보고서중복체크
                            cntCmd = new OleDbCommand(DBHelper.dicCountQuery["보고서정보"], destination2);
                            // The existence check runs on destination2, outside tran; the inserts
                            // below run on destination inside it.
                            DBHelper.GetCmdParams("보고서정보", "보고서번호", rdr["보고서번호"], cntCmd);
                            if (Convert.ToInt32(cntCmd.ExecuteScalar()) == 0)
                            {
                                // 보고서 INSERT
                                insCmd1 = new OleDbCommand(DBHelper.dicInsertQuery["보고서정보"], destination);
                                insCmd1.Transaction = tran;
                                DBHelper.GetCmdParams("보고서정보", rdr, insCmd1);
                                insCmd1.ExecuteNonQuery();

                                // Reads the report's 이상정보 rows on source2, since source still has
                                // rdr open.
                                cmd1 = new MySqlCommand(DBHelper.dicSelectQueryAll["이상정보"] + " WHERE 보고서번호=@보고서번호", source2);
                                DBHelper.GetCmdParams("이상정보", "보고서번호", rdr["보고서번호"], cmd1);
                                rdr1 = cmd1.ExecuteReader();

                                // 이상정보 INSERT
                                while (rdr1.Read())
                                {
                                    insCmd2 = new OleDbCommand(DBHelper.dicInsertQuery["이상정보"], destination);
                                    insCmd2.Transaction = tran;
                                    DBHelper.GetCmdParams("이상정보", rdr1, insCmd2);
                                    insCmd2.ExecuteNonQuery();
                                }
                                rdr1.Close();
                            }
                            else
                            {
                                // As in export, a report already present locally is skipped with a
                                // warning and the rest continue.
                                MessageBox.Show("같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        rdr.Close();

                        prgWork.PerformStep();
                    }
                }
                // Local inserts become permanent only here; an exception before this leaves the
                // local database unchanged.
                tran.Commit();
            }
            catch
            {
                // Rollback undoes every insert made in this call, including the 사업정보 row, before
                // rethrowing to btnMerge_Click.
                if (tran != null)
                {
                    tran.Rollback();
                }
                throw;
            }
            finally
            {
                if (rdr != null)
                {
                    if (!rdr.IsClosed)
                    {
                        rdr.Close();
                    }
                    rdr = null;
                }
                if (rdr1 != null)
                {
                    if (!rdr1.IsClosed)
                    {
                        rdr1.Close();
                    }
                    rdr1 = null;
                }

                if (source != null)
                {
                    if (source.State != 0)
                    {
                        source.Close();
                    }
                    source = null;
                }

                if (source2 != null)
                {
                    if (source2.State != 0)
                    {
                        source2.Close();
                    }
                    source2 = null;
                }

                if (destination != null)
                {
                    if (destination.State != 0)
                    {
                        destination.Close();
                    }
                    destination = null;
                }

                if (destination2 != null)
                {
                    if (destination2.State != 0)
                    {
                        destination2.Close();
                    }
                    destination2 = null;
                }
            }
        }

        /// <summary>
        /// Opens MySqlGate for the user's database and, on success, fills the server combo and
        /// grid.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // UserDB must be a non-empty name before the server is checked at all.
            if (NetClient.Instance.UserDB.Length <= 0)
            {
                MessageBox.Show("선택된 Database가 없습니다.");
                return;                
            }

            // When Utility.IsDBExist returns false no connection is attempted.
            if (!Utility.IsDBExist(NetClient.Instance.UserDB))
            {
                MessageBox.Show("회원DB가 존재하지 않습니다.");
                return;                
            }

            // MySqlGate를 열어서 정보를 보여준다
            MySqlGate.Instance.Open(Constant.ServerIP, Constant.DBServerPort, NetClient.Instance.UserDB, Constant.AdminID, Constant.AdminPwd);
            // Success is judged only by MySqlGate.Instance.DBConn being non-null after Open.
            if (MySqlGate.Instance.DBConn != null)
            {
                MessageBox.Show("접속 되었습니다.");
            }
            else
            {
                MessageBox.Show("연결에 실패했습니다.");
                return;
            }
            // Runs only after a successful connection, since BindCboOutBiz and the right grid
            // query through MySqlGate.
            BindCboOutBiz();
        }

		/// <summary>
		/// Checks that a local code, at least one report and a server database are chosen, then
		/// exports and refreshes the server side.
		/// </summary>
		private void btnExport_Click(object sender, System.EventArgs e)
		{            
			if (cboCurBiz.SelectedIndex < 0)
			{
				MessageBox.Show("선택된 사업정보가 없습니다."); return;
			}
			if (m_dgvCurRpt.SelectedRows.Count == 0)
			{
				MessageBox.Show("선택된 보고서가 없습니다."); return;
			}
			// The server database name is needed because ExportProj builds its connection string
			// from it.
			if (NetClient.Instance.UserDB.Length <= 0)
			{
				MessageBox.Show("선택된 프로젝트파일이 없습니다. 새로생성하거나 선택해주세요."); return;
			}

			try
			{
				// Exceptions from ExportProj, already rolled back there, are caught below and
				// shown as a message; the cursor is reset in finally.
				Cursor.Current = Cursors.WaitCursor;
				ExportProj();
                // Rebinding lets the server combo include a 사업정보 row that the export may have just
                // inserted.
                BindCboOutBiz();
				// FindString matches by prefix on the shown 사업코드; selecting the match rebinds the
				// right grid through its change event, and -1 leaves nothing selected.
				cboOutBiz.SelectedIndex = cboOutBiz.FindString(cboCurBiz.SelectedValue.ToString());
				MessageBox.Show("내보내기 작업 완료.");
			}
			catch (Exception ex) 
			{ 
				MessageBox.Show(ex.Message); 
			}
			finally { Cursor.Current = Cursors.Default; }
		}

		/// <summary>
		/// Checks that a server code and at least one report are selected, then imports into the
		/// local database and refreshes the local side.
		/// </summary>
		private void btnMerge_Click(object sender, System.EventArgs e)
		{        
			if (cboOutBiz.SelectedIndex < 0)
			{
				MessageBox.Show("선택된 사업정보가 없습니다."); return;
			}
			if (m_dgvOutRpt.SelectedRows.Count == 0)
			{
				MessageBox.Show("선택된 보고서가 없습니다."); return;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				ImportProj();
				BindCboCurBiz();
				// Reselects the merged code in the local combo by prefix match, which rebinds the
				// left grid.
				cboCurBiz.SelectedIndex = cboCurBiz.FindString(cboOutBiz.SelectedValue.ToString());
				MessageBox.Show("합치기 작업 완료.");
			}
			catch (Exception ex) 
			{ 
				MessageBox.Show(ex.Message);    
			}
			finally { Cursor.Current = Cursors.Default; }
		}
		#endregion

        #region Delete, Select

        /// <summary>
        /// Selecting all rows makes every report eligible for the next export.
        /// </summary>
        private void lnkSelAllCurRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_dgvCurRpt.SelectAll();
        }

        /// <summary>
        /// Selects every row of the server grid, for merging or for lnkDelOutRpt.
        /// </summary>
        private void lnkSelAllOutRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_dgvOutRpt.SelectAll();
        }

        /// <summary>
        /// Deletes the selected 사업정보 row on the server after confirmation, using its own
        /// connection.
        /// </summary>
        private void lnkDelOutBiz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Nothing is deleted unless the user answers Yes. In a database built by
            // GetCreateDBQuery the foreign keys cascade, so the code's reports and their 이상정보 rows
            // go too.
            if (MessageBox.Show("정말로 삭제하시겠습니까?\r\n\r\n종속된 하위정보도 함께 삭제되며 삭제된 정보는\r\n복구할 수 없습니다. 미리 백업하시기 바랍니다.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                string connStr = MySqlAdmin.Instance.GetDBConnString(Constant.ServerIP, Constant.DBServerPort, NetClient.Instance.UserDB, Constant.AdminID, Constant.AdminPwd);
                MySqlConnection myConnection = null;
                MySqlCommand myCommand = null;

                try
                {
                    myConnection = new MySqlConnection(connStr);
                    myCommand = new MySqlCommand(DBHelper.dicDeleteQuery["사업정보"], myConnection);
                    DBHelper.GetCmdParams("사업정보", "사업코드", cboOutBiz.SelectedValue.ToString(), myCommand);

                    myConnection.Open();
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    if(myConnection != null)
                    {
                        if (myConnection.State != 0)
                        {
                            myConnection.Close();
                        }
                        myConnection = null;
                    }
                }

                // The combo is rebound whether or not the delete succeeded, so it reflects what
                // the server now holds.
                BindCboOutBiz();
            }            
        }

        /// <summary>
        /// Deletes every selected server report, with no confirmation prompt, each in its own
        /// connection and without a transaction.
        /// </summary>
        private void lnkDelOutRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A failed delete shows its message and the loop goes on with the next row, so earlier
            // deletes stay done.
            foreach (DataGridViewRow dr in m_dgvOutRpt.SelectedRows)
            {
                string connStr = MySqlAdmin.Instance.GetDBConnString(Constant.ServerIP, Constant.DBServerPort, NetClient.Instance.UserDB, Constant.AdminID, Constant.AdminPwd);
                MySqlConnection myConnection = null;
                MySqlCommand myCommand = null;

                try
                {
                    myConnection = new MySqlConnection(connStr);
                    myCommand = new MySqlCommand(DBHelper.dicDeleteQuery["보고서정보"], myConnection);
                    DBHelper.GetCmdParams("보고서정보", "보고서번호", dr.Cells["보고서번호"].Value, myCommand);

                    myConnection.Open();
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    if (myConnection != null)
                    {
                        if (myConnection.State != 0)
                        {
                            myConnection.Close();
                        }
                        myConnection = null;
                    }
                }
            }

            // Rebinding the combo reselects its last code and rebinds the grid, so deleted reports
            // disappear from view.
            BindCboOutBiz();
        }
        #endregion

        #region Normal proc

        /// <summary>
        /// Releases the MySqlGate singleton opened by btnConnect when this form closes.
        /// </summary>
        private void FrmManageRptNet_FormClosing(object sender, FormClosingEventArgs e)
        {
            MySqlGate.Instance.Dispose();
        }

        /// <summary>
        /// Closing raises FormClosing, which disposes MySqlGate.
        /// </summary>
        private void tsbExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the help page for this screen through Utility.NavagateURL.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL("http://www.vendor-help.example/help/ManageRptNet.html");
        }
        #endregion

        #region sharedFunction
        /// <summary>
        /// Returns a single MySQL script of semicolon-separated statements that creates the
        /// database, grants the user full rights on it and creates 사업정보, 보고서정보 and 이상정보. The tables
        /// are created in that order because each one's foreign key references the table before it.
        /// Nothing is executed here.
        /// </summary>
        public static string GetCreateDBQuery(string sDBName, string sUserID, string sPassword)
        {
            // The name is quoted once and reused in every statement, so a backtick in it cannot
            // end the identifier early.
            string sDBIdent = QuoteIdentifier(sDBName);
            StringBuilder sbTemp = new StringBuilder();
            sbTemp.Append("CREATE DATABASE IF NOT EXISTS " + sDBIdent + " DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci; ");
            sbTemp.Append("flush privileges; ");
            // User ID and password are placed as quoted string literals through QuoteLiteral.
            sbTemp.Append("grant all on " + sDBIdent + ".* to " + QuoteLiteral(sUserID) + " identified by " + QuoteLiteral(sPassword) + " with grant option; ");
            sbTemp.Append("flush privileges; ");
            // The 사업코드 key here matches the parameter used by the count and insert queries of
            // ExportProj and ImportProj.
            sbTemp.Append("CREATE TABLE IF NOT EXISTS " + sDBIdent + ".`사업정보` ( ");
            sbTemp.Append("`사업코드` varchar(20) NOT NULL, ");
            sbTemp.Append("`사업명` varchar(25) DEFAULT NULL, ");
            sbTemp.Append("`발주처` varchar(25) DEFAULT NULL, ");
            sbTemp.Append("`사업시작일` datetime DEFAULT NULL, ");
            sbTemp.Append("`사업완료일` datetime DEFAULT NULL, ");
            sbTemp.Append("PRIMARY KEY (`사업코드`) ");
            sbTemp.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8; ");
            sbTemp.Append("CREATE TABLE IF NOT EXISTS " + sDBIdent + ".`보고서정보` ( ");
            sbTemp.Append("`사업코드` varchar(20) NOT NULL, ");
            sbTemp.Append("`보고서번호` varchar(30) NOT NULL, ");
            sbTemp.Append("`관로번호` varchar(30) DEFAULT NULL, ");
            sbTemp.Append("`도엽번호` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`조사목적` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`조사일자` datetime DEFAULT NULL, ");
            sbTemp.Append("`조사자` varchar(20) DEFAULT NULL, ");
            sbTemp.Append("`시공자` varchar(20) DEFAULT NULL, ");
            sbTemp.Append("`처리구역` varchar(25) DEFAULT NULL, ");
            sbTemp.Append("`배수구역` varchar(25) DEFAULT NULL, ");
            sbTemp.Append("`배수분구` varchar(25) DEFAULT NULL, ");
            sbTemp.Append("`배수방식` varchar(10) DEFAULT NULL, ");
            sbTemp.Append("`시군구` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`읍면동리` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`지번` varchar(10) DEFAULT NULL, ");
            sbTemp.Append("`관종` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`규격` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`형태` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`배수체계` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀번호` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀형태` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀뚜껑` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀EL` float DEFAULT NULL, ");
            sbTemp.Append("`맨홀관저고` float DEFAULT NULL, ");
            sbTemp.Append("`맨홀깊이` float DEFAULT NULL, ");
            sbTemp.Append("`맨홀인버트` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀유향` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀번호2` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀형태2` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀뚜껑2` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀EL2` float DEFAULT NULL, ");
            sbTemp.Append("`맨홀관저고2` float DEFAULT NULL, ");
            sbTemp.Append("`맨홀깊이2` float DEFAULT NULL, ");
            sbTemp.Append("`맨홀인버트2` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`맨홀유향2` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`연장` float DEFAULT NULL, ");
            sbTemp.Append("`총주행거리` float DEFAULT NULL, ");
            sbTemp.Append("`미주행발생지점` float DEFAULT NULL, ");
            sbTemp.Append("`미주행사유` varchar(20) DEFAULT NULL, ");
            sbTemp.Append("`미주행비고` varchar(50) DEFAULT NULL, ");
            sbTemp.Append("`미주행발생지점2` float DEFAULT NULL, ");
            sbTemp.Append("`미주행사유2` varchar(20) DEFAULT NULL, ");
            sbTemp.Append("`미주행비고2` varchar(50) DEFAULT NULL, ");
            sbTemp.Append("`비고` varchar(100) DEFAULT NULL, ");
            sbTemp.Append("`CD번호` varchar(15) DEFAULT NULL, ");
            sbTemp.Append("`동영상파일` varchar(100) DEFAULT NULL, ");
            sbTemp.Append("PRIMARY KEY (`보고서번호`), ");
            sbTemp.Append("KEY `IX_BIZCODE` (`사업코드`), ");
            // ON DELETE CASCADE is what makes lnkDelOutBiz_LinkClicked remove a project's reports
            // as well.
            sbTemp.Append("CONSTRAINT `FK_BIZCODE` FOREIGN KEY (`사업코드`) REFERENCES `사업정보` (`사업코드`) ON DELETE CASCADE ON UPDATE CASCADE ");
            sbTemp.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8; ");
            sbTemp.Append("CREATE TABLE " + sDBIdent + ".`이상정보` ( ");
            sbTemp.Append("`보고서번호` varchar(30) NOT NULL, ");
            sbTemp.Append("`이상번호` varchar(36) NOT NULL, ");
            sbTemp.Append("`주행방향` varchar(10) DEFAULT NULL, ");
            sbTemp.Append("`거리` float NOT NULL, ");
            sbTemp.Append("`등급` varchar(1) DEFAULT NULL, ");
            sbTemp.Append("`이상항목` varchar(20) DEFAULT NULL, ");
            sbTemp.Append("`사분면` varchar(10) DEFAULT NULL, ");
            sbTemp.Append("`비고` varchar(50) DEFAULT NULL, ");
            sbTemp.Append("`이상그림` mediumblob, ");
            sbTemp.Append("`이상그림위치` varchar(10) DEFAULT NULL, ");
            sbTemp.Append("PRIMARY KEY (`이상번호`), ");
            sbTemp.Append("KEY `IX_REPORTNO` (`보고서번호`), ");
            // Cascades from 보고서정보, so deleting a report through lnkDelOutRpt also removes its 이상정보
            // rows.
            sbTemp.Append("CONSTRAINT `FK_REPORTNO` FOREIGN KEY (`보고서번호`) REFERENCES `보고서정보` (`보고서번호`) ON DELETE CASCADE ON UPDATE CASCADE ");
            sbTemp.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8; ");
            return sbTemp.ToString();
        }

        /// <summary>
        /// Wraps a MySQL identifier in backticks, doubling inner backticks and turning null into an
        /// empty name; for example my`db becomes `my``db`.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "`" + (name ?? "").Replace("`", "``") + "`";
        }

        /// <summary>
        /// Wraps a value in single quotes after doubling backslashes and then single quotes; for
        /// example ab'c becomes 'ab''c', and a backslash becomes two.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            // Backslashes are doubled first, so the quotes doubled after them are not turned back
            // into escape sequences.
            return "'" + (value ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
        }
        #endregion
    }
}
