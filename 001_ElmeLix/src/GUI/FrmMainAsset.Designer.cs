using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    partial class FrmMain
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiProj = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiProjManageRptPC = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjManageRptNet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBiz = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBizNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBizList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintRpt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintRptCom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintRptSumExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintRptSumPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPrintEquipSpec = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPrintCDLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintCDDescript = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNetLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNetLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCustomers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToolXML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAutoFinder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateCD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiConfigComm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinHCheckers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinVCheckers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinStairs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSiteCyvibex = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSiteTap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProjOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbProjSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tsbProjManageRptPC = new System.Windows.Forms.ToolStripButton();
            this.tsbProjManageRptNet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBizNew = new System.Windows.Forms.ToolStripButton();
            this.tsbBizList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintRpt = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbPrintRptCom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbPrintRptSum = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbPrintRptSumPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbPrintRptSumExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintCDLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbPrintCDDescript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNetLogin = new System.Windows.Forms.ToolStripButton();
            this.tsbNetLogout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCustomers = new System.Windows.Forms.ToolStripButton();
            this.tsbAutoFinder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConfigComm = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbWin = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbWinHCheckers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbWinVCheckers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbWinStairs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbHelper = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslblWork = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblNetwork = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbUserID = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbAboutCoin = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbCoin = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblProject = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.msMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.msMain.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiProj,
            this.tsmiBiz,
            this.tsmiPrintRpt,
            this.tsmiNet,
            this.tsmiTool,
            this.tsmiWin,
            this.tsmiHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1185, 24);
            this.msMain.TabIndex = 1;
            this.msMain.Text = "menuStrip1";
            // 
            // tsmiProj
            // 
            this.tsmiProj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiProjNew,
            this.tsmiProjOpen,
            this.tsmiProjSaveAs,
            this.toolStripMenuItem3,
            this.tsmiProjManageRptPC,
            this.tsmiProjManageRptNet,
            this.toolStripMenuItem4,
            this.tsmiExit});
            this.tsmiProj.Name = "tsmiProj";
            this.tsmiProj.Size = new System.Drawing.Size(93, 20);
            this.tsmiProj.Text = "프로젝트 관리";
            // 
            // tsmiProjNew
            // 
            this.tsmiProjNew.Image = global::ElmeLix.Properties.Resources.ico_newdata;
            this.tsmiProjNew.Name = "tsmiProjNew";
            this.tsmiProjNew.Size = new System.Drawing.Size(274, 22);
            this.tsmiProjNew.Text = "새 프로젝트 생성";
            this.tsmiProjNew.Click += new System.EventHandler(this.tsmiProjNew_Click);
            // 
            // tsmiProjOpen
            // 
            this.tsmiProjOpen.Image = global::ElmeLix.Properties.Resources.ico_fileopen;
            this.tsmiProjOpen.Name = "tsmiProjOpen";
            this.tsmiProjOpen.Size = new System.Drawing.Size(274, 22);
            this.tsmiProjOpen.Text = "기존 프로젝트 열기";
            this.tsmiProjOpen.Click += new System.EventHandler(this.tsmiProjOpen_Click);
            // 
            // tsmiProjSaveAs
            // 
            this.tsmiProjSaveAs.Image = global::ElmeLix.Properties.Resources.ico_savedata;
            this.tsmiProjSaveAs.Name = "tsmiProjSaveAs";
            this.tsmiProjSaveAs.Size = new System.Drawing.Size(274, 22);
            this.tsmiProjSaveAs.Text = "프로젝트 다른 이름으로 저장";
            this.tsmiProjSaveAs.Click += new System.EventHandler(this.tsmiProjSaveAs_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(271, 6);
            // 
            // tsmiProjManageRptPC
            // 
            this.tsmiProjManageRptPC.Image = global::ElmeLix.Properties.Resources.ico_filedb;
            this.tsmiProjManageRptPC.Name = "tsmiProjManageRptPC";
            this.tsmiProjManageRptPC.Size = new System.Drawing.Size(274, 22);
            this.tsmiProjManageRptPC.Text = "프로젝트 내보내기/합치기 (내컴퓨터)";
            this.tsmiProjManageRptPC.Click += new System.EventHandler(this.tsmiProjManageRptPC_Click);
            // 
            // tsmiProjManageRptNet
            // 
            this.tsmiProjManageRptNet.Image = global::ElmeLix.Properties.Resources.ico_webdb;
            this.tsmiProjManageRptNet.Name = "tsmiProjManageRptNet";
            this.tsmiProjManageRptNet.Size = new System.Drawing.Size(274, 22);
            this.tsmiProjManageRptNet.Text = "프로젝트 내보내기/합치기 (인터넷)";
            this.tsmiProjManageRptNet.Click += new System.EventHandler(this.tsmiProjManageRptNet_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(271, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(274, 22);
            this.tsmiExit.Text = "프로그램 종료";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiBiz
            // 
            this.tsmiBiz.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBizNew,
            this.tsmiBizList});
            this.tsmiBiz.Name = "tsmiBiz";
            this.tsmiBiz.Size = new System.Drawing.Size(103, 20);
            this.tsmiBiz.Text = "공사(사업) 관리";
            // 
            // tsmiBizNew
            // 
            this.tsmiBizNew.Image = global::ElmeLix.Properties.Resources.ico_construct;
            this.tsmiBizNew.Name = "tsmiBizNew";
            this.tsmiBizNew.Size = new System.Drawing.Size(172, 22);
            this.tsmiBizNew.Text = "새 공사(사업) 추가";
            this.tsmiBizNew.Click += new System.EventHandler(this.tsmiBizNew_Click);
            // 
            // tsmiBizList
            // 
            this.tsmiBizList.Image = global::ElmeLix.Properties.Resources.ico_constructlist;
            this.tsmiBizList.Name = "tsmiBizList";
            this.tsmiBizList.Size = new System.Drawing.Size(172, 22);
            this.tsmiBizList.Text = "공사(사업) 목록";
            this.tsmiBizList.Click += new System.EventHandler(this.tsmiBizList_Click);
            // 
            // tsmiPrintRpt
            // 
            this.tsmiPrintRpt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrintRptCom,
            this.tsmiPrintRptSumExcel,
            this.tsmiPrintRptSumPrint,
            this.toolStripMenuItem2,
            this.tsmiPrintEquipSpec,
            this.toolStripMenuItem9,
            this.tsmiPrintCDLabel,
            this.tsmiPrintCDDescript});
            this.tsmiPrintRpt.Name = "tsmiPrintRpt";
            this.tsmiPrintRpt.Size = new System.Drawing.Size(81, 20);
            this.tsmiPrintRpt.Text = "보고서 출력";
            // 
            // tsmiPrintRptCom
            // 
            this.tsmiPrintRptCom.Image = global::ElmeLix.Properties.Resources.ico_printdata;
            this.tsmiPrintRptCom.Name = "tsmiPrintRptCom";
            this.tsmiPrintRptCom.Size = new System.Drawing.Size(254, 22);
            this.tsmiPrintRptCom.Text = "종합 보고서";
            this.tsmiPrintRptCom.Click += new System.EventHandler(this.tsmiPrintRptCom_Click);
            // 
            // tsmiPrintRptSumExcel
            // 
            this.tsmiPrintRptSumExcel.Image = global::ElmeLix.Properties.Resources.ico_outexcel;
            this.tsmiPrintRptSumExcel.Name = "tsmiPrintRptSumExcel";
            this.tsmiPrintRptSumExcel.Size = new System.Drawing.Size(254, 22);
            this.tsmiPrintRptSumExcel.Text = "하수관거 조사 집계표 엑셀 출력";
            this.tsmiPrintRptSumExcel.Click += new System.EventHandler(this.tsmiPrintRptSumExcel_Click);
            // 
            // tsmiPrintRptSumPrint
            // 
            this.tsmiPrintRptSumPrint.Name = "tsmiPrintRptSumPrint";
            this.tsmiPrintRptSumPrint.Size = new System.Drawing.Size(254, 22);
            this.tsmiPrintRptSumPrint.Text = "하수관거 조사 집계표 프린터 출력";
            this.tsmiPrintRptSumPrint.Visible = false;
            this.tsmiPrintRptSumPrint.Click += new System.EventHandler(this.tsmiPrintRptSumPrint_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(251, 6);
            // 
            // tsmiPrintEquipSpec
            // 
            this.tsmiPrintEquipSpec.Image = global::ElmeLix.Properties.Resources.ico_bizlist;
            this.tsmiPrintEquipSpec.Name = "tsmiPrintEquipSpec";
            this.tsmiPrintEquipSpec.Size = new System.Drawing.Size(254, 22);
            this.tsmiPrintEquipSpec.Text = "장비사양서 출력";
            this.tsmiPrintEquipSpec.Click += new System.EventHandler(this.tsmiPrintEquipSpec_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(251, 6);
            // 
            // tsmiPrintCDLabel
            // 
            this.tsmiPrintCDLabel.Name = "tsmiPrintCDLabel";
            this.tsmiPrintCDLabel.Size = new System.Drawing.Size(254, 22);
            this.tsmiPrintCDLabel.Text = "CD-ROM 라벨";
            this.tsmiPrintCDLabel.Click += new System.EventHandler(this.tsmiPrintCDLabel_Click);
            // 
            // tsmiPrintCDDescript
            // 
            this.tsmiPrintCDDescript.Name = "tsmiPrintCDDescript";
            this.tsmiPrintCDDescript.Size = new System.Drawing.Size(254, 22);
            this.tsmiPrintCDDescript.Text = "CD-ROM 보고 명세표";
            this.tsmiPrintCDDescript.Click += new System.EventHandler(this.tsmiPrintCDDescript_Click);
            // 
            // tsmiNet
            // 
            this.tsmiNet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNetLogin,
            this.tsmiNetLogout});
            this.tsmiNet.Name = "tsmiNet";
            this.tsmiNet.Size = new System.Drawing.Size(107, 20);
            this.tsmiNet.Text = "네트워크/인터넷";
            // 
            // tsmiNetLogin
            // 
            this.tsmiNetLogin.Image = global::ElmeLix.Properties.Resources.ico_online;
            this.tsmiNetLogin.Name = "tsmiNetLogin";
            this.tsmiNetLogin.Size = new System.Drawing.Size(118, 22);
            this.tsmiNetLogin.Text = "로그인";
            this.tsmiNetLogin.Click += new System.EventHandler(this.tsmiNetLogin_Click);
            // 
            // tsmiNetLogout
            // 
            this.tsmiNetLogout.Image = global::ElmeLix.Properties.Resources.ico_logout;
            this.tsmiNetLogout.Name = "tsmiNetLogout";
            this.tsmiNetLogout.Size = new System.Drawing.Size(118, 22);
            this.tsmiNetLogout.Text = "로그아웃";
            this.tsmiNetLogout.Click += new System.EventHandler(this.tsmiNetLogout_Click);
            // 
            // tsmiTool
            // 
            this.tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCustomers,
            this.tsmiToolXML,
            this.toolStripMenuItem7,
            this.tsmiAutoFinder,
            this.tsmiCreateCD,
            this.toolStripMenuItem8,
            this.tsmiConfigComm});
            this.tsmiTool.Name = "tsmiTool";
            this.tsmiTool.Size = new System.Drawing.Size(95, 20);
            this.tsmiTool.Text = "도구/환경설정";
            // 
            // tsmiCustomers
            // 
            this.tsmiCustomers.Image = global::ElmeLix.Properties.Resources.ico_order;
            this.tsmiCustomers.Name = "tsmiCustomers";
            this.tsmiCustomers.Size = new System.Drawing.Size(136, 22);
            this.tsmiCustomers.Text = "발주처 관리";
            this.tsmiCustomers.Click += new System.EventHandler(this.tsmiCustomers_Click);
            // 
            // tsmiToolXML
            // 
            this.tsmiToolXML.Enabled = false;
            this.tsmiToolXML.Image = global::ElmeLix.Properties.Resources.ico_outxml;
            this.tsmiToolXML.Name = "tsmiToolXML";
            this.tsmiToolXML.Size = new System.Drawing.Size(136, 22);
            this.tsmiToolXML.Text = "XML 편집기";
            this.tsmiToolXML.Click += new System.EventHandler(this.tsmiToolXML_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiAutoFinder
            // 
            this.tsmiAutoFinder.Image = global::ElmeLix.Properties.Resources.avi_autocapture;
            this.tsmiAutoFinder.Name = "tsmiAutoFinder";
            this.tsmiAutoFinder.Size = new System.Drawing.Size(136, 22);
            this.tsmiAutoFinder.Text = "오토파인더";
            this.tsmiAutoFinder.Click += new System.EventHandler(this.tsmiAutoFinder_Click);
            // 
            // tsmiCreateCD
            // 
            this.tsmiCreateCD.Enabled = false;
            this.tsmiCreateCD.Image = global::ElmeLix.Properties.Resources.ico_cd;
            this.tsmiCreateCD.Name = "tsmiCreateCD";
            this.tsmiCreateCD.Size = new System.Drawing.Size(136, 22);
            this.tsmiCreateCD.Text = "CD 제작";
            this.tsmiCreateCD.Click += new System.EventHandler(this.tsmiCreateCD_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiConfigComm
            // 
            this.tsmiConfigComm.Image = global::ElmeLix.Properties.Resources.ico_config;
            this.tsmiConfigComm.Name = "tsmiConfigComm";
            this.tsmiConfigComm.Size = new System.Drawing.Size(136, 22);
            this.tsmiConfigComm.Text = "환경설정";
            this.tsmiConfigComm.Click += new System.EventHandler(this.tsmiConfigComm_Click);
            // 
            // tsmiWin
            // 
            this.tsmiWin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiWinHCheckers,
            this.tsmiWinVCheckers,
            this.tsmiWinStairs});
            this.tsmiWin.Name = "tsmiWin";
            this.tsmiWin.Size = new System.Drawing.Size(29, 20);
            this.tsmiWin.Text = "창";
            // 
            // tsmiWinHCheckers
            // 
            this.tsmiWinHCheckers.Image = global::ElmeLix.Properties.Resources.ico_wincv;
            this.tsmiWinHCheckers.Name = "tsmiWinHCheckers";
            this.tsmiWinHCheckers.Size = new System.Drawing.Size(174, 22);
            this.tsmiWinHCheckers.Text = "가로 바둑판식 배열";
            this.tsmiWinHCheckers.Click += new System.EventHandler(this.tsmiWinHCheckers_Click);
            // 
            // tsmiWinVCheckers
            // 
            this.tsmiWinVCheckers.Image = global::ElmeLix.Properties.Resources.ico_winch;
            this.tsmiWinVCheckers.Name = "tsmiWinVCheckers";
            this.tsmiWinVCheckers.Size = new System.Drawing.Size(174, 22);
            this.tsmiWinVCheckers.Text = "세로 바둑판식 배열";
            this.tsmiWinVCheckers.Click += new System.EventHandler(this.tsmiWinVCheckers_Click);
            // 
            // tsmiWinStairs
            // 
            this.tsmiWinStairs.Image = global::ElmeLix.Properties.Resources.ico_windows;
            this.tsmiWinStairs.Name = "tsmiWinStairs";
            this.tsmiWinStairs.Size = new System.Drawing.Size(174, 22);
            this.tsmiWinStairs.Text = "계단식 배열";
            this.tsmiWinStairs.Click += new System.EventHandler(this.tsmiWinStairs_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpSite,
            this.toolStripMenuItem1,
            this.tsmiHelpAbout,
            this.tsmiHelpUpdate,
            this.toolStripMenuItem6,
            this.tsmiSiteCyvibex,
            this.tsmiSiteTap});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(107, 20);
            this.tsmiHelp.Text = "도움말/업데이트";
            // 
            // tsmiHelpSite
            // 
            this.tsmiHelpSite.Image = global::ElmeLix.Properties.Resources.ico_helpweb;
            this.tsmiHelpSite.Name = "tsmiHelpSite";
            this.tsmiHelpSite.Size = new System.Drawing.Size(218, 22);
            this.tsmiHelpSite.Text = "도움말 사이트";
            this.tsmiHelpSite.Click += new System.EventHandler(this.tsmiHelpSite_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(215, 6);
            // 
            // tsmiHelpAbout
            // 
            this.tsmiHelpAbout.Name = "tsmiHelpAbout";
            this.tsmiHelpAbout.Size = new System.Drawing.Size(218, 22);
            this.tsmiHelpAbout.Text = "프로그램에 대하여";
            this.tsmiHelpAbout.Click += new System.EventHandler(this.tsmiHelpAbout_Click);
            // 
            // tsmiHelpUpdate
            // 
            this.tsmiHelpUpdate.Image = global::ElmeLix.Properties.Resources.ico_updateapp;
            this.tsmiHelpUpdate.Name = "tsmiHelpUpdate";
            this.tsmiHelpUpdate.Size = new System.Drawing.Size(218, 22);
            this.tsmiHelpUpdate.Text = "프로그램 업데이트";
            this.tsmiHelpUpdate.Click += new System.EventHandler(this.tsmiHelpUpdate_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(215, 6);
            // 
            // tsmiSiteCyvibex
            // 
            this.tsmiSiteCyvibex.Name = "tsmiSiteCyvibex";
            this.tsmiSiteCyvibex.Size = new System.Drawing.Size(218, 22);
            this.tsmiSiteCyvibex.Text = "관리기관 홈페이지";
            this.tsmiSiteCyvibex.Click += new System.EventHandler(this.tsmiSiteCyvibex_Click);
            // 
            // tsmiSiteTap
            // 
            this.tsmiSiteTap.Name = "tsmiSiteTap";
            this.tsmiSiteTap.Size = new System.Drawing.Size(218, 22);
            this.tsmiSiteTap.Text = "파이프에셋 홈페이지";
            this.tsmiSiteTap.Click += new System.EventHandler(this.tsmiSiteTap_Click);
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.Color.White;
            this.tsMain.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.toolStripSeparator1,
            this.tsbProjOpen,
            this.tsbProjSaveAs,
            this.tsbProjManageRptPC,
            this.tsbProjManageRptNet,
            this.toolStripSeparator2,
            this.tsbBizNew,
            this.tsbBizList,
            this.toolStripSeparator5,
            this.tsbPrintRpt,
            this.toolStripSeparator3,
            this.tsbNetLogin,
            this.tsbNetLogout,
            this.toolStripSeparator4,
            this.tsbCustomers,
            this.tsbAutoFinder,
            this.toolStripSeparator7,
            this.tsbConfigComm,
            this.tsbUpdate,
            this.toolStripSeparator6,
            this.tsbWin,
            this.tsbHelper,
            this.toolStripSeparator8,
            this.toolStripLabel1,
            this.toolStripLabel2});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1185, 25);
            this.tsMain.TabIndex = 3;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(23, 22);
            this.tsbExit.Text = "종료";
            this.tsbExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProjOpen
            // 
            this.tsbProjOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProjOpen.Image = global::ElmeLix.Properties.Resources.ico_fileopen;
            this.tsbProjOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProjOpen.Name = "tsbProjOpen";
            this.tsbProjOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbProjOpen.Text = "프로젝트 열기";
            this.tsbProjOpen.Click += new System.EventHandler(this.tsmiProjOpen_Click);
            // 
            // tsbProjSaveAs
            // 
            this.tsbProjSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProjSaveAs.Image = global::ElmeLix.Properties.Resources.ico_savedata;
            this.tsbProjSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProjSaveAs.Name = "tsbProjSaveAs";
            this.tsbProjSaveAs.Size = new System.Drawing.Size(23, 22);
            this.tsbProjSaveAs.Text = "프로젝트 다른 이름으로 저장";
            this.tsbProjSaveAs.Click += new System.EventHandler(this.tsmiProjSaveAs_Click);
            // 
            // tsbProjManageRptPC
            // 
            this.tsbProjManageRptPC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProjManageRptPC.Image = global::ElmeLix.Properties.Resources.ico_pcdb;
            this.tsbProjManageRptPC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProjManageRptPC.Name = "tsbProjManageRptPC";
            this.tsbProjManageRptPC.Size = new System.Drawing.Size(23, 22);
            this.tsbProjManageRptPC.Text = "프로젝트 내보내기/합치기 (내컴퓨터)";
            this.tsbProjManageRptPC.Click += new System.EventHandler(this.tsmiProjManageRptPC_Click);
            // 
            // tsbProjManageRptNet
            // 
            this.tsbProjManageRptNet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProjManageRptNet.Image = global::ElmeLix.Properties.Resources.ico_webdb;
            this.tsbProjManageRptNet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProjManageRptNet.Name = "tsbProjManageRptNet";
            this.tsbProjManageRptNet.Size = new System.Drawing.Size(23, 22);
            this.tsbProjManageRptNet.Text = "프로젝트 내보내기/합치기 (인터넷)";
            this.tsbProjManageRptNet.Click += new System.EventHandler(this.tsmiProjManageRptNet_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBizNew
            // 
            this.tsbBizNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBizNew.Image = global::ElmeLix.Properties.Resources.ico_construct;
            this.tsbBizNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBizNew.Name = "tsbBizNew";
            this.tsbBizNew.Size = new System.Drawing.Size(23, 22);
            this.tsbBizNew.Text = "새로운 공사 추가";
            this.tsbBizNew.Click += new System.EventHandler(this.tsmiBizNew_Click);
            // 
            // tsbBizList
            // 
            this.tsbBizList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBizList.Image = global::ElmeLix.Properties.Resources.ico_constructlist;
            this.tsbBizList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBizList.Name = "tsbBizList";
            this.tsbBizList.Size = new System.Drawing.Size(23, 22);
            this.tsbBizList.Text = "공사 목록";
            this.tsbBizList.BackColor = Color.Gold;
            this.tsbBizList.Click += new System.EventHandler(this.tsmiBizList_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrintRpt
            // 
            this.tsbPrintRpt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintRpt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrintRptCom,
            this.tsbPrintRptSum,
            this.toolStripMenuItem5,
            this.tsbPrintCDLabel,
            this.tsbPrintCDDescript});
            this.tsbPrintRpt.Image = global::ElmeLix.Properties.Resources.ico_printdata;
            this.tsbPrintRpt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintRpt.Name = "tsbPrintRpt";
            this.tsbPrintRpt.Size = new System.Drawing.Size(32, 22);
            this.tsbPrintRpt.Text = "Print Report";
            // 
            // tsbPrintRptCom
            // 
            this.tsbPrintRptCom.Name = "tsbPrintRptCom";
            this.tsbPrintRptCom.Size = new System.Drawing.Size(189, 22);
            this.tsbPrintRptCom.Text = "종합 보고서";
            this.tsbPrintRptCom.Click += new System.EventHandler(this.tsmiPrintRptCom_Click);
            // 
            // tsbPrintRptSum
            // 
            this.tsbPrintRptSum.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrintRptSumPrint,
            this.tsbPrintRptSumExcel});
            this.tsbPrintRptSum.Name = "tsbPrintRptSum";
            this.tsbPrintRptSum.Size = new System.Drawing.Size(189, 22);
            this.tsbPrintRptSum.Text = "하수관거 조사 집계표";
            // 
            // tsbPrintRptSumPrint
            // 
            this.tsbPrintRptSumPrint.Name = "tsbPrintRptSumPrint";
            this.tsbPrintRptSumPrint.Size = new System.Drawing.Size(174, 22);
            this.tsbPrintRptSumPrint.Text = "집계표 프린터 출력";
            this.tsbPrintRptSumPrint.Click += new System.EventHandler(this.tsmiPrintRptSumPrint_Click);
            // 
            // tsbPrintRptSumExcel
            // 
            this.tsbPrintRptSumExcel.Name = "tsbPrintRptSumExcel";
            this.tsbPrintRptSumExcel.Size = new System.Drawing.Size(174, 22);
            this.tsbPrintRptSumExcel.Text = "집계표 엑셀 출력";
            this.tsbPrintRptSumExcel.Click += new System.EventHandler(this.tsmiPrintRptSumExcel_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(186, 6);
            // 
            // tsbPrintCDLabel
            // 
            this.tsbPrintCDLabel.Name = "tsbPrintCDLabel";
            this.tsbPrintCDLabel.Size = new System.Drawing.Size(189, 22);
            this.tsbPrintCDLabel.Text = "CD-ROM 라벨";
            this.tsbPrintCDLabel.Click += new System.EventHandler(this.tsmiPrintCDLabel_Click);
            // 
            // tsbPrintCDDescript
            // 
            this.tsbPrintCDDescript.Name = "tsbPrintCDDescript";
            this.tsbPrintCDDescript.Size = new System.Drawing.Size(189, 22);
            this.tsbPrintCDDescript.Text = "CD-ROM 보고 명세표";
            this.tsbPrintCDDescript.Click += new System.EventHandler(this.tsmiPrintCDDescript_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbNetLogin
            // 
            this.tsbNetLogin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNetLogin.Image = global::ElmeLix.Properties.Resources.ico_online;
            this.tsbNetLogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNetLogin.Name = "tsbNetLogin";
            this.tsbNetLogin.Size = new System.Drawing.Size(23, 22);
            this.tsbNetLogin.Text = "로그인";
            this.tsbNetLogin.Click += new System.EventHandler(this.tsmiNetLogin_Click);
            // 
            // tsbNetLogout
            // 
            this.tsbNetLogout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNetLogout.Enabled = false;
            this.tsbNetLogout.Image = global::ElmeLix.Properties.Resources.ico_logout;
            this.tsbNetLogout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNetLogout.Name = "tsbNetLogout";
            this.tsbNetLogout.Size = new System.Drawing.Size(23, 22);
            this.tsbNetLogout.Text = "로그아웃";
            this.tsbNetLogout.Click += new System.EventHandler(this.tsmiNetLogout_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCustomers
            // 
            this.tsbCustomers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCustomers.Image = global::ElmeLix.Properties.Resources.ico_order;
            this.tsbCustomers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCustomers.Name = "tsbCustomers";
            this.tsbCustomers.Size = new System.Drawing.Size(23, 22);
            this.tsbCustomers.Text = "발주처관리";
            this.tsbCustomers.Click += new System.EventHandler(this.tsmiCustomers_Click);
            // 
            // tsbAutoFinder
            // 
            this.tsbAutoFinder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAutoFinder.Image = global::ElmeLix.Properties.Resources.avi_autocapture;
            this.tsbAutoFinder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAutoFinder.Name = "tsbAutoFinder";
            this.tsbAutoFinder.Size = new System.Drawing.Size(23, 22);
            this.tsbAutoFinder.Text = "오토파인더";
            this.tsbAutoFinder.Click += new System.EventHandler(this.tsmiAutoFinder_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbConfigComm
            // 
            this.tsbConfigComm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbConfigComm.Image = global::ElmeLix.Properties.Resources.ico_config;
            this.tsbConfigComm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfigComm.Name = "tsbConfigComm";
            this.tsbConfigComm.Size = new System.Drawing.Size(23, 22);
            this.tsbConfigComm.Text = "환경설정";
            this.tsbConfigComm.Click += new System.EventHandler(this.tsmiConfigComm_Click);
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUpdate.Image = global::ElmeLix.Properties.Resources.ico_updateapp;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(23, 22);
            this.tsbUpdate.Text = "프로그램 업데이트";
            this.tsbUpdate.Click += new System.EventHandler(this.tsmiHelpUpdate_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbWin
            // 
            this.tsbWin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbWin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbWinHCheckers,
            this.tsbWinVCheckers,
            this.tsbWinStairs});
            this.tsbWin.Image = global::ElmeLix.Properties.Resources.ico_windows;
            this.tsbWin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWin.Name = "tsbWin";
            this.tsbWin.Size = new System.Drawing.Size(29, 22);
            this.tsbWin.Text = "Window";
            // 
            // tsbWinHCheckers
            // 
            this.tsbWinHCheckers.Image = global::ElmeLix.Properties.Resources.ico_wincv;
            this.tsbWinHCheckers.Name = "tsbWinHCheckers";
            this.tsbWinHCheckers.Size = new System.Drawing.Size(174, 22);
            this.tsbWinHCheckers.Text = "가로 바둑판식 배열";
            this.tsbWinHCheckers.Click += new System.EventHandler(this.tsmiWinHCheckers_Click);
            // 
            // tsbWinVCheckers
            // 
            this.tsbWinVCheckers.Image = global::ElmeLix.Properties.Resources.ico_winch;
            this.tsbWinVCheckers.Name = "tsbWinVCheckers";
            this.tsbWinVCheckers.Size = new System.Drawing.Size(174, 22);
            this.tsbWinVCheckers.Text = "세로 바둑판식 배열";
            this.tsbWinVCheckers.Click += new System.EventHandler(this.tsmiWinVCheckers_Click);
            // 
            // tsbWinStairs
            // 
            this.tsbWinStairs.Image = global::ElmeLix.Properties.Resources.ico_windows;
            this.tsbWinStairs.Name = "tsbWinStairs";
            this.tsbWinStairs.Size = new System.Drawing.Size(174, 22);
            this.tsbWinStairs.Text = "계단식 배열";
            this.tsbWinStairs.Click += new System.EventHandler(this.tsmiWinStairs_Click);
            // 
            // tsbHelper
            // 
            this.tsbHelper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHelper.Image = global::ElmeLix.Properties.Resources.ico_helpweb;
            this.tsbHelper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelper.Name = "tsbHelper";
            this.tsbHelper.Size = new System.Drawing.Size(23, 22);
            this.tsbHelper.Text = "도움말 사이트";
            this.tsbHelper.Click += new System.EventHandler(this.tsmiHelpSite_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(165, 22);
            this.toolStripLabel1.Text = "본 프로그램 '파이프에셋'는";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel2.Image")));
            this.toolStripLabel2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(177, 22);
            this.toolStripLabel2.Text = "에서 관리합니다.";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblWork,
            this.tslblNetwork,
            this.tslbUserID,
            this.tslbAboutCoin,
            this.tslbCoin,
            this.tslblProject});
            this.statusStrip1.Location = new System.Drawing.Point(0, 604);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1185, 25);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tslblWork
            // 
            this.tslblWork.ActiveLinkColor = System.Drawing.Color.Red;
            this.tslblWork.AutoSize = false;
            this.tslblWork.ForeColor = System.Drawing.Color.DarkBlue;
            this.tslblWork.Image = global::ElmeLix.Properties.Resources.ico_time;
            this.tslblWork.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslblWork.Margin = new System.Windows.Forms.Padding(4);
            this.tslblWork.Name = "tslblWork";
            this.tslblWork.Size = new System.Drawing.Size(220, 17);
            this.tslblWork.Text = "작업";
            this.tslblWork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslblNetwork
            // 
            this.tslblNetwork.ActiveLinkColor = System.Drawing.Color.Red;
            this.tslblNetwork.AutoSize = false;
            this.tslblNetwork.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblNetwork.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tslblNetwork.Image = global::ElmeLix.Properties.Resources.ico_online;
            this.tslblNetwork.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslblNetwork.Margin = new System.Windows.Forms.Padding(4);
            this.tslblNetwork.Name = "tslblNetwork";
            this.tslblNetwork.Size = new System.Drawing.Size(100, 17);
            this.tslblNetwork.Text = "오프라인";
            this.tslblNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslbUserID
            // 
            this.tslbUserID.AutoSize = false;
            this.tslbUserID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tslbUserID.Image = global::ElmeLix.Properties.Resources.ico_group;
            this.tslbUserID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslbUserID.Name = "tslbUserID";
            this.tslbUserID.Size = new System.Drawing.Size(140, 20);
            this.tslbUserID.Text = "사용자 :";
            this.tslbUserID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslbAboutCoin
            // 
            this.tslbAboutCoin.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tslbAboutCoin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tslbAboutCoin.Image = global::ElmeLix.Properties.Resources.ico_coin;
            this.tslbAboutCoin.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tslbAboutCoin.Name = "tslbAboutCoin";
            this.tslbAboutCoin.Size = new System.Drawing.Size(53, 19);
            this.tslbAboutCoin.Text = "코인 :";
            // 
            // tslbCoin
            // 
            this.tslbCoin.AutoSize = false;
            this.tslbCoin.BackColor = System.Drawing.SystemColors.Control;
            this.tslbCoin.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslbCoin.ForeColor = System.Drawing.Color.Blue;
            this.tslbCoin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslbCoin.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.tslbCoin.Name = "tslbCoin";
            this.tslbCoin.Size = new System.Drawing.Size(90, 17);
            this.tslbCoin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslblProject
            // 
            this.tslblProject.BackColor = System.Drawing.SystemColors.Control;
            this.tslblProject.ForeColor = System.Drawing.Color.DarkGreen;
            this.tslblProject.Image = global::ElmeLix.Properties.Resources.ico_projfile;
            this.tslblProject.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslblProject.Margin = new System.Windows.Forms.Padding(4);
            this.tslblProject.Name = "tslblProject";
            this.tslblProject.Size = new System.Drawing.Size(101, 17);
            this.tslblProject.Text = "현재 프로젝트:";
            this.tslblProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslblProject.ToolTipText = "Current Database";
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::ElmeLix.Properties.Resources.background;
            this.ClientSize = new System.Drawing.Size(1185, 629);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.msMain;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AppName";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiBiz;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tslblWork;
        public System.Windows.Forms.ToolStripStatusLabel tslblNetwork;
        private System.Windows.Forms.ToolStripMenuItem tsmiBizList;
        private System.Windows.Forms.ToolStripMenuItem tsmiNet;
        private System.Windows.Forms.ToolStripMenuItem tsmiNetLogout;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintRpt;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintRptCom;
        private System.Windows.Forms.ToolStripButton tsbHelper;
        private System.Windows.Forms.ToolStripMenuItem tsmiWin;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinHCheckers;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinStairs;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpSite;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiBizNew;
        private System.Windows.Forms.ToolStripStatusLabel tslblProject;
        private System.Windows.Forms.ToolStripStatusLabel tslbCoin;
        private System.Windows.Forms.ToolStripButton tsbProjOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbBizNew;
        private System.Windows.Forms.ToolStripButton tsbBizList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbNetLogin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSplitButton tsbPrintRpt;
        private System.Windows.Forms.ToolStripMenuItem tsbPrintRptCom;
        private System.Windows.Forms.ToolStripMenuItem tsbPrintRptSum;
        private System.Windows.Forms.ToolStripMenuItem tsbPrintRptSumPrint;
        private System.Windows.Forms.ToolStripMenuItem tsbPrintRptSumExcel;
        private System.Windows.Forms.ToolStripButton tsbConfigComm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinVCheckers;
        private System.Windows.Forms.ToolStripDropDownButton tsbWin;
        private System.Windows.Forms.ToolStripMenuItem tsbWinHCheckers;
        private System.Windows.Forms.ToolStripMenuItem tsbWinVCheckers;
        private System.Windows.Forms.ToolStripMenuItem tsbWinStairs;
        private System.Windows.Forms.ToolStripMenuItem tsmiTool;
        private System.Windows.Forms.ToolStripMenuItem tsmiToolXML;
        private System.Windows.Forms.ToolStripMenuItem tsmiNetLogin;
        private System.Windows.Forms.ToolStripButton tsbProjManageRptPC;
        private System.Windows.Forms.ToolStripButton tsbProjManageRptNet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbProjSaveAs;
        private System.Windows.Forms.ToolStripButton tsbNetLogout;
        private System.Windows.Forms.ToolStripStatusLabel tslbAboutCoin;
        private System.Windows.Forms.ToolStripMenuItem tsmiCustomers;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpUpdate;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripButton tsbCustomers;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintCDLabel;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintCDDescript;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem tsbPrintCDLabel;
        private System.Windows.Forms.ToolStripMenuItem tsbPrintCDDescript;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsmiSiteTap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoFinder;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripButton tsbAutoFinder;
        private System.Windows.Forms.ToolStripMenuItem tsmiConfigComm;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateCD;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintRptSumExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintRptSumPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiSiteCyvibex;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintEquipSpec;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem tsmiProj;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjManageRptPC;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjManageRptNet;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripStatusLabel tslbUserID;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
