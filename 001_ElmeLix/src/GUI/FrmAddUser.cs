/*
 * Keeps the FrmGroup passed in, then builds its designed window, titled 친구 추가.
 */
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 친구 추가
    /// </summary>
    public partial class FrmAddUser : Form
    {
        private FrmGroup m_parent;

        public FrmAddUser(FrmGroup parent)
        {
            m_parent = parent;
            InitializeComponent();
        }
    }
}
