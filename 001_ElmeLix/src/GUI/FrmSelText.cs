using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 그리기 도구(DrawTool)로 이미지에 쓸 글과 글꼴을 정하는 대화상자.
    /// 확인을 누르면 Content가 쓸 글, CurFont가 고른 글꼴이다.
    /// </summary>
    public partial class FrmSelText : Form
    {
        private Font m_ftCur;

        public FrmSelText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 쓸 글
        /// </summary>
        public string Content
        {
            get { return txtContent.Text; }
            set { txtContent.Text = value; }
        }

        /// <summary>
        /// 글꼴. 입력란도 이 글꼴로 보여준다.
        /// </summary>
        public Font CurFont
        {
            get { return m_ftCur; }
            set
            {
                m_ftCur = value;
                txtContent.Font = value;
                lblFontName.Text = value.Name + ", " + value.SizeInPoints + "pt";
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog dlgFont = new FontDialog();
            dlgFont.Font = m_ftCur;
            if (dlgFont.ShowDialog() == DialogResult.OK)
            {
                CurFont = dlgFont.Font;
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
