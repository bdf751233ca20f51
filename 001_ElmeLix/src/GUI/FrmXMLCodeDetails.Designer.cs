#pragma warning disable 1591

namespace ElmeLix.GUI
{
    partial class FrmXMLCodeDetails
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtContent1 = new System.Windows.Forms.TextBox();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.lblTitle0 = new System.Windows.Forms.Label();
            this.txtContent0 = new System.Windows.Forms.TextBox();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.txtContent2 = new System.Windows.Forms.TextBox();
            this.lblTitle3 = new System.Windows.Forms.Label();
            this.txtContent3 = new System.Windows.Forms.TextBox();
            this.lblTitle4 = new System.Windows.Forms.Label();
            this.txtContent4 = new System.Windows.Forms.TextBox();
            this.lblTitle5 = new System.Windows.Forms.Label();
            this.txtContent5 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            this.btnCancel.Location = new System.Drawing.Point(227, 132);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 22);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnOK.BackColor = System.Drawing.Color.Sienna;
            this.btnOK.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(131, 132);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 22);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnUpdate_Click);

            this.txtContent1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContent1.Location = new System.Drawing.Point(91, 28);
            this.txtContent1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContent1.Name = "txtContent1";
            this.txtContent1.Size = new System.Drawing.Size(340, 21);
            this.txtContent1.TabIndex = 1;
            this.txtContent1.Visible = false;

            this.lblTitle1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTitle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle1.Location = new System.Drawing.Point(8, 28);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(84, 21);
            this.lblTitle1.TabIndex = 9;
            this.lblTitle1.Text = "lblTitle1";
            this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle1.Visible = false;

            this.lblTitle0.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTitle0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle0.Location = new System.Drawing.Point(8, 8);
            this.lblTitle0.Name = "lblTitle0";
            this.lblTitle0.Size = new System.Drawing.Size(84, 21);
            this.lblTitle0.TabIndex = 8;
            this.lblTitle0.Text = "lblTitle0";
            this.lblTitle0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle0.Visible = false;

            this.txtContent0.BackColor = System.Drawing.Color.LightYellow;
            this.txtContent0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContent0.Location = new System.Drawing.Point(91, 8);
            this.txtContent0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContent0.Name = "txtContent0";
            this.txtContent0.Size = new System.Drawing.Size(340, 21);
            this.txtContent0.TabIndex = 0;
            this.txtContent0.Visible = false;

            this.lblTitle2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTitle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle2.Location = new System.Drawing.Point(8, 48);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(84, 21);
            this.lblTitle2.TabIndex = 10;
            this.lblTitle2.Text = "lblTitle2";
            this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle2.Visible = false;

            this.txtContent2.BackColor = System.Drawing.SystemColors.Window;
            this.txtContent2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContent2.Location = new System.Drawing.Point(91, 48);
            this.txtContent2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContent2.Name = "txtContent2";
            this.txtContent2.Size = new System.Drawing.Size(340, 21);
            this.txtContent2.TabIndex = 2;
            this.txtContent2.Visible = false;

            this.lblTitle3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTitle3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle3.Location = new System.Drawing.Point(8, 68);
            this.lblTitle3.Name = "lblTitle3";
            this.lblTitle3.Size = new System.Drawing.Size(84, 21);
            this.lblTitle3.TabIndex = 11;
            this.lblTitle3.Text = "lblTitle3";
            this.lblTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle3.Visible = false;

            this.txtContent3.BackColor = System.Drawing.SystemColors.Window;
            this.txtContent3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContent3.Location = new System.Drawing.Point(91, 68);
            this.txtContent3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContent3.Name = "txtContent3";
            this.txtContent3.Size = new System.Drawing.Size(340, 21);
            this.txtContent3.TabIndex = 3;
            this.txtContent3.Visible = false;

            this.lblTitle4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTitle4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle4.Location = new System.Drawing.Point(8, 88);
            this.lblTitle4.Name = "lblTitle4";
            this.lblTitle4.Size = new System.Drawing.Size(84, 21);
            this.lblTitle4.TabIndex = 12;
            this.lblTitle4.Text = "lblTitle4";
            this.lblTitle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle4.Visible = false;

            this.txtContent4.BackColor = System.Drawing.SystemColors.Window;
            this.txtContent4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContent4.Location = new System.Drawing.Point(91, 88);
            this.txtContent4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContent4.Name = "txtContent4";
            this.txtContent4.Size = new System.Drawing.Size(340, 21);
            this.txtContent4.TabIndex = 4;
            this.txtContent4.Visible = false;

            this.lblTitle5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTitle5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle5.Location = new System.Drawing.Point(8, 108);
            this.lblTitle5.Name = "lblTitle5";
            this.lblTitle5.Size = new System.Drawing.Size(84, 21);
            this.lblTitle5.TabIndex = 13;
            this.lblTitle5.Text = "lblTitle5";
            this.lblTitle5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle5.Visible = false;

            this.txtContent5.BackColor = System.Drawing.SystemColors.Window;
            this.txtContent5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContent5.Location = new System.Drawing.Point(91, 108);
            this.txtContent5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContent5.Name = "txtContent5";
            this.txtContent5.Size = new System.Drawing.Size(340, 21);
            this.txtContent5.TabIndex = 5;
            this.txtContent5.Visible = false;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(439, 162);
            this.Controls.Add(this.lblTitle5);
            this.Controls.Add(this.txtContent5);
            this.Controls.Add(this.lblTitle4);
            this.Controls.Add(this.txtContent4);
            this.Controls.Add(this.lblTitle3);
            this.Controls.Add(this.txtContent3);
            this.Controls.Add(this.lblTitle2);
            this.Controls.Add(this.txtContent2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtContent1);
            this.Controls.Add(this.lblTitle1);
            this.Controls.Add(this.lblTitle0);
            this.Controls.Add(this.txtContent0);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FrmXMLCodeDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "입력 / 삽입 / 수정";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmXMLCodeDetails_KeyPress);
            this.Load += new System.EventHandler(this.FrmXMLCodeDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtContent1;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Label lblTitle0;
        private System.Windows.Forms.TextBox txtContent0;
        private System.Windows.Forms.Label lblTitle2;
        private System.Windows.Forms.TextBox txtContent2;
        private System.Windows.Forms.Label lblTitle3;
        private System.Windows.Forms.TextBox txtContent3;
        private System.Windows.Forms.Label lblTitle4;
        private System.Windows.Forms.TextBox txtContent4;
        private System.Windows.Forms.Label lblTitle5;
        private System.Windows.Forms.TextBox txtContent5;
    }
}
