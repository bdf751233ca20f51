using System;
using System.Windows.Forms;
using ElmeLix.Common;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 프로그램 정보
    /// </summary>
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            // The labels and text box are created here, so their texts can only be set after this
            // call.
            InitializeComponent();

            // 어셈블리 특성에서 프로그램 정보를 읽어온다.
            AssemblyMgr mgr = new AssemblyMgr();
            this.Text = String.Format("{0} 정보", mgr.AssemblyTitle);
            this.lblProductName.Text = mgr.AssemblyProduct;
            this.lblVersion.Text = String.Format("버전 {0}", mgr.AssemblyVersion);
            this.lblCopyright.Text = mgr.AssemblyCopyright;
            this.lblCompanyName.Text = mgr.AssemblyCompany;
            this.txtDescription.Text = mgr.AssemblyDescription;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
