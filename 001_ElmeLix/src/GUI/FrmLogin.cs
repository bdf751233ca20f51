using System;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.Net;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 회원 로그인
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FrmMain.LoadCfgCommon has already put the stored ID and password into NetClient, so
        /// the dialog opens filled with them.
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            txtUserID.Text = NetClient.Instance.UserID;
            txtUserPwd.Text = NetClient.Instance.UserPwd;
        }

        /// <summary>
        /// Both fields are required.
        /// </summary>
        private bool CheckValid()
        {
            if (txtUserID.Text.Trim().Length == 0)
            {
                MessageBox.Show(ResStrMsg.IDNotExist, ResStrMsg.OK);
                txtUserID.Focus();
                return false;
            }
            if (txtUserPwd.Text.Trim().Length == 0)
            {
                MessageBox.Show(ResStrMsg.IDNotExist, ResStrMsg.OK);
                txtUserPwd.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// FrmMain connects with the credentials NetClient holds once this dialog returns OK, and
        /// the settings keep them for the next start.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckValid())
                return;

            NetClient.Instance.UserID = txtUserID.Text.Trim();
            NetClient.Instance.UserPwd = txtUserPwd.Text.Trim();

            XmlData.Instance.SaveConfigString("Network", "UserID", NetClient.Instance.UserID);
            XmlData.Instance.SaveConfigString("Network", "UserPwd", NetClient.Instance.UserPwd);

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
