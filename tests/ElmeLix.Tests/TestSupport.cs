using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// What the test classes share besides ProjectFile and DialogAnswerer: private members reached by
    /// reflection, the message loop pumped while waiting, the start and sign-in through the stand-in server,
    /// the dev MariaDB and the print outputs.
    /// </summary>
    public static class TestSupport
    {
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs a private event handler as its control would (a button, menu item, toolbar or link click).
        /// </summary>
        public static void Invoke(object o, string name)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            object args = m.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : (object)new LinkLabelLinkClickedEventArgs(null);
            m.Invoke(o, new object[] { o, args });
        }

        public static T Ctl<T>(Form frm, string name) where T : System.Windows.Forms.Control
        {
            return (T)frm.Controls.Find(name, true)[0];
        }

        public static void Pump(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The program started on the project sDatabase and logged in as demo through the login prompt,
        /// which answerer answers (recorded as the form's name); the prompt and the connection are awaited,
        /// Seen is emptied.
        /// </summary>
        public static FrmMain StartMain(DialogAnswerer answerer, string sDatabase)
        {
            XmlData.Instance.SaveConfigString("Network", "Database", sDatabase);
            XmlData.Instance.SaveConfigString("Network", "UserID", "demo");
            XmlData.Instance.SaveConfigString("Network", "UserPwd", "demo1234");
            ProjectFile.ClearColumns();
            FrmMain frm = new FrmMain();
            answerer.OnForm = f =>
            {
                answerer.Seen.Add(f.Name);
                Field<Button>(f, "btnOK").PerformClick();
                return true;
            };
            frm.Show();
            Pump(() => frm.tslblNetwork.Text == "온라인 상태");
            Assert.Equal(new[] { "FrmLogin" }, answerer.Seen);
            answerer.Seen.Clear();
            return frm;
        }

        /// <summary>
        /// The main window shown without its Load (which opens the project of the settings and asks for the
        /// login): the project stays the one the test opened, and demo is signed in here.
        /// </summary>
        public static FrmMain SignedInMain()
        {
            Constant.ServerIP = "127.0.0.1";
            Constant.ShowBiz = false;
            FrmMain main = new FrmMain();
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "FrmMain_Load");
            main.Show();
            SignIn(main, "demo", "demo1234");
            return main;
        }

        /// <summary>
        /// Signs sID in through the stand-in server with main as NetClient's parent, as FrmMain does, and
        /// waits until the session is accepted and main shows the connection (a session closed by
        /// NetClient.Dispose leaves the label as it was).
        /// </summary>
        public static void SignIn(FrmMain main, string sID, string sPwd)
        {
            // A handle lets NetClient's reader thread Invoke onto this thread.
            IntPtr handle = main.Handle;
            NetClient.Instance.Connect(Constant.ServerIP, Constant.ServerPort, sID, sPwd);
            Pump(() => NetClient.Instance.IsConnected && main.tslblNetwork.Text == "온라인 상태");
        }

        public static string ConnString(string sDB)
        {
            return "server=" + Constant.ServerIP + ";port=" + Constant.DBServerPort + ";user id=" + Constant.AdminID
                + ";password=" + Constant.AdminPwd + ";database=" + sDB + ";charset=utf8";
        }

        /// <summary>
        /// Runs the queries on the database sDB as the administrator, with @id and @pwd given.
        /// </summary>
        public static void Sql(string sDB, string sID, string sPwd, params string[] queries)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString(sDB)))
            {
                conn.Open();
                foreach (string query in queries)
                {
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@id", sID);
                    cmd.Parameters.AddWithValue("@pwd", sPwd);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // Mono's PrintPreviewControl keeps the pages it has drawn in a private PreviewPageInfo[] field.
        public static Array PreviewPages(PrintPreviewControl ppc)
        {
            foreach (FieldInfo fi in typeof(PrintPreviewControl).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (fi.FieldType.IsArray && fi.FieldType.GetElementType().Name == "PreviewPageInfo")
                    return (Array)fi.GetValue(ppc);
            }
            return null;
        }

        // cups-pdf reads its output folder (Out) from its configuration for every job; scripts/services.sh
        // start_cups sets it to ELMELIX_PDF_DIR.
        public static string PdfFolder()
        {
            foreach (string line in File.ReadAllLines("/etc/cups/cups-pdf.conf"))
            {
                if (line.StartsWith("Out "))
                    return line.Substring(4).Trim();
            }
            return Environment.GetEnvironmentVariable("ELMELIX_PDF_DIR");
        }

        /// <summary>An empty folder under Output beside the program.</summary>
        public static string CleanOutput(string sub)
        {
            string dir = Path.Combine(Constant.OutputFolder, sub);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            return dir;
        }

        public static string WaitForNewFile(string dir, string pattern, string[] before)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < end)
            {
                if (Directory.Exists(dir))
                {
                    string f = Directory.GetFiles(dir, pattern).Except(before).FirstOrDefault();
                    if (f != null)
                    {
                        long size = -1;
                        while (size != new FileInfo(f).Length)
                        {
                            size = new FileInfo(f).Length;
                            Thread.Sleep(500);
                        }
                        return f;
                    }
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException("no new " + pattern + " in " + dir);
        }
    }

    /// <summary>
    /// A copy of the project template (DB/cyvibex.mdb.org) in the temp folder, filled through OleGate as the
    /// grids save. Open makes it the program's project, as FrmMain does; Dispose puts Constant.Provider and
    /// Constant.DataSource back and deletes the copy (and ImgDir, once used).
    /// </summary>
    public sealed class ProjectFile : IDisposable
    {
        public const string Provider = "Microsoft.ACE.OLEDB.12.0";
        private static readonly string[] Tables = new string[] { "사업정보", "보고서정보", "이상정보" };
        public readonly string FileName;
        private readonly string m_sOldProvider = Constant.Provider;
        private readonly string m_sOldDataSource = Constant.DataSource;
        private readonly Dictionary<string, int> m_dicDefectCnt = new Dictionary<string, int>();
        private int m_nDefect = 0;
        private string m_sImgDir, m_sOldImgPath, m_sOldAviPath;

        public ProjectFile()
        {
            FileName = Path.Combine(Path.GetTempPath(), "cyvibex_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Template, FileName);
        }

        public static string Template
        {
            get { return Path.Combine(Constant.DBFolder, "cyvibex.mdb.org"); }
        }

        /// <summary>
        /// Makes this file the program's project: FrmMain.LoadDatasourceString and DBHelper.LoadSQLColumnsType.
        /// </summary>
        public void Open()
        {
            Constant.Provider = Provider;
            Constant.DataSource = FileName;
            LoadColumns(FileName);
            OleGate.ResetInstance();
        }

        public void Dispose()
        {
            OleGate.ResetInstance();
            Constant.Provider = m_sOldProvider;
            Constant.DataSource = m_sOldDataSource;
            File.Delete(FileName);
            if (m_sImgDir == null) return;
            XmlData.Instance.SaveConfigString("Document", "ImgPath", m_sOldImgPath);
            XmlData.Instance.SaveConfigString("Document", "AVIPath", m_sOldAviPath);
            Directory.Delete(m_sImgDir, true);
        }

        /// <summary>
        /// A folder for capture images and videos, made on first use. The capture forms keep the folder they
        /// are given as Document/ImgPath and AVIPath: these settings, read afresh here, are put back on Dispose.
        /// </summary>
        public string ImgDir
        {
            get
            {
                if (m_sImgDir == null)
                {
                    XmlData.Instance.LoadXml();
                    m_sOldImgPath = XmlData.Instance.GetConfigString("Document", "ImgPath");
                    m_sOldAviPath = XmlData.Instance.GetConfigString("Document", "AVIPath");
                    m_sImgDir = Path.Combine(Path.GetTempPath(), "elmelix_cap_" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(m_sImgDir);
                }
                return m_sImgDir;
            }
        }

        /// <summary>An image file of the given size in ImgDir (format from the extension).</summary>
        public string Image(string sName, int w, int h)
        {
            string path = Path.Combine(ImgDir, sName);
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.SteelBlue);
                bmp.Save(path, sName.EndsWith(".bmp") ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// Empties DBHelper's static column and query dictionaries (the program fills them once a project is open).
        /// </summary>
        public static void ClearColumns()
        {
            foreach (IDictionary dic in new IDictionary[] { DBHelper.dicTables, DBHelper.dicColsString, DBHelper.dicColsString2,
                DBHelper.dicColsString3, DBHelper.dicCountQuery, DBHelper.dicSelectQuery, DBHelper.dicSelectQueryAll,
                DBHelper.dicInsertQuery, DBHelper.dicUpdateQuery, DBHelper.dicDeleteQuery })
                dic.Clear();
        }

        public static void LoadColumns(string file)
        {
            ClearColumns();
            DBHelper.LoadSQLColumnsType(Provider, file, Tables);
        }

        public OleGate Gate
        {
            get { return OleGate.Instance(Provider, FileName); }
        }

        public DataTable Read(string sTable, string sCondition, int nPKColumnPos = 1, string FKCode = "")
        {
            return Gate.ExecuteQueryTable(sTable, DBHelper.dicColsString[sTable], sCondition, nPKColumnPos, FKCode);
        }

        /// <summary>The report's defects as the file holds them now (a new connection), by 이상그림위치.</summary>
        public DataTable Defects(string sRpt)
        {
            OleGate.ResetInstance();
            return Read("이상정보", "WHERE 보고서번호='" + sRpt + "' ORDER BY [이상그림위치]", DBHelper.PKColPosDefect, sRpt);
        }

        public int Count(string sFile, string sTable, string sCondition)
        {
            DataSet ds = sCondition.Length == 0 ? OleMgr.Instance.GetDataSet(Provider, sFile, sTable, "COUNT(*) AS N")
                : OleMgr.Instance.GetDataSet(Provider, sFile, sTable, "COUNT(*) AS N", sCondition);
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        public void AddBiz(string sBiz, string sName, string sOrderer = "서울특별시")
        {
            AddBiz(FileName, sBiz, sName, sOrderer);
        }

        public static void AddBiz(string sFile, string sBiz, string sName, string sOrderer)
        {
            OleGate gate = OleGate.Instance(Provider, sFile);
            DataTable biz = gate.ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            biz.Rows.Add(sBiz, sName, sOrderer, new DateTime(2024, 3, 1), new DateTime(2024, 12, 31));
            gate.SaveData("사업정보", DBHelper.dicColsString["사업정보"], "", biz);
        }

        /// <summary>
        /// One report; sCD is its CD번호 (none when null). R2 is surveyed for 유지관리, the others for 정밀조사.
        /// </summary>
        public void AddReport(string sBiz, string sRpt, string sDrainType, float nLen, float nRunLen, string sCD = null)
        {
            string where = "WHERE 사업코드='" + sBiz + "'";
            DataTable rpt = Gate.ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], where, 1, sBiz);
            DataRow r = rpt.NewRow();
            r["사업코드"] = sBiz;
            r["보고서번호"] = sRpt;
            r["관로번호"] = "P-" + sRpt;
            r["도엽번호"] = "M-" + sRpt;
            r["조사목적"] = sRpt == "R2" ? "유지관리" : "정밀조사";
            r["조사일자"] = new DateTime(2024, 5, 20);
            r["조사자"] = "김조사";
            r["시공자"] = "대한건설";
            r["처리구역"] = "중랑";
            r["배수구역"] = "성북";
            r["배수분구"] = "성북1";
            r["배수방식"] = sDrainType;
            r["시군구"] = "서울특별시";
            r["읍면동리"] = "강남구";
            r["지번"] = "12-" + sRpt;
            r["비고"] = "역삼동";
            r["관종"] = "흄관";
            r["규격"] = "D450";
            r["맨홀번호"] = "MH-" + sRpt + "-1";
            r["맨홀번호2"] = "MH-" + sRpt + "-2";
            r["맨홀EL"] = 35.2f;
            r["맨홀EL2"] = 34.1f;
            r["연장"] = nLen;
            r["총주행거리"] = nRunLen;
            r["미주행사유"] = "없음";
            if (sCD != null) r["CD번호"] = sCD;
            rpt.Rows.Add(r);
            Gate.SaveData("보고서정보", DBHelper.dicColsString["보고서정보"], where, rpt);
        }

        /// <summary>
        /// One defect with a 352×240 JPEG photo that shows its report, item and distance.
        /// </summary>
        public void AddDefect(string sRpt, string sDir, float nDist, string sGrade, string sItem, string sQuad)
        {
            int n;
            m_dicDefectCnt.TryGetValue(sRpt, out n);
            m_dicDefectCnt[sRpt] = ++n;

            string where = "WHERE 보고서번호='" + sRpt + "'";
            DataTable defect = Gate.ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], where, 1, sRpt);
            DataRow d = defect.NewRow();
            d["보고서번호"] = sRpt;
            d["이상번호"] = Guid.NewGuid().ToString();
            d["주행방향"] = sDir;
            d["거리"] = nDist;
            d["등급"] = sGrade;
            d["이상항목"] = sItem;
            d["사분면"] = sQuad;
            d["이상그림위치"] = n.ToString("00");
            d["이상그림"] = Photo(sRpt + " " + sItem + " " + nDist + "m", n);
            defect.Rows.Add(d);
            Gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], where, defect);
        }

        /// <summary>Each defect as { 이상항목, 등급 }, 1.5 m after the one added before.</summary>
        public void AddDefects(string sRpt, params string[][] defects)
        {
            foreach (string[] d in defects)
                AddDefect(sRpt, "순주행(시작->끝)", 1.5f * (++m_nDefect), d[1], d[0], "");
        }

        private static byte[] Photo(string sText, int n)
        {
            using (Bitmap bmp = new Bitmap(352, 240))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font ft = new Font("NanumGothic", 20f))
            using (MemoryStream ms = new MemoryStream())
            {
                Color[] colors = { Color.SteelBlue, Color.SeaGreen, Color.Sienna, Color.SlateGray };
                g.Clear(colors[n % colors.Length]);
                g.FillEllipse(Brushes.DimGray, 96, 40, 160, 160);
                g.FillEllipse(Brushes.Black, 126, 70, 100, 100);
                g.DrawString(sText, ft, Brushes.White, 10, 8);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }

    /// <summary>
    /// Answers, from a timer, what the program opens while a test drives it: every message box with Answer
    /// (its text is recorded in Seen); a common dialog (Mono's DialogForm: file, print) is given to Setup,
    /// gets FileName typed in when one is set, and is accepted; any other new modal form is offered to
    /// OnForm until OnForm answers true for it, or is handed once to OnFormLater.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        /// <summary>
        /// After an image export the print forms open Constant.OutputFolder with Process.Start (printDoc_EndPrint).
        /// Mono cannot hand a folder to the desktop here: Process.Start throws this, the form shows it, and the
        /// "Exporting" status window of PrintControllerWithStatusDialog is left open (Dispose closes it).
        /// </summary>
        public const string FolderNotOpened = "Cannot find the specified file";

        public readonly List<string> Seen = new List<string>();
        public Func<string, DialogResult> Answer = text => DialogResult.OK;
        public Func<Form, bool> OnForm;

        /// <summary>
        /// Run once the tick has returned, so that a dialog it opens is answered by the next tick; a failure in
        /// it is recorded in Seen and the form closed.
        /// </summary>
        public Action<Form> OnFormLater;
        public Action<CommonDialog> Setup;
        public string FileName;
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> m_handled = new HashSet<Form>();

        public DialogAnswerer()
        {
            m_timer.Interval = 100;
            m_timer.Tick += Tick;
            m_timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || m_handled.Contains(f)) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    m_handled.Add(f);
                    string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    Seen.Add(text);
                    f.DialogResult = Answer(text);
                }
                else if (f.GetType().Name == "DialogForm")
                {
                    // Mono's common dialog is a form whose owner is the CommonDialog
                    m_handled.Add(f);
                    CommonDialog owner = (CommonDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    if (Setup != null) Setup(owner);
                    if (FileName != null)
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).Text = FileName;
                    ((IButtonControl)f.AcceptButton).PerformClick();
                }
                else if (OnForm != null && f.Modal && OnForm(f))
                {
                    m_handled.Add(f);
                }
                else if (OnFormLater != null && f.Modal)
                {
                    m_handled.Add(f);
                    f.BeginInvoke(new MethodInvoker(delegate
                    {
                        try { OnFormLater(f); }
                        catch (Exception ex) { Seen.Add(f.GetType().Name + ": " + ex); f.Close(); }
                    }));
                }
            }
        }

        /// <summary>The texts seen since the last call.</summary>
        public string[] Take()
        {
            string[] seen = Seen.ToArray();
            Seen.Clear();
            return seen;
        }

        public void Dispose()
        {
            m_timer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "PrintingDialog").ToArray())
                f.Close();
        }
    }
}
