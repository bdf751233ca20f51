/*
 * Lets the user pick a line thickness in a numeric box, with a live preview line redrawn on every
 * change; the caller reads Thickness after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 그리기 도구(DrawTool)의 선 두께를 고르는 대화상자. 확인을 누르면 Thickness가 고른 두께이다.
    /// </summary>
    public partial class FrmThickness : Form
    {
        public FrmThickness(int thickness)
        {
            InitializeComponent();
            // NumericUpDown throws if the value lies outside its Minimum..Maximum, so the caller's
            // thickness must fit that range.
            nudThickness.Value = thickness;
        }

        /// <summary>
        /// 고른 선 두께(픽셀)
        /// </summary>
        public int Thickness
        {
            // The decimal is cast to int, which drops any fraction, e.g. 2.5 gives 2.
            get { return (int)nudThickness.Value; }
            set { nudThickness.Value = value; }
        }

        private void nudThickness_ValueChanged(object sender, EventArgs e)
        {
            // Invalidate schedules pnlPreview_Paint, so the preview follows each change.
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// 고른 두께로 가로선을 그려 미리 보여준다.
        /// </summary>
        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            int y = pnlPreview.ClientSize.Height / 2;
            using (Pen pen = new Pen(Color.Black, Thickness))
            {
                // The line sits midway down with a 10 px margin at each end, e.g. a 100x40 panel
                // draws from (10,20) to (90,20).
                e.Graphics.DrawLine(pen, 10, y, pnlPreview.ClientSize.Width - 10, y);
            }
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
    }
}
