using ElmeLix.Common;

namespace ElmeLix.Control
{
	partial class FrmException
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PictureBox pbxIcon;
		private System.Windows.Forms.TextBox txtMessage;
		private System.Windows.Forms.Button btnOK;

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
			this.pbxIcon = new System.Windows.Forms.PictureBox();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// pbxIcon
			// 
			this.pbxIcon.Location = new System.Drawing.Point(12, 12);
			this.pbxIcon.Name = "pbxIcon";
			this.pbxIcon.Size = new System.Drawing.Size(32, 32);
			this.pbxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbxIcon.TabIndex = 0;
			this.pbxIcon.TabStop = false;
			// 
			// txtMessage
			// 
			this.txtMessage.BackColor = System.Drawing.Color.White;
			this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMessage.Location = new System.Drawing.Point(52, 12);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.ReadOnly = true;
			this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMessage.Size = new System.Drawing.Size(320, 96);
			this.txtMessage.TabIndex = 2;
			this.txtMessage.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Sienna;
			this.btnOK.Font = new System.Drawing.Font(ResGUI.ForeFont, ResGUI.ForeFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.Location = new System.Drawing.Point(282, 116);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = ResStrMsg.OK;
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// FrmException
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(384, 150);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.pbxIcon);
			this.Font = new System.Drawing.Font(ResGUI.ForeFont, ResGUI.ForeFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmException";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = ResStrMsg.Error;
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
