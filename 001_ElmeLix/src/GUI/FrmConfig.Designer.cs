namespace ElmeLix.GUI
{
    partial class FrmConfig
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
            this.gbDocument = new System.Windows.Forms.GroupBox();
            this.gbAVI = new System.Windows.Forms.GroupBox();
            this.lblAVIPath = new System.Windows.Forms.Label();
            this.txtAVIPath = new System.Windows.Forms.TextBox();
            this.btnAVIPath = new System.Windows.Forms.Button();
            this.lblImgPath = new System.Windows.Forms.Label();
            this.txtImgPath = new System.Windows.Forms.TextBox();
            this.btnImgPath = new System.Windows.Forms.Button();
            this.lblCapBeginTime = new System.Windows.Forms.Label();
            this.numCapBeginTime = new System.Windows.Forms.NumericUpDown();
            this.lblCapGapTime = new System.Windows.Forms.Label();
            this.numCapGapTime = new System.Windows.Forms.NumericUpDown();
            this.lblAsysGapTime = new System.Windows.Forms.Label();
            this.numAsysGapTime = new System.Windows.Forms.NumericUpDown();
            this.lblColorBoundry = new System.Windows.Forms.Label();
            this.numColorBoundry = new System.Windows.Forms.NumericUpDown();
            this.lblPixelBoundry = new System.Windows.Forms.Label();
            this.numPixelBoundry = new System.Windows.Forms.NumericUpDown();
            this.lblSearchWidth = new System.Windows.Forms.Label();
            this.numSearchWidth = new System.Windows.Forms.NumericUpDown();
            this.lblSearchHeight = new System.Windows.Forms.Label();
            this.numSearchHeight = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbDocument.SuspendLayout();
            this.gbAVI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCapBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCapGapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAsysGapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColorBoundry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPixelBoundry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSearchWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSearchHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAVIPath
            // 
            this.lblAVIPath.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAVIPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAVIPath.Location = new System.Drawing.Point(10, 22);
            this.lblAVIPath.Name = "lblAVIPath";
            this.lblAVIPath.Size = new System.Drawing.Size(110, 21);
            this.lblAVIPath.TabIndex = 0;
            this.lblAVIPath.Text = "동영상 폴더";
            this.lblAVIPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAVIPath
            // 
            this.txtAVIPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAVIPath.Location = new System.Drawing.Point(119, 22);
            this.txtAVIPath.Name = "txtAVIPath";
            this.txtAVIPath.Size = new System.Drawing.Size(260, 21);
            this.txtAVIPath.TabIndex = 1;
            // 
            // btnAVIPath
            // 
            this.btnAVIPath.Location = new System.Drawing.Point(385, 21);
            this.btnAVIPath.Name = "btnAVIPath";
            this.btnAVIPath.Size = new System.Drawing.Size(30, 23);
            this.btnAVIPath.TabIndex = 2;
            this.btnAVIPath.Text = "...";
            this.btnAVIPath.UseVisualStyleBackColor = true;
            this.btnAVIPath.Click += new System.EventHandler(this.btnAVIPath_Click);
            // 
            // lblImgPath
            // 
            this.lblImgPath.BackColor = System.Drawing.Color.Gainsboro;
            this.lblImgPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblImgPath.Location = new System.Drawing.Point(10, 48);
            this.lblImgPath.Name = "lblImgPath";
            this.lblImgPath.Size = new System.Drawing.Size(110, 21);
            this.lblImgPath.TabIndex = 3;
            this.lblImgPath.Text = "이미지 폴더";
            this.lblImgPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtImgPath
            // 
            this.txtImgPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImgPath.Location = new System.Drawing.Point(119, 48);
            this.txtImgPath.Name = "txtImgPath";
            this.txtImgPath.Size = new System.Drawing.Size(260, 21);
            this.txtImgPath.TabIndex = 4;
            // 
            // btnImgPath
            // 
            this.btnImgPath.Location = new System.Drawing.Point(385, 47);
            this.btnImgPath.Name = "btnImgPath";
            this.btnImgPath.Size = new System.Drawing.Size(30, 23);
            this.btnImgPath.TabIndex = 5;
            this.btnImgPath.Text = "...";
            this.btnImgPath.UseVisualStyleBackColor = true;
            this.btnImgPath.Click += new System.EventHandler(this.btnImgPath_Click);
            // 
            // lblCapBeginTime
            // 
            this.lblCapBeginTime.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCapBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCapBeginTime.Location = new System.Drawing.Point(10, 22);
            this.lblCapBeginTime.Name = "lblCapBeginTime";
            this.lblCapBeginTime.Size = new System.Drawing.Size(110, 21);
            this.lblCapBeginTime.TabIndex = 6;
            this.lblCapBeginTime.Text = "캡쳐 시작시간(초)";
            this.lblCapBeginTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numCapBeginTime
            // 
            this.numCapBeginTime.DecimalPlaces = 1;
            this.numCapBeginTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numCapBeginTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numCapBeginTime.Location = new System.Drawing.Point(119, 22);
            this.numCapBeginTime.Name = "numCapBeginTime";
            this.numCapBeginTime.Size = new System.Drawing.Size(100, 21);
            this.numCapBeginTime.TabIndex = 7;
            // 
            // lblCapGapTime
            // 
            this.lblCapGapTime.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCapGapTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCapGapTime.Location = new System.Drawing.Point(10, 48);
            this.lblCapGapTime.Name = "lblCapGapTime";
            this.lblCapGapTime.Size = new System.Drawing.Size(110, 21);
            this.lblCapGapTime.TabIndex = 8;
            this.lblCapGapTime.Text = "캡쳐 간격(초)";
            this.lblCapGapTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numCapGapTime
            // 
            this.numCapGapTime.DecimalPlaces = 1;
            this.numCapGapTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numCapGapTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numCapGapTime.Location = new System.Drawing.Point(119, 48);
            this.numCapGapTime.Name = "numCapGapTime";
            this.numCapGapTime.Size = new System.Drawing.Size(100, 21);
            this.numCapGapTime.TabIndex = 9;
            // 
            // lblAsysGapTime
            // 
            this.lblAsysGapTime.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAsysGapTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAsysGapTime.Location = new System.Drawing.Point(10, 74);
            this.lblAsysGapTime.Name = "lblAsysGapTime";
            this.lblAsysGapTime.Size = new System.Drawing.Size(110, 21);
            this.lblAsysGapTime.TabIndex = 10;
            this.lblAsysGapTime.Text = "분석 간격(초)";
            this.lblAsysGapTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numAsysGapTime
            // 
            this.numAsysGapTime.DecimalPlaces = 1;
            this.numAsysGapTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numAsysGapTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numAsysGapTime.Location = new System.Drawing.Point(119, 74);
            this.numAsysGapTime.Name = "numAsysGapTime";
            this.numAsysGapTime.Size = new System.Drawing.Size(100, 21);
            this.numAsysGapTime.TabIndex = 11;
            // 
            // lblColorBoundry
            // 
            this.lblColorBoundry.BackColor = System.Drawing.Color.Gainsboro;
            this.lblColorBoundry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorBoundry.Location = new System.Drawing.Point(10, 100);
            this.lblColorBoundry.Name = "lblColorBoundry";
            this.lblColorBoundry.Size = new System.Drawing.Size(110, 21);
            this.lblColorBoundry.TabIndex = 12;
            this.lblColorBoundry.Text = "색상 경계값";
            this.lblColorBoundry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numColorBoundry
            // 
            this.numColorBoundry.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numColorBoundry.Location = new System.Drawing.Point(119, 100);
            this.numColorBoundry.Name = "numColorBoundry";
            this.numColorBoundry.Size = new System.Drawing.Size(100, 21);
            this.numColorBoundry.TabIndex = 13;
            // 
            // lblPixelBoundry
            // 
            this.lblPixelBoundry.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPixelBoundry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPixelBoundry.Location = new System.Drawing.Point(10, 126);
            this.lblPixelBoundry.Name = "lblPixelBoundry";
            this.lblPixelBoundry.Size = new System.Drawing.Size(110, 21);
            this.lblPixelBoundry.TabIndex = 14;
            this.lblPixelBoundry.Text = "픽셀 경계값";
            this.lblPixelBoundry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numPixelBoundry
            // 
            this.numPixelBoundry.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numPixelBoundry.Location = new System.Drawing.Point(119, 126);
            this.numPixelBoundry.Name = "numPixelBoundry";
            this.numPixelBoundry.Size = new System.Drawing.Size(100, 21);
            this.numPixelBoundry.TabIndex = 15;
            // 
            // lblSearchWidth
            // 
            this.lblSearchWidth.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSearchWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSearchWidth.Location = new System.Drawing.Point(10, 152);
            this.lblSearchWidth.Name = "lblSearchWidth";
            this.lblSearchWidth.Size = new System.Drawing.Size(110, 21);
            this.lblSearchWidth.TabIndex = 16;
            this.lblSearchWidth.Text = "검색 폭(픽셀)";
            this.lblSearchWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numSearchWidth
            // 
            this.numSearchWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numSearchWidth.Location = new System.Drawing.Point(119, 152);
            this.numSearchWidth.Name = "numSearchWidth";
            this.numSearchWidth.Size = new System.Drawing.Size(100, 21);
            this.numSearchWidth.TabIndex = 17;
            // 
            // lblSearchHeight
            // 
            this.lblSearchHeight.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSearchHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSearchHeight.Location = new System.Drawing.Point(10, 178);
            this.lblSearchHeight.Name = "lblSearchHeight";
            this.lblSearchHeight.Size = new System.Drawing.Size(110, 21);
            this.lblSearchHeight.TabIndex = 18;
            this.lblSearchHeight.Text = "검색 높이(픽셀)";
            this.lblSearchHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numSearchHeight
            // 
            this.numSearchHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numSearchHeight.Location = new System.Drawing.Point(119, 178);
            this.numSearchHeight.Name = "numSearchHeight";
            this.numSearchHeight.Size = new System.Drawing.Size(100, 21);
            this.numSearchHeight.TabIndex = 19;
            // 
            // gbDocument
            // 
            this.gbDocument.Controls.Add(this.btnAVIPath);
            this.gbDocument.Controls.Add(this.txtAVIPath);
            this.gbDocument.Controls.Add(this.lblAVIPath);
            this.gbDocument.Controls.Add(this.btnImgPath);
            this.gbDocument.Controls.Add(this.txtImgPath);
            this.gbDocument.Controls.Add(this.lblImgPath);
            this.gbDocument.Location = new System.Drawing.Point(8, 8);
            this.gbDocument.Name = "gbDocument";
            this.gbDocument.Size = new System.Drawing.Size(425, 80);
            this.gbDocument.TabIndex = 0;
            this.gbDocument.TabStop = false;
            this.gbDocument.Text = "문서 폴더";
            // 
            // gbAVI
            // 
            this.gbAVI.Controls.Add(this.numCapBeginTime);
            this.gbAVI.Controls.Add(this.lblCapBeginTime);
            this.gbAVI.Controls.Add(this.numCapGapTime);
            this.gbAVI.Controls.Add(this.lblCapGapTime);
            this.gbAVI.Controls.Add(this.numAsysGapTime);
            this.gbAVI.Controls.Add(this.lblAsysGapTime);
            this.gbAVI.Controls.Add(this.numColorBoundry);
            this.gbAVI.Controls.Add(this.lblColorBoundry);
            this.gbAVI.Controls.Add(this.numPixelBoundry);
            this.gbAVI.Controls.Add(this.lblPixelBoundry);
            this.gbAVI.Controls.Add(this.numSearchWidth);
            this.gbAVI.Controls.Add(this.lblSearchWidth);
            this.gbAVI.Controls.Add(this.numSearchHeight);
            this.gbAVI.Controls.Add(this.lblSearchHeight);
            this.gbAVI.Location = new System.Drawing.Point(8, 96);
            this.gbAVI.Name = "gbAVI";
            this.gbAVI.Size = new System.Drawing.Size(425, 210);
            this.gbAVI.TabIndex = 1;
            this.gbAVI.TabStop = false;
            this.gbAVI.Text = "동영상 자동캡쳐";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Sienna;
            this.btnSave.Font = new System.Drawing.Font(ElmeLix.Common.ResGUI.ForeFont, ElmeLix.Common.ResGUI.ForeFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(247, 314);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = ElmeLix.Common.ResStrTxt.Save;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(343, 314);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(441, 345);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbAVI);
            this.Controls.Add(this.gbDocument);
            this.Font = new System.Drawing.Font(ElmeLix.Common.ResGUI.ForeFont, ElmeLix.Common.ResGUI.ForeFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmConfig";
            this.ShowIcon = false;
            this.Text = "환경설정";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.gbDocument.ResumeLayout(false);
            this.gbDocument.PerformLayout();
            this.gbAVI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCapBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCapGapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAsysGapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColorBoundry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPixelBoundry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSearchWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSearchHeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDocument;
        private System.Windows.Forms.GroupBox gbAVI;
        private System.Windows.Forms.Label lblAVIPath;
        private System.Windows.Forms.TextBox txtAVIPath;
        private System.Windows.Forms.Button btnAVIPath;
        private System.Windows.Forms.Label lblImgPath;
        private System.Windows.Forms.TextBox txtImgPath;
        private System.Windows.Forms.Button btnImgPath;
        private System.Windows.Forms.Label lblCapBeginTime;
        private System.Windows.Forms.NumericUpDown numCapBeginTime;
        private System.Windows.Forms.Label lblCapGapTime;
        private System.Windows.Forms.NumericUpDown numCapGapTime;
        private System.Windows.Forms.Label lblAsysGapTime;
        private System.Windows.Forms.NumericUpDown numAsysGapTime;
        private System.Windows.Forms.Label lblColorBoundry;
        private System.Windows.Forms.NumericUpDown numColorBoundry;
        private System.Windows.Forms.Label lblPixelBoundry;
        private System.Windows.Forms.NumericUpDown numPixelBoundry;
        private System.Windows.Forms.Label lblSearchWidth;
        private System.Windows.Forms.NumericUpDown numSearchWidth;
        private System.Windows.Forms.Label lblSearchHeight;
        private System.Windows.Forms.NumericUpDown numSearchHeight;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
