namespace ElmeLix.GUI
{
    partial class FrmPrintCDLabel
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

        private void InitializeComponent()
        {
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnPrintPage = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.btnSetupPage = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.nmJpegQuality = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nmImgScale = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboImgType = new System.Windows.Forms.ComboBox();
            this.rbTypeImg = new System.Windows.Forms.RadioButton();
            this.rbTypePrinter = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.toolStrip1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.Sienna;
            this.btnPreview.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPreview.ForeColor = System.Drawing.Color.White;
            this.btnPreview.Location = new System.Drawing.Point(285, 129);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(177, 26);
            this.btnPreview.TabIndex = 24;
            this.btnPreview.Text = "미리보기/인쇄";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.Location = new System.Drawing.Point(285, 161);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new System.Drawing.Size(89, 22);
            this.btnPrintPage.TabIndex = 27;
            this.btnPrintPage.Text = "프린터설정";
            this.btnPrintPage.UseVisualStyleBackColor = true;
            this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsbHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(475, 25);
            this.toolStrip1.TabIndex = 25;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = ((System.Drawing.Image)(ElmeLix.Properties.Resources.ico_exit));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = ((System.Drawing.Image)(ElmeLix.Properties.Resources.ico_help));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.Location = new System.Drawing.Point(375, 161);
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.Size = new System.Drawing.Size(87, 22);
            this.btnSetupPage.TabIndex = 26;
            this.btnSetupPage.Text = "페이지설정";
            this.btnSetupPage.UseVisualStyleBackColor = true;
            this.btnSetupPage.Click += new System.EventHandler(this.btnSetupPage_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.nmJpegQuality);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.nmImgScale);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.cboImgType);
            this.groupBox9.Controls.Add(this.rbTypeImg);
            this.groupBox9.Controls.Add(this.rbTypePrinter);
            this.groupBox9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(12, 35);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(450, 76);
            this.groupBox9.TabIndex = 28;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "출력물 형태";
            // 
            // nmJpegQuality
            // 
            this.nmJpegQuality.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmJpegQuality.Location = new System.Drawing.Point(379, 44);
            this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmJpegQuality.Name = "nmJpegQuality";
            this.nmJpegQuality.Size = new System.Drawing.Size(50, 20);
            this.nmJpegQuality.TabIndex = 8;
            this.nmJpegQuality.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(312, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Jpeg 화질";
            // 
            // nmImgScale
            // 
            this.nmImgScale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmImgScale.Location = new System.Drawing.Point(228, 44);
            this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nmImgScale.Name = "nmImgScale";
            this.nmImgScale.Size = new System.Drawing.Size(50, 20);
            this.nmImgScale.TabIndex = 6;
            this.nmImgScale.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(280, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "(%)";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(150, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "이미지 크기";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(312, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "(파일포맷 선택)";
            // 
            // cboImgType
            // 
            this.cboImgType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImgType.FormattingEnabled = true;
            this.cboImgType.Location = new System.Drawing.Point(228, 19);
            this.cboImgType.Name = "cboImgType";
            this.cboImgType.Size = new System.Drawing.Size(80, 22);
            this.cboImgType.TabIndex = 2;
            // 
            // rbTypeImg
            // 
            this.rbTypeImg.AutoSize = true;
            this.rbTypeImg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypeImg.Location = new System.Drawing.Point(130, 21);
            this.rbTypeImg.Name = "rbTypeImg";
            this.rbTypeImg.Size = new System.Drawing.Size(94, 18);
            this.rbTypeImg.TabIndex = 1;
            this.rbTypeImg.TabStop = true;
            this.rbTypeImg.Text = "이미지 파일";
            this.rbTypeImg.UseVisualStyleBackColor = true;
            // 
            // rbTypePrinter
            // 
            this.rbTypePrinter.AutoSize = true;
            this.rbTypePrinter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypePrinter.Location = new System.Drawing.Point(27, 21);
            this.rbTypePrinter.Name = "rbTypePrinter";
            this.rbTypePrinter.Size = new System.Drawing.Size(94, 18);
            this.rbTypePrinter.TabIndex = 0;
            this.rbTypePrinter.TabStop = true;
            this.rbTypePrinter.Text = "프린터 출력";
            this.rbTypePrinter.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboEnd);
            this.groupBox1.Controls.Add(this.cboStart);
            this.groupBox1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox1.Location = new System.Drawing.Point(12, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 60);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CD라벨 번호 범위";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(228, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "끝";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "시작";
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
            this.cboEnd.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.ItemHeight = 12;
            this.cboEnd.Location = new System.Drawing.Point(252, 24);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(170, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // cboStart
            // 
            this.cboStart.BackColor = System.Drawing.Color.LightYellow;
            this.cboStart.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboStart.FormattingEnabled = true;
            this.cboStart.ItemHeight = 12;
            this.cboStart.Location = new System.Drawing.Point(54, 24);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(170, 20);
            this.cboStart.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboBiz);
            this.groupBox2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(12, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 60);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "사업코드 선택";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(30, 24);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(180, 21);
            this.cboBiz.TabIndex = 20;
            this.cboBiz.SelectedIndexChanged += new System.EventHandler(this.cboBiz_SelectedIndexChanged);
            // 
            // FrmPrintCDLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(475, 276);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnPrintPage);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnSetupPage);
            this.MaximizeBox = false;
            this.Name = "FrmPrintCDLabel";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CD-ROM 라벨";
            this.Load += new System.EventHandler(this.FrmPrintCDLabel_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPrintPage;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.Button btnSetupPage;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.NumericUpDown nmJpegQuality;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nmImgScale;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboImgType;
        private System.Windows.Forms.RadioButton rbTypeImg;
        private System.Windows.Forms.RadioButton rbTypePrinter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboEnd;
        private System.Windows.Forms.ComboBox cboStart;
        private System.Windows.Forms.GroupBox groupBox2;
        private ElmeLix.Control.MultiComboBox cboBiz;
    }
}
