using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElmeLix.Control
{
	/// <summary>
	/// 예외(오류) 메시지를 보여주는 대화상자. 영상 파일을 열지 못했을 때 FrmDefect에서 띄운다.
	/// </summary>
	public partial class FrmException : Form
	{
		public FrmException(string message)
		{
			InitializeComponent();
			txtMessage.Text = message;
			pbxIcon.Image = SystemIcons.Error.ToBitmap();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
