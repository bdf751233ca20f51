using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 엑셀 출력 진행상태 표시
    /// </summary>
    public partial class FrmPrgExcel : Form
    {
        /// <summary>
        /// 진행바 모양 (ProgressBarStyle 과 같은 값)
        /// </summary>
        public enum enPrgStyle
        {
            Blocks = 0
        }

        public FrmPrgExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 진행바 모양, 처음 표시할 문구, 최대값을 설정하고 진행값을 0 으로 둔다.
        /// </summary>
        public void InitControls(enPrgStyle style, string text, int max)
        {
            prgBar.Style = (ProgressBarStyle)style;
            prgBar.Minimum = 0;
            prgBar.Maximum = max;
            prgBar.Value = 0;
            lblStatus.Text = text;
        }

        /// <summary>
        /// 진행 문구와 진행값을 바꾸고 바로 다시 그린다 (출력중에는 메시지 처리가 멈춰 있음).
        /// </summary>
        public void UpdatePrg(string text, int value)
        {
            lblStatus.Text = text;
            prgBar.Value = value;
            this.Refresh();
        }
    }
}
