using ElmeLix.Common;

namespace ElmeLix.GUI
{
    partial class FrmSelText
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Label lblFontName;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblContent = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.lblFontName = new System.Windows.Forms.Label();
            this.btnFont = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblContent
            // 
            this.lblContent.BackColor = System.Drawing.Color.Gainsboro;
            this.lblContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblContent.Location = new System.Drawing.Point(8, 8);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(84, 24);
            this.lblContent.TabIndex = 5;
            this.lblContent.Text = "내용";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtContent
            // 
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContent.Location = new System.Drawing.Point(8, 32);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(300, 80);
            this.txtContent.TabIndex = 0;
            // 
            // lblFont
            // 
            this.lblFont.BackColor = System.Drawing.Color.Gainsboro;
            this.lblFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFont.Location = new System.Drawing.Point(8, 118);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(84, 24);
            this.lblFont.TabIndex = 6;
            this.lblFont.Text = "글꼴";
            this.lblFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFontName
            // 
            this.lblFontName.BackColor = System.Drawing.Color.White;
            this.lblFontName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontName.Location = new System.Drawing.Point(91, 118);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(155, 24);
            this.lblFontName.TabIndex = 7;
            this.lblFontName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(250, 118);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(58, 24);
            this.btnFont.TabIndex = 1;
            this.btnFont.Text = "글꼴...";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Sienna;
            this.btnOK.Font = new System.Drawing.Font(ResGUI.ForeFont, ResGUI.ForeFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(132, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = ResStrMsg.OK;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(223, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = ResStrMsg.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSelText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(316, 182);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.lblFontName);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblContent);
            this.Font = new System.Drawing.Font(ResGUI.ForeFont, ResGUI.ForeFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "글자 넣기";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
