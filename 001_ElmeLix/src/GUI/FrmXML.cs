/*
 * Empty XML editor window whose only code builds its designer layout.
 */
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    /// <summary>
    /// XML 편집기
    /// </summary>
    public partial class FrmXML : Form
    {
        public FrmXML()
        {
            InitializeComponent();
        }
    }
}
