/*
 * A modal dialog that shows one image in pbxImage and lets the user load a replacement, change
 * brightness, draw shapes or text over it, save it as JPEG, or put back the image first given
 * through ImageSource. Drawing follows the mouse: MouseDown records a start point and sets
 * DrawTool.Drawing, MouseMove adds free-line segments, and MouseUp draws the finished shape and
 * clears the flag. Edits are painted straight onto the displayed image. Load, brightness and
 * drawing steps set m_bModified, which callers read through Modified after OK or Cancel closes the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

using ElmeLix.Apps;
using ElmeLix.Data;
using ElmeLix.Properties;

namespace ElmeLix.Control
{
	public partial class FrmPreview : Form
	{
		private DrawTool m_drawTool = new DrawTool();

		/// <summary>
		/// When true, a loaded image whose size differs from the picture box is scaled to the box's
		/// exact size.
		/// </summary>
		private bool m_bResizePreviewImg = true;

		private Graphics m_graphic;

		/// <summary>
		/// Independent copy of the image given to ImageSource; btnReturn restores from it.
		/// </summary>
		private Image m_imgOld;

		private bool m_bModified;

		public FrmPreview(bool bResizePreviewImg)
		{
			this.InitializeComponent();
			m_bResizePreviewImg = bResizePreviewImg;

			btnSelColor.BackColor = m_drawTool.CurColor;
		}

		public Image ImageSource
		{
			get
			{
				return pbxImage.Image;
			}
			set
			{
				pbxImage.Image = value;
				// Cloning keeps this restore copy apart from later in-place drawing on the
				// displayed image; the setter assumes value is not null.
				m_imgOld = (Image)value.Clone();
			}
		}

		public bool Modified
		{
			get { return m_bModified; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFile = new OpenFileDialog();
			openFile.Title = "Open Image File...";
			// The dialog opens in the folder saved under Document/ImgPath, which is updated after
			// each confirmed choice.
			openFile.InitialDirectory = XmlData.Instance.GetConfigString("Document", "ImgPath");
			openFile.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";
			if (openFile.ShowDialog() == DialogResult.OK)
			{
				string strPath = Utility.GetFolderFromPath(openFile.FileName);
				XmlData.Instance.SaveConfigString("Document", "ImgPath", strPath);

				if (pbxImage.Image != null)
				{
					pbxImage.Image = null;
				}

				try
				{
					using (FileStream fs = new FileStream(openFile.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						// The whole file is copied into memory so the FileStream can close when
						// the using block ends; GDI+ needs the stream behind Image.FromStream to
						// stay open while the image lives, so ms is never disposed.
						byte[] byteFile = new byte[fs.Length];
						fs.Read(byteFile, 0, (int)fs.Length);

						MemoryStream ms = new MemoryStream(byteFile);
						Image img = Image.FromStream(ms);

						if (m_bResizePreviewImg)
						{
							// An 800x600 file becomes a 352x240 thumbnail here; the aspect ratio
							// is not kept.
							if ((img.Width != pbxImage.Width) || (img.Height != pbxImage.Height))
							{
								pbxImage.Image = img.GetThumbnailImage(pbxImage.Width, pbxImage.Height, null, System.IntPtr.Zero);
							}
							else
							{
								pbxImage.Image = img;
							}
						}
						else
						{
							pbxImage.Image = img;
						}
						// Graphics.FromImage throws for indexed pixel formats, as in many GIFs, so
						// such images are redrawn into a non-indexed Bitmap before drawing is
						// possible.
						if ((pbxImage.Image.PixelFormat & PixelFormat.Indexed) != 0)
						{
							Image imgIndexed = pbxImage.Image;
							pbxImage.Image = new Bitmap(imgIndexed);
							imgIndexed.Dispose();
						}
						m_bModified = true;
					}
				}
				catch (Exception ex)
				{
					// On a read or decode failure the picture box stays empty, because it was
					// cleared above.
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Only the last Graphics made by the mouse handlers is held in m_graphic, so that one is
		/// the only one disposed here.
		/// </summary>
		private void FrmPreview_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_drawTool != null)
			{
				m_drawTool.Dispose();
			}
			m_drawTool = null;

			if (m_graphic != null)
			{
				m_graphic.Dispose();
			}
			m_graphic = null;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFile = new SaveFileDialog();
			saveFile.Filter = "JPEG파일(*.jpg)|*.jpg";
			if (saveFile.ShowDialog() == DialogResult.OK)
			{
				if (pbxImage.Image != null)
				{
					pbxImage.Image.Save(saveFile.FileName, ImageFormat.Jpeg);
				}
			}
		}

		private void btnIncreBright_Click(object sender, EventArgs e)
		{
			if (pbxImage.Image == null)
			{
				return;
			}
			// The adjusted copy replaces the shown image and the old one is disposed; a step of 10
			// per click, and -10 below.
			Bitmap bmp = new Bitmap(pbxImage.Image);
			ImageFilter.ToBrightness(bmp, 10);
			Image imgOri = pbxImage.Image;
			pbxImage.Image = bmp;
			if (imgOri != null)
			{
				imgOri.Dispose();
			}
			m_bModified = true;
		}

		private void btnDecreBright_Click(object sender, EventArgs e)
		{
			if (pbxImage.Image == null)
			{
				return;
			}
			Bitmap bmp = new Bitmap(pbxImage.Image);
			ImageFilter.ToBrightness(bmp, -10);
			Image imgOri = pbxImage.Image;
			pbxImage.Image = bmp;
			if (imgOri != null)
			{
				imgOri.Dispose();
			}
			m_bModified = true;
		}

		private void btnToGray_Click(object sender, EventArgs e)
		{
			Bitmap bmp = new Bitmap(pbxImage.Image);
			ImageFilter.ToGray(bmp);
			Image imgOri = pbxImage.Image;
			pbxImage.Image = bmp;
			if (imgOri != null)
			{
				imgOri.Dispose();
			}
		}

		private void btnDrawLine_Click(object sender, EventArgs e)
		{
			m_drawTool.CurMode = DrawTool.Mode.Line;
		}

		private void btnDrawRectangle_Click(object sender, EventArgs e)
		{
			m_drawTool.CurMode = DrawTool.Mode.Rect;
		}

		private void btnDrawCircle_Click(object sender, EventArgs e)
		{
			m_drawTool.CurMode = DrawTool.Mode.Circle;
		}

		private void btnDrawFreeLine_Click(object sender, EventArgs e)
		{
			m_drawTool.CurMode = DrawTool.Mode.FreeLine;
		}

		private void btnDrawText_Click(object sender, EventArgs e)
		{
			m_drawTool.CurMode = DrawTool.Mode.Text;
		}

		private void btnSelColor_Click(object sender, EventArgs e)
		{
			m_drawTool.ShowDlgColor();
			btnSelColor.BackColor = m_drawTool.CurColor;
		}

		private void btnThickness_Click(object sender, EventArgs e)
		{
			m_drawTool.ShowDlgThinkness();
		}

		private void pbxImage_MouseDown(object sender, MouseEventArgs e)
		{
			// Drawing starts only with the left button and only when an image is loaded.
			if ((e.Button == MouseButtons.Left) && (pbxImage.Image != null))
			{
				m_drawTool.StartPoint = new Point(e.X, e.Y);
				m_drawTool.Drawing = true;
			}
		}

		private void pbxImage_MouseMove(object sender, MouseEventArgs e)
		{
			if ((m_drawTool.Drawing) && (m_drawTool.CurMode == DrawTool.Mode.FreeLine))
			{
				// The previous mouse position becomes the end point and the current one the new
				// start, so each move draws one short segment between consecutive positions.
				m_drawTool.EndPoint = new Point(m_drawTool.StartPoint.X, m_drawTool.StartPoint.Y);
				m_drawTool.StartPoint = new Point(e.X, e.Y);

				m_graphic = Graphics.FromImage(pbxImage.Image);
				m_drawTool.DrawShape(m_graphic);
				pbxImage.Refresh();
				m_bModified = true;
			}
		}

		private void pbxImage_MouseUp(object sender, MouseEventArgs e)
		{
			if (m_drawTool.Drawing)
			{
				// Line, rectangle, circle and text are drawn once, from the press point to the
				// release point; a free line gets its last segment.
				m_drawTool.EndPoint = new Point(e.X, e.Y);

				m_graphic = Graphics.FromImage(pbxImage.Image);
				m_drawTool.DrawShape(m_graphic);
				pbxImage.Refresh();
				m_drawTool.Drawing = false;
				m_bModified = true;
			}
		}

		private void btnReturn_Click(object sender, EventArgs e)
		{
			if (pbxImage.Image != null)
			{
				pbxImage.Image.Dispose();
			}

			// A fresh clone keeps m_imgOld untouched, so the restore can be repeated.
			pbxImage.Image = (Image)m_imgOld.Clone();
			pbxImage.Update();
		}
	}
}
