using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// FrmManageRptNet (프로젝트 내보내기/합치기 (인터넷)) against the member database of a test member
    /// signed in through the stand-in server, which made that database (named after the user ID).
    /// The form is shown, its combos and grid rows are set as a user would, its handlers are called
    /// and its message boxes answered from a timer. The project is a copy of the template.
    /// </summary>
    [Collection("NetClient")]
    public class ManageRptNetTests : IDisposable
    {
        private const string ID = "rptnettest";
        private const string Pwd = "rpt1234";
        private const string Provider = "Microsoft.ACE.OLEDB.12.0";
        private static readonly byte[] Picture = { 0x42, 0x4D, 0, 1, 2, 3 };
        private readonly List<string> m_files = new List<string>();
        private readonly string m_sOldProvider = Constant.Provider;
        private readonly string m_sOldDataSource = Constant.DataSource;
        private FrmMain m_main;

        public ManageRptNetTests()
        {
            Constant.ServerIP = "127.0.0.1";
            Constant.ShowBiz = false;
            Sql(Constant.AdminDB, "DELETE FROM Users WHERE UserID = @id", "DROP DATABASE IF EXISTS `rptnettest`", "DROP USER IF EXISTS 'rptnettest'@'%'",
                "INSERT INTO Users (UserName, UserID, UserPwd, Company, Coin) VALUES ('내보내기', @id, @pwd, '시험조사', 100)");

            string file = NewProject();
            foreach (System.Collections.IDictionary dic in new System.Collections.IDictionary[] { DBHelper.dicTables, DBHelper.dicColsString, DBHelper.dicColsString2,
                DBHelper.dicColsString3, DBHelper.dicCountQuery, DBHelper.dicSelectQuery, DBHelper.dicSelectQueryAll,
                DBHelper.dicInsertQuery, DBHelper.dicUpdateQuery, DBHelper.dicDeleteQuery })
                dic.Clear();
            DBHelper.LoadSQLColumnsType(Provider, file, new string[] { "사업정보", "보고서정보", "이상정보" });
            Constant.Provider = Provider;
            Constant.DataSource = file;
            OleGate.ResetInstance();
        }

        public void Dispose()
        {
            if (m_main != null) m_main.Dispose();
            NetClient.Instance.Dispose();
            OleGate.ResetInstance();
            Constant.Provider = m_sOldProvider;
            Constant.DataSource = m_sOldDataSource;
            foreach (string file in m_files) File.Delete(file);
            Sql(Constant.AdminDB, "DELETE FROM Users WHERE UserID = @id", "DROP DATABASE IF EXISTS `rptnettest`", "DROP USER IF EXISTS 'rptnettest'@'%'");
        }

        [Fact]
        public void UploadsAReportWithItsDefectsRefusesItAgainAndMergesItIntoAnEmptyProject()
        {
            OleGate gate = OleGate.Instance(Provider, Constant.DataSource);
            gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드,사업명,발주처,사업시작일) VALUES ('B1','하수관로 조사','서울시','2024-03-01')");
            gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드,사업명) VALUES ('B2','다른 사업')");
            gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드,보고서번호,관로번호,연장) VALUES ('B1','R1','P-1',12.5)");
            gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드,보고서번호,관로번호) VALUES ('B1','R2','P-2')");
            DataTable defects = gate.ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], "WHERE 보고서번호='R1'", DBHelper.PKColPosDefect, "R1");
            DataRow defect = defects.NewRow();
            defect["이상번호"] = "D1";
            defect["거리"] = 3.5f;
            defect["이상항목"] = "파손";
            defect["이상그림"] = Picture;
            defects.Rows.Add(defect);
            gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], "WHERE 보고서번호='R1'", defects);
            SignIn();

            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                FrmManageRptNet frm = new FrmManageRptNet();
                frm.Show();
                Assert.Equal(ID, Field<TextBox>(frm, "txtDBName").Text);
                Call(frm, "btnConnect_Click");
                Assert.Equal(new[] { "접속 되었습니다." }, answerer.Take());

                // J16: R1 of B1 goes up with its defect; B1 is made on the server first.
                Select(frm, "cboCurBiz", "m_dgvCurRpt", "B1", "R1");
                Call(frm, "btnExport_Click");
                Assert.Equal(new[] { "내보내기 작업 완료." }, answerer.Take());
                Assert.Equal("하수관로 조사", Scalar("SELECT 사업명 FROM 사업정보 WHERE 사업코드='B1'"));
                Assert.Equal(12.5f, Scalar("SELECT 연장 FROM 보고서정보 WHERE 보고서번호='R1' AND 사업코드='B1'"));
                Assert.Equal(Picture, Scalar("SELECT 이상그림 FROM 이상정보 WHERE 이상번호='D1' AND 보고서번호='R1' AND 이상항목='파손'"));
                Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM 보고서정보 WHERE 보고서번호='R2'"));
                // The remote side shows B1 and its report.
                Assert.Equal("B1", Field<MultiComboBox>(frm, "cboOutBiz").SelectedValue);
                Assert.Equal(1, Field<XDataGrid>(frm, "m_dgvOutRpt").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // R1 again is refused with a warning and R2 goes up beside it.
                Select(frm, "cboCurBiz", "m_dgvCurRpt", "B1", "R1", "R2");
                Call(frm, "btnExport_Click");
                Assert.Equal(new[] { "같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "내보내기 작업 완료." }, answerer.Take());
                Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM 보고서정보"));
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM 이상정보"));
                frm.Close();

                // J17: another, empty project is opened and R1 is merged into it from the server.
                Constant.DataSource = NewProject();
                OleGate.ResetInstance();
                frm = new FrmManageRptNet();
                frm.Show();
                Assert.Empty(Field<MultiComboBox>(frm, "cboCurBiz").Items);
                Call(frm, "btnConnect_Click");
                Select(frm, "cboOutBiz", "m_dgvOutRpt", "B1", "R1");
                Call(frm, "btnMerge_Click");
                Assert.Equal(new[] { "접속 되었습니다.", "합치기 작업 완료." }, answerer.Take());
                Assert.Equal("B1", Field<MultiComboBox>(frm, "cboCurBiz").SelectedValue);
                frm.Close();
            }

            OleGate merged = OleGate.Instance(Provider, Constant.DataSource);
            Assert.Equal(1, merged.GetDataCount("사업정보", "WHERE 사업코드='B1' AND 발주처='서울시'"));
            DataTable rpt = merged.ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], "", 1, "B1");
            Assert.Equal("R1", rpt.Rows.Cast<DataRow>().Single()["보고서번호"]);
            Assert.Equal(12.5f, rpt.Rows[0]["연장"]);
            DataTable got = merged.ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], "", DBHelper.PKColPosDefect, "R1");
            Assert.Equal("D1", got.Rows.Cast<DataRow>().Single()["이상번호"]);
            Assert.Equal(Picture, got.Rows[0]["이상그림"]);
        }

        [Fact]
        public void DeletesSelectedReportsThenTheBusinessWithTheRestOnTheServer()
        {
            SignIn();
            Sql(ID, "INSERT INTO 사업정보 (사업코드) VALUES ('B1')", "INSERT INTO 보고서정보 (사업코드,보고서번호) VALUES ('B1','R1'),('B1','R2'),('B1','R3')",
                "INSERT INTO 이상정보 (보고서번호,이상번호,거리) VALUES ('R1','D1',1),('R3','D3',2)");

            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                FrmManageRptNet frm = new FrmManageRptNet();
                frm.Show();
                Call(frm, "btnConnect_Click");

                // J19: the selected reports go at once, their defects with them.
                Select(frm, "cboOutBiz", "m_dgvOutRpt", "B1", "R1", "R2");
                Call(frm, "lnkDelOutRpt_LinkClicked");
                Assert.Equal("R3", Scalar("SELECT GROUP_CONCAT(보고서번호) FROM 보고서정보"));
                Assert.Equal("D3", Scalar("SELECT GROUP_CONCAT(이상번호) FROM 이상정보"));

                // J18: asked first; "No" keeps the business, "Yes" deletes it with R3 and D3.
                answerer.Answer = DialogResult.No;
                Call(frm, "lnkDelOutBiz_LinkClicked");
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM 사업정보"));
                answerer.Answer = DialogResult.Yes;
                Call(frm, "lnkDelOutBiz_LinkClicked");
                Assert.Equal(0L, Scalar("SELECT (SELECT COUNT(*) FROM 사업정보) + (SELECT COUNT(*) FROM 보고서정보) + (SELECT COUNT(*) FROM 이상정보)"));
                Assert.Equal(new[] { "접속 되었습니다.", "정말로 삭제하시겠습니까?\r\n\r\n종속된 하위정보도 함께 삭제되며 삭제된 정보는\r\n복구할 수 없습니다. 미리 백업하시기 바랍니다.",
                    "정말로 삭제하시겠습니까?\r\n\r\n종속된 하위정보도 함께 삭제되며 삭제된 정보는\r\n복구할 수 없습니다. 미리 백업하시기 바랍니다." }, answerer.Take());
                Assert.Empty(Field<MultiComboBox>(frm, "cboOutBiz").Items);
                frm.Close();
            }
        }

        // Signs the test member in through the stand-in server, as FrmMain does; the server makes
        // the member database.
        private void SignIn()
        {
            m_main = new FrmMain();
            // A handle lets NetClient's reader thread Invoke onto this thread.
            IntPtr handle = m_main.Handle;
            using (new DialogAnswerer())
            {
                NetClient.Instance.Connect(Constant.ServerIP, Constant.ServerPort, ID, Pwd);
                DateTime end = DateTime.Now.AddSeconds(20);
                while (m_main.tslblNetwork.Text != "온라인 상태")
                {
                    Assert.True(DateTime.Now < end, "timed out");
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            Assert.Equal(ID, NetClient.Instance.UserDB);
        }

        // Picks the business in the combo, then exactly the given reports in the grid.
        private static void Select(Form frm, string sCombo, string sGrid, string sBiz, params string[] arRpt)
        {
            MultiComboBox cbo = Field<MultiComboBox>(frm, sCombo);
            cbo.SelectedIndex = cbo.FindStringExact(sBiz);
            XDataGrid dgv = Field<XDataGrid>(frm, sGrid);
            dgv.ClearSelection();
            foreach (DataGridViewRow row in dgv.Rows)
                row.Selected = !row.IsNewRow && arRpt.Contains(row.Cells["보고서번호"].Value);
            Assert.Equal(arRpt.Length, dgv.SelectedRows.Count);
        }

        private static void Call(Form frm, string sHandler)
        {
            MethodInfo m = frm.GetType().GetMethod(sHandler, BindingFlags.NonPublic | BindingFlags.Instance);
            object args = m.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : (object)new LinkLabelLinkClickedEventArgs(null);
            m.Invoke(frm, new object[] { null, args });
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private string NewProject()
        {
            string file = Path.Combine(Path.GetTempPath(), "cyvibex_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Path.Combine(Constant.DBFolder, "cyvibex.mdb.org"), file);
            m_files.Add(file);
            return file;
        }

        private static object Scalar(string query)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString(ID)))
            {
                conn.Open();
                return new MySqlCommand(query, conn).ExecuteScalar();
            }
        }

        private static void Sql(string sDB, params string[] queries)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString(sDB)))
            {
                conn.Open();
                foreach (string query in queries)
                {
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@id", ID);
                    cmd.Parameters.AddWithValue("@pwd", Pwd);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static string ConnString(string sDB)
        {
            return "server=" + Constant.ServerIP + ";port=" + Constant.DBServerPort + ";user id=" + Constant.AdminID
                + ";password=" + Constant.AdminPwd + ";database=" + sDB + ";charset=utf8";
        }

        /// <summary>
        /// Answers every message box with Answer (its text is recorded) and closes it.
        /// </summary>
        private class DialogAnswerer : IDisposable
        {
            public DialogResult Answer = DialogResult.OK;
            private readonly List<string> m_seen = new List<string>();
            private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

            public DialogAnswerer()
            {
                m_timer.Interval = 100;
                m_timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            m_seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = Answer;
                            f.Close();
                        }
                    }
                };
                m_timer.Start();
            }

            // The texts seen since the last call.
            public string[] Take()
            {
                string[] seen = m_seen.ToArray();
                m_seen.Clear();
                return seen;
            }

            public void Dispose()
            {
                m_timer.Dispose();
            }
        }
    }
}
