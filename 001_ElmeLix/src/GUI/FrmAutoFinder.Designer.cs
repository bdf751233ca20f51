namespace ElmeLix.GUI
{
    partial class FrmAutoFinder
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAutoFinder));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnFoward = new System.Windows.Forms.Button();
            this.btnReward = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.lblBright = new System.Windows.Forms.Label();
            this.lbl_bright = new System.Windows.Forms.Label();
            this.btnIncreBright = new System.Windows.Forms.Button();
            this.btnOrgBright = new System.Windows.Forms.Button();
            this.btnDecreBright = new System.Windows.Forms.Button();
            this.lblRate = new System.Windows.Forms.Label();
            this.btnOrgRate = new System.Windows.Forms.Button();
            this.btnDecreRate = new System.Windows.Forms.Button();
            this.btnIncreRate = new System.Windows.Forms.Button();
            this.lbl_rate = new System.Windows.Forms.Label();
            this.pbxAvi = new System.Windows.Forms.PictureBox();
            this.trackNow = new System.Windows.Forms.TrackBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbxAvi = new System.Windows.Forms.ListBox();
            this.pnlAvi = new System.Windows.Forms.Panel();
            this.btnDelAvi = new System.Windows.Forms.Button();
            this.btnAddAvi = new System.Windows.Forms.Button();
            this.btnConfigAVI = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tvFolder = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lstFile = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.pnlFile = new System.Windows.Forms.Panel();
            this.btnCopyFile = new System.Windows.Forms.Button();
            this.btnDelFile = new System.Windows.Forms.Button();
            this.cboViewMode = new System.Windows.Forms.ComboBox();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnMoveFile = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackNow)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnlAvi.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(794, 538);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnFoward);
            this.splitContainer2.Panel1.Controls.Add(this.btnReward);
            this.splitContainer2.Panel1.Controls.Add(this.lblTime);
            this.splitContainer2.Panel1.Controls.Add(this.btnStop);
            this.splitContainer2.Panel1.Controls.Add(this.btnPause);
            this.splitContainer2.Panel1.Controls.Add(this.btnPlay);
            this.splitContainer2.Panel1.Controls.Add(this.lblBright);
            this.splitContainer2.Panel1.Controls.Add(this.lbl_bright);
            this.splitContainer2.Panel1.Controls.Add(this.btnIncreBright);
            this.splitContainer2.Panel1.Controls.Add(this.btnOrgBright);
            this.splitContainer2.Panel1.Controls.Add(this.btnDecreBright);
            this.splitContainer2.Panel1.Controls.Add(this.lblRate);
            this.splitContainer2.Panel1.Controls.Add(this.btnOrgRate);
            this.splitContainer2.Panel1.Controls.Add(this.btnDecreRate);
            this.splitContainer2.Panel1.Controls.Add(this.btnIncreRate);
            this.splitContainer2.Panel1.Controls.Add(this.lbl_rate);
            this.splitContainer2.Panel1.Controls.Add(this.pbxAvi);
            this.splitContainer2.Panel1.Controls.Add(this.trackNow);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Panel2.Controls.Add(this.pnlAvi);
            this.splitContainer2.Size = new System.Drawing.Size(794, 210);
            this.splitContainer2.SplitterDistance = 287;
            this.splitContainer2.TabIndex = 0;
            // 
            // btnFoward
            // 
            this.btnFoward.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFoward.Image = ((System.Drawing.Image)(resources.GetObject("btnFoward.Image")));
            this.btnFoward.Location = new System.Drawing.Point(106, 189);
            this.btnFoward.Name = "btnFoward";
            this.btnFoward.Size = new System.Drawing.Size(28, 22);
            this.btnFoward.TabIndex = 129;
            this.btnFoward.UseVisualStyleBackColor = true;
            this.btnFoward.Click += new System.EventHandler(this.btnFoward_Click);
            // 
            // btnReward
            // 
            this.btnReward.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnReward.Image = ((System.Drawing.Image)(resources.GetObject("btnReward.Image")));
            this.btnReward.Location = new System.Drawing.Point(77, 189);
            this.btnReward.Name = "btnReward";
            this.btnReward.Size = new System.Drawing.Size(28, 22);
            this.btnReward.TabIndex = 128;
            this.btnReward.UseVisualStyleBackColor = true;
            this.btnReward.Click += new System.EventHandler(this.btnReward_Click);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Navy;
            this.lblTime.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(174, 190);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(111, 19);
            this.lblTime.TabIndex = 127;
            this.lblTime.Text = "00:00:00 / 00:00:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStop
            // 
            this.btnStop.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.Location = new System.Drawing.Point(135, 189);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(36, 22);
            this.btnStop.TabIndex = 126;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPause
            // 
            this.btnPause.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
            this.btnPause.Location = new System.Drawing.Point(48, 189);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(28, 22);
            this.btnPause.TabIndex = 125;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPlay.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Image")));
            this.btnPlay.Location = new System.Drawing.Point(0, 189);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(47, 22);
            this.btnPlay.TabIndex = 124;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lblBright
            // 
            this.lblBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblBright.ForeColor = System.Drawing.Color.Maroon;
            this.lblBright.Location = new System.Drawing.Point(261, 14);
            this.lblBright.Name = "lblBright";
            this.lblBright.Size = new System.Drawing.Size(27, 12);
            this.lblBright.TabIndex = 123;
            this.lblBright.Text = "+0";
            this.lblBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_bright
            // 
            this.lbl_bright.BackColor = System.Drawing.Color.Transparent;
            this.lbl_bright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bright.Location = new System.Drawing.Point(263, 1);
            this.lbl_bright.Name = "lbl_bright";
            this.lbl_bright.Size = new System.Drawing.Size(27, 13);
            this.lbl_bright.TabIndex = 122;
            this.lbl_bright.Text = "밝기";
            this.lbl_bright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnIncreBright
            // 
            this.btnIncreBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIncreBright.Image = ((System.Drawing.Image)(resources.GetObject("btnIncreBright.Image")));
            this.btnIncreBright.Location = new System.Drawing.Point(264, 26);
            this.btnIncreBright.Name = "btnIncreBright";
            this.btnIncreBright.Size = new System.Drawing.Size(22, 20);
            this.btnIncreBright.TabIndex = 121;
            this.btnIncreBright.UseVisualStyleBackColor = true;
            // 
            // btnOrgBright
            // 
            this.btnOrgBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOrgBright.Image = ((System.Drawing.Image)(resources.GetObject("btnOrgBright.Image")));
            this.btnOrgBright.Location = new System.Drawing.Point(264, 46);
            this.btnOrgBright.Name = "btnOrgBright";
            this.btnOrgBright.Size = new System.Drawing.Size(22, 20);
            this.btnOrgBright.TabIndex = 120;
            this.btnOrgBright.UseVisualStyleBackColor = true;
            // 
            // btnDecreBright
            // 
            this.btnDecreBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDecreBright.Image = ((System.Drawing.Image)(resources.GetObject("btnDecreBright.Image")));
            this.btnDecreBright.Location = new System.Drawing.Point(264, 66);
            this.btnDecreBright.Name = "btnDecreBright";
            this.btnDecreBright.Size = new System.Drawing.Size(22, 20);
            this.btnDecreBright.TabIndex = 119;
            this.btnDecreBright.UseVisualStyleBackColor = true;
            // 
            // lblRate
            // 
            this.lblRate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRate.ForeColor = System.Drawing.Color.Maroon;
            this.lblRate.Location = new System.Drawing.Point(261, 102);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(27, 12);
            this.lblRate.TabIndex = 117;
            this.lblRate.Text = "x1.0";
            // 
            // btnOrgRate
            // 
            this.btnOrgRate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOrgRate.Image = ((System.Drawing.Image)(resources.GetObject("btnOrgRate.Image")));
            this.btnOrgRate.Location = new System.Drawing.Point(264, 134);
            this.btnOrgRate.Name = "btnOrgRate";
            this.btnOrgRate.Size = new System.Drawing.Size(22, 20);
            this.btnOrgRate.TabIndex = 116;
            this.btnOrgRate.UseVisualStyleBackColor = true;
            // 
            // btnDecreRate
            // 
            this.btnDecreRate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDecreRate.Image = ((System.Drawing.Image)(resources.GetObject("btnDecreRate.Image")));
            this.btnDecreRate.Location = new System.Drawing.Point(264, 154);
            this.btnDecreRate.Name = "btnDecreRate";
            this.btnDecreRate.Size = new System.Drawing.Size(22, 20);
            this.btnDecreRate.TabIndex = 115;
            this.btnDecreRate.UseVisualStyleBackColor = true;
            // 
            // btnIncreRate
            // 
            this.btnIncreRate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIncreRate.Image = ((System.Drawing.Image)(resources.GetObject("btnIncreRate.Image")));
            this.btnIncreRate.Location = new System.Drawing.Point(264, 114);
            this.btnIncreRate.Name = "btnIncreRate";
            this.btnIncreRate.Size = new System.Drawing.Size(22, 20);
            this.btnIncreRate.TabIndex = 114;
            this.btnIncreRate.UseVisualStyleBackColor = true;
            // 
            // lbl_rate
            // 
            this.lbl_rate.BackColor = System.Drawing.Color.Transparent;
            this.lbl_rate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_rate.Location = new System.Drawing.Point(262, 87);
            this.lbl_rate.Name = "lbl_rate";
            this.lbl_rate.Size = new System.Drawing.Size(27, 13);
            this.lbl_rate.TabIndex = 113;
            this.lbl_rate.Text = "속도";
            this.lbl_rate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbxAvi
            // 
            this.pbxAvi.BackColor = System.Drawing.Color.Black;
            this.pbxAvi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxAvi.Location = new System.Drawing.Point(1, 0);
            this.pbxAvi.Name = "pbxAvi";
            this.pbxAvi.Size = new System.Drawing.Size(256, 174);
            this.pbxAvi.TabIndex = 112;
            this.pbxAvi.TabStop = false;
            // 
            // trackNow
            // 
            this.trackNow.AutoSize = false;
            this.trackNow.CausesValidation = false;
            this.trackNow.Location = new System.Drawing.Point(2, 175);
            this.trackNow.Maximum = 100;
            this.trackNow.Name = "trackNow";
            this.trackNow.Size = new System.Drawing.Size(255, 16);
            this.trackNow.TabIndex = 130;
            this.trackNow.TabStop = false;
            this.trackNow.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackNow.Scroll += new System.EventHandler(this.trackNow_Scroll);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbxAvi);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(503, 186);
            this.panel3.TabIndex = 3;
            // 
            // lbxAvi
            // 
            this.lbxAvi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxAvi.FormattingEnabled = true;
            this.lbxAvi.ItemHeight = 12;
            this.lbxAvi.Location = new System.Drawing.Point(0, 0);
            this.lbxAvi.Name = "lbxAvi";
            this.lbxAvi.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxAvi.Size = new System.Drawing.Size(503, 184);
            this.lbxAvi.TabIndex = 0;
            // 
            // pnlAvi
            // 
            this.pnlAvi.Controls.Add(this.btnDelAvi);
            this.pnlAvi.Controls.Add(this.btnAddAvi);
            this.pnlAvi.Controls.Add(this.btnConfigAVI);
            this.pnlAvi.Controls.Add(this.btnExit);
            this.pnlAvi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAvi.Location = new System.Drawing.Point(0, 186);
            this.pnlAvi.Name = "pnlAvi";
            this.pnlAvi.Size = new System.Drawing.Size(503, 24);
            this.pnlAvi.TabIndex = 0;
            // 
            // btnDelAvi
            // 
            this.btnDelAvi.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelAvi.Image = ((System.Drawing.Image)(resources.GetObject("btnDelAvi.Image")));
            this.btnDelAvi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelAvi.Location = new System.Drawing.Point(79, 2);
            this.btnDelAvi.Name = "btnDelAvi";
            this.btnDelAvi.Size = new System.Drawing.Size(77, 22);
            this.btnDelAvi.TabIndex = 123;
            this.btnDelAvi.Text = "영상제거";
            this.btnDelAvi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelAvi.UseVisualStyleBackColor = true;
            this.btnDelAvi.Click += new System.EventHandler(this.btnDelAvi_Click);
            // 
            // btnAddAvi
            // 
            this.btnAddAvi.BackColor = System.Drawing.Color.LightYellow;
            this.btnAddAvi.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddAvi.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAvi.Image")));
            this.btnAddAvi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddAvi.Location = new System.Drawing.Point(-1, 2);
            this.btnAddAvi.Name = "btnAddAvi";
            this.btnAddAvi.Size = new System.Drawing.Size(77, 22);
            this.btnAddAvi.TabIndex = 124;
            this.btnAddAvi.Text = "영상추가";
            this.btnAddAvi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddAvi.UseVisualStyleBackColor = false;
            this.btnAddAvi.Click += new System.EventHandler(this.btnAddAvi_Click);
            // 
            // btnConfigAVI
            // 
            this.btnConfigAVI.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnConfigAVI.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnConfigAVI.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigAVI.Image")));
            this.btnConfigAVI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigAVI.Location = new System.Drawing.Point(343, 2);
            this.btnConfigAVI.Name = "btnConfigAVI";
            this.btnConfigAVI.Size = new System.Drawing.Size(80, 22);
            this.btnConfigAVI.TabIndex = 128;
            this.btnConfigAVI.Text = "캡쳐설정";
            this.btnConfigAVI.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfigAVI.UseVisualStyleBackColor = false;
            this.btnConfigAVI.Click += new System.EventHandler(this.btnConfigAVI_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(426, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(77, 22);
            this.btnExit.TabIndex = 124;
            this.btnExit.Text = "종료/닫기";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panel2);
            this.splitContainer3.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.panel5);
            this.splitContainer3.Panel2.Controls.Add(this.pnlFile);
            this.splitContainer3.Size = new System.Drawing.Size(794, 325);
            this.splitContainer3.SplitterDistance = 170;
            this.splitContainer3.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tvFolder);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(170, 302);
            this.panel2.TabIndex = 2;
            // 
            // tvFolder
            // 
            this.tvFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFolder.Location = new System.Drawing.Point(0, 0);
            this.tvFolder.Name = "tvFolder";
            this.tvFolder.Size = new System.Drawing.Size(170, 302);
            this.tvFolder.TabIndex = 0;
            this.tvFolder.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvFolder_AfterCollapse);
            this.tvFolder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFolder_AfterSelect);
            this.tvFolder.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvFolder_AfterExpand);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 23);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "영상/캡쳐파일 폴더 선택";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lstFile);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 24);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(620, 301);
            this.panel5.TabIndex = 6;
            // 
            // lstFile
            // 
            this.lstFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lstFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFile.Location = new System.Drawing.Point(0, 0);
            this.lstFile.Name = "lstFile";
            this.lstFile.Size = new System.Drawing.Size(620, 301);
            this.lstFile.TabIndex = 4;
            this.lstFile.UseCompatibleStateImageBehavior = false;
            this.lstFile.DoubleClick += new System.EventHandler(this.lstFile_DoubleClick);
            this.lstFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstFile_KeyDown);
            this.lstFile.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstFile_ItemDrag);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "크기";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "종류";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "수정날짜";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "특성";
            this.columnHeader5.Width = 90;
            // 
            // pnlFile
            // 
            this.pnlFile.BackColor = System.Drawing.Color.Transparent;
            this.pnlFile.Controls.Add(this.btnCopyFile);
            this.pnlFile.Controls.Add(this.btnDelFile);
            this.pnlFile.Controls.Add(this.cboViewMode);
            this.pnlFile.Controls.Add(this.btnCapture);
            this.pnlFile.Controls.Add(this.btnMoveFile);
            this.pnlFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFile.Location = new System.Drawing.Point(0, 0);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Size = new System.Drawing.Size(620, 24);
            this.pnlFile.TabIndex = 5;
            // 
            // btnCopyFile
            // 
            this.btnCopyFile.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCopyFile.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyFile.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyFile.Image")));
            this.btnCopyFile.Location = new System.Drawing.Point(196, -1);
            this.btnCopyFile.Name = "btnCopyFile";
            this.btnCopyFile.Size = new System.Drawing.Size(77, 22);
            this.btnCopyFile.TabIndex = 131;
            this.btnCopyFile.Text = "캡쳐복사";
            this.btnCopyFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopyFile.UseVisualStyleBackColor = false;
            this.btnCopyFile.Click += new System.EventHandler(this.btnCopyFile_Click);
            // 
            // btnDelFile
            // 
            this.btnDelFile.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDelFile.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelFile.Image = ((System.Drawing.Image)(resources.GetObject("btnDelFile.Image")));
            this.btnDelFile.Location = new System.Drawing.Point(356, -1);
            this.btnDelFile.Name = "btnDelFile";
            this.btnDelFile.Size = new System.Drawing.Size(77, 22);
            this.btnDelFile.TabIndex = 130;
            this.btnDelFile.Text = "캡쳐삭제";
            this.btnDelFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelFile.UseVisualStyleBackColor = false;
            this.btnDelFile.Click += new System.EventHandler(this.btnDelFile_Click);
            // 
            // cboViewMode
            // 
            this.cboViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViewMode.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboViewMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboViewMode.FormattingEnabled = true;
            this.cboViewMode.Items.AddRange(new object[] {
            "미리보기",
            "자세히보기",
            "간단히보기"});
            this.cboViewMode.Location = new System.Drawing.Point(1, 0);
            this.cboViewMode.Name = "cboViewMode";
            this.cboViewMode.Size = new System.Drawing.Size(111, 20);
            this.cboViewMode.TabIndex = 125;
            this.cboViewMode.SelectedIndexChanged += new System.EventHandler(this.cboViewMode_SelectedIndexChanged);
            // 
            // btnCapture
            // 
            this.btnCapture.BackColor = System.Drawing.Color.Lavender;
            this.btnCapture.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCapture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCapture.Image = ((System.Drawing.Image)(resources.GetObject("btnCapture.Image")));
            this.btnCapture.Location = new System.Drawing.Point(116, -1);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(77, 22);
            this.btnCapture.TabIndex = 126;
            this.btnCapture.Text = "수동캡쳐";
            this.btnCapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCapture.UseVisualStyleBackColor = false;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnMoveFile
            // 
            this.btnMoveFile.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMoveFile.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMoveFile.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveFile.Image")));
            this.btnMoveFile.Location = new System.Drawing.Point(276, -1);
            this.btnMoveFile.Name = "btnMoveFile";
            this.btnMoveFile.Size = new System.Drawing.Size(77, 22);
            this.btnMoveFile.TabIndex = 129;
            this.btnMoveFile.Text = "캡쳐이동";
            this.btnMoveFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMoveFile.UseVisualStyleBackColor = false;
            this.btnMoveFile.Click += new System.EventHandler(this.btnMoveFile_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // FrmAutoFinder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(802, 546);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAutoFinder";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "오토파인더 v1.0.0 (24비트영상이 아닐경우 작동이 안될 수 있으니 일반캡쳐를 이용하시기 바랍니다.)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmAutoFinder_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAutoFinder_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxAvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackNow)).EndInit();
            this.panel3.ResumeLayout(false);
            this.pnlAvi.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.pnlFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblBright;
        private System.Windows.Forms.Button btnIncreBright;
        private System.Windows.Forms.Button btnOrgBright;
        private System.Windows.Forms.Button btnDecreBright;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Button btnOrgRate;
        private System.Windows.Forms.Button btnDecreRate;
        private System.Windows.Forms.Button btnIncreRate;
        private System.Windows.Forms.Label lbl_rate;
        public System.Windows.Forms.PictureBox pbxAvi;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel pnlAvi;
        private System.Windows.Forms.ListView lstFile;
        private System.Windows.Forms.Label lbl_bright;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ComboBox cboViewMode;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAddAvi;
        private System.Windows.Forms.Button btnDelAvi;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button btnFoward;
        private System.Windows.Forms.Button btnReward;
        public System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnPlay;
        public System.Windows.Forms.TrackBar trackNow;
        private System.Windows.Forms.ListBox lbxAvi;
        private System.Windows.Forms.TreeView tvFolder;
        private System.Windows.Forms.Button btnConfigAVI;
        private System.Windows.Forms.Button btnDelFile;
        private System.Windows.Forms.Button btnMoveFile;
        private System.Windows.Forms.Button btnCopyFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlFile;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
