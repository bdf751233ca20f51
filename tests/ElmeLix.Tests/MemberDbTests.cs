/*
 * Builds a throwaway member database on the local MySQL server and runs the data access library
 * against it. MemberDb, as a class fixture, drops and recreates the database once for the test
 * class and drops it again in Dispose; each test's constructor resets MySqlAdmin and opens the
 * MySqlGate singleton on it. The tests cover grid-shaped reads, single-row and batch saves,
 * counts, sums and new keys, DBHelper's generated queries and typed parameters, and the projecta
 * and projectb item managers. Tests that add rows give them a key prefix of their own (TR, TS, TC,
 * TP, TN, TO) and delete them in finally blocks. The singletons, Constant.ServerIP and DBHelper's
 * static dictionaries are shared by all tests, which is why the collection attribute and the save
 * and restore helpers matter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ElmeLix.Common;
using ElmeLix.GUI;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// A member database of its own, made as the program makes one (FrmManageRptNet.GetCreateDBQuery),
    /// with one business (TB0001), two reports (1001, 1002) and a defect (D0001); dropped at the end.
    /// Its name begins with "userid" because the projectb managers read only such databases.
    /// </summary>
    public class MemberDb : IDisposable
    {
        /// <summary>
        /// MySqlAdmin calls qualify table names with this name, as in useridelmelixtest.사업정보.
        /// </summary>
        public const string Name = "useridelmelixtest";

        public MemberDb()
        {
            // ServerIP is set before the admin singleton is reset, so the Instance used next is
            // made after the address change rather than kept from an earlier test.
            Constant.ServerIP = "127.0.0.1";
            MySqlAdmin.ResetInstance();
            // Dropping first means rows left by an interrupted earlier run do not survive into
            // this one.
            MySqlAdmin.Instance.ExecuteSQL("DROP DATABASE IF EXISTS " + Name);
            MySqlAdmin.Instance.ExecuteSQL(FrmManageRptNet.GetCreateDBQuery(Name, Constant.AdminID, Constant.AdminPwd));

            MySqlAdmin db = MySqlAdmin.Instance;
            db.InsertRow(Name + ".사업정보", "사업코드,사업명,발주처,사업시작일,사업완료일", "'TB0001','하수관거 정밀조사','시설관리공단','2015-04-10','2015-12-31'");
            // The two 연장 values, 12.5 and 30, give the sum 42.5, and the highest report number,
            // 1002, gives the next UID 1003; both are asserted in
            // GateCountsSumsAndNumbersAndDeletesWithDependants.
            db.InsertRow(Name + ".보고서정보", "사업코드,보고서번호,관로번호,조사일자,조사자,맨홀EL,맨홀관저고,맨홀깊이,맨홀EL2,맨홀관저고2,맨홀깊이2,연장,총주행거리,미주행발생지점,미주행발생지점2",
                "'TB0001','1001','P-001','2015-04-11','홍길동',10.5,9.25,1.25,10,8.75,1.25,12.5,12.5,0,0");
            db.InsertRow(Name + ".보고서정보", "사업코드,보고서번호,관로번호,조사일자,조사자,맨홀EL,맨홀관저고,맨홀깊이,맨홀EL2,맨홀관저고2,맨홀깊이2,연장,총주행거리,미주행발생지점,미주행발생지점2",
                "'TB0001','1002','P-002','2015-04-12','홍길동',10,8.75,1.25,9.5,8,1.5,30,30,0,0");
            // The single defect, D0001, belongs to report 1001.
            db.InsertRow(Name + ".이상정보", "보고서번호,이상번호,주행방향,거리,등급,이상항목,사분면,비고,이상그림위치",
                "'1001','D0001','정방향',3.5,'A','관파손및크랙','1','','상'");
        }

        public void Dispose()
        {
            // xUnit calls this once after every test of the class has run, so the database exists
            // only for the duration of the class.
            MySqlAdmin.Instance.ExecuteSQL("DROP DATABASE IF EXISTS " + Name);
        }
    }

    /// <summary>
    /// The member database through the library: MySqlGate (as XDataGrid and FrmManageRptNet use it),
    /// DBHelper's MySQL columns and parameters, and the projecta/projectb managers.
    /// </summary>
    [Collection("MySQL server")]
    public class MemberDbTests : IClassFixture<MemberDb>
    {
        private const string Db = MemberDb.Name;

        /// <summary>
        /// xUnit makes a new instance for every test, so this runs before each one. It resets the
        /// admin singleton and opens the gate on the member database again, which also undoes a
        /// gate reset made by an earlier test.
        /// </summary>
        public MemberDbTests()
        {
            Constant.ServerIP = "127.0.0.1";
            MySqlAdmin.ResetInstance();
            MySqlGate.Instance.Open(Constant.ServerIP, Constant.DBServerPort, Db, Constant.AdminID, Constant.AdminPwd);
        }

        [Fact]
        public void GateReadsATableKeyedForTheGrid()
        {
            // The arguments are table, columns, WHERE clause, key column position and parent code.
            // With the report key position, 보고서번호 is the key and 사업코드 comes before it, so 사업코드 is
            // the column that takes the parent code.
            DataTable dt = MySqlGate.Instance.ExecuteQueryTable(DBHelper.TableRpt, "사업코드,보고서번호,연장", "WHERE 사업코드='TB0001' ORDER BY 보고서번호", DBHelper.PKColPosRpt, "TB0001");

            Assert.Equal(2, dt.Rows.Count);
            // The MySQL FLOAT column comes back boxed as a float, so 12.5f compares equal.
            Assert.Equal(12.5f, dt.Rows[0]["연장"]);
            // Columns before the key carry the parent code; the key is unique.
            Assert.Equal("TB0001", dt.Columns["사업코드"].DefaultValue);
            Assert.True(dt.Columns["사업코드"].ReadOnly);
            Assert.True(dt.Columns["보고서번호"].Unique);

            // An unknown table yields null rather than an exception.
            Assert.Null(MySqlGate.Instance.ExecuteQueryTable("없는표", "*", "", 0, ""));
        }

        [Fact]
        public void GateSavesOneRowAddedEditedOrDeleted()
        {
            MySqlGate gate = MySqlGate.Instance;
            const string cols = "사업코드,사업명,발주처,사업시작일,사업완료일";
            const string mine = "WHERE 사업코드 LIKE 'TR%'";
            try
            {
                // The same column list and WHERE clause used for the read go with every save
                // below.
                DataTable dt = gate.ExecuteQueryTable(DBHelper.TableBiz, cols, mine, DBHelper.PKColPosBiz, "");
                DataRow row = dt.NewRow();
                row["사업코드"] = "TR0001";
                row["사업명"] = "행 저장";
                // 발주처 and 사업완료일 are left unset, so the insert stores NULL for them.
                row["사업시작일"] = new DateTime(2015, 5, 1);
                dt.Rows.Add(row);
                // After a successful insert the row is accepted, which turns its state from Added
                // to Unchanged.
                gate.SaveDataRow(DBHelper.TableBiz, cols, mine, row);
                Assert.Equal(DataRowState.Unchanged, row.RowState);
                Assert.Equal(1, gate.GetDataCount(DBHelper.TableBiz, "WHERE 사업코드='TR0001'"));

                row["사업명"] = "행 수정";
                // The row is now Modified, so this save updates the existing server row instead of
                // inserting a second one.
                gate.SaveDataRow(DBHelper.TableBiz, cols, mine, row);
                Assert.Equal("행 수정", MySqlAdmin.Instance.GetColumnValue(Db + ".사업정보", "사업명", "사업코드='TR0001'"));

                // A row the server refuses (duplicate key) is taken back.
                DataRow dup = dt.NewRow();
                dup["사업코드"] = "TB0001";
                dt.Rows.Add(dup);
                // 사업코드 TB0001 already exists, so the insert fails. The row is removed from the
                // table (Detached) instead of an exception reaching the test.
                gate.SaveDataRow(DBHelper.TableBiz, cols, mine, dup);
                Assert.Equal(DataRowState.Detached, dup.RowState);

                row.Delete();
                // A Deleted row is removed on the server, and the prefix count drops to 0.
                gate.SaveDataRow(DBHelper.TableBiz, cols, mine, row);
                Assert.Equal(0, gate.GetDataCount(DBHelper.TableBiz, mine));
            }
            finally
            {
                // Deleting by prefix removes whatever rows an assertion failure left behind.
                gate.ExecuteNonQuery("DELETE FROM 사업정보 " + mine);
            }
        }

        [Fact]
        public void GateSavesAllChangesOfATableInOneTransaction()
        {
            MySqlGate gate = MySqlGate.Instance;
            const string cols = "사업코드,사업명";
            const string mine = "WHERE 사업코드 LIKE 'TS%'";
            try
            {
                DataTable dt = gate.ExecuteQueryTable(DBHelper.TableBiz, cols, mine, DBHelper.PKColPosBiz, "");
                dt.Rows.Add("TS0001", "하나");
                dt.Rows.Add("TS0002", "둘");
                // Both Added rows go in with a single call.
                gate.SaveData(DBHelper.TableBiz, cols, mine, dt);
                Assert.Equal(2, gate.GetDataCount(DBHelper.TableBiz, mine));

                dt.Rows[0]["사업명"] = "하나 수정";
                dt.Rows[1].Delete();
                dt.Rows.Add("TS0003", "셋");
                // One modified, one deleted and one added row are saved together. The result is
                // TS0001 with its new name and TS0003, while TS0002 is gone.
                gate.SaveData(DBHelper.TableBiz, cols, mine, dt);
                DataTable saved = gate.ExecuteQueryTable(DBHelper.TableBiz, cols, mine + " ORDER BY 사업코드", DBHelper.PKColPosBiz, "");
                Assert.Equal(new[] { "TS0001", "TS0003" }, new[] { saved.Rows[0]["사업코드"], saved.Rows[1]["사업코드"] });
                Assert.Equal("하나 수정", saved.Rows[0]["사업명"]);

                // One refused row: nothing of the batch is kept, the table goes back.
                dt.Rows.Add("TS0004", "넷");
                dt.Rows.Add("TB0001", "중복");
                // TS0004 is valid but TB0001 duplicates the fixture's business, so the whole batch
                // is rolled back. The server still holds 2 TS rows, and the table drops the two
                // new rows and goes back from 4 rows to 2.
                gate.SaveData(DBHelper.TableBiz, cols, mine, dt);
                Assert.Equal(2, gate.GetDataCount(DBHelper.TableBiz, mine));
                Assert.Equal(2, dt.Rows.Count);
            }
            finally
            {
                gate.ExecuteNonQuery("DELETE FROM 사업정보 " + mine);
            }
        }

        [Fact]
        public void GateCountsSumsAndNumbersAndDeletesWithDependants()
        {
            MySqlGate gate = MySqlGate.Instance;

            Assert.Equal(2, gate.GetDataCount(DBHelper.TableRpt, "WHERE 사업코드='TB0001'"));
            // 12.5 + 30 = 42.5. A WHERE clause that matches nothing gives 0 rather than null.
            Assert.Equal(42.5f, gate.GetSumData(DBHelper.TableRpt, "연장", "WHERE 사업코드='TB0001'"));
            Assert.Equal(0f, gate.GetSumData(DBHelper.TableRpt, "연장", "WHERE 사업코드='없음'"));
            // The next UID is the highest numeric report number plus one: 1002 + 1 = 1003.
            Assert.Equal(1003, gate.GetNewUID(DBHelper.TableRpt, "보고서번호"));
            // An unknown table gives -1 instead of throwing.
            Assert.Equal(-1, gate.GetDataCount("없는표", ""));

            // Deleting a business deletes its reports and their defects.
            try
            {
                gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드) VALUES ('TC0001')");
                gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드,보고서번호) VALUES ('TC0001','TC-1')");
                gate.ExecuteNonQuery("INSERT INTO 이상정보 (보고서번호,이상번호,거리) VALUES ('TC-1','TC-D1',1)");
                // Only the business is deleted. The defect count then shows that the delete
                // carried through the report to its defects.
                gate.ExecuteNonQuery("DELETE FROM 사업정보 WHERE 사업코드='TC0001'");
                Assert.Equal(0, gate.GetDataCount(DBHelper.TableDefect, "WHERE 보고서번호='TC-1'"));
            }
            finally
            {
                // This repeats the delete so the rows go even if an insert or the assertion failed
                // first.
                gate.ExecuteNonQuery("DELETE FROM 사업정보 WHERE 사업코드='TC0001'");
            }
        }

        [Fact]
        public void GateIsMadeAgainAfterAReset()
        {
            // After a reset, Instance gives a new gate that must be opened before use; the count
            // shows it reaches the same database again.
            MySqlGate.ResetInstance();
            MySqlGate.Instance.Open(Constant.ServerIP, Constant.DBServerPort, Db, Constant.AdminID, Constant.AdminPwd);

            Assert.Equal(2, MySqlGate.Instance.GetDataCount(DBHelper.TableRpt, "WHERE 사업코드='TB0001'"));
        }

        [Fact]
        public void MySqlColumnsGiveQueriesAndTypedParameters()
        {
            // The static dictionaries are emptied, so LoadMySQLColumnsType fills them from the
            // member database alone; they are restored in finally.
            var saved = SaveDBHelper();
            try
            {
                DBHelper.LoadMySQLColumnsType(Constant.ServerIP, Constant.DBServerPort, Db, Constant.AdminID, Constant.AdminPwd,
                    new[] { DBHelper.TableBiz, DBHelper.TableRpt, DBHelper.TableDefect });

                Assert.Equal(typeof(float), DBHelper.dicTables[DBHelper.TableRpt]["연장"]);
                // The insert query lists the columns in table order, with a parameter of the same
                // name for each.
                Assert.Equal("INSERT INTO 사업정보(사업코드,사업명,발주처,사업시작일,사업완료일) VALUES(@사업코드,@사업명,@발주처,@사업시작일,@사업완료일)",
                    DBHelper.dicInsertQuery[DBHelper.TableBiz]);
                // The count query is keyed on the defect key 이상번호.
                Assert.Equal("SELECT COUNT(*) FROM 이상정보 WHERE 이상번호=@이상번호", DBHelper.dicCountQuery[DBHelper.TableDefect]);

                MySqlCommand one = new MySqlCommand();
                // This overload adds one parameter for the named column. Its MySqlDbType follows
                // the loaded column type: DateTime for 조사일자, Float for 연장.
                DBHelper.GetCmdParams(DBHelper.TableRpt, "조사일자", DateTime.Today, one);
                DBHelper.GetCmdParams(DBHelper.TableRpt, "연장", 1.5f, one);
                Assert.Equal(MySqlDbType.DateTime, one.Parameters["@조사일자"].MySqlDbType);
                Assert.Equal(MySqlDbType.Float, one.Parameters["@연장"].MySqlDbType);

                string conn = MySqlAdmin.Instance.GetDBConnString(Constant.ServerIP, Constant.DBServerPort, Db, Constant.AdminID, Constant.AdminPwd);
                using (MySqlConnection con = new MySqlConnection(conn))
                {
                    con.Open();

                    // A business from a DataRowView (the copied grid row) and a defect from a DataRow.
                    DataTable biz = MySqlGate.Instance.ExecuteQueryTable(DBHelper.TableBiz, DBHelper.dicColsString[DBHelper.TableBiz], "WHERE 1=0", 0, "");
                    // The values follow the dicColsString order: 사업코드, 사업명, 발주처, 사업시작일 and 사업완료일,
                    // the last one NULL.
                    biz.Rows.Add("TP0001", "매개변수", "발주", new DateTime(2015, 6, 1), DBNull.Value);
                    MySqlCommand insBiz = new MySqlCommand(DBHelper.dicInsertQuery[DBHelper.TableBiz], con);
                    DBHelper.GetCmdParams(DBHelper.TableBiz, biz.DefaultView[0], insBiz);
                    Assert.Equal(MySqlDbType.DateTime, insBiz.Parameters["@사업시작일"].MySqlDbType);
                    insBiz.ExecuteNonQuery();

                    // Because the report number column comes before the defect key, it defaults to
                    // 1002. The new row sets only 이상번호, 거리 and 이상그림 and still belongs to report
                    // 1002.
                    DataTable defect = MySqlGate.Instance.ExecuteQueryTable(DBHelper.TableDefect, DBHelper.dicColsString[DBHelper.TableDefect], "WHERE 1=0", DBHelper.PKColPosDefect, "1002");
                    DataRow row = defect.NewRow();
                    row["이상번호"] = "TP-D1";
                    row["거리"] = 7.25f;
                    row["이상그림"] = new byte[] { 0x42, 0x4D, 0, 1, 2 };
                    defect.Rows.Add(row);
                    MySqlCommand insDefect = new MySqlCommand(DBHelper.dicInsertQuery[DBHelper.TableDefect], con);
                    DBHelper.GetCmdParams(DBHelper.TableDefect, row, insDefect);
                    Assert.Equal(MySqlDbType.MediumBlob, insDefect.Parameters["@이상그림"].MySqlDbType);
                    // 등급 was never set, yet it still gets a parameter typed from its column; a
                    // parameter is added for each column of the insert query.
                    Assert.Equal(MySqlDbType.VarChar, insDefect.Parameters["@등급"].MySqlDbType);
                    insDefect.ExecuteNonQuery();

                    MySqlCommand sel = new MySqlCommand(DBHelper.dicSelectQuery[DBHelper.TableDefect], con);
                    DBHelper.GetCmdParams(DBHelper.TableDefect, "이상번호", "TP-D1", sel);
                    using (MySqlDataReader rdr = sel.ExecuteReader())
                    {
                        Assert.True(rdr.Read());
                        // The float and the bytes come back unchanged through the keyed select
                        // query.
                        Assert.Equal(7.25f, rdr["거리"]);
                        Assert.Equal(new byte[] { 0x42, 0x4D, 0, 1, 2 }, (byte[])rdr["이상그림"]);
                    }
                    Assert.Equal(new DateTime(2015, 6, 1), MySqlAdmin.Instance.GetColumnValue(Db + ".사업정보", "사업시작일", "사업코드='TP0001'"));
                }
            }
            finally
            {
                // The defect is deleted on its own because it hangs on report 1002, not on
                // business TP0001, so deleting the business would not remove it.
                MySqlGate.Instance.ExecuteNonQuery("DELETE FROM 이상정보 WHERE 이상번호='TP-D1'");
                MySqlGate.Instance.ExecuteNonQuery("DELETE FROM 사업정보 WHERE 사업코드='TP0001'");
                RestoreDBHelper(saved);
            }
        }

        [Fact]
        public void ProjectaManagersReadTheMemberDatabase()
        {
            // MySqlUser keeps the first connection it was made with, so it is reset here. The
            // managers can then connect with the database name they are given.
            MySqlUser.ResetInstance();
            try
            {
                var project = fenriza.daolib.projecta.ProjectMgr.GetItem(Db, Constant.AdminID, Constant.AdminPwd, "사업코드='TB0001'");
                Assert.Equal("하수관거 정밀조사", project.사업명);
                // The start date comes back as a string holding the first 10 characters of the
                // current culture's DateTime.ToString.
                Assert.Equal(new DateTime(2015, 4, 10).ToString().Remove(10), project.사업시작일);

                var report = fenriza.daolib.projecta.ReportMgr.GetItem(Db, Constant.AdminID, Constant.AdminPwd, "보고서번호='1001'");
                Assert.Equal("P-001", report.관로번호);
                Assert.Equal(12.5f, report.연장);
                Assert.Equal(9.25f, report.맨홀관저고);

                var defect = fenriza.daolib.projecta.DefectMgr.GetItem(Db, Constant.AdminID, Constant.AdminPwd, "이상번호='D0001'");
                Assert.Equal(3.5f, defect.거리);
                Assert.Equal("관파손및크랙", defect.이상항목);

                // A business that does not exist gives null.
                Assert.Null(fenriza.daolib.projecta.ProjectMgr.GetItem(Db, Constant.AdminID, Constant.AdminPwd, "사업코드='없음'"));

                // A business without dates, and a report without 조사일자 and 미주행발생지점2 (NULL).
                MySqlAdmin.Instance.InsertRow(Db + ".사업정보", "사업코드", "'TN0001'");
                MySqlAdmin.Instance.InsertRow(Db + ".보고서정보", "사업코드,보고서번호,맨홀EL,맨홀관저고,맨홀깊이,맨홀EL2,맨홀관저고2,맨홀깊이2,연장,총주행거리,미주행발생지점",
                    "'TN0001','TN-1',1,1,1,1,1,1,5,5,0");
                // A NULL date reads as an empty string.
                Assert.Equal("", fenriza.daolib.projecta.ProjectMgr.GetItem(Db, Constant.AdminID, Constant.AdminPwd, "사업코드='TN0001'").사업시작일);
                var bare = fenriza.daolib.projecta.ReportMgr.GetItem(Db, Constant.AdminID, Constant.AdminPwd, "보고서번호='TN-1'");
                // A NULL float reads as 0.
                Assert.Equal(new object[] { "", 0f }, new object[] { bare.조사일자, bare.미주행발생지점2 });
            }
            finally
            {
                // Deleting the business also removes TN-1, through the same cascade the gate test
                // shows.
                MySqlAdmin.Instance.ExecuteSQL("DELETE FROM " + Db + ".사업정보 WHERE 사업코드='TN0001'");
                // The reset stops a later MySqlUser.Instance call from getting the connection made
                // for the member database.
                MySqlUser.ResetInstance();
            }
        }

        [Fact]
        public void ProjectbManagersSearchTheMemberDatabases()
        {
            // g_listUserDB is static, so it is cleared before GetUserIDList fills it again from
            // the server.
            fenriza.daolib.projectb.ReportMgr.g_listUserDB.Clear();
            fenriza.daolib.projectb.ReportMgr.GetUserIDList();
            Assert.Contains(Db, fenriza.daolib.projectb.ReportMgr.g_listUserDB);
            Assert.DoesNotContain("mysql", fenriza.daolib.projectb.ReportMgr.g_listUserDB);

            // Only keys are passed; the database comes from the list just filled.
            var project = fenriza.daolib.projectb.ProjectMgr.GetItem("TB0001");
            Assert.Equal("시설관리공단", project.발주처);

            var report = fenriza.daolib.projectb.ReportMgr.GetItem("TB0001", "1002");
            Assert.Equal("P-002", report.관로번호);
            Assert.Equal(30f, report.연장);

            var defect = fenriza.daolib.projectb.DefectMgr.GetItem("1001", "D0001");
            Assert.Equal("정방향", defect.주행방향);

            // Keys are matched whole: a part of one finds nothing.
            Assert.Null(fenriza.daolib.projectb.ProjectMgr.GetItem("TB000"));
            // An exact business code matched with part of a report number finds nothing either, so
            // both keys must match whole.
            Assert.Null(fenriza.daolib.projectb.ReportMgr.GetItem("TB000", "1002"));
            Assert.Null(fenriza.daolib.projectb.ReportMgr.GetItem("TB0001", "100"));
            Assert.Null(fenriza.daolib.projectb.DefectMgr.GetItem("1001", "D000"));
        }

        [Fact]
        public void ManagersReadAProjectFileAndItsRowsGoToTheServer()
        {
            const string provider = "Microsoft.ACE.OLEDB.12.0";
            string file = Path.Combine(Path.GetTempPath(), "elmelix-memberdb-" + Guid.NewGuid().ToString("N") + ".mdb");
            // Working on a copy leaves the template file in Constant.DBFolder unchanged.
            File.Copy(Path.Combine(Constant.DBFolder, "cyvibex.mdb.org"), file);
            var saved = SaveDBHelper();
            try
            {
                OleMgr.Instance.InsertRow(provider, file, "사업정보", "사업코드,사업명,발주처,사업시작일,사업완료일", "'TO0001','파일 사업','구청','2015-07-01','2015-08-01'");
                OleMgr.Instance.InsertRow(provider, file, "보고서정보", "사업코드,보고서번호,관로번호,조사일자,맨홀EL,맨홀관저고,맨홀깊이,맨홀EL2,맨홀관저고2,맨홀깊이2,연장,총주행거리,미주행발생지점,미주행발생지점2",
                    "'TO0001','TO-1','P-101','2015-07-02',1,2,3,4,5,6,20.5,20.5,0,0");
                OleMgr.Instance.InsertRow(provider, file, "이상정보", "보고서번호,이상번호,주행방향,거리,등급,이상항목", "'TO-1','TO-D1','역방향',2.5,'B','관변형'");

                Assert.Equal("파일 사업", fenriza.daolib.projecta.ProjectMgr.OleGetItem(provider, file, "사업정보", "*", "사업코드='TO0001'").사업명);
                // An empty WHERE clause reads the first row, which is the only report in the file.
                Assert.Equal(20.5f, fenriza.daolib.projecta.ReportMgr.OleGetItem(provider, file, "보고서정보", "*", "").연장);
                Assert.Equal("관변형", fenriza.daolib.projecta.DefectMgr.OleGetItem(provider, file, "이상정보", "*", "이상번호='TO-D1'").이상항목);

                // A report read from the project file is inserted into the member database.
                DBHelper.LoadMySQLColumnsType(Constant.ServerIP, Constant.DBServerPort, Db, Constant.AdminID, Constant.AdminPwd,
                    new[] { DBHelper.TableBiz, DBHelper.TableRpt, DBHelper.TableDefect });
                // The business goes in first, so the report has its parent on the server.
                MySqlGate.Instance.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드) VALUES ('TO0001')");
                string conn = MySqlAdmin.Instance.GetDBConnString(Constant.ServerIP, Constant.DBServerPort, Db, Constant.AdminID, Constant.AdminPwd);
                using (MySqlConnection con = new MySqlConnection(conn))
                using (var rdr = OleMgr.Instance.GetDataReader(provider, file, "보고서정보", DBHelper.dicColsString[DBHelper.TableRpt]))
                {
                    con.Open();
                    Assert.True(rdr.Read());
                    MySqlCommand ins = new MySqlCommand(DBHelper.dicInsertQuery[DBHelper.TableRpt], con);
                    // This overload takes the parameter values from the reader's current row.
                    DBHelper.GetCmdParams(DBHelper.TableRpt, rdr, ins);
                    ins.ExecuteNonQuery();
                }
                Assert.Equal(20.5f, MySqlGate.Instance.GetSumData(DBHelper.TableRpt, "연장", "WHERE 보고서번호='TO-1'"));
            }
            finally
            {
                // Deleting the business removes TO-1 along with it.
                MySqlGate.Instance.ExecuteNonQuery("DELETE FROM 사업정보 WHERE 사업코드='TO0001'");
                RestoreDBHelper(saved);
                // The file is deleted after the DBHelper dictionaries are restored, whether or not
                // the test passed.
                File.Delete(file);
            }
        }

        // DBHelper keeps the loaded columns in static dictionaries that the program fills once
        // (from the project file); these tests put back what was there.
        private static List<object> SaveDBHelper()
        {
            var saved = new List<object>();
            // The outer dictionary is copied, but the per-table column dictionaries inside it are
            // shared with the copy.
            saved.Add(new Dictionary<string, Dictionary<string, Type>>(DBHelper.dicTables));
            foreach (var dic in StringDics()) saved.Add(new Dictionary<string, string>(dic));
            DBHelper.dicTables.Clear();
            foreach (var dic in StringDics()) dic.Clear();
            return saved;
        }

        private static void RestoreDBHelper(List<object> saved)
        {
            DBHelper.dicTables.Clear();
            foreach (var pair in (Dictionary<string, Dictionary<string, Type>>)saved[0]) DBHelper.dicTables.Add(pair.Key, pair.Value);
            // Index 0 holds dicTables, and the string dictionaries follow in StringDics order, so
            // the counter starts at 1.
            int i = 1;
            foreach (var dic in StringDics())
            {
                dic.Clear();
                foreach (var pair in (Dictionary<string, string>)saved[i++]) dic.Add(pair.Key, pair.Value);
            }
        }

        private static Dictionary<string, string>[] StringDics()
        {
            // SaveDBHelper and RestoreDBHelper both walk this array, and they match saved entries
            // by position, so the order must stay the same.
            return new[] { DBHelper.dicColsString, DBHelper.dicColsString2, DBHelper.dicColsString3, DBHelper.dicCountQuery, DBHelper.dicSelectQuery,
                DBHelper.dicSelectQueryAll, DBHelper.dicInsertQuery, DBHelper.dicUpdateQuery, DBHelper.dicDeleteQuery };
        }
    }
}
