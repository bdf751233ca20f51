using System.Windows.Forms;
using ElmeLix.Core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 동영상 자동캡쳐 설정
    /// </summary>
    public partial class FrmConfigAVI : Form
    {
        private DShow m_DShow;     // 설정을 적용할 동영상 플레이어

        public FrmConfigAVI(DShow dshow)
        {
            m_DShow = dshow;
            InitializeComponent();
        }
    }
}
