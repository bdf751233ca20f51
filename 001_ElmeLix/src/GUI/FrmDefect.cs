/*
 * Plays a video through the DShow player, grabs still frames from it and keeps them as rows of a
 * defect table that an XDataGrid shows. The caller supplies the DataView, the report key (FKCode)
 * and, optionally, a row key (PKCode). On load the grid is built; if a row key is set, the
 * report's video path is read from 보고서정보 and playback jumps to that row's stored time. Capture,
 * recapture, image import and drag-and-drop each resize a picture to 352x240, encode it as JPEG
 * and write it into the shared table with a position string. A half-second timer, started and
 * stopped with playback, keeps the time label and track bar in step with the player.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;

using ElmeLix.Core;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.Control;
using ElmeLix.Net;
using ElmeLix.Apps;

using fenriza.daolib.core;

namespace ElmeLix.GUI
{
	/// <summary>
	/// Rows are added straight to the Table behind the caller's DataView, so the caller's data sees
	/// every capture made here.
	/// </summary>
	public class FrmDefect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Message id checked in WndProc; a message with this id is forwarded to
		/// m_DShow.OnGraphNotify before normal processing.
		/// </summary>
		private const int WM_GRAPHNOTIFY = 0x8001;

		/// <summary>
		/// Owner form; the drag-drop handler searches its MdiParent for an open FrmAutoFinder.
		/// </summary>
		Form m_parent;

		/// <summary>
		/// Report key; used in the 보고서정보 queries, shown in txtCategory1 and handed to the grid as
		/// its FKCode.
		/// </summary>
		private string m_FKCode = "";  // 접수번호
		public string FKCode
		{
			get { return m_FKCode;}
			set { m_FKCode = value;}
		}

		/// <summary>
		/// Write-only row key. If it is non-empty when Load runs, the report's video opens at that
		/// row's stored time and the row is selected, so it must be set before the form is shown.
		/// </summary>
		private string m_PKCode = string.Empty;
		public string PKCode
		{
			set { m_PKCode = value;}
		}

		/// <summary>
		/// Created in InitDgvDefect during Load, so it is null until the form has loaded.
		/// </summary>
		XDataGrid m_dgvDefect;
		DataView m_dvDefect;

		/// <summary>
		/// Direction copied into column 2 of each new capture row; m_dgvFalut_CellValueChanged
		/// replaces it with the last edited direction, so later captures inherit it.
		/// </summary>
		string m_strOldDir = "순주행(시작->끝)";
		
		/// <summary>
		/// Player wrapper created in the constructor with this form as owner; every playback, seek
		/// and frame-grab call here goes through it.
		/// </summary>
		private ElmeLix.Core.DShow m_DShow;
		/// <summary>
		/// Created in FrmDefect_Load; playback handlers start and stop it to match the player
		/// state.
		/// </summary>
		private System.Windows.Forms.Timer m_ticker;
		private System.Windows.Forms.ContextMenu ctxMenu;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.MenuItem miDelete;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnPause;
		private System.Windows.Forms.Button btnPlay;
		public System.Windows.Forms.TrackBar trackNow;
		public System.Windows.Forms.PictureBox pbxAvi;
		private System.Windows.Forms.Button btnCapture;
		private System.Windows.Forms.Button btnFoward;
		private System.Windows.Forms.Button btnReward;
		public System.Windows.Forms.Label lblTime;
		public System.Windows.Forms.PictureBox pbxCap;
		private System.Windows.Forms.Button btnOrgRate;
		private System.Windows.Forms.Button btnDecreRate;
		private System.Windows.Forms.Button btnIncreRate;
		private System.Windows.Forms.Label lblRate;
		private System.Windows.Forms.Button btnRecapture;
		private System.Windows.Forms.Button btnDecreBright;
		private System.Windows.Forms.Button btnIncreBright;
		private System.Windows.Forms.Button btnOrgBright;
		private System.Windows.Forms.Button btnAutoFind;
		private System.Windows.Forms.Label lbl_bright;
		private System.Windows.Forms.Label lblBright;
		private System.Windows.Forms.Button btnImgCapture;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stores the owner and view and creates the player before InitializeComponent; the grid,
		/// timer and context menu are built later, in Load.
		/// </summary>
		public FrmDefect(Form Parent, System.Data.DataView dvData)
		{
			m_parent = Parent;

			m_dvDefect = dvData;
			
			m_DShow = new ElmeLix.Core.DShow(this, false);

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
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// Windows Form 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDefect));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tslPKColNameRpt = new System.Windows.Forms.ToolStripLabel();
			this.txtCategory1 = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbConfigAVI = new System.Windows.Forms.ToolStripButton();
			this.tsbHelper = new System.Windows.Forms.ToolStripButton();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnImgCapture = new System.Windows.Forms.Button();
			this.lblBright = new System.Windows.Forms.Label();
			this.lbl_bright = new System.Windows.Forms.Label();
			this.btnAutoFind = new System.Windows.Forms.Button();
			this.btnIncreBright = new System.Windows.Forms.Button();
			this.btnOrgBright = new System.Windows.Forms.Button();
			this.btnDecreBright = new System.Windows.Forms.Button();
			this.btnRecapture = new System.Windows.Forms.Button();
			this.lblRate = new System.Windows.Forms.Label();
			this.btnOrgRate = new System.Windows.Forms.Button();
			this.btnDecreRate = new System.Windows.Forms.Button();
			this.btnIncreRate = new System.Windows.Forms.Button();
			this.lbl_rate = new System.Windows.Forms.Label();
			this.pbxCap = new System.Windows.Forms.PictureBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnCapture = new System.Windows.Forms.Button();
			this.btnFoward = new System.Windows.Forms.Button();
			this.btnReward = new System.Windows.Forms.Button();
			this.lblTime = new System.Windows.Forms.Label();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnPause = new System.Windows.Forms.Button();
			this.btnPlay = new System.Windows.Forms.Button();
			this.pbxAvi = new System.Windows.Forms.PictureBox();
			this.trackNow = new System.Windows.Forms.TrackBar();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tsMain.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxCap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxAvi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackNow)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tsMain);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(769, 565);
			this.splitContainer1.SplitterDistance = 25;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			// 
			// tsMain
			// 
			this.tsMain.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tslPKColNameRpt,
            this.txtCategory1,
            this.toolStripSeparator5,
            this.tsbDelete,
            this.tsbSave,
            this.tsbConfigAVI,
            this.tsbHelper});
			this.tsMain.Location = new System.Drawing.Point(0, 0);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(769, 25);
			this.tsMain.TabIndex = 7;
			this.tsMain.Text = "toolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.toolStripLabel1.ForeColor = System.Drawing.Color.DimGray;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.toolStripLabel1.Size = new System.Drawing.Size(78, 22);
			this.toolStripLabel1.Text = "보고서번호";
			// 
			// tslPKColNameRpt
			// 
			this.tslPKColNameRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.tslPKColNameRpt.ForeColor = System.Drawing.Color.DarkBlue;
			this.tslPKColNameRpt.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
			this.tslPKColNameRpt.Name = "tslPKColNameRpt";
			this.tslPKColNameRpt.Size = new System.Drawing.Size(0, 22);
			// 
			// txtCategory1
			// 
			this.txtCategory1.AutoSize = false;
			this.txtCategory1.BackColor = System.Drawing.Color.LightYellow;
			this.txtCategory1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCategory1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtCategory1.ForeColor = System.Drawing.Color.Maroon;
			this.txtCategory1.Name = "txtCategory1";
			this.txtCategory1.Size = new System.Drawing.Size(110, 21);
			this.txtCategory1.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbDelete
			// 
			this.tsbDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbDelete.Image = global::ElmeLix.Properties.Resources.ico_delcapture;
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(82, 22);
			this.tsbDelete.Text = "캡쳐 삭제";
			this.tsbDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// tsbSave
			// 
			this.tsbSave.Image = global::ElmeLix.Properties.Resources.ico_savedata;
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(73, 22);
			this.tsbSave.Text = "저장하기";
			this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
			// 
			// tsbConfigAVI
			// 
			this.tsbConfigAVI.Enabled = false;
			this.tsbConfigAVI.Image = global::ElmeLix.Properties.Resources.ico_config;
			this.tsbConfigAVI.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbConfigAVI.Name = "tsbConfigAVI";
			this.tsbConfigAVI.Size = new System.Drawing.Size(97, 22);
			this.tsbConfigAVI.Text = "영상제어설정";
			this.tsbConfigAVI.Click += new System.EventHandler(this.tsbConfigAVI_Click);
			// 
			// tsbHelper
			// 
			this.tsbHelper.Image = global::ElmeLix.Properties.Resources.ico_help;
			this.tsbHelper.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHelper.Name = "tsbHelper";
			this.tsbHelper.Size = new System.Drawing.Size(61, 22);
			this.tsbHelper.Text = "도움말";
			this.tsbHelper.Click += new System.EventHandler(this.tsbHelper_Click);
			// 
			// splitContainer2
			// 
			this.splitContainer2.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.splitContainer2.Panel1.Controls.Add(this.btnExit);
			this.splitContainer2.Panel1.Controls.Add(this.btnImgCapture);
			this.splitContainer2.Panel1.Controls.Add(this.lblBright);
			this.splitContainer2.Panel1.Controls.Add(this.lbl_bright);
			this.splitContainer2.Panel1.Controls.Add(this.btnAutoFind);
			this.splitContainer2.Panel1.Controls.Add(this.btnIncreBright);
			this.splitContainer2.Panel1.Controls.Add(this.btnOrgBright);
			this.splitContainer2.Panel1.Controls.Add(this.btnDecreBright);
			this.splitContainer2.Panel1.Controls.Add(this.btnRecapture);
			this.splitContainer2.Panel1.Controls.Add(this.lblRate);
			this.splitContainer2.Panel1.Controls.Add(this.btnOrgRate);
			this.splitContainer2.Panel1.Controls.Add(this.btnDecreRate);
			this.splitContainer2.Panel1.Controls.Add(this.btnIncreRate);
			this.splitContainer2.Panel1.Controls.Add(this.lbl_rate);
			this.splitContainer2.Panel1.Controls.Add(this.pbxCap);
			this.splitContainer2.Panel1.Controls.Add(this.btnOpen);
			this.splitContainer2.Panel1.Controls.Add(this.btnCapture);
			this.splitContainer2.Panel1.Controls.Add(this.btnFoward);
			this.splitContainer2.Panel1.Controls.Add(this.btnReward);
			this.splitContainer2.Panel1.Controls.Add(this.lblTime);
			this.splitContainer2.Panel1.Controls.Add(this.btnStop);
			this.splitContainer2.Panel1.Controls.Add(this.btnPause);
			this.splitContainer2.Panel1.Controls.Add(this.btnPlay);
			this.splitContainer2.Panel1.Controls.Add(this.pbxAvi);
			this.splitContainer2.Panel1.Controls.Add(this.trackNow);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.splitContainer2.Size = new System.Drawing.Size(769, 539);
			this.splitContainer2.SplitterDistance = 312;
			this.splitContainer2.SplitterWidth = 1;
			this.splitContainer2.TabIndex = 0;
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnExit.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
			this.btnExit.Location = new System.Drawing.Point(695, 265);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(62, 34);
			this.btnExit.TabIndex = 76;
			this.btnExit.Text = "종료";
			this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnImgCapture
			// 
			this.btnImgCapture.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnImgCapture.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnImgCapture.Image = global::ElmeLix.Properties.Resources.ico_imgcapture;
			this.btnImgCapture.Location = new System.Drawing.Point(562, 265);
			this.btnImgCapture.Name = "btnImgCapture";
			this.btnImgCapture.Size = new System.Drawing.Size(66, 34);
			this.btnImgCapture.TabIndex = 73;
			this.btnImgCapture.Text = "이미지\r\n캡쳐";
			this.btnImgCapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnImgCapture.UseVisualStyleBackColor = false;
			this.btnImgCapture.Click += new System.EventHandler(this.btnImgCapture_Click);
			// 
			// lblBright
			// 
			this.lblBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblBright.ForeColor = System.Drawing.Color.Maroon;
			this.lblBright.Location = new System.Drawing.Point(368, 43);
			this.lblBright.Name = "lblBright";
			this.lblBright.Size = new System.Drawing.Size(34, 12);
			this.lblBright.TabIndex = 72;
			this.lblBright.Text = "+0";
			this.lblBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_bright
			// 
			this.lbl_bright.BackColor = System.Drawing.Color.Transparent;
			this.lbl_bright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_bright.Location = new System.Drawing.Point(372, 16);
			this.lbl_bright.Name = "lbl_bright";
			this.lbl_bright.Size = new System.Drawing.Size(27, 22);
			this.lbl_bright.TabIndex = 71;
			this.lbl_bright.Text = "캡쳐밝기";
			this.lbl_bright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAutoFind
			// 
			this.btnAutoFind.BackColor = System.Drawing.Color.LightYellow;
			this.btnAutoFind.Enabled = false;
			this.btnAutoFind.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAutoFind.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAutoFind.Image = global::ElmeLix.Properties.Resources.avi_autocapture;
			this.btnAutoFind.Location = new System.Drawing.Point(373, 278);
			this.btnAutoFind.Name = "btnAutoFind";
			this.btnAutoFind.Size = new System.Drawing.Size(24, 21);
			this.btnAutoFind.TabIndex = 70;
			this.btnAutoFind.Text = "자동캡쳐";
			this.btnAutoFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAutoFind.UseVisualStyleBackColor = false;
			this.btnAutoFind.Visible = false;
			this.btnAutoFind.Click += new System.EventHandler(this.btnAutoFind_Click);
			// 
			// btnIncreBright
			// 
			this.btnIncreBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnIncreBright.Image = global::ElmeLix.Properties.Resources.ico_increbright;
			this.btnIncreBright.Location = new System.Drawing.Point(373, 59);
			this.btnIncreBright.Name = "btnIncreBright";
			this.btnIncreBright.Size = new System.Drawing.Size(24, 20);
			this.btnIncreBright.TabIndex = 69;
			this.btnIncreBright.UseVisualStyleBackColor = true;
			this.btnIncreBright.Click += new System.EventHandler(this.btnIncreBright_Click);
			// 
			// btnOrgBright
			// 
			this.btnOrgBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnOrgBright.Image = global::ElmeLix.Properties.Resources.avi_orgrate;
			this.btnOrgBright.Location = new System.Drawing.Point(373, 81);
			this.btnOrgBright.Name = "btnOrgBright";
			this.btnOrgBright.Size = new System.Drawing.Size(24, 20);
			this.btnOrgBright.TabIndex = 67;
			this.btnOrgBright.UseVisualStyleBackColor = true;
			this.btnOrgBright.Click += new System.EventHandler(this.btnOrgBright_Click);
			// 
			// btnDecreBright
			// 
			this.btnDecreBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnDecreBright.Image = global::ElmeLix.Properties.Resources.ico_decrebright;
			this.btnDecreBright.Location = new System.Drawing.Point(373, 103);
			this.btnDecreBright.Name = "btnDecreBright";
			this.btnDecreBright.Size = new System.Drawing.Size(24, 20);
			this.btnDecreBright.TabIndex = 61;
			this.btnDecreBright.UseVisualStyleBackColor = true;
			this.btnDecreBright.Click += new System.EventHandler(this.btnDecreBright_Click);
			// 
			// btnRecapture
			// 
			this.btnRecapture.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnRecapture.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnRecapture.Image = global::ElmeLix.Properties.Resources.avi_recapture;
			this.btnRecapture.Location = new System.Drawing.Point(495, 265);
			this.btnRecapture.Name = "btnRecapture";
			this.btnRecapture.Size = new System.Drawing.Size(66, 34);
			this.btnRecapture.TabIndex = 60;
			this.btnRecapture.Text = "재캡쳐";
			this.btnRecapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRecapture.UseVisualStyleBackColor = false;
			this.btnRecapture.Click += new System.EventHandler(this.btnRecapture_Click);
			// 
			// lblRate
			// 
			this.lblRate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblRate.ForeColor = System.Drawing.Color.Maroon;
			this.lblRate.Location = new System.Drawing.Point(370, 172);
			this.lblRate.Name = "lblRate";
			this.lblRate.Size = new System.Drawing.Size(30, 12);
			this.lblRate.TabIndex = 59;
			this.lblRate.Text = "x1.0";
			// 
			// btnOrgRate
			// 
			this.btnOrgRate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnOrgRate.Image = global::ElmeLix.Properties.Resources.avi_orgrate;
			this.btnOrgRate.Location = new System.Drawing.Point(373, 208);
			this.btnOrgRate.Name = "btnOrgRate";
			this.btnOrgRate.Size = new System.Drawing.Size(24, 20);
			this.btnOrgRate.TabIndex = 58;
			this.btnOrgRate.UseVisualStyleBackColor = true;
			this.btnOrgRate.Click += new System.EventHandler(this.btnOrgRate_Click);
			// 
			// btnDecreRate
			// 
			this.btnDecreRate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnDecreRate.Image = global::ElmeLix.Properties.Resources.avi_decrerate;
			this.btnDecreRate.Location = new System.Drawing.Point(373, 230);
			this.btnDecreRate.Name = "btnDecreRate";
			this.btnDecreRate.Size = new System.Drawing.Size(24, 20);
			this.btnDecreRate.TabIndex = 57;
			this.btnDecreRate.UseVisualStyleBackColor = true;
			this.btnDecreRate.Click += new System.EventHandler(this.btnDecreRate_Click);
			// 
			// btnIncreRate
			// 
			this.btnIncreRate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnIncreRate.Image = global::ElmeLix.Properties.Resources.avi_increrate;
			this.btnIncreRate.Location = new System.Drawing.Point(373, 186);
			this.btnIncreRate.Name = "btnIncreRate";
			this.btnIncreRate.Size = new System.Drawing.Size(24, 20);
			this.btnIncreRate.TabIndex = 56;
			this.btnIncreRate.UseVisualStyleBackColor = true;
			this.btnIncreRate.Click += new System.EventHandler(this.btnIncreRate_Click);
			// 
			// lbl_rate
			// 
			this.lbl_rate.BackColor = System.Drawing.Color.Transparent;
			this.lbl_rate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_rate.Location = new System.Drawing.Point(372, 146);
			this.lbl_rate.Name = "lbl_rate";
			this.lbl_rate.Size = new System.Drawing.Size(27, 22);
			this.lbl_rate.TabIndex = 54;
			this.lbl_rate.Text = "재생속도";
			this.lbl_rate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pbxCap
			// 
			this.pbxCap.BackColor = System.Drawing.Color.Black;
			this.pbxCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbxCap.Location = new System.Drawing.Point(404, 12);
			this.pbxCap.Name = "pbxCap";
			this.pbxCap.Size = new System.Drawing.Size(352, 240);
			this.pbxCap.TabIndex = 53;
			this.pbxCap.TabStop = false;
			// 
			// btnOpen
			// 
			this.btnOpen.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOpen.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnOpen.ForeColor = System.Drawing.Color.SaddleBrown;
			this.btnOpen.Image = global::ElmeLix.Properties.Resources.ico_fileopen;
			this.btnOpen.Location = new System.Drawing.Point(629, 265);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(62, 34);
			this.btnOpen.TabIndex = 43;
			this.btnOpen.Text = "파일\r\n열기";
			this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOpen.UseVisualStyleBackColor = false;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnCapture
			// 
			this.btnCapture.BackColor = System.Drawing.Color.Sienna;
			this.btnCapture.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnCapture.ForeColor = System.Drawing.Color.Yellow;
			this.btnCapture.Image = global::ElmeLix.Properties.Resources.avi_capture;
			this.btnCapture.Location = new System.Drawing.Point(402, 265);
			this.btnCapture.Name = "btnCapture";
			this.btnCapture.Size = new System.Drawing.Size(92, 34);
			this.btnCapture.TabIndex = 51;
			this.btnCapture.Text = "영상 캡쳐";
			this.btnCapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCapture.UseVisualStyleBackColor = false;
			this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
			// 
			// btnFoward
			// 
			this.btnFoward.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnFoward.Image = global::ElmeLix.Properties.Resources.avi_foward;
			this.btnFoward.Location = new System.Drawing.Point(169, 278);
			this.btnFoward.Name = "btnFoward";
			this.btnFoward.Size = new System.Drawing.Size(34, 21);
			this.btnFoward.TabIndex = 50;
			this.btnFoward.UseVisualStyleBackColor = true;
			this.btnFoward.Click += new System.EventHandler(this.btnFoward_Click);
			// 
			// btnReward
			// 
			this.btnReward.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnReward.Image = global::ElmeLix.Properties.Resources.avi_reward;
			this.btnReward.Location = new System.Drawing.Point(133, 278);
			this.btnReward.Name = "btnReward";
			this.btnReward.Size = new System.Drawing.Size(34, 21);
			this.btnReward.TabIndex = 49;
			this.btnReward.UseVisualStyleBackColor = true;
			this.btnReward.Click += new System.EventHandler(this.btnReward_Click);
			// 
			// lblTime
			// 
			this.lblTime.BackColor = System.Drawing.Color.Navy;
			this.lblTime.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblTime.ForeColor = System.Drawing.Color.White;
			this.lblTime.Location = new System.Drawing.Point(261, 279);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(106, 19);
			this.lblTime.TabIndex = 48;
			this.lblTime.Text = "00:00:00 / 00:00:00";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnStop
			// 
			this.btnStop.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnStop.Image = global::ElmeLix.Properties.Resources.avi_stop;
			this.btnStop.Location = new System.Drawing.Point(205, 278);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(52, 21);
			this.btnStop.TabIndex = 47;
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnPause
			// 
			this.btnPause.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnPause.Image = global::ElmeLix.Properties.Resources.avi_pause;
			this.btnPause.Location = new System.Drawing.Point(79, 278);
			this.btnPause.Name = "btnPause";
			this.btnPause.Size = new System.Drawing.Size(52, 21);
			this.btnPause.TabIndex = 46;
			this.btnPause.UseVisualStyleBackColor = true;
			this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
			// 
			// btnPlay
			// 
			this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnPlay.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnPlay.Image = global::ElmeLix.Properties.Resources.avi_play;
			this.btnPlay.Location = new System.Drawing.Point(13, 278);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(64, 21);
			this.btnPlay.TabIndex = 45;
			this.btnPlay.UseVisualStyleBackColor = true;
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// pbxAvi
			// 
			this.pbxAvi.BackColor = System.Drawing.Color.Black;
			this.pbxAvi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbxAvi.Location = new System.Drawing.Point(14, 12);
			this.pbxAvi.Name = "pbxAvi";
			this.pbxAvi.Size = new System.Drawing.Size(352, 240);
			this.pbxAvi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbxAvi.TabIndex = 42;
			this.pbxAvi.TabStop = false;
			// 
			// trackNow
			// 
			this.trackNow.AutoSize = false;
			this.trackNow.CausesValidation = false;
			this.trackNow.Location = new System.Drawing.Point(15, 255);
			this.trackNow.Name = "trackNow";
			this.trackNow.Size = new System.Drawing.Size(352, 20);
			this.trackNow.TabIndex = 44;
			this.trackNow.TabStop = false;
			this.trackNow.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackNow.Scroll += new System.EventHandler(this.trackNow_Scroll);
			// 
			// FrmDefect
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(769, 565);
			this.ControlBox = false;
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "FrmDefect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "이상정보 캡쳐";
			this.Load += new System.EventHandler(this.FrmDefect_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDefect_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDefect_KeyDown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbxCap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxAvi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackNow)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal: a'b becomes
		/// a''b; null stays null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return (value == null) ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Builds the grid before anything reads m_dgvDefect, then creates the timer before OpenAVI
		/// can start playback, because btnPlay_Click starts the ticker.
		/// </summary>
		private void FrmDefect_Load(object sender, System.EventArgs e)
		{
			InitDgvDefect();		

			txtCategory1.Text = m_FKCode;

			//타이머 설정
			m_ticker = new System.Windows.Forms.Timer();
			m_ticker.Interval = 500;
			m_ticker.Tick += new System.EventHandler(ticker_Tick);

			//파라미터의 PK값이 있으면 해당 값이 선택된 상태로 해당 동영상 위치 재생.
			if (m_PKCode.Length != 0)
			{
				// A row with this key must exist, because _rows[0] is read without a check.
				DataRow[] _rows = m_dvDefect.Table.Select("이상번호='" + m_PKCode + "'");
				// Reads this report's stored video path from the 보고서정보 table.
				string strFilePath = OleMgr.Instance.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호='" + EscapeSql(m_FKCode) +"'");
				// The row's stored hh:mm:ss time becomes the start position.
				string strTime = _rows[0]["이상그림위치"].ToString();

				OpenAVI(strFilePath, strTime);
				
				// Clears the grid's default selection, then selects each row whose key column
				// equals m_PKCode; the selection change fires SelectionChanged, which shows that
				// row's picture.
				foreach (DataGridViewRow r in m_dgvDefect.SelectedRows)
				{
					r.Selected = false;
				}
				for (int i = 0; i < m_dgvDefect.Rows.Count; i++)
				{
					if (m_dgvDefect[m_dgvDefect.PKColumnPos, i].Value.ToString() == m_PKCode)
					{
						m_dgvDefect.Rows[i].Selected = true;
					}
				}
			}
			InitContextMenu();
		}

		private void InitDgvDefect()
		{
			try
			{
				// Creates the grid for the 이상정보 table with its column list, then sets column look
				// by index and hooks the edit, selection, mouse-up, link and drag-drop events. An
				// exception shows its message and stack trace and leaves the grid unbound.
				m_dgvDefect = new XDataGrid("이상정보", DBHelper.dicColsString["이상정보"], "", 1, "", false, true, true, XDataGrid.DataSourceType.OLE);
				m_dgvDefect.AddUserControlColumns();

				// Column 9 receives the time string in new capture rows; making it a link sends
				// clicks to m_dgvDefect_LinkClicked.
				m_dgvDefect.ChangeToLinkColumn(9, null);
				m_dgvDefect.SetColVisible(1, false);
				m_dgvDefect.SetColBgColor(3, Color.LightYellow);
				m_dgvDefect.SetColReadOnly(5, true);
				m_dgvDefect.SetColReadOnly(6, true);
				m_dgvDefect.SetColFill(7);

				// Edits stay in the table until tsbSave_Click calls SaveGridData.
				m_dgvDefect.AutoSave = false;

				this.m_dgvDefect.cellValueChangedEvent += new CellValueChangedHandler(m_dgvFalut_CellValueChanged);
				this.m_dgvDefect.SelectionChanged += new System.EventHandler(this.m_dgvDefect_SelectionChanged);
				this.m_dgvDefect.mouseUpEvent += new MouseUpEventHandler(m_dgvDefect_MouseUp);
				this.m_dgvDefect.linkClickedEvent += new LinkClickedEventHandler2(m_dgvDefect_LinkClicked);
				
				this.m_dgvDefect.AllowDrop = true;
				
				this.m_dgvDefect.DragEnter += new DragEventHandler(m_dgvDefect_DragEnter);
				this.m_dgvDefect.DragOver += new DragEventHandler(m_dgvDefect_DragOver);
				this.m_dgvDefect.DragDrop += new DragEventHandler(m_dgvDefect_DragDrop);
			
				// The grid goes into the lower panel and is bound only after every handler is
				// hooked.
				this.splitContainer2.Panel2.Controls.Add(m_dgvDefect);
				m_dgvDefect.DataSource = m_dvDefect;
				m_dgvDefect.FKCode = m_FKCode;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + ":" + e.StackTrace);
			}
		}

		private void InitContextMenu()
		{
			// Builds the right-click menu that m_dgvDefect_MouseUp shows; it is built last in
			// Load, so the mouse-up handler depends on Load having run.
			ctxMenu = new ContextMenu();
			miDelete = new MenuItem();
		
			miDelete.Text = "삭제";			
			miDelete.Click += new System.EventHandler(miDelete_Click);
			ctxMenu.MenuItems.Add(miDelete);
		}

		private void DeleteDefectRows()
		{
			// With no row selected, only a message is shown and nothing is removed.
			if (m_dgvDefect.SelectedRows.Count == 0)
			{
				MessageBox.Show("선택된 항목이 없습니다.");
				return;
			}
			foreach (DataGridViewRow r in m_dgvDefect.SelectedRows)
			{
				m_dgvDefect.Rows.Remove(r);
			}
		}

		/// <summary>
		/// Records the path in 보고서정보, loads the file into the player, sizes the track bar in whole
		/// seconds, seeks and starts playback. If the stored time lies past the file's end, the
		/// user may pick another file, and the method calls itself with the same time; declining or
		/// cancelling releases the player with Final. Any other exception also releases the player
		/// and shows FrmException.
		/// </summary>
		private void OpenAVI(string sFilePath, string strTime)
		{
			try			
			{
				//변경된 파일 전 경로를 DB에 저장
				try
				{
					// The path is stored first so later link clicks and reloads read the new file;
					// a database failure is swallowed so playback can still go ahead.
					OleMgr.Instance.UpdateRow(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일='" + EscapeSql(sFilePath) + "'", "보고서번호='" + EscapeSql(m_FKCode) +"'");
				}
				catch {}
					
				this.Text = "Video Capture - " + sFilePath;
				// Player output values come from the AVIPath setting and the file's name, and are
				// set before Init loads the file.
				m_DShow.SavePath = XmlData.Instance.GetConfigString("Document", "AVIPath");
				m_DShow.FilePureName = Apps.Utility.GetPureNameFromFileName(Apps.Utility.GetFileNameFromPath(sFilePath));

				m_DShow.Init(sFilePath);
				trackNow.Minimum = 0;
				// Track bar units are whole seconds, found as the stop position divided by
				// 10,000,000; a stop position of 90,000,000,000 gives Maximum 9000.
				trackNow.Maximum = (int)(m_DShow.GetStopPos() / 10000000);
				trackNow.Value = 0;
				
				if (strTime != null && strTime != "")
				{
					// A result of -1 means the stored time is past the end of this file.
					long _timepos = GetPosByTime(strTime);
					
					if(_timepos < 0)
					{
						if ( MessageBox.Show("동영상 파일 정보가 바뀌었습니다. 파일을 다시 선택 해 주세요", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
						{
							OpenFileDialog o = new OpenFileDialog();
							o.Title = "Open Media File...";
							o.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
							o.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";

							if (o.ShowDialog() == DialogResult.OK)
							{
								// The recursive call seeks and plays with the new file, and the
								// return stops the outer call from seeking or playing a second
								// time.
								OpenAVI(o.FileName, strTime);
								return;
							}
							else
							{
								m_DShow.Final();
								return;
							}
						}
						else
						{
							m_DShow.Final();
							return;
						}
					}
					//특정 위치로 재생 위치 설정
					m_DShow.SetCurPos(_timepos);
				}
				else
				{
					// With no stored time, playback starts from the beginning.
					m_DShow.SetCurPos(0);
				}

				//오픈 즉시 자동 재생.
				btnPlay_Click(null, null);
			}
			catch (Exception e)
			{
				m_DShow.Final();
                ElmeLix.Control.FrmException _msg = new FrmException(e.Message);
                _msg.ShowDialog();
			}
		}

		/// <summary>
		/// Converts an hh:mm:ss string to player units of seconds times 10,000,000: 01:02:05 gives
		/// 3725 seconds, or 37,250,000,000. A negative result becomes 0, and a result past the stop
		/// position becomes -1. A string without three colon-separated numbers throws.
		/// </summary>
		private long GetPosByTime(string strTime)
		{
			string[] _arrTime = strTime.Split(':');
			// The 10000000L literal makes the product long, so times above about 214 seconds do
			// not overflow int.
			long _time = (Convert.ToInt32(_arrTime[0]) * 3600 + Convert.ToInt32(_arrTime[1]) * 60 + Convert.ToInt32(_arrTime[2])) * 10000000L;
			long _stoppos = m_DShow.GetStopPos();
			
			if ( _time < 0 )
			{
				_time = 0;
			}
			else if ( _time > _stoppos )
			{
				_time = -1;
			}
			
			return _time;
		}
		
		/// <summary>
		/// Grabs the current frame, or a blank 352x240 bitmap when the player returns none, and
		/// shows it in pbxCap. It then encodes the frame as JPEG and appends a table row with
		/// default values and the current position. If anything throws, it shows the message and
		/// returns false.
		/// </summary>
		private bool AVICapture()
		{
			try
			{
				// The old preview is kept so it can be disposed only after the new image has
				// replaced it.
				Image _img = pbxCap.Image;
				Bitmap bmp = m_DShow.GetBmpFromBuffer();
				Bitmap bmp2 = null;
				if ( bmp != null )
				{
					bmp2  = new Bitmap(bmp, 352, 240);
				}
				else
				{
					bmp2  = new Bitmap(352, 240);
				}
				// The preview is a separate copy scaled to the picture box, so bmp2 can be
				// disposed once encoding is done.
				pbxCap.Image = new Bitmap(bmp2, pbxCap.Width, pbxCap.Height);
				if ( _img != null )
				{
					_img.Dispose();
					_img = null;
				}

				MemoryStream m = new MemoryStream();
				bmp2.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
				if ( bmp != null )
				{
					bmp.Dispose();
					bmp = null;
				}
				if ( bmp2 != null )
				{
					bmp2.Dispose();
					bmp2 = null;
				}

				DataRow _newRow = m_dvDefect.Table.NewRow();
				// A new GUID string is the row key that ReCapture and the PKCode selection look
				// up.
				_newRow["이상번호"] = System.Guid.NewGuid().ToString();
				_newRow[2] = m_strOldDir;	//주행방향
				_newRow[4] = "B";			//상태
				_newRow[5] = "기타";		//이상항목
				_newRow[6] = "없음";		//등급
				_newRow[8] = m.GetBuffer();	//이상그림

				// Whole seconds split into hours, minutes and seconds: 3725 gives 1, 2 and 5,
				// written as 01:02:05.
				long _currPos = m_DShow.GetCurPos()/10000000;
				int nHour = (int)(_currPos/3600);
				int nMin = (int)((_currPos % 3600) / 60);
				int nSec = (int)((_currPos % 3600) % 60);

				StringBuilder _currTime = new StringBuilder();
				// The format pads to two digits; an hour count of 100 or more prints three digits.
				_currTime.Append(String.Format("{0, 2:00}", nHour));
				_currTime.Append(":");
				_currTime.Append(String.Format("{0, 2:00}", nMin));
				_currTime.Append(":");
				_currTime.Append(String.Format("{0, 2:00}", nSec));

				_newRow[9] = _currTime.ToString();

				// Added to the table rather than the grid, so the bound grid picks it up through
				// the view.
				m_dvDefect.Table.Rows.Add(_newRow);
				return true;

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
                return false;
			}
		}
		
		/// <summary>
		/// Replaces the picture and time of the selected row with the current frame, using the same
		/// resize and encode steps as AVICapture. It acts only when exactly one row is selected. It
		/// has no try block, so an exception passes to the click handler.
		/// </summary>
		private void ReCapture()
		{
			if (m_dgvDefect.SelectedRows.Count != 1)
			{
				MessageBox.Show("선택된 항목이 없습니다.");
				return;
			}

			Image _img = pbxCap.Image;
			Bitmap bmp = m_DShow.GetBmpFromBuffer();
			Bitmap bmp2 = null;
			if ( bmp != null )
			{
				bmp2  = new Bitmap(bmp, 352, 240);
			}
			else
			{
				bmp2  = new Bitmap(352, 240);
			}
			pbxCap.Image = new Bitmap(bmp2, pbxCap.Width, pbxCap.Height);
			if ( _img != null )
			{
				_img.Dispose();
				_img = null;
			}

			MemoryStream m = new MemoryStream();
			bmp2.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
			if ( bmp != null )
			{
				bmp.Dispose();
				bmp = null;
			}
			if ( bmp2 != null )
			{
				bmp2.Dispose();
				bmp2 = null;
			}

			// Looks up the table row by its 이상번호 key rather than by grid index, so a sorted grid
			// still maps to the right row.
			DataRow[] rows = ((DataView)m_dgvDefect.DataSource).Table.Select("이상번호='" +  m_dgvDefect.SelectedRows[0].Cells["이상번호"].Value.ToString() + "'");
			// BeginEdit and EndEdit around both assignments make the picture and time change as a
			// single edit.
			rows[0].BeginEdit();
			rows[0]["이상그림"] = m.GetBuffer();
			
			long _currPos = m_DShow.GetCurPos()/10000000;
			int nHour = (int)(_currPos/3600);
			int nMin = (int)((_currPos % 3600) / 60);
			int nSec = (int)((_currPos % 3600) % 60);

			StringBuilder _currTime = new StringBuilder();
			_currTime.Append(String.Format("{0, 2:00}", nHour));
			_currTime.Append(":");
			_currTime.Append(String.Format("{0, 2:00}", nMin));
			_currTime.Append(":");
			_currTime.Append(String.Format("{0, 2:00}", nSec));

			rows[0]["이상그림위치"] = _currTime.ToString();
			rows[0].EndEdit();
		}
		
		/// <summary>
		/// Lets the user pick several images, saves their folder as the next ImgPath and adds one
		/// row per file in sorted path order, each with a 352x240 JPEG and time 00:00:00. The first
		/// exception shows a message and ends the loop, and rows already added stay.
		/// </summary>
		public void ImgCapture()
		{
			OpenFileDialog o = new OpenFileDialog();
			o.Title = "이미지파일을 선택하세요.(다중파일 선택 가능)";
			o.InitialDirectory = XmlData.Instance.GetConfigString("Document", "ImgPath");
			o.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";
			o.Multiselect = true;

			if ( o.ShowDialog() == DialogResult.OK )
			{
				string[] _strFile = o.FileNames;
				System.Array.Sort(_strFile);
				// The folder of the first sorted file is saved; a multi-select dialog returns
				// files from one folder.
				string _path = Apps.Utility.GetFolderFromPath(_strFile[0]);
				XmlData.Instance.SaveConfigString("Document", "ImgPath", _path);

				MemoryStream m = null;
				
				try 
				{
					foreach ( string _strFilePath in _strFile )
					{
						Bitmap bmp  = new Bitmap(_strFilePath);
						Bitmap bmp2 = new Bitmap(bmp, 352, 240);
						m = new MemoryStream();
						bmp2.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
						bmp.Dispose();
						bmp = null;
						bmp2.Dispose();
						bmp2 = null;

						DataRow _newRow = m_dvDefect.Table.NewRow();
						_newRow["이상번호"] = System.Guid.NewGuid().ToString();
						_newRow[2] = m_strOldDir;	//주행방향
						_newRow[4] = "B";			//상태
						_newRow[5] = "기타";		//이상항목
						_newRow[6] = "없음";		//등급
						_newRow[8] = m.GetBuffer();	//이상그림
						_newRow[9] = "00:00:00";

						m_dvDefect.Table.Rows.Add(_newRow);
						m.Close();
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				finally
				{
					if ( m != null )
						m.Close();
					m = null;
				}
			}
		}
		
		/// <summary>
		/// Re-enters on the UI thread through Invoke when called from another thread, and Invoke
		/// waits until the capture has finished.
		/// </summary>
		public void AutoFinder(object sender, System.EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new AutoFinderHandler(AutoFinder), new object[] { sender, e});
				return;
			}

			this.AVICapture();
		}

				
		/// <summary>
		/// Imports one BMP, JPG or GIF file as a new capture row; ToUpper makes the extension check
		/// ignore case, and other files are skipped silently. The time comes from
		/// GetTimeFromCapFile, or 00:00:00 when that returns null. An exception shows its message.
		/// </summary>
		private void AddCapFile(string sFilePath)
		{
			string ext = ElmeLix.Apps.Utility.GetFileExtFromFileName(sFilePath).ToUpper();
			if ( ext != "BMP" && ext != "JPG" && ext != "GIF" )
			{
				return;
			}
				
			MemoryStream m = null;

			try 
			{
				Bitmap bmp  = new Bitmap(sFilePath);
				Bitmap bmp2 = new Bitmap(bmp, 352, 240);
				m = new MemoryStream();
				bmp2.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
				bmp.Dispose();
				bmp2.Dispose();

				DataRow _newRow = ((DataView)m_dgvDefect.DataSource).Table.NewRow();
				_newRow["이상번호"] = System.Guid.NewGuid().ToString();
				_newRow[2] = m_strOldDir;	//주행방향
				_newRow[4] = "B";			//상태
				_newRow[5] = "기타";		//이상항목
				_newRow[6] = "없음";		//등급
				_newRow[8] = m.GetBuffer();	//이상그림

				string _strTime = Apps.Utility.GetTimeFromCapFile(sFilePath);

				_newRow[9] = ( _strTime != null ) ? _strTime : "00:00:00";

				((DataView)m_dgvDefect.DataSource).Table.Rows.Add(_newRow);
				m.Close();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			finally
			{
				if ( m != null )
					m.Close();
				m = null;
			}
		}

		/// <summary>
		/// Player notifications are handled first, and every message, this one included, still goes
		/// to the base form.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
			if (msg.Msg == WM_GRAPHNOTIFY)
			{
				//OnGraphNotify 에 연결해주어야 동영상 끝 처리 가능.
				m_DShow.OnGraphNotify();
			}
			
			base.WndProc(ref msg);
		}

		/// <summary>
		/// Needs a live server connection. Saves the chosen folder as the next AVIPath, then opens
		/// the file with no stored time, so playback starts at 0.
		/// </summary>
		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				System.Windows.Forms.MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
				return;
			}	
			try
			{
				OpenFileDialog o = new OpenFileDialog();
				o.Title = "Open Media File...";
				o.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
				o.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";

				if (o.ShowDialog() != DialogResult.OK)
					return;

				if (string.IsNullOrEmpty(o.FileName))
					return;

                string _path = Apps.Utility.GetFolderFromPath(o.FileName);
                XmlData.Instance.SaveConfigString("Document", "AVIPath", _path);
				
				OpenAVI(o.FileName, null);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}			
		}

		/// <summary>
		/// Adds a capture row, then runs the pause handler, which keeps the timer going only if the
		/// player still reports Running afterwards.
		/// </summary>
		public void btnCapture_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				System.Windows.Forms.MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
				return;
			}	
			AVICapture();
			btnPause_Click(this, null);
		}

		private void btnRecapture_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				System.Windows.Forms.MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
				return;
			}	
			ReCapture();
			btnPause_Click(this, null);
		}

		private void btnImgCapture_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				System.Windows.Forms.MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
				return;
			}	
			ImgCapture();
		}

		/// <summary>
		/// With no valid file loaded, the file dialog opens instead; OpenAVI then calls back into
		/// this method to start playback.
		/// </summary>
		private void btnPlay_Click(object sender, System.EventArgs e)
		{
			//파일이 열려있지 않으면 열기 대화상자 출력
			if (m_DShow.IsValid() == false)
			{
				btnOpen_Click(null, null);
				return;
			}
			m_DShow.Play();
			m_ticker.Start();
		}

		/// <summary>
		/// The timer follows the state the player reports after Pause, so no label updates happen
		/// while playback is not running.
		/// </summary>
		private void btnPause_Click(object sender, System.EventArgs e)
		{
			m_DShow.Pause();

			//뷰어의 실행상태에 따라 타이머 조정
			if (m_DShow.PlayStateProperty == ElmeLix.Core.DShow.PlayState.Running)
				m_ticker.Start();
			else
				m_ticker.Stop();
		}

		/// <summary>
		/// Stops playback, resets the track bar, releases the player and pumps pending messages;
		/// after Final, btnPlay_Click checks IsValid before it plays.
		/// </summary>
		public void btnStop_Click(object sender, System.EventArgs e)
		{
			m_DShow.Stop();
			m_ticker.Stop();
			trackNow.Value = 0;
			m_DShow.Final();
			Application.DoEvents();
		}

		private void btnReward_Click(object sender, System.EventArgs e)
		{
			// The step of 2 matches the Left arrow handling in FrmDefect_KeyDown.
			m_DShow.Reward(2);
		}

		private void btnFoward_Click(object sender, System.EventArgs e)
		{
			// The step of 2 matches the Right arrow handling in FrmDefect_KeyDown.
			m_DShow.Forward(2);
		}

		private void btnDecreRate_Click(object sender, System.EventArgs e)
		{
			// Rate changes by 0.5 per click; the next timer tick shows the result in lblRate, for
			// example x1.5.
			m_DShow.ModifyRate(-0.5);
		}

		private void btnOrgRate_Click(object sender, System.EventArgs e)
		{
			m_DShow.SetRate(1.0);
		}

		private void btnIncreRate_Click(object sender, System.EventArgs e)
		{
			m_DShow.ModifyRate(0.5);
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Same release sequence as Stop, then the form closes; the timer is stopped so no
			// later tick queries the player.
			m_DShow.Stop();
			m_ticker.Stop();
			m_DShow.Final();
			this.Close();
		}

		/// <summary>
		/// Shows the first selected row's stored picture scaled to pbxCap, or noimage.bmp from the
		/// app's Image folder when the cell holds no byte array. The old preview is disposed after
		/// it has been replaced.
		/// </summary>
		private void m_dgvDefect_SelectionChanged(object sender, System.EventArgs e)
		{
			if (m_dgvDefect.SelectedRows.Count < 1)
				return;

			Image _img = pbxCap.Image;
			byte[] b = m_dgvDefect.SelectedRows[0].Cells["이상그림"].Value as byte[];
			if ( b != null )
			{
				pbxCap.Image = new Bitmap(System.Drawing.Image.FromStream(new MemoryStream(b)), pbxCap.Width, pbxCap.Height);
			}
			else
			{
				pbxCap.Image = new Bitmap(System.Drawing.Image.FromFile(Constant.AppPath + "/Image/noimage.bmp"), pbxCap.Width, pbxCap.Height);
			}
			if ( _img != null )
			{
				_img.Dispose();
			}
		}

		/// <summary>
		/// When the direction or distance changes, the distance sign is made to match the
		/// direction. For 순주행(시작-&gt;끝), -12.5 becomes 12.5; for 역주행(끝-&gt;시작), 12.5 becomes -12.5.
		/// The edited direction also becomes the default for later captures.
		/// </summary>
		private void m_dgvFalut_CellValueChanged(int nCol, int nRow)
		{
			//주행방향이나 거리가 변경되면 m_strOldDir 변수와 거리값 변경
			if (m_dgvDefect.Columns[nCol].Name == "주행방향" || m_dgvDefect.Columns[nCol].Name == "거리")
			{
				if ((m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString() == "순주행(시작->끝)" && Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value) < 0) || (
					m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString() == "역주행(끝->시작)" && Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value) > 0))
				{
					m_dgvDefect.Rows[nRow].Cells["거리"].Value = -Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value);
				}
				m_strOldDir = m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString();
			}
			else if (m_dgvDefect.Columns[nCol].Name == "등급" || m_dgvDefect.Columns[nCol].Name == "이상항목")
			{
				// The remark is cleared first, then refilled from the first 구조적내부결함 row matching
				// both item and grade, or else from 운영적내부결함; it stays empty when neither table
				// matches.
				m_dgvDefect.Rows[nRow].Cells["비고"].Value = "";
				DataTable m_dt = XmlData.Instance.ExecuteQueryTable("구조적내부결함");
				DataRow[] m_dr = m_dt.Select("이상항목='" + m_dgvDefect.Rows[nRow].Cells["이상항목"].Value.ToString() + "'" + " AND " + "등급='" + m_dgvDefect.Rows[nRow].Cells["등급"].Value.ToString() + "'");
				if (m_dr.Length > 0)
				{
					m_dgvDefect.Rows[nRow].Cells["비고"].Value = "구조적내부결함(등급점수:" + m_dr[0]["등급점수"].ToString() + ")";
				}
				else
				{
					DataTable m_dt2 = XmlData.Instance.ExecuteQueryTable("운영적내부결함");
					DataRow[] m_dr2 = m_dt2.Select("이상항목='" + m_dgvDefect.Rows[nRow].Cells["이상항목"].Value.ToString() + "'" + " AND " + "등급='" + m_dgvDefect.Rows[nRow].Cells["등급"].Value.ToString() + "'");
					if (m_dr2.Length > 0)
					{
						m_dgvDefect.Rows[nRow].Cells["비고"].Value = "운영적내부결함(등급점수:" + m_dr2[0]["등급점수"].ToString() + ")";
					}
				}
			}
		}

		/// <summary>
		/// Opens the report's stored video at the time of the first selected row, not of row nRow.
		/// If the file is missing, the user may pick another file, and OpenAVI writes that path
		/// back to 보고서정보.
		/// </summary>
		private void m_dgvDefect_LinkClicked(int nCol, int nRow)
		{
			string _filepath = OleMgr.Instance.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호='" + EscapeSql(m_FKCode) + "'");
            if ( File.Exists(_filepath) == false )
			{
				MessageBox.Show("파일이 존재하지 않습니다.");

				//파일이 존재하지 않을 경우 위치 변경 질의.
				if ( MessageBox.Show("폴더위치를 변경하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
				{
					OpenFileDialog o = new OpenFileDialog();
					o.Title = "Open Media File...";
					o.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
					o.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";

					if (o.ShowDialog() == DialogResult.OK)
					{
						_filepath = o.FileName;
					}
					else
						return;
				}
				else
					return;
			}

			string _strTime = m_dgvDefect.SelectedRows[0].Cells["이상그림위치"].Value.ToString();

			OpenAVI(_filepath, _strTime);
		}

		private void m_dgvDefect_MouseUp(int nCol, int nRow)
		{
			// Converts the cursor from screen to grid coordinates so the delete menu appears under
			// the pointer after each mouse-up.
			Point p = m_dgvDefect.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
			ctxMenu.Show(m_dgvDefect, p);
		}

		/// <summary>
		/// Accepts file drops as Move when the source allows it, or as Copy when the source allows
		/// it and Ctrl is held, which KeyState bit 8 reports.
		/// </summary>
		private void m_dgvDefect_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
				{
					e.Effect = DragDropEffects.Move;
				}
				if (((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy) && ((e.KeyState & 8) != 0))		// ctrl
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}

		/// <summary>
		/// Repeats the DragEnter rule on every move, so pressing or releasing Ctrl mid-drag
		/// switches the effect.
		/// </summary>
		private void m_dgvDefect_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
				{
					e.Effect = DragDropEffects.Move;
				}
				if (((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy) && ((e.KeyState & 8) != 0))		// ctrl
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}

		private void m_dgvDefect_DragDrop(object sender, DragEventArgs e)
		{
			// List items come from an open FrmAutoFinder, whose first-column names are joined to
			// its SelectedFolderPath; files come from the shell. Both lists are sorted before
			// AddCapFile runs, so rows are added in name order.
			if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
			{
				FrmAutoFinder fAuto = Utility.FindMdiChild(m_parent.MdiParent, "FrmAutoFinder") as FrmAutoFinder;
				if (fAuto == null) return;

				System.Collections.Generic.List<string> lstItem = new System.Collections.Generic.List<string>();
				foreach (ListViewItem item in (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection)))
				{
					lstItem.Add(item.SubItems[0].Text);
				}
				lstItem.Sort();
				for (int i = 0; i < lstItem.Count; i++)
				{
					AddCapFile(fAuto.SelectedFolderPath + "\\" + lstItem[i]);
				}
			}
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
				Array.Sort(fileNames);
				for (int i = 0; i < fileNames.Length; i++)
				{
					AddCapFile(fileNames[i]);
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the label as current time over StopTime, moves the track bar to the current
		/// whole second and shows the rate with one decimal, for example 0.5 as x0.5.
		/// </summary>
		public void ticker_Tick(object sender, System.EventArgs e)
		{
			long _currPos = m_DShow.GetCurPos()/10000000;

			int nHour = (int)(_currPos/3600);
			int nMin = (int)((_currPos % 3600) / 60);
			int nSec = (int)((_currPos % 3600) % 60);

			StringBuilder _currTime = new StringBuilder();
			_currTime.Append(String.Format("{0, 2:00}", nHour));
			_currTime.Append(":");
			_currTime.Append(String.Format("{0, 2:00}", nMin));
			_currTime.Append(":");
			_currTime.Append(String.Format("{0, 2:00}", nSec));
			_currTime.Append(" / ");
			_currTime.Append(m_DShow.StopTime);

			lblTime.Text = _currTime.ToString();
			
			trackNow.Value = (int)_currPos;
			lblRate.Text = String.Format("x{0:0.0}", m_DShow.GetCurRate());
		}

		private void trackNow_Scroll(object sender, System.EventArgs e)
		{
			// Seeks to the dragged second; 125 becomes 1,250,000,000 player units.
			m_DShow.SetCurPos(trackNow.Value * 10000000L);
		}

		/// <summary>
		/// Right and Left step by 2 like the buttons, and Space takes the toolbar capture path,
		/// which adds a row and pauses. Left is compared against KeyData, so it matches only with
		/// no modifier held, while Right and Space match with modifiers too.
		/// </summary>
		private void FrmDefect_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Right) // Foward
			{
				m_DShow.Forward(2);
				e.Handled = true;
			}
			else if (e.KeyData == System.Windows.Forms.Keys.Left) //Reward
			{
				m_DShow.Reward(2);
				e.Handled = true;
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Space) // Capture
			{
				this.tsbCapture_Click(this, null);
				e.Handled = true;
			}
		}

		private void btnIncreBright_Click(object sender, System.EventArgs e)
		{
			// Brightness moves in steps of 10, and the label is rebuilt from BrightDeg after each
			// change.
			m_DShow.BrightDeg += 10;
			lblBright.Text = "+" + m_DShow.BrightDeg.ToString();
		}

		private void btnOrgBright_Click(object sender, System.EventArgs e)
		{
			m_DShow.BrightDeg = 0;
			lblBright.Text = "+" + m_DShow.BrightDeg.ToString();
		}

		private void btnDecreBright_Click(object sender, System.EventArgs e)
		{
			m_DShow.BrightDeg -= 10;
			lblBright.Text = "+" + m_DShow.BrightDeg.ToString();
		}

		/// <summary>
		/// Flips the player's ACActive flag and shows the new state in the button's colour and
		/// text.
		/// </summary>
		private void btnAutoFind_Click(object sender, System.EventArgs e)
		{
			if ( m_DShow.ACActive == true )
			{
				btnAutoFind.BackColor = Color.Cornsilk;
				btnAutoFind.Text = "자동캡쳐비활성";
				m_DShow.ACActive = false;
			}
			else
			{
				btnAutoFind.BackColor = Color.Gold;
				btnAutoFind.Text = "자동캡쳐활성";
				m_DShow.ACActive = true;
			}
		}

		private void miDelete_Click(object sender, System.EventArgs e)
		{
			// Sends a Delete key-down to the grid so that its own delete handling removes the
			// selected rows.
			Win32.SendMessage(m_dgvDefect.Handle, Win32.WM_KEYDOWN, Win32.VK_DELETE, 0);
		}

		private System.Windows.Forms.ToolStrip tsMain;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton tsbConfigAVI;
		private ToolStripButton tsbHelper;
		private SplitContainer splitContainer1;
		private ToolStripButton tsbSave;
		private ToolStripButton tsbDelete;
		private ToolStripTextBox txtCategory1;
		private ToolStripLabel toolStripLabel1;
		private ToolStripLabel tslPKColNameRpt;
		private SplitContainer splitContainer2;
		private Button btnExit;

		/// <summary>
		/// Moving focus to the toolbar text box ends any open cell edit, so the edited value is
		/// included in what SaveGridData writes.
		/// </summary>
		private void tsbSave_Click(object sender, EventArgs e)
		{
			txtCategory1.Focus();
			m_dgvDefect.SaveGridData();
		}

		/// <summary>
		/// Same checks and capture as btnCapture_Click, but it calls m_DShow.Pause directly and
		/// leaves the timer as it was.
		/// </summary>
		private void tsbCapture_Click(object sender, EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				System.Windows.Forms.MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
				return;
			}	
			this.AVICapture();
			m_DShow.Pause();
		}

		private void tsbDelete_Click(object sender, EventArgs e)
		{
			Win32.SendMessage(m_dgvDefect.Handle, Win32.WM_KEYDOWN, Win32.VK_DELETE, 0);

		}

		private void tsbConfigAVI_Click(object sender, EventArgs e)
		{
			try
			{
				// The settings dialog gets the same player instance, so its changes apply to the
				// open video.
				ElmeLix.GUI.FrmConfigAVI _dlg = new FrmConfigAVI(m_DShow);
				_dlg.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void tsbHelper_Click(object sender, EventArgs e)
		{
            Apps.Utility.NavagateURL("http://www.help-manual.example/help/Defect.html");
		}

		/// <summary>
		/// The focus change ends any open grid edit before closing; nothing is saved here.
		/// </summary>
		private void FrmDefect_FormClosing(object sender, FormClosingEventArgs e)
		{
			txtCategory1.Focus();
		}

		private System.Windows.Forms.Label lbl_rate;
	}
}
