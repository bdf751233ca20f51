using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Net;
using ElmeLix.Data;
using Microsoft.Win32;
using System.Management;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 프로그램 메인 폼
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();

            //서버통신
            NetClient.Instance.SetParent(this);
        }

        /// <summary>
        /// 프로그램 메인폼 로드
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // 프로그램명 표시
            this.Text = Constant.AppName;

            // Startup order matters. The XML must load before LoadCfgCommon and
            // LoadDatasourceString read it. DataSource must be set before it is saved back and
            // before DBHelper reads column types from the three tables. Login runs before
            // ChangeConnStatus so the buttons reflect the connection result.
            try
            {
                //configration file load
                XmlData.Instance.LoadXml();

                // 프로그램 설정값 읽어오기
                LoadCfgCommon();

                // 작업 데이터베이스 읽기
                LoadDatasourceString();

                //XML 관리용 파일...
                XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);

                // OLE 연결
                DBHelper.LoadSQLColumnsType( Constant.Provider, Constant.DataSource, new string[] { "사업정보", "보고서정보", "이상정보" });

                // 로그인 확인
                ShowFrmLogin();

                // 온라인/오프라인 상태에 따른 버튼 사용가능 처리
                ChangeConnStatus();
            }
            catch (Exception ex)
            {
                // Any failure during startup shows the message and ends the program, so the main
                // window never runs half-configured.
                MessageBox.Show(ex.Message);
                Application.Exit();
                return;
            }
        }

        /// <summary>
        /// 프로그램 종료 처리
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Net Disconnect
            NetClient.Instance.Disconnect();
        }

        /// <summary>
        /// 업데이트 확인
        /// </summary>
        public void CheckUpdate()
        {
            MySqlConnection sqlConn = null;
            MySqlDataReader sqlReader = null;
            StreamReader sr = null;

            try
            {
                // 현재 버전 읽어오기
                string dat_path = Constant.AppPath + "\\version.dat";
                // A missing version.dat throws here and ends in the catch below with its message.
                sr = File.OpenText(dat_path);

                string version = sr.ReadLine();
                sr.Close();

                // ReadLine returns null when version.dat is empty.
                if (version == null)
                {
                    MessageBox.Show("can't read \'version.dat\' file");
                    return;
                }

                // 조건절에 그대로 들어가므로 숫자 형식만 허용
                decimal versionNumber;
                // With AllowDecimalPoint alone, signs, spaces and group separators are rejected.
                // For example, "3.1" and "20140312" pass, while "-3", " 3.1" and "3,100" fail. The
                // raw version string is used in the condition below only because this check
                // passed.
                if (!decimal.TryParse(version, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out versionNumber))
                {
                    MessageBox.Show("can't read \'version.dat\' file");
                    return;
                }

                // 서버에서 DB를 읽어서 비교
                string cond = "lang=" + Constant.LocalLang + " AND regdate > " + version;
                // The local language and version go straight into the condition. For version "3.1"
                // it reads "lang=<LocalLang> AND regdate > 3.1". Any matching updatefile row means
                // a newer build exists.
                if (MySqlAdmin.Instance.GetRowCnt("updatefile", cond) > 0)
                {
                    if (MessageBox.Show("최신 버젼이 존재합니다.\r\n업데이트 하시겠습니까?", "확인",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The updater gets server IP, current version and language in that order,
                        // joined with '#'. The program exits right after starting it.
                        Process.Start(new ProcessStartInfo(Constant.AppPath + "/AutoUpdate.exe") { Arguments = Constant.ServerIP + "#" + version + "#" + Constant.LocalLang });
                        Application.Exit();
                    }
                }
                else
                {
                    MessageBox.Show("현재 프로그램은 최신 버젼입니다.", "확인", MessageBoxButtons.OK);
                    return;
                }

                // Reached only when a newer version exists, whether or not the user agreed to
                // update. The up-to-date branch returns first.
                Constant.AppVersion = version;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Closes the reader on paths that fail before the explicit Close above. Closing it
                // a second time has no effect.
                if (sr != null)
                    sr.Close();

                if (sqlReader != null)
                    sqlReader.Close();

                sqlReader = null;

                if (sqlConn != null)
                    sqlConn.Close();

                sqlConn = null;
            }
        }

        /// <summary>
        /// Static. 전역으로 사용되는 환경변수 (DLL용 SetConfigString 에 맞춤)
        /// </summary>
        public static void LoadCfgCommon()
        {
            // Must run after XmlData.LoadXml. Both credentials come from the "Network" section of
            // the configuration XML.
            NetClient.Instance.UserID = XmlData.Instance.GetConfigString("Network", "UserID"); ;
            NetClient.Instance.UserPwd = XmlData.Instance.GetConfigString("Network", "UserPwd");
            Constant.ServerIP = XmlData.Instance.GetConfigString("Network", "ServerIP");

            // These four flags are fixed here and not read from the XML. ShowBiz = true makes
            // UpdateConnected open the job list after each connect.
            Constant.ShowGroup = false;
            Constant.AutoUpdate = false;
            Constant.ShowBiz = true;
            Constant.AutoSave = true;
        }

        /// <summary>
        /// 설정 XML에서 읽어온 데이터베이스 경로로 작업 데이터베이스를 지정합니다.
        /// </summary>
        private void LoadDatasourceString()
        {
            //프로그램용 DataSource 만들기
            Constant.Provider = "Microsoft.ACE.OLEDB.12.0";

            string xml_db = XmlData.Instance.GetConfigString("Network", "Database");
            // Falls back to cyvibex.mdb in DBFolder when the configured path is empty or the file
            // no longer exists. Load then writes whichever path was chosen back to the XML.
            if ((xml_db.Length > 0) & File.Exists(xml_db))
            {
                Constant.DataSource = xml_db;
            }
            else
            {
                Constant.DataSource = Constant.DBFolder + "\\cyvibex.mdb";
            }


            tslblProject.Text = "프로젝트 : " + Constant.DataSource;
        }

        /// <summary>
        /// 로그인 화면 띄우기
        /// </summary>
        public void ShowFrmLogin()
        {
            // Does nothing when already connected, so calling it again after a connect is
            // harmless.
            if (!NetClient.Instance.IsConnected)
            {
                FrmLogin frm = new FrmLogin();

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    tslbUserID.Text = "사용자 : " + NetClient.Instance.UserID;
                    // The port is Constant.ServerPort. The credentials are the ones NetClient
                    // holds after the dialog closes.
                    NetClient.Instance.Connect(Constant.ServerIP, Constant.ServerPort, NetClient.Instance.UserID, NetClient.Instance.UserPwd);
                }
                else
                {
                    // Cancelling the login ends the program. This also applies when the prompt
                    // comes from UpdateDisconnected.
                    NetClient.Instance.Dispose();
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// 프로그램종료 처리
        /// </summary>
        public void AppExit()
        {
            if (MessageBox.Show("종료하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Application.Exit raises FormClosing, which calls Disconnect again on this path.
                NetClient.Instance.Disconnect();
                Application.Exit();
            }
        }

        /// <summary>
        /// 새프로젝트 생성
        /// </summary>
        private void NewProject()
        {
            try
            {
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.InitialDirectory = Constant.DBFolder;
                // OverwritePrompt is off, but File.Copy below is called with overwrite false.
                // Picking an existing file throws, the catch shows the error, and no existing
                // project is ever replaced.
                sfd.OverwritePrompt = false;
                sfd.FileName = "cyvibex_" + Utility.GetDateNowStringLY();
                sfd.Filter = "프로젝트(*.mdb)|*.mdb";

                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // New projects are copies of the cyvibex.mdb.org template in DBFolder, which
                    // must exist.
                    File.Copy(Constant.DBFolder + "\\cyvibex.mdb.org", sfd.FileName, false);
                    // Keep this order: store the new path, close the child forms and reset
                    // OleGate, and only then open FrmBiz. No child form then outlives the switch
                    // of DataSource.
                    Constant.DataSource = sfd.FileName;

                    XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);
                    tslblProject.Text = "프로젝트 : " + Constant.DataSource;

                    //모든 Child폼 종료
                    Utility.CloseAllMdiChild(this);
                    fenriza.daolib.core.OleGate.ResetInstance();
                    ShowFrmBiz();                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 기존 프로젝트 열기
        /// </summary>
        private void OpenProject()
        {
            try
            {
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.Title = "Open Project File...";
                ofd.InitialDirectory = Constant.DBFolder;
                ofd.Filter = "프로젝트(*.mdb;*.accdb)|*.mdb;*.accdb";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Exact, case-sensitive comparison of full paths.
                    if (ofd.FileName == Constant.DataSource)
                    {
                        MessageBox.Show("현재 사용중인 프로젝트(*.mdb)입니다. 다른 프로젝트(*.mdb)를 선택해주세요");
                        return;
                    }
                    else
                    {
                        // Same switch sequence as NewProject: save the path, close the child
                        // forms, reset OleGate, reopen FrmBiz.
                        Constant.DataSource = ofd.FileName;

                        XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);
                        tslblProject.Text = "프로젝트 : " + Constant.DataSource;

                        //모든 Child폼 종료
                        Utility.CloseAllMdiChild(this);
                        fenriza.daolib.core.OleGate.ResetInstance();
                        ShowFrmBiz();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 프로젝트 다른 이름으로 저장
        /// </summary>
        private void SaveProjAs()
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.InitialDirectory = Constant.DBFolder;
            sfd.FileName = "backup_" + Utility.GetDateNowStringLY();
            sfd.Filter = "프로젝트(*.mdb)|*.mdb";

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Copies the working database over any chosen file. The program keeps using the
                // original DataSource, not the copy.
                File.Copy(Constant.DataSource, sfd.FileName, true);
            }
        }

        /// <summary>
        /// 서버에 연결되었음
        /// </summary>
        public void UpdateConnected(string msg)
        {
            // May be called from a non-UI thread. It re-runs itself synchronously on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateConnectedHandler(UpdateConnected), new object[] { msg });
                return;
            }

            tslblWork.Text = "서버와 연결 되었습니다.";
            tslblNetwork.Text = "온라인 상태";
            tslblNetwork.ForeColor = System.Drawing.Color.Red;

            //포맷에 맞게 코인 활성화
            string new_coin = string.Format("{0:N0}", NetClient.Instance.UserCoin);
            // N0 groups thousands with no decimals, so 12345 shows as "12,345" in the current
            // culture.
            tslbCoin.Text = new_coin;

            // 온라인/오프라인 상태에 따른 버튼 사용가능 처리
            ChangeConnStatus();

            // 자동으로 최근 작업폴더를 보여줌 (Config 변수 읽어서)
            if (Constant.ShowBiz)
                ShowFrmBiz();

            // The notice form opens on every connect, including reconnects. FrmBiz is guarded
            // against duplicates but the notice form is not.
            ShowFrmNotice();
        }

        /// <summary>
        /// 서버 연결 끊김 처리
        /// </summary>
        /// <param name="msg"></param>
        public void UpdateDisconnected(string msg)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    // Invoke failures, such as when the form's handle is gone during shutdown, are
                    // ignored so a late disconnect does not throw.
                    this.Invoke(new UpdateDisconnectedHandler(UpdateDisconnected), new object[] { msg });
                }
                catch { }

                return;
            }

            // Under Mono an Invoke queued before the window closed still runs after it: a late
            // disconnect then has nothing to update and no login to ask for.
            if (this.IsDisposed)
                return;

            tslblWork.Text = "서버와의 연결이 끊겼습니다.";
            tslblNetwork.Text = "오프라인 상태";
            tslblNetwork.ForeColor = System.Drawing.Color.Black;

            // The message is shown before the controls are disabled and the login prompt opens.
            MessageBox.Show(msg);

            // 온라인/오프라인 상태에 따른 버튼 사용가능 처리
            ChangeConnStatus();

            // 로그인 창을 띄운다.
            ShowFrmLogin();
        }

        /// <summary>
        /// PC 데이타 보관/가져오기 화면 띄우기
        /// </summary>
        private void ShowFrmManageRptPC()
        {
            // Does nothing if the form is already an MDI child. Otherwise it asks for
            // confirmation, because every child form is closed before the modal dialog opens. The
            // job list is reopened afterwards.
            if (Utility.HasMdiChild(this, "FrmManageRptPC"))
                return;

            if (MessageBox.Show("현재 진행하던 작업을 중단해야 합니다.\r\n계속 진행하시겠습니까?", "확인",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Utility.CloseAllMdiChild(this);

            try
            {
                FrmManageRptPC frm = new FrmManageRptPC();
                frm.ShowDialog();

                ShowFrmBiz();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 서버 데이타 보관/가져오기 화면 띄우기
        /// </summary>
        private void ShowFrmManageRptNet()
        {
            // Same flow as ShowFrmManageRptPC, for server-side export and merge.
            if (Utility.HasMdiChild(this, "FrmManageRptNet"))
                return;

            if (MessageBox.Show("현재 진행하던 작업을 중단해야 합니다.\r\n계속 진행하시겠습니까?", "확인",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Utility.CloseAllMdiChild(this);

            try
            {
                FrmManageRptNet frm = new FrmManageRptNet();
                frm.ShowDialog();

                ShowFrmBiz();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// XML 코드표 띄우기
        /// </summary>
        private void ShowFrmXMLCode(string sTable)
        {
            try
            {
                FrmXMLCode frm = new FrmXMLCode(this, sTable);
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 공사 목록 폼 띄우기
        /// </summary>
        private void ShowFrmBiz()
        {
            // Single instance: FrmBiz is opened only if no child with that name exists.
            if (!Utility.HasMdiChild(this, "FrmBiz"))
            {
                try
                {
                    FrmBiz frm = new FrmBiz(this);

                    frm.MdiParent = this;
                    frm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 종합 보고서 출력 화면 띄우기
        /// </summary>
        private void ShowFrmPrintCom()
        {
            if (!Utility.HasMdiChild(this, "FrmPrintCom"))
            {
                try
                {
                    FrmPrintCom frm = new FrmPrintCom();
                    frm.MdiParent = this;

                    frm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 하수관거 집계표 프린터출력 화면 페이지
        /// </summary>
        private void ShowFrmPrintSum()
        {
            if (!Utility.HasMdiChild(this, "FrmPrintSum"))
            {
                try
                {
                    FrmPrintSum frm = new FrmPrintSum();
                    frm.MdiParent = this;

                    frm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 하수관거 집계표  엑셀 출력 화면 페이지
        /// </summary>
        private void ShowFrmPrintSumExcel()
        {
            if (!Utility.HasMdiChild(this, "FrmExcelSum"))
            {
                try
                {
                    FrmExcelSum frm = new FrmExcelSum();
                    frm.MdiParent = this;

                    frm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// CD 라벨 출력 화면 페이지
        /// </summary>
        private void ShowFrmPrintCDLabel()
        {
            if (!Utility.HasMdiChild(this, "FrmPrintCDLabel"))
            {
                try
                {
                    FrmPrintCDLabel frm = new FrmPrintCDLabel();
                    frm.MdiParent = this;

                    frm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// CD 보고 명세표 출력 화면 페이지
        /// </summary>
        private void ShowFrmPrintCDDescript()
        {
            if (!Utility.HasMdiChild(this, "FrmPrintCDDescript"))
            {
                try
                {
                    FrmPrintCDDescript frm = new FrmPrintCDDescript();
                    frm.MdiParent = this;

                    frm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 분류 화면 띄우기
        /// </summary>
        private void ShowGroup()
        {
        }

        /// <summary>
        /// 환경 설정 화면 띄우기
        /// </summary>
        private void ShowFrmConfig()
        {
            try
            {
                // No single-instance check, so each call opens another configuration window.
                FrmConfig frm = new FrmConfig();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 공지사항
        /// </summary>
        private void ShowFrmNotice()
        {
            try
            {
                FrmNotice frm = new FrmNotice();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 공사 및 하수관거 정비사업 기초조사 관리 편집기
        /// </summary>
        public void ShowAutoFinder()
        {
            // No single-instance check, so each call opens another AutoFinder window.
            FrmAutoFinder frm = new FrmAutoFinder();
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// 다운로드 받은 프로젝트/임시파일들을 삭제합니다.
        /// </summary>
        private void DeleteTempFiles()
        {
            if (MessageBox.Show("다운로드 받은 프로젝트/임시파일들을 삭제합니다..\r\n정말로 삭제 하시겠습니까?", "확인",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(Constant.AppPath + "\\Temp");
                    // Deletes only the files directly in Temp; subfolders stay. A missing Temp
                    // folder throws and is shown by the catch.
                    FileInfo[] files = di.GetFiles();

                    foreach (FileInfo file in files)
                    {
                        file.Delete();
                    }

                    // Opens the emptied folder in the shell.
                    Process.Start(Constant.AppPath + "\\Temp");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 온라인/오프라인 상태에 따른 버튼 사용가능 처리
        /// </summary>
        public void ChangeConnStatus()
        {
            // May be called from a non-UI thread. Offline, every child form and every top-level
            // menu and toolbar item is disabled. Online, they are all enabled.
            if (this.InvokeRequired)
            {
                this.Invoke(new EnableAppHandler(ChangeConnStatus));
                return;
            }

            if (NetClient.Instance.IsConnected)
            {
                //온라인
                for (int i = 0; i < this.MdiChildren.Length; i++)
                    MdiChildren[i].Enabled = true;

                // The cast holds only while every top-level msMain item is a ToolStripMenuItem. A
                // separator or other item type added there would throw InvalidCastException.
                foreach (ToolStripMenuItem tsmi in msMain.Items)
                {
                    tsmi.Enabled = true;
                }
                foreach (ToolStripItem tsbi in tsMain.Items)
                {
                    tsbi.Enabled = true;
                }

                // Set after the blanket loops so they override them: login and logout are always
                // opposite, and the network export/merge follows the connection.
                tsmiNetLogin.Enabled = false;
                tsbNetLogin.Enabled = false;
                tsmiNetLogout.Enabled = true;
                tsbNetLogout.Enabled = true;
                tsbProjManageRptNet.Enabled = true;
                tsmiProjManageRptNet.Enabled = true;
            }
            else
            {
                //오프라인
                for (int i = 0; i < this.MdiChildren.Length; i++)
                    MdiChildren[i].Enabled = false;

                foreach (ToolStripMenuItem tsmi in msMain.Items)
                {
                    tsmi.Enabled = false;
                }
                foreach (ToolStripItem tsbi in tsMain.Items)
                {
                    tsbi.Enabled = false;
                }

                // The offline counterpart: login enabled, logout and network export/merge
                // disabled.
                tsmiNetLogin.Enabled = true;
                tsbNetLogin.Enabled = true;
                tsmiNetLogout.Enabled = false;
                tsbNetLogout.Enabled = false;
                tsbProjManageRptNet.Enabled = false;
                tsmiProjManageRptNet.Enabled = false;
            }
        }

        /// <summary>
        /// 크로스쓰래드 MsgBox
        /// </summary>
        /// <param name="strMsg"></param>
        public void ShowMsgBox(string strMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowMsgBoxHandler(ShowMsgBox), new object[] { strMsg });
                return;
            }

            MessageBox.Show (strMsg);
        }        

        /// <summary>
        /// 크로스쓰래드 코인 표시 갱신
        /// </summary>
        /// <param name="strNewCoin"></param>
        public void UpdateCoinStatus(string strNewCoin)
        {
            // The text is shown as given, not reformatted with N0 as in UpdateConnected. Any
            // error, including a failed Invoke, is ignored.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateCoinStatusHandler(UpdateCoinStatus), new object[] { strNewCoin });
                }
                else
                {
                    tslbCoin.Text = strNewCoin;
                }
            }
            catch { }
        }

        /// <summary>
        /// 프로젝트 신규생성 메뉴 클릭 시
        /// </summary>
        private void tsmiProjNew_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        /// <summary>
        /// 기존 프로젝트 열기 클릭 시
        /// </summary>
        private void tsmiProjOpen_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        /// <summary>
        /// 프로젝트 다른 이름으로 저장 클릭 시
        /// </summary>
        private void tsmiProjSaveAs_Click(object sender, EventArgs e)
        {
            SaveProjAs();
        }

        /// <summary>
        /// 프로젝트 내보내기/합치기 : PC 클릭 시
        /// </summary>
        private void tsmiProjManageRptPC_Click(object sender, EventArgs e)
        {
            ShowFrmManageRptPC();
        }

        /// <summary>
        /// 프로젝트 내보내기/합치기 : Net 클릭 시
        /// </summary>
        private void tsmiProjManageRptNet_Click(object sender, EventArgs e)
        {
            ShowFrmManageRptNet();
        }

        /// <summary>
        /// 파일.종료 클릭 시
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            AppExit();
        }

        /// <summary>
        /// 공사(사업) 추가 클릭 시
        /// </summary>
        private void tsmiBizNew_Click(object sender, EventArgs e)
        {
            // Opens the job list first if needed, then asks it to open its detail form in Add
            // mode.
            if (Utility.FindMdiChild(this, "FrmBiz") == null)
                ShowFrmBiz();

            ((FrmBiz)Utility.FindMdiChild(this, "FrmBiz")).ShowFrmBizDetails(FormMode.Add);
        }

        /// <summary>
        /// 공사(사업) 목록 클릭 시
        /// </summary>
        private void tsmiBizList_Click(object sender, EventArgs e)
        {
            ShowFrmBiz();
        }

        /// <summary>
        /// 종합 보고서 클릭 시
        /// </summary>
        private void tsmiPrintRptCom_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCom();
        }

        /// <summary>
        /// 하수관거 조사 집계표 프린터출력 시
        /// </summary>
        private void tsmiPrintRptSumPrint_Click(object sender, EventArgs e)
        {
            ShowFrmPrintSum();
        }

        /// <summary>
        /// 장비 사양서 클릭 시
        /// </summary>
        private void tsmiPrintEquipSpec_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL("http://www.sewer-tools.example/download/장비사양서.doc");
        }

        /// <summary>
        /// 하수관거 조사 집계표 엑셀 출력 시
        /// </summary>
        private void tsmiPrintRptSumExcel_Click(object sender, EventArgs e)
        {
            ShowFrmPrintSumExcel();
        }

        /// <summary>
        /// CD-ROM 라벨 클릭 시
        /// </summary>
        private void tsmiPrintCDLabel_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCDLabel();
        }

        /// <summary>
        /// CD-ROM 보고 명세표 클릭 시
        /// </summary>
        private void tsmiPrintCDDescript_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCDDescript();
        }

        /// <summary>
        /// 로그인 클릭 시
        /// </summary>
        private void tsmiNetLogin_Click(object sender, EventArgs e)
        {
            // Already connected: only a message is shown, with no second login.
            if (NetClient.Instance.IsConnected)
            {
                MessageBox.Show("서버와 연결 되었습니다.");
                return;
            }
            ShowFrmLogin();
        }

        /// <summary>
        /// 로그아웃 클릭 시
        /// </summary>
        private void tsmiNetLogout_Click(object sender, EventArgs e)
        {
            NetClient.Instance.Disconnect();
        }

        /// <summary>
        /// 발주처 관리 클릭 시
        /// </summary>
        private void tsmiCustomers_Click(object sender, EventArgs e)
        {
            ShowFrmXMLCode("발주처");
        }

        /// <summary>
        /// XML 편집기 클릭 시
        /// </summary>
        private void tsmiToolXML_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXML frm = new FrmXML();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 오토파인더 클릭 시
        /// </summary>
        private void tsmiAutoFinder_Click(object sender, EventArgs e)
        {
            ShowAutoFinder();
        }

        /// <summary>
        /// CD제작 클릭 시
        /// </summary>
        private void tsmiCreateCD_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 환경 설정 클릭 시
        /// </summary>
        private void tsmiConfigComm_Click(object sender, EventArgs e)
        {
            ShowFrmConfig();
        }

        /// <summary>
        /// 임시파일 삭제 클릭 시
        /// </summary>
        private void tsmiToolTrash_Click(object sender, EventArgs e)
        {
            DeleteTempFiles();
        }

        /// <summary>
        /// 창.가로바둑판 배열 클릭 시
        /// </summary>
        private void tsmiWinHCheckers_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// 창.세로바둑판 배열 클릭 시
        /// </summary>
        private void tsmiWinVCheckers_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// 창.계단식 배열 클릭 시
        /// </summary>
        private void tsmiWinStairs_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// 도움말-사이트 클릭 시
        /// </summary>
        private void tsmiHelpSite_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL("http://www.sewer-tools.example/help");
        }

        /// <summary>
        /// 도움말-업데이트 클릭 시
        /// </summary>
        private void tsmiHelpUpdate_Click(object sender, EventArgs e)
        {
            CheckUpdate();
        }

        /// <summary>
        /// 프로그램 정보 클릭 시
        /// </summary>
        private void tsmiHelpAbout_Click(object sender, EventArgs e)
        {
            // Modal; the main window waits until the About form closes.
            FrmAbout frm = new FrmAbout();
            frm.ShowDialog();
        }

        /// <summary>
        /// 관리기관 홈페이지 클릭 시
        /// </summary>
        private void tsmiSiteCyvibex_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL("http://www.water-agency.example/");
        }

        /// <summary>
        /// Tap-Site 클릭 시
        /// </summary>
        private void tsmiSiteTap_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL("http://www.sewer-tools.example/");
        }
    }
}
