using System;
using System.Drawing;
using System.Windows.Forms;
using ElmeLix.Common;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 보고서 작성 예제
    /// </summary>
    public partial class FrmRptSample : Form
    {
        public FrmRptSample()
        {
            InitializeComponent();
        }

        private void FrmRptSample_Load(object sender, EventArgs e)
        {
            picSample.Image = DrawSamplePage();
        }

        private void FrmRptSample_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (picSample.Image != null)
                picSample.Image.Dispose();
        }

        /// <summary>
        /// The sample page art is not shipped: a blank A4 page (portrait, 1 px per 0.5 mm) with a
        /// frame and the title stands in for it.
        /// </summary>
        private Image DrawSamplePage()
        {
            Bitmap bmp = new Bitmap(420, 594);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font ft = new Font(ResGUI.ForeFont, 14f, FontStyle.Bold))
            using (StringFormat sf = new StringFormat())
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 20, 20, bmp.Width - 41, bmp.Height - 41);
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString(Text, ft, Brushes.Gray, new RectangleF(20, 20, bmp.Width - 40, 60), sf);
            }
            return bmp;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
