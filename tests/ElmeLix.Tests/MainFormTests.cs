/*
 * Exercises the main window's menu commands end to end against a per-test project copy, a local
 * MySQL admin database and the ElmeLix.xml and version.dat files beside the program. The
 * constructor backs up both files, points Constant.ServerIP at the local host, resets the
 * MySqlAdmin instance and opens the project. Dispose closes the network client and every open
 * form, then restores the files, reloads the XML and deletes the paths TempName handed out. Most
 * tests start FrmMain through StartMain with a DialogAnswerer that records message texts in Seen
 * and answers modal forms through OnForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The main window's jobs through its own menu items: project files, code tables and settings,
    /// update check, about, window arrangement, startup and logout. Message boxes, file dialogs and
    /// modal forms are answered from a timer. The shipped ElmeLix.xml and version.dat beside the
    /// program are copied first and put back after.
    /// </summary>
    [Collection("Project database")]
    public class MainFormTests : IDisposable
    {
        private const string Provider = ProjectFile.Provider;
        private readonly ProjectFile m_project = new ProjectFile();
        /// <summary>
        /// Tests overwrite both files (saving settings, writing or deleting version.dat), so they
        /// are copied aside with a .test suffix here and copied back in Dispose.
        /// </summary>
        private readonly string m_sXml = Path.Combine(Constant.AppPath, "ElmeLix.xml");
        private readonly string m_sVersion = Path.Combine(Constant.AppPath, "version.dat");
        /// <summary>
        /// Kept apart from Constant.DataSource because several tests switch the current project
        /// away from this copy.
        /// </summary>
        private readonly string m_sFile;
        /// <summary>
        /// Dispose deletes every path here; File.Delete does not throw for a file that was never
        /// created, so names handed out but unused are harmless.
        /// </summary>
        private readonly List<string> m_arTemp = new List<string>();

        public MainFormTests()
        {
            // Overwrite is on so a .test backup left by an aborted run does not make the
            // constructor fail.
            File.Copy(m_sXml, m_sXml + ".test", true);
            File.Copy(m_sVersion, m_sVersion + ".test", true);
            XmlData.Instance.LoadXml();
            Constant.ServerIP = "127.0.0.1";
            Constant.ShowBiz = true;
            // Drops any MySqlAdmin instance left by an earlier test, so this test's one is made
            // after the server address above is set.
            MySqlAdmin.ResetInstance();

            // Read before Open and stored, so StartMain and the assertions always refer to this
            // test's copy.
            m_sFile = m_project.FileName;
            m_project.Open();
        }

        public void Dispose()
        {
            NetClient.Instance.Dispose();
            // ToArray takes a snapshot first, because disposing a form removes it from
            // Application.OpenForms and enumerating the live collection would fail.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            // Forms are disposed before the files are restored, so nothing the forms write on
            // closing can land on top of the restored config.
            File.Copy(m_sXml + ".test", m_sXml, true);
            File.Delete(m_sXml + ".test");
            File.Copy(m_sVersion + ".test", m_sVersion, true);
            File.Delete(m_sVersion + ".test");
            XmlData.Instance.LoadXml();
            m_project.Dispose();
            foreach (string file in m_arTemp)
                File.Delete(file);
        }

        [Fact]
        public void NewProjectFromTheTemplateIsEmptyAndCurrent()
        {
            // One business in the old project tells its list apart from the new project's, which
            // must be empty.
            AddBiz(m_sFile, "B1");
            string sNew = TempName();
            using (DialogAnswerer answerer = new DialogAnswerer())
            using (FrmMain frm = StartMain(answerer))
            {
                Form oldBiz = Utility.FindMdiChild(frm, "FrmBiz");
                Assert.Equal(1, BizCount(oldBiz));

                // The file dialog is answered with sNew; tsmiProjNew creates the new project there
                // and makes it current.
                answerer.FileName = sNew;
                Click(frm, "tsmiProjNew");

                Assert.Equal(sNew, Constant.DataSource);
                Assert.Equal("프로젝트 : " + sNew, Field<ToolStripStatusLabel>(frm, "tslblProject").Text);
                Assert.True(oldBiz.IsDisposed);
                // the business list reopened on the new project (OleGate reset): it is empty
                Assert.Equal(0, BizCount(Utility.FindMdiChild(frm, "FrmBiz")));
                // Reloading from disk proves the new path was written to ElmeLix.xml, not just
                // held in Constant.
                XmlData.Instance.LoadXml();
                Assert.Equal(sNew, XmlData.Instance.GetConfigString("Network", "Database"));

                // an existing file is never replaced: the copy fails and says so
                AddBiz(sNew, "B2");
                // FileName is still sNew, which now holds B2: one message and B2 still present
                // show the existing file was kept and the current project unchanged.
                Click(frm, "tsmiProjNew");
                Assert.Single(answerer.Seen);
                Assert.Equal(sNew, Constant.DataSource);
                Assert.Equal(1, OleMgr.Instance.GetRowCnt(Provider, sNew, "사업정보", "사업코드='B2'"));
            }
        }

        [Fact]
        public void OpenProjectRefusesTheCurrentOneAndSwitchesToAnother()
        {
            string sOther = NewProjectCopy();
            AddBiz(sOther, "B2");
            using (DialogAnswerer answerer = new DialogAnswerer())
            using (FrmMain frm = StartMain(answerer))
            {
                // Choosing the project already in use is refused with one message and the current
                // project stays.
                answerer.FileName = m_sFile;
                Click(frm, "tsmiProjOpen");
                Assert.Equal(new[] { "현재 사용중인 프로젝트(*.mdb)입니다. 다른 프로젝트(*.mdb)를 선택해주세요" }, answerer.Seen);
                Assert.Equal(m_sFile, Constant.DataSource);

                answerer.FileName = sOther;
                Click(frm, "tsmiProjOpen");
                Assert.Equal(sOther, Constant.DataSource);
                // One business is listed, the B2 seeded into sOther, so the list was rebound to
                // the other file.
                Assert.Equal(1, BizCount(Utility.FindMdiChild(frm, "FrmBiz")));
                XmlData.Instance.LoadXml();
                Assert.Equal(sOther, XmlData.Instance.GetConfigString("Network", "Database"));
            }
        }

        [Fact]
        public void SaveProjAsCopiesTheProjectAndKeepsTheCurrentOne()
        {
            AddBiz(m_sFile, "B3");
            string sCopy = TempName();
            using (DialogAnswerer answerer = new DialogAnswerer())
            using (FrmMain frm = StartMain(answerer))
            {
                answerer.FileName = sCopy;
                // The window is disposed before the checks, so the copy is read once FrmMain is
                // closed.
                Click(frm, "tsmiProjSaveAs");
            }
            Assert.Equal(1, OleMgr.Instance.GetRowCnt(Provider, sCopy, "사업정보", "사업코드='B3'"));
            Assert.Equal(m_sFile, Constant.DataSource);
        }

        [Fact]
        public void CheckUpdateSaysCurrentOrOffersTheNewerVersion()
        {
            // The update check replaces Constant.AppVersion with the value read from version.dat,
            // so the old value is put back at the end.
            string sOldVersion = Constant.AppVersion;
            using (FrmMain frm = new FrmMain())
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                // With no newer updatefile row, the check reports that the program is current.
                Click(frm, "tsmiHelpUpdate");
                Assert.Equal(new[] { "현재 프로그램은 최신 버젼입니다." }, answerer.Seen);

                // Adds an updatefile row for the local language that the check treats as newer;
                // the finally block removes it even if the click throws, so the shared admin
                // database is left as it was.
                Sql("INSERT INTO updatefile (lang, regdate, filename) VALUES (@lang, 20990101, @file)");
                try
                {
                    // No: AutoUpdate.exe is not started and the program goes on
                    answerer.Answer = text => DialogResult.No;
                    Click(frm, "tsmiHelpUpdate");
                }
                finally
                {
                    Sql("DELETE FROM updatefile WHERE filename = @file");
                }
                // Seen[1] is the offer to update; with No answered, no further message follows,
                // and AppVersion holds the version.dat contents.
                Assert.Equal("최신 버젼이 존재합니다.\r\n업데이트 하시겠습니까?", answerer.Seen[1]);
                Assert.Equal(2, answerer.Seen.Count);
                Assert.Equal("20150410", Constant.AppVersion);
            }
            Constant.AppVersion = sOldVersion;
        }

        [Fact]
        public void CheckUpdateRefusesAnUnreadableVersionFile()
        {
            using (FrmMain frm = new FrmMain())
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                // Three unreadable version files in turn: dotted with a line break, empty, then
                // missing. The first two give the fixed message, and the missing one gives a
                // message naming the file. Dispose restores version.dat.
                File.WriteAllText(m_sVersion, "2015.04.10\n");
                Click(frm, "tsmiHelpUpdate");
                File.WriteAllText(m_sVersion, "");
                Click(frm, "tsmiHelpUpdate");
                File.Delete(m_sVersion);
                Click(frm, "tsmiHelpUpdate");

                Assert.Equal("can't read 'version.dat' file", answerer.Seen[0]);
                Assert.Equal("can't read 'version.dat' file", answerer.Seen[1]);
                Assert.Contains("version.dat", answerer.Seen[2]);
            }
        }

        [Fact]
        public void XMLCodeChangesClientsThatAreInTheXmlAfterAReload()
        {
            using (DialogAnswerer answerer = new DialogAnswerer())
            using (FrmMain main = StartMain(answerer))
            {
                Click(main, "tsmiCustomers");
                Form frm = Utility.FindMdiChild(main, "FrmXMLCode");
                XDataGrid dgv = Field<XDataGrid>(frm, "m_dgvCode");
                string[] arInput = null;
                string sShown = null;
                // The lambda reads arInput at each call, so setting arInput before each click
                // chooses that dialog's input; sShown records what the dialog showed before it is
                // overwritten.
                answerer.OnForm = f =>
                {
                    if (!(f is FrmXMLCodeDetails)) return false;
                    sShown = f.Controls["txtContent0"].Text;
                    f.Controls["txtContent0"].Text = arInput[0];
                    f.Controls["txtContent1"].Text = arInput[1];
                    Field<Button>(f, "btnOK").PerformClick();
                    return true;
                };

                // Add appends at the end: 대전광역시 is the last row after the reload.
                arInput = new[] { "대전광역시", "하수관리과" };
                Click(frm, "tsbAdd");

                Select(dgv, "부산광역시");
                // Insert goes before the selected row: 인천광역시 ends up just ahead of 부산광역시.
                arInput = new[] { "인천광역시", "물관리과" };
                Click(frm, "tsbInsert");

                Select(dgv, "수원시");
                arInput = new[] { "수원특례시", "상하수도사업소" };
                Click(frm, "tsbUpdate");
                Assert.Equal("수원시", sShown);     // Edit shows the selected entry

                Select(dgv, "한국환경공단");
                // Yes confirms the delete question and OK dismisses any other message, so 한국환경공단
                // is removed.
                answerer.Answer = text => text == ResStrMsg.DeleteOK ? DialogResult.Yes : DialogResult.OK;
                Click(frm, "tsbDelete");
                frm.Close();
            }

            // Read back from disk: the order 서울특별시, 인천광역시, 부산광역시, 수원특례시, 대전광역시 shows the insert,
            // the update in place, the delete and the append were all saved.
            XmlData.Instance.LoadXml();
            DataTable dt = XmlData.Instance.ExecuteQueryTable("발주처");
            Assert.Equal(new[] { "서울특별시", "인천광역시", "부산광역시", "수원특례시", "대전광역시" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["발주처"]));
            Assert.Equal("상하수도사업소", dt.Rows[3]["담당부서"]);
            Assert.Equal("물관리과", dt.Rows[1]["담당부서"]);
        }

        [Fact]
        public void OtherCodeTablesOpenReadOnly()
        {
            // Opened without a parent on a table other than the clients one, which must show
            // read-only.
            FrmXMLCode frm = new FrmXMLCode(null, "이상항목");
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                // Both start true, so a false afterwards proves the handler ran and found the
                // controls disabled.
                bool bOKEnabled = true, bFieldEnabled = true;
                answerer.OnForm = f =>
                {
                    bOKEnabled = Field<Button>(f, "btnOK").Enabled;
                    bFieldEnabled = f.Controls["txtContent0"].Enabled;
                    Field<Button>(f, "btnCancel").PerformClick();
                    return true;
                };
                frm.Show();
                Assert.False(Field<ToolStripButton>(frm, "tsbAdd").Enabled);
                Assert.False(Field<ToolStripButton>(frm, "tsbInsert").Enabled);
                Assert.False(Field<ToolStripButton>(frm, "tsbDelete").Enabled);
                XDataGrid dgv = Field<XDataGrid>(frm, "m_dgvCode");
                Assert.Equal(DataGridViewEditMode.EditProgrammatically, dgv.EditMode);

                // Update still opens the details dialog on a read-only table, but with OK and the
                // field disabled; Cancel closes it.
                dgv.Rows[0].Selected = true;
                Click(frm, "tsbUpdate");
                Assert.False(bOKEnabled);
                Assert.False(bFieldEnabled);
                frm.Close();
            }
        }

        [Fact]
        public void ConfigSavesItsValues()
        {
            using (DialogAnswerer answerer = new DialogAnswerer())
            using (FrmMain main = StartMain(answerer))
            {
                Click(main, "tsmiConfigComm");
                Form frm = Utility.FindMdiChild(main, "FrmConfig");
                // The shipped XML gives a capture gap of 2.
                Assert.Equal(2m, Field<NumericUpDown>(frm, "numCapGapTime").Value);
                // The trailing space is trimmed on save: the value read back has none.
                Field<TextBox>(frm, "txtImgPath").Text = "/tmp/캡쳐 ";
                Field<NumericUpDown>(frm, "numCapGapTime").Value = 3.5m;
                Field<NumericUpDown>(frm, "numSearchWidth").Value = 40;
                Field<Button>(frm, "btnSave").PerformClick();
                Assert.Equal(new[] { ResStrMsg.IsSaved }, answerer.Seen);
                frm.Close();
            }
            XmlData.Instance.LoadXml();
            Assert.Equal("/tmp/캡쳐", XmlData.Instance.GetConfigString("Document", "ImgPath"));
            Assert.Equal(3.5, XmlData.Instance.GetConfigDouble("AVI", "CapGapTime"));
            Assert.Equal(40, XmlData.Instance.GetConfigInt32("AVI", "SearchWidth"));
        }

        [Fact]
        public void AboutShowsTheAssemblyInformation()
        {
            using (FrmMain frm = new FrmMain())
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                string[] arShown = null;
                answerer.OnForm = f =>
                {
                    arShown = new[] { f.Text, Field<Label>(f, "lblProductName").Text, Field<Label>(f, "lblVersion").Text,
                        Field<Label>(f, "lblCompanyName").Text, Field<Label>(f, "lblCopyright").Text, Field<TextBox>(f, "txtDescription").Text };
                    Field<Button>(f, "btnOK").PerformClick();
                    return true;
                };
                Click(frm, "tsmiHelpAbout");
                // The version label is checked against the assembly's own version rather than a
                // fixed value.
                Assert.Equal(new[] { "ElmeLix 정보", "ElmeLix", "버전 " + typeof(FrmMain).Assembly.GetName().Version, "ElmeLix",
                    "Copyright © ElmeLix", "하수관거 조사 보고서 작성 프로그램" }, arShown);
            }
        }

        [Fact]
        public void WindowsAreTiledAndCascaded()
        {
            using (DialogAnswerer answerer = new DialogAnswerer())
            using (FrmMain frm = StartMain(answerer))
            {
                // Closing the startup children leaves only the three FrmConfig windows to arrange.
                Utility.CloseAllMdiChild(frm);
                Form[] arChild = Enumerable.Range(0, 3).Select(i => new FrmConfig { MdiParent = frm }).ToArray();
                foreach (Form f in arChild) f.Show();

                // Side by side: one common top, three different lefts.
                Click(frm, "tsmiWinVCheckers");
                Assert.Single(arChild.Select(f => f.Top).Distinct());
                Assert.Equal(3, arChild.Select(f => f.Left).Distinct().Count());

                // Stacked: one common left, three different tops.
                Click(frm, "tsmiWinHCheckers");
                Assert.Single(arChild.Select(f => f.Left).Distinct());
                Assert.Equal(3, arChild.Select(f => f.Top).Distinct().Count());

                // Cascaded: every left and top differs while all keep one size.
                Click(frm, "tsmiWinStairs");
                Assert.Equal(3, arChild.Select(f => f.Left).Distinct().Count());
                Assert.Equal(3, arChild.Select(f => f.Top).Distinct().Count());
                Assert.Single(arChild.Select(f => f.Size).Distinct());
            }
        }

        [Fact]
        public void SessionStartsOnTheDefaultProjectLogoutAsksAgainExitDoesNot()
        {
            // Blank settings and a project file that does not exist make startup fall back to its
            // defaults, which the assertions check.
            Constant.ServerIP = "";
            Constant.DataSource = "";
            using (DialogAnswerer answerer = new DialogAnswerer())
            using (FrmMain frm = StartMain(answerer, Path.Combine(Path.GetTempPath(), "없는프로젝트.mdb")))
            {
                Assert.Equal("127.0.0.1", Constant.ServerIP);
                Assert.Equal(Constant.DBFolder + "\\cyvibex.mdb", Constant.DataSource);
                Assert.Equal(Constant.DataSource, XmlData.Instance.GetConfigString("Network", "Database"));
                Assert.Contains("사업코드", DBHelper.dicColsString["사업정보"]);
                Assert.NotNull(Utility.FindMdiChild(frm, "FrmBiz"));

                Click(frm, "tsmiNetLogout");
                // Pump waits until the logout message and the reopened FrmLogin are both recorded
                // and the status label reads online again.
                Pump(() => answerer.Seen.Count == 2 && frm.tslblNetwork.Text == "온라인 상태");
                Assert.Equal(new[] { "접속 종료됐습니다.", "FrmLogin" }, answerer.Seen);

                // exit: a disconnect that reaches the window after it is gone asks for nothing
                frm.Dispose();
                frm.UpdateDisconnected("접속 종료됐습니다.");
                // Two DoEvents around a pause give any queued disconnect work time to run; Seen
                // staying at two proves it asked for nothing.
                Application.DoEvents();
                Thread.Sleep(300);
                Application.DoEvents();
                Assert.Equal(2, answerer.Seen.Count);
            }
        }

        [Fact]
        public void HelpAndSiteItemsHandTheirAddressesToTheSystemAndTheProgramGoesOn()
        {
            using (DialogAnswerer answerer = new DialogAnswerer())
            using (FrmMain frm = new FrmMain())
            {
                // Here no program opens web addresses: the system's refusal is shown
                foreach (string item in new[] { "tsmiHelpSite", "tsmiSiteCyvibex", "tsmiSiteTap" })
                    Click(frm, item);
                // Each of the three items gives one message and the window survives.
                Assert.False(frm.IsDisposed);
                Assert.Equal(3, answerer.Seen.Count);
            }
        }

        // The program started on the project sDatabase (default: this test's copy), logged in as demo.
        private FrmMain StartMain(DialogAnswerer answerer, string sDatabase = null)
        {
            return TestSupport.StartMain(answerer, sDatabase ?? m_sFile);
        }

        private string TempName()
        {
            // A GUID makes the name unique; it is registered before the file exists so Dispose
            // cleans it up whatever the test does.
            string file = Path.Combine(Path.GetTempPath(), "cyvibex_" + Guid.NewGuid().ToString("N") + ".mdb");
            m_arTemp.Add(file);
            return file;
        }

        private string NewProjectCopy()
        {
            string file = TempName();
            File.Copy(ProjectFile.Template, file);
            return file;
        }

        // a business saved into the project file as the business grid does
        private static void AddBiz(string file, string sBiz)
        {
            // OleGate is reset before and after the direct write, so neither the write nor the
            // program afterwards goes through a gate opened on an earlier file state.
            OleGate.ResetInstance();
            ProjectFile.AddBiz(file, sBiz, "사업 " + sBiz, "서울시");
            OleGate.ResetInstance();
        }

        private static int BizCount(Form frmBiz)
        {
            // The count comes from the bound DataView, so it reflects the rows the list shows.
            return ((DataView)Field<XDataGrid>(frmBiz, "m_dgvBiz").DataSource).Count;
        }

        private static void Select(XDataGrid dgv, string sKey)
        {
            // First throws if no row has the key in its first cell, failing the test at the
            // selection step.
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == sKey);
            dgv.CurrentCell = row.Cells[0];    // clicked: the cell's editor opens (EditOnEnter)
            // The toolbar actions act on the selection, so only the wanted row is left selected.
            dgv.ClearSelection();
            row.Selected = true;
        }

        private static void Click(Form frm, string item)
        {
            Field<ToolStripItem>(frm, item).PerformClick();
        }

        private static void Sql(string query)
        {
            // The connection string is built for Constant.AdminDB; both parameters are added for
            // every query, though the delete uses only @file.
            using (MySqlConnection conn = new MySqlConnection(ConnString(Constant.AdminDB)))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@lang", Constant.LocalLang);
                cmd.Parameters.AddWithValue("@file", "MainFormTests.exe");
                cmd.ExecuteNonQuery();
            }
        }
    }
}
