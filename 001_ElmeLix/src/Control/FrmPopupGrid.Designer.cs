using ElmeLix.Common;

namespace ElmeLix.Control
{
	partial class FrmPopupGrid
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.DataGridView dgvCode;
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
			this.dgvCode = new System.Windows.Forms.DataGridView();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvCode)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvCode
			// 
			this.dgvCode.AllowUserToAddRows = false;
			this.dgvCode.AllowUserToDeleteRows = false;
			this.dgvCode.AllowUserToResizeRows = false;
			this.dgvCode.BackgroundColor = System.Drawing.Color.White;
			this.dgvCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvCode.Location = new System.Drawing.Point(4, 4);
			this.dgvCode.MultiSelect = false;
			this.dgvCode.Name = "dgvCode";
			this.dgvCode.ReadOnly = true;
			this.dgvCode.RowHeadersWidth = 21;
			this.dgvCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCode.Size = new System.Drawing.Size(312, 220);
			this.dgvCode.TabIndex = 0;
			this.dgvCode.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCode_CellDoubleClick);
			this.dgvCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCode_KeyDown);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Sienna;
			this.btnOK.Font = new System.Drawing.Font(ResGUI.ForeFont, ResGUI.ForeFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.Location = new System.Drawing.Point(144, 230);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(84, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = ResStrMsg.OK;
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(232, 230);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = ResStrMsg.Cancel;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FrmPopupGrid
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 260);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.dgvCode);
			this.Font = new System.Drawing.Font(ResGUI.ForeFont, ResGUI.ForeFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPopupGrid";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FrmPopupGrid_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvCode)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
