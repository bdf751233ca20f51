namespace ElmeLix.GUI
{
    partial class FrmManageRptPC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageRptPC));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.prgWork = new System.Windows.Forms.ToolStripProgressBar();
            this.btnOpenDBFile = new System.Windows.Forms.Button();
            this.lbl_bizoutcode = new System.Windows.Forms.Label();
            this.lbl_outproj = new System.Windows.Forms.Label();
            this.lbl_curproj = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_bizcurcode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCreateNewDB = new System.Windows.Forms.Button();
            this.lnkSelAllCurRpt = new System.Windows.Forms.LinkLabel();
            this.lnkSelAllOutRpt = new System.Windows.Forms.LinkLabel();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtCurProj = new System.Windows.Forms.TextBox();
            this.txtOutProj = new System.Windows.Forms.TextBox();
            this.cboOutBiz = new ElmeLix.Control.MultiComboBox();
            this.cboCurBiz = new ElmeLix.Control.MultiComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsbHelp,
            this.toolStripSeparator2,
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
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
            // btnOpenDBFile
            // 
            this.btnOpenDBFile.BackColor = System.Drawing.Color.Brown;
            this.btnOpenDBFile.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOpenDBFile.ForeColor = System.Drawing.Color.White;
            this.btnOpenDBFile.Location = new System.Drawing.Point(722, 58);
            this.btnOpenDBFile.Name = "btnOpenDBFile";
            this.btnOpenDBFile.Size = new System.Drawing.Size(122, 23);
            this.btnOpenDBFile.TabIndex = 326;
            this.btnOpenDBFile.Text = "프로젝트파일 열기";
            this.btnOpenDBFile.UseVisualStyleBackColor = false;
            this.btnOpenDBFile.Click += new System.EventHandler(this.btnOpenDBFile_Click);
            // 
            // lbl_bizoutcode
            // 
            this.lbl_bizoutcode.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizoutcode.Location = new System.Drawing.Point(416, 63);
            this.lbl_bizoutcode.Name = "lbl_bizoutcode";
            this.lbl_bizoutcode.Size = new System.Drawing.Size(88, 12);
            this.lbl_bizoutcode.TabIndex = 321;
            this.lbl_bizoutcode.Text = "사업정보";
            this.lbl_bizoutcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_outproj
            // 
            this.lbl_outproj.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_outproj.Location = new System.Drawing.Point(416, 39);
            this.lbl_outproj.Name = "lbl_outproj";
            this.lbl_outproj.Size = new System.Drawing.Size(88, 12);
            this.lbl_outproj.TabIndex = 320;
            this.lbl_outproj.Text = "외부 프로젝트";
            this.lbl_outproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_curproj
            // 
            this.lbl_curproj.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_curproj.Location = new System.Drawing.Point(7, 39);
            this.lbl_curproj.Name = "lbl_curproj";
            this.lbl_curproj.Size = new System.Drawing.Size(86, 12);
            this.lbl_curproj.TabIndex = 318;
            this.lbl_curproj.Text = "현재 프로젝트";
            this.lbl_curproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(409, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 24);
            this.label2.TabIndex = 325;
            this.label2.Text = "가져\r\n오기";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_bizcurcode
            // 
            this.lbl_bizcurcode.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizcurcode.Location = new System.Drawing.Point(7, 63);
            this.lbl_bizcurcode.Name = "lbl_bizcurcode";
            this.lbl_bizcurcode.Size = new System.Drawing.Size(86, 12);
            this.lbl_bizcurcode.TabIndex = 316;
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
            this.panel2.TabIndex = 313;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(8, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(397, 416);
            this.panel1.TabIndex = 312;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(408, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 26);
            this.label1.TabIndex = 324;
            this.label1.Text = "내보\r\n내기";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCreateNewDB
            // 
            this.btnCreateNewDB.BackColor = System.Drawing.Color.Brown;
            this.btnCreateNewDB.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCreateNewDB.ForeColor = System.Drawing.Color.White;
            this.btnCreateNewDB.Location = new System.Drawing.Point(722, 33);
            this.btnCreateNewDB.Name = "btnCreateNewDB";
            this.btnCreateNewDB.Size = new System.Drawing.Size(122, 23);
            this.btnCreateNewDB.TabIndex = 328;
            this.btnCreateNewDB.Text = "프로젝트파일 생성";
            this.btnCreateNewDB.UseVisualStyleBackColor = false;
            this.btnCreateNewDB.Click += new System.EventHandler(this.btnCreateDBFile_Click);
            // 
            // lnkSelAllCurRpt
            // 
            this.lnkSelAllCurRpt.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lnkSelAllCurRpt.Image = global::ElmeLix.Properties.Resources.sico_add;
            this.lnkSelAllCurRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSelAllCurRpt.LinkColor = System.Drawing.Color.Blue;
            this.lnkSelAllCurRpt.Location = new System.Drawing.Point(10, 89);
            this.lnkSelAllCurRpt.Name = "lnkSelAllCurRpt";
            this.lnkSelAllCurRpt.Size = new System.Drawing.Size(79, 14);
            this.lnkSelAllCurRpt.TabIndex = 330;
            this.lnkSelAllCurRpt.TabStop = true;
            this.lnkSelAllCurRpt.Text = "모든 보고서 선택";
            this.lnkSelAllCurRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSelAllCurRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelAllCurRpt_LinkClicked);
            // 
            // lnkSelAllOutRpt
            // 
            this.lnkSelAllOutRpt.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lnkSelAllOutRpt.Image = global::ElmeLix.Properties.Resources.sico_add;
            this.lnkSelAllOutRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSelAllOutRpt.Location = new System.Drawing.Point(447, 89);
            this.lnkSelAllOutRpt.Name = "lnkSelAllOutRpt";
            this.lnkSelAllOutRpt.Size = new System.Drawing.Size(79, 14);
            this.lnkSelAllOutRpt.TabIndex = 331;
            this.lnkSelAllOutRpt.TabStop = true;
            this.lnkSelAllOutRpt.Text = "모든 보고서 선택";
            this.lnkSelAllOutRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSelAllOutRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelAllOutRpt_LinkClicked);
            // 
            // btnMerge
            // 
            this.btnMerge.BackColor = System.Drawing.Color.Sienna;
            this.btnMerge.ForeColor = System.Drawing.Color.White;
            this.btnMerge.Image = global::ElmeLix.Properties.Resources.ico_projin;
            this.btnMerge.Location = new System.Drawing.Point(409, 260);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(34, 34);
            this.btnMerge.TabIndex = 317;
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
            this.btnExport.TabIndex = 323;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtCurProj
            // 
            this.txtCurProj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCurProj.Font = new System.Drawing.Font("Gulim", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurProj.Location = new System.Drawing.Point(96, 35);
            this.txtCurProj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCurProj.Name = "txtCurProj";
            this.txtCurProj.ReadOnly = true;
            this.txtCurProj.Size = new System.Drawing.Size(302, 20);
            this.txtCurProj.TabIndex = 332;
            // 
            // txtOutProj
            // 
            this.txtOutProj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOutProj.Font = new System.Drawing.Font("Gulim", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutProj.Location = new System.Drawing.Point(510, 35);
            this.txtOutProj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtOutProj.Name = "txtOutProj";
            this.txtOutProj.Size = new System.Drawing.Size(208, 20);
            this.txtOutProj.TabIndex = 333;
            // 
            // cboOutBiz
            // 
            this.cboOutBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboOutBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboOutBiz.FormattingEnabled = true;
            this.cboOutBiz.ItemHeight = 15;
            this.cboOutBiz.Location = new System.Drawing.Point(510, 59);
            this.cboOutBiz.MaxColCnt = 7;
            this.cboOutBiz.MaxDropDownItems = 10;
            this.cboOutBiz.Name = "cboOutBiz";
            this.cboOutBiz.Size = new System.Drawing.Size(208, 21);
            this.cboOutBiz.TabIndex = 315;
            this.cboOutBiz.SelectedIndexChanged += new System.EventHandler(this.cboOutBiz_SelectedIndexChanged);
            // 
            // cboCurBiz
            // 
            this.cboCurBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboCurBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCurBiz.FormattingEnabled = true;
            this.cboCurBiz.ItemHeight = 15;
            this.cboCurBiz.Location = new System.Drawing.Point(96, 59);
            this.cboCurBiz.MaxColCnt = 7;
            this.cboCurBiz.MaxDropDownItems = 10;
            this.cboCurBiz.Name = "cboCurBiz";
            this.cboCurBiz.Size = new System.Drawing.Size(240, 21);
            this.cboCurBiz.TabIndex = 314;
            this.cboCurBiz.SelectedIndexChanged += new System.EventHandler(this.cboCurBiz_SelectedIndexChanged);
            // 
            // FrmManageRptPC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(854, 530);
            this.Controls.Add(this.txtOutProj);
            this.Controls.Add(this.txtCurProj);
            this.Controls.Add(this.lnkSelAllOutRpt);
            this.Controls.Add(this.lnkSelAllCurRpt);
            this.Controls.Add(this.btnCreateNewDB);
            this.Controls.Add(this.btnOpenDBFile);
            this.Controls.Add(this.lbl_bizoutcode);
            this.Controls.Add(this.lbl_outproj);
            this.Controls.Add(this.lbl_curproj);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cboOutBiz);
            this.Controls.Add(this.lbl_bizcurcode);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cboCurBiz);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmManageRptPC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "프로젝트 내보내기/합치기 (내컴퓨터)";
            this.Load += new System.EventHandler(this.FrmManageRptPC_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.Button btnOpenDBFile;
        private System.Windows.Forms.Label lbl_bizoutcode;
        private System.Windows.Forms.Label lbl_outproj;
        private System.Windows.Forms.Label lbl_curproj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnExport;
        private ElmeLix.Control.MultiComboBox cboOutBiz;
        private System.Windows.Forms.Label lbl_bizcurcode;
        private System.Windows.Forms.Panel panel2;
        private ElmeLix.Control.MultiComboBox cboCurBiz;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCreateNewDB;
        private System.Windows.Forms.LinkLabel lnkSelAllCurRpt;
        private System.Windows.Forms.LinkLabel lnkSelAllOutRpt;
        private System.Windows.Forms.TextBox txtCurProj;
        private System.Windows.Forms.TextBox txtOutProj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripProgressBar prgWork;
    }
}
