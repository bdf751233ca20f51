/*
 * Runs FrmManageRptNet against a real member database on the local server. The constructor clears
 * any earlier run's member row, database and MySQL account, adds member UID 9002 and opens a
 * project copy. Dispose closes the form and client and repeats that cleanup. Each test signs in
 * through SignIn, drives the form with Field, Select and Invoke, and answers its message boxes
 * with DialogAnswerer. Scalar then reads the server's rows over its own connection. The first test
 * exports and then merges into a second, empty project; the second test deletes reports and a
 * business on the server.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// FrmManageRptNet (프로젝트 내보내기/합치기 (인터넷)) against the member database of a test member
    /// signed in through the stand-in server, which made that database ("userid" + Users.UID).
    /// The form is shown, its combos and grid rows are set as a user would, its handlers are called
    /// and its message boxes answered from a timer. The project is a copy of the template.
    /// </summary>
    [Collection("NetClient")]
    public class ManageRptNetTests : IDisposable
    {
        private const string ID = "rptnettest";
        private const string Pwd = "rpt1234";
        /// <summary>
        /// Must equal "userid" plus the UID 9002 inserted in the constructor; SignIn asserts that
        /// NetClient reports this name, and Scalar connects to it.
        /// </summary>
        private const string Db = "userid9002";     // the member's UID is 9002
        private const string Provider = ProjectFile.Provider;
        /// <summary>
        /// Written into the defect's picture column and compared whole after export and after
        /// merge, showing the binary column survives both trips.
        /// </summary>
        private static readonly byte[] Picture = { 0x42, 0x4D, 0, 1, 2, 3 };
        private readonly ProjectFile m_project = new ProjectFile();
        /// <summary>
        /// Empty project that the first test merges into; it stays null unless that test gets that
        /// far, hence the null check in Dispose.
        /// </summary>
        private ProjectFile m_merged;
        /// <summary>
        /// Set by SignIn and kept alive for the whole test, since it hosts the signed-in client.
        /// </summary>
        private FrmMain m_main;

        public ManageRptNetTests()
        {
            Constant.ServerIP = "127.0.0.1";
            Constant.ShowBiz = false;
            // Leftovers from an earlier run are dropped first so the INSERT of UID 9002 cannot
            // collide and sign-in finds no old member database.
            Sql(Constant.AdminDB, ID, Pwd, "DELETE FROM Users WHERE UserID = @id", "DROP DATABASE IF EXISTS `userid9002`", "DROP USER IF EXISTS 'rptnettest'@'%'",
                "INSERT INTO Users (UID, UserName, UserID, UserPwd, Company, Coin) VALUES (9002, '내보내기', @id, @pwd, '시험조사', 100)");
            m_project.Open();
        }

        public void Dispose()
        {
            // The form and client are disposed before the server-side rows and database are
            // dropped, so the drop runs after the connection ends.
            if (m_main != null) m_main.Dispose();
            NetClient.Instance.Dispose();
            if (m_merged != null) m_merged.Dispose();
            m_project.Dispose();
            Sql(Constant.AdminDB, ID, Pwd, "DELETE FROM Users WHERE UserID = @id", "DROP DATABASE IF EXISTS `userid9002`", "DROP USER IF EXISTS 'rptnettest'@'%'");
        }

        [Fact]
        public void UploadsAReportWithItsDefectsRefusesItAgainAndMergesItIntoAnEmptyProject()
        {
            OleGate gate = OleGate.Instance(Provider, Constant.DataSource);
            gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드,사업명,발주처,사업시작일) VALUES ('B1','하수관로 조사','서울시','2024-03-01')");
            // B2 and R2 stay local: nothing selects them in the first export, and the server's
            // count of R2 must still be 0 after it.
            gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드,사업명) VALUES ('B2','다른 사업')");
            m_project.AddReport("B1", "R1", "합류", 12.5f, 12.5f);
            gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드,보고서번호,관로번호) VALUES ('B1','R2','P-2')");
            // Loads R1's empty defect table in the layout of the column list, so a new row can be
            // added and saved back with SaveData under the same WHERE clause.
            DataTable defects = gate.ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], "WHERE 보고서번호='R1'", DBHelper.PKColPosDefect, "R1");
            DataRow defect = defects.NewRow();
            defect["이상번호"] = "D1";
            defect["거리"] = 3.5f;
            defect["이상항목"] = "관파손및크랙";
            defect["이상그림"] = Picture;
            defects.Rows.Add(defect);
            gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], "WHERE 보고서번호='R1'", defects);
            SignIn();

            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                FrmManageRptNet frm = new FrmManageRptNet();
                frm.Show();
                // The form shows the member database that sign-in assigned, before any connect.
                Assert.Equal(Db, Field<TextBox>(frm, "txtDBName").Text);
                Invoke(frm, "btnConnect_Click");
                Assert.Equal(new[] { "접속 되었습니다." }, answerer.Take());

                // R1 of B1 goes up with its defect; B1 is made on the server first.
                Select(frm, "cboCurBiz", "m_dgvCurRpt", "B1", "R1");
                Invoke(frm, "btnExport_Click");
                Assert.Equal(new[] { "내보내기 작업 완료." }, answerer.Take());
                Assert.Equal("하수관로 조사", Scalar("SELECT 사업명 FROM 사업정보 WHERE 사업코드='B1'"));
                Assert.Equal(12.5f, Scalar("SELECT 연장 FROM 보고서정보 WHERE 보고서번호='R1' AND 사업코드='B1'"));
                Assert.Equal(Picture, Scalar("SELECT 이상그림 FROM 이상정보 WHERE 이상번호='D1' AND 보고서번호='R1' AND 이상항목='관파손및크랙'"));
                // R2 existed locally but was not selected, so only the chosen rows were exported.
                Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM 보고서정보 WHERE 보고서번호='R2'"));
                // The remote side shows B1 and its report.
                Assert.Equal("B1", Field<MultiComboBox>(frm, "cboOutBiz").SelectedValue);
                // The grid's new-row placeholder is excluded, leaving only R1.
                Assert.Equal(1, Field<XDataGrid>(frm, "m_dgvOutRpt").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // R1 again is refused with a warning and R2 goes up beside it.
                Select(frm, "cboCurBiz", "m_dgvCurRpt", "B1", "R1", "R2");
                Invoke(frm, "btnExport_Click");
                // The warning comes before the completion message, so the duplicate R1 is skipped
                // while the export still carries on with R2.
                Assert.Equal(new[] { "같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "내보내기 작업 완료." }, answerer.Take());
                Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM 보고서정보"));
                // The defect count stays 1, so the refused R1 did not send its defect a second
                // time.
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM 이상정보"));
                frm.Close();

                // The library's projectb managers find them among the members' databases.
                fenriza.daolib.projectb.ReportMgr.g_listUserDB.Clear();
                // The cached list is cleared just before this call so that it reads the member
                // databases again and now includes userid9002.
                fenriza.daolib.projectb.ReportMgr.GetUserIDList();
                // The expected pipe number is the one R1 got from AddReport in the local project,
                // so it reached the server unchanged.
                Assert.Equal("P-R1", fenriza.daolib.projectb.ReportMgr.GetItem("B1", "R1").관로번호);
                Assert.Equal("관파손및크랙", fenriza.daolib.projectb.DefectMgr.GetItem("R1", "D1").이상항목);

                // Another, empty project is opened and R1 is merged into it from the server.
                m_merged = new ProjectFile();
                // The file path changes first, then ResetInstance drops the cached gate, so the
                // new form and the later Instance call open the merged file, not the first
                // project.
                Constant.DataSource = m_merged.FileName;
                OleGate.ResetInstance();
                frm = new FrmManageRptNet();
                frm.Show();
                // An empty project has no businesses, so the local combo starts empty.
                Assert.Empty(Field<MultiComboBox>(frm, "cboCurBiz").Items);
                Invoke(frm, "btnConnect_Click");
                Select(frm, "cboOutBiz", "m_dgvOutRpt", "B1", "R1");
                Invoke(frm, "btnMerge_Click");
                // Take was not called since the connect, so both messages are queued together in
                // order.
                Assert.Equal(new[] { "접속 되었습니다.", "합치기 작업 완료." }, answerer.Take());
                Assert.Equal("B1", Field<MultiComboBox>(frm, "cboCurBiz").SelectedValue);
                frm.Close();
            }

            OleGate merged = OleGate.Instance(Provider, Constant.DataSource);
            // 발주처 came back from the server, showing that the business row was merged with its
            // fields and not just its code.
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
            // Rows go straight into the member database that sign-in made; R2 has no defect, while
            // R1 and R3 have one each.
            Sql(Db, ID, Pwd, "INSERT INTO 사업정보 (사업코드) VALUES ('B1')", "INSERT INTO 보고서정보 (사업코드,보고서번호) VALUES ('B1','R1'),('B1','R2'),('B1','R3')",
                "INSERT INTO 이상정보 (보고서번호,이상번호,거리) VALUES ('R1','D1',1),('R3','D3',2)");

            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                FrmManageRptNet frm = new FrmManageRptNet();
                frm.Show();
                Invoke(frm, "btnConnect_Click");
                // Each link label must be taller than its font, or its text would be cut off.
                foreach (LinkLabel link in frm.Controls.OfType<LinkLabel>())
                    Assert.True(link.Height > link.Font.Height, link.Name + " is no taller than its font");

                // The selected reports go at once, their defects with them.
                Select(frm, "cboOutBiz", "m_dgvOutRpt", "B1", "R1", "R2");
                // No confirmation is asked here; the final Take lists only the connect message and
                // the two business prompts.
                Invoke(frm, "lnkDelOutRpt_LinkClicked");
                Assert.Equal("R3", Scalar("SELECT GROUP_CONCAT(보고서번호) FROM 보고서정보"));
                Assert.Equal("D3", Scalar("SELECT GROUP_CONCAT(이상번호) FROM 이상정보"));

                // Asked first; "No" keeps the business, "Yes" deletes it with R3 and D3.
                answerer.Answer = text => DialogResult.No;
                Invoke(frm, "lnkDelOutBiz_LinkClicked");
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM 사업정보"));
                answerer.Answer = text => DialogResult.Yes;
                Invoke(frm, "lnkDelOutBiz_LinkClicked");
                // The sum of the three counts is zero only if the business, R3 and D3 are all
                // gone.
                Assert.Equal(0L, Scalar("SELECT (SELECT COUNT(*) FROM 사업정보) + (SELECT COUNT(*) FROM 보고서정보) + (SELECT COUNT(*) FROM 이상정보)"));
                // One identical prompt per click on the business link, the "No" answer first.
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
            // A separate answerer, so that sign-in's message boxes never reach the test's own
            // answerer.
            using (new DialogAnswerer())
                TestSupport.SignIn(m_main, ID, Pwd);
            Assert.Equal(Db, NetClient.Instance.UserDB);
        }

        // Picks the business in the combo, then exactly the given reports in the grid.
        private static void Select(Form frm, string sCombo, string sGrid, string sBiz, params string[] arRpt)
        {
            MultiComboBox cbo = Field<MultiComboBox>(frm, sCombo);
            // FindStringExact gives -1 when the business is not listed.
            cbo.SelectedIndex = cbo.FindStringExact(sBiz);
            XDataGrid dgv = Field<XDataGrid>(frm, sGrid);
            // Selection is cleared first so that rows selected by default are not left in the
            // count.
            dgv.ClearSelection();
            foreach (DataGridViewRow row in dgv.Rows)
                row.Selected = !row.IsNewRow && arRpt.Contains(row.Cells["보고서번호"].Value);
            // Fails if any requested report was missing from the grid.
            Assert.Equal(arRpt.Length, dgv.SelectedRows.Count);
        }

        /// <summary>
        /// Opens a fresh connection to the member database for each query and returns the raw
        /// scalar, so counts come back as long, hence 0L and 2L.
        /// </summary>
        private static object Scalar(string query)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString(Db)))
            {
                conn.Open();
                return new MySqlCommand(query, conn).ExecuteScalar();
            }
        }
    }
}
