using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using ElmeLix.Apps;
using ElmeLix.Data;
using ElmeLix.Properties;

namespace ElmeLix.Control
{
	public partial class FrmPreview : Form
	{
		private IContainer components;

		private PictureBox pbxImage;

		private Button btnLoad;

		private Button btnOK;

		private Button btnCancel;

		private Button btnSave;

		private Button btnIncreBright;

		private Button btnDecreBright;

		private Button btnDrawRectangle;

		private Button btnDrawLine;

		private Button btnDrawText;

		private Button btnDrawFreeLine;

		private Button btnDrawCircle;

		private Button btnSelColor;

		private Button btnThickness;

		private Button btnReturn;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPreview));
			this.btnLoad = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.btnSave = new Button();
			this.btnReturn = new Button();
			this.btnThickness = new Button();
			this.btnSelColor = new Button();
			this.btnDrawText = new Button();
			this.btnDrawFreeLine = new Button();
			this.btnDrawCircle = new Button();
			this.btnDrawRectangle = new Button();
			this.btnDrawLine = new Button();
			this.btnDecreBright = new Button();
			this.btnIncreBright = new Button();
			this.pbxImage = new PictureBox();
			((ISupportInitialize)this.pbxImage).BeginInit();
			base.SuspendLayout();
			this.btnLoad.BackColor = Color.Sienna;
			this.btnLoad.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.btnLoad.ForeColor = Color.White;
			this.btnLoad.Location = new Point(7, 253);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new Size(120, 24);
			this.btnLoad.TabIndex = 2;
			this.btnLoad.Text = "외부이미지 삽입";
			this.btnLoad.UseVisualStyleBackColor = false;
			this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
			this.btnOK.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.btnOK.Location = new Point(241, 253);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(72, 24);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "확 인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(316, 253);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(72, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "취 소";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnSave.Location = new Point(130, 253);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(76, 24);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "따로 저장";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnReturn.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnReturn.Image = (Image)Resources.ico_drawreturn;
			this.btnReturn.Location = new Point(364, 217);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Size = new Size(24, 22);
			this.btnReturn.TabIndex = 82;
			this.btnReturn.UseVisualStyleBackColor = true;
			this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
			this.btnThickness.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnThickness.Image = (Image)Resources.ico_drawthick;
			this.btnThickness.Location = new Point(364, 191);
			this.btnThickness.Name = "btnThickness";
			this.btnThickness.Size = new Size(24, 22);
			this.btnThickness.TabIndex = 81;
			this.btnThickness.UseVisualStyleBackColor = true;
			this.btnThickness.Click += new EventHandler(this.btnThickness_Click);
			this.btnSelColor.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnSelColor.Image = (Image)Resources.ico_drawcolor;
			this.btnSelColor.Location = new Point(364, 169);
			this.btnSelColor.Name = "btnSelColor";
			this.btnSelColor.Size = new Size(24, 22);
			this.btnSelColor.TabIndex = 80;
			this.btnSelColor.UseVisualStyleBackColor = true;
			this.btnSelColor.Click += new EventHandler(this.btnSelColor_Click);
			this.btnDrawText.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnDrawText.Image = (Image)Resources.ico_drawtext;
			this.btnDrawText.Location = new Point(364, 143);
			this.btnDrawText.Name = "btnDrawText";
			this.btnDrawText.Size = new Size(24, 22);
			this.btnDrawText.TabIndex = 79;
			this.btnDrawText.UseVisualStyleBackColor = true;
			this.btnDrawText.Click += new EventHandler(this.btnDrawText_Click);
			this.btnDrawFreeLine.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnDrawFreeLine.Image = (Image)Resources.ico_drawfreeline;
			this.btnDrawFreeLine.Location = new Point(364, 121);
			this.btnDrawFreeLine.Name = "btnDrawFreeLine";
			this.btnDrawFreeLine.Size = new Size(24, 22);
			this.btnDrawFreeLine.TabIndex = 78;
			this.btnDrawFreeLine.UseVisualStyleBackColor = true;
			this.btnDrawFreeLine.Click += new EventHandler(this.btnDrawFreeLine_Click);
			this.btnDrawCircle.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnDrawCircle.Image = (Image)Resources.ico_drawcircle;
			this.btnDrawCircle.Location = new Point(364, 99);
			this.btnDrawCircle.Name = "btnDrawCircle";
			this.btnDrawCircle.Size = new Size(24, 22);
			this.btnDrawCircle.TabIndex = 77;
			this.btnDrawCircle.UseVisualStyleBackColor = true;
			this.btnDrawCircle.Click += new EventHandler(this.btnDrawCircle_Click);
			this.btnDrawRectangle.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnDrawRectangle.Image = (Image)Resources.ico_drawrectangle;
			this.btnDrawRectangle.Location = new Point(364, 77);
			this.btnDrawRectangle.Name = "btnDrawRectangle";
			this.btnDrawRectangle.Size = new Size(24, 22);
			this.btnDrawRectangle.TabIndex = 76;
			this.btnDrawRectangle.UseVisualStyleBackColor = true;
			this.btnDrawRectangle.Click += new EventHandler(this.btnDrawRectangle_Click);
			this.btnDrawLine.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnDrawLine.Image = (Image)Resources.ico_drawline;
			this.btnDrawLine.Location = new Point(364, 55);
			this.btnDrawLine.Name = "btnDrawLine";
			this.btnDrawLine.Size = new Size(24, 22);
			this.btnDrawLine.TabIndex = 75;
			this.btnDrawLine.UseVisualStyleBackColor = true;
			this.btnDrawLine.Click += new EventHandler(this.btnDrawLine_Click);
			this.btnDecreBright.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnDecreBright.Image = (Image)Resources.ico_decrebright;
			this.btnDecreBright.Location = new Point(364, 29);
			this.btnDecreBright.Name = "btnDecreBright";
			this.btnDecreBright.Size = new Size(24, 22);
			this.btnDecreBright.TabIndex = 70;
			this.btnDecreBright.UseVisualStyleBackColor = true;
			this.btnDecreBright.Click += new EventHandler(this.btnDecreBright_Click);
			this.btnIncreBright.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.btnIncreBright.Image = (Image)Resources.ico_increbright;
			this.btnIncreBright.Location = new Point(364, 7);
			this.btnIncreBright.Name = "btnIncreBright";
			this.btnIncreBright.Size = new Size(24, 22);
			this.btnIncreBright.TabIndex = 74;
			this.btnIncreBright.Text = "1";
			this.btnIncreBright.UseVisualStyleBackColor = true;
			this.btnIncreBright.Click += new EventHandler(this.btnIncreBright_Click);
			this.pbxImage.BackColor = Color.White;
			this.pbxImage.BorderStyle = BorderStyle.FixedSingle;
			this.pbxImage.Cursor = Cursors.Cross;
			this.pbxImage.Location = new Point(8, 8);
			this.pbxImage.Name = "pbxImage";
			this.pbxImage.Size = new Size(352, 240);
			this.pbxImage.TabIndex = 1;
			this.pbxImage.TabStop = false;
			this.pbxImage.MouseMove += new MouseEventHandler(this.pbxImage_MouseMove);
			this.pbxImage.MouseDown += new MouseEventHandler(this.pbxImage_MouseDown);
			this.pbxImage.MouseUp += new MouseEventHandler(this.pbxImage_MouseUp);
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.WhiteSmoke;
			base.ClientSize = new Size(394, 282);
			base.Controls.Add(this.btnReturn);
			base.Controls.Add(this.btnThickness);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.btnSelColor);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnDrawText);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnDrawFreeLine);
			base.Controls.Add(this.btnLoad);
			base.Controls.Add(this.btnDrawCircle);
			base.Controls.Add(this.pbxImage);
			base.Controls.Add(this.btnDrawRectangle);
			base.Controls.Add(this.btnDecreBright);
			base.Controls.Add(this.btnDrawLine);
			base.Controls.Add(this.btnIncreBright);
			this.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "FrmPreview";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "이미지 보기/편집";
			base.FormClosing += new FormClosingEventHandler(this.FrmPreview_FormClosing);
			((ISupportInitialize)this.pbxImage).EndInit();
			base.ResumeLayout(false);
		}
	}
}
