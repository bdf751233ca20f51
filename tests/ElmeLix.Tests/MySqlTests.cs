/*
 * Runs MySqlAdmin, MySqlUser, DBHelper's existence checks and the bbs and users managers against
 * the admin database loaded with fixed sample rows. The assertions depend on exact counts and
 * values: four Zipcode rows with ids 1 to 4, two notices and one demo user. Tests that write rows
 * use keys such as 999-901 and delete them in finally blocks. The constructor resets the admin
 * singleton before each test, and tests that use MySqlUser reset it before and after, because it
 * keeps its first connection. Sharing the "MySQL server" collection with MemberDbTests keeps the
 * two classes from running at the same time.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Web;
using ElmeLix.Common;
using fenriza.daolib.bbs;
using fenriza.daolib.core;
using fenriza.daolib.users;
using MySql.Data.MySqlClient;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The library against the MariaDB on loopback with the shipped schema (db/mysql) loaded:
    /// Sicasmaster through MySqlAdmin, the managers that read it, and the account.
    /// </summary>
    [Collection("MySQL server")]
    public class MySqlTests
    {
        public MySqlTests()
        {
            // The address is set before the reset so the next Instance is made for loopback.
            Constant.ServerIP = "127.0.0.1";
            MySqlAdmin.ResetInstance();
        }

        [Fact]
        public void AdminCountsRowsOfSicasmaster()
        {
            MySqlAdmin db = MySqlAdmin.Instance;

            Assert.Equal(4, db.GetRowCnt("Zipcode"));
            Assert.Equal(1, db.GetRowCnt("Zipcode", "sido='서울' AND gugun='강남구'"));
            Assert.Equal(2, db.GetRowCntByQuery("SELECT count(*) FROM Notice"));
            // FrmMain.CheckUpdate: the shipped build is the newest for its language.
            Assert.Equal(0, db.GetRowCnt("updatefile", "lang=" + Constant.LocalLang + " AND regdate > 20150410"));
            // One update row sits exactly at the later bound. "Greater than" that value finds
            // none, and one step lower finds that row.
            Assert.Equal(1, db.GetRowCnt("updatefile", "lang=" + Constant.LocalLang + " AND regdate > 20150409"));
        }

        [Fact]
        public void AdminReadsThroughReadersAndTables()
        {
            MySqlAdmin db = MySqlAdmin.Instance;

            using (MySqlDataReader rdr = db.GetDataReader("Zipcode", "id,dong"))
            {
                int n = 0;
                while (rdr.Read()) n++;
                Assert.Equal(4, n);
            }
            using (MySqlDataReader rdr = db.GetDataReader("Users", "UserName,Coin", "UserID='demo'"))
            {
                Assert.True(rdr.Read());
                Assert.Equal("홍길동", rdr["UserName"]);
            }
            using (MySqlDataReader rdr = db.GetDataReaderTop("Notice", "UID", "UID>0 ORDER BY UID DESC"))
            {
                Assert.True(rdr.Read());
                // GetDataReaderTop gives only the first row. With UID in descending order that is
                // UID 2, and there is no second row.
                Assert.Equal(2, rdr["UID"]);
                Assert.False(rdr.Read());
            }
            using (MySqlDataReader rdr = db.GetDataReaderByQuery("SELECT dong FROM Zipcode WHERE id=3"))
            {
                Assert.True(rdr.Read());
                Assert.Equal("둔산동", rdr["dong"]);
            }

            // This overload runs a whole query text.
            DataTable dt = db.ExecuteQueryTable("SELECT id, zipcode FROM Zipcode ORDER BY id");
            Assert.Equal(4, dt.Rows.Count);
            Assert.Equal("100-011", dt.Rows[0]["zipcode"]);
        }

        [Fact]
        public void AdminDataSetsKeepOrderAndPage()
        {
            MySqlAdmin db = MySqlAdmin.Instance;

            DataSet ds = db.GetDataSet("Zipcode", "id,dong", "id DESC");
            Assert.Equal(new object[] { 4, 3, 2, 1 }, Column(ds.Tables["Zipcode"], "id"));

            ds = db.GetDataSet("Zipcode", "id", "sido='서울'", "id DESC");
            Assert.Equal(new object[] { 2, 1 }, Column(ds.Tables["Zipcode"], "id"));

            // Paging: the rows from nStartRecord, at most nRecordCnt of them.
            ds = db.GetDataSet("Zipcode", "id", "id", 1, 2);
            // The start is a zero-based offset: 1 skips id 1, and a count of 2 takes ids 2 and 3.
            Assert.Equal(new object[] { 2, 3 }, Column(ds.Tables["Zipcode"], "id"));

            ds = db.GetDataSet("Zipcode", "id", "id>1", "id DESC", 2, 5);
            // id>1 in descending order gives 4, 3, 2. Offset 2 leaves only id 2, so the count of 5
            // gives one row.
            Assert.Equal(new object[] { 2 }, Column(ds.Tables["Zipcode"], "id"));

            ds = db.GetDataSetByQuery("우편번호", "SELECT zipcode FROM Zipcode WHERE id=4");
            // The DataSet table takes the name passed in, not the source table's name.
            Assert.Equal("445-380", ds.Tables["우편번호"].Rows[0]["zipcode"]);
        }

        [Fact]
        public void AdminAggregatesAndColumnValue()
        {
            MySqlAdmin db = MySqlAdmin.Instance;

            Assert.Equal(4, db.GetMaxValue("Zipcode", "id"));
            // The new GUID is the maximum plus one: 4 + 1 = 5.
            Assert.Equal(5, db.GetNewGUID("Zipcode", "id"));
            // The sum 1 + 2 + 3 + 4 comes back as the string "10".
            Assert.Equal("10", db.GetSumValue("Zipcode", "id"));
            // The average is a string formatted in the current culture, so it is parsed with that
            // culture to read 2.5 whatever the decimal separator.
            Assert.Equal(2.5m, decimal.Parse(db.GetAvgValue("Zipcode", "id"), CultureInfo.CurrentCulture));
            Assert.Equal("135-080", db.GetColumnValue("Zipcode", "zipcode", "dong='역삼동'"));
            // Empty table: MAX is NULL, the library answers 1.
            Assert.Equal(1, db.GetMaxValue("Zipcode WHERE id<0", "id"));
        }

        [Fact]
        public void AdminInsertsUpdatesAndDeletesARow()
        {
            MySqlAdmin db = MySqlAdmin.Instance;
            const string mine = "zipcode='999-901'";
            try
            {
                // The values are SQL literals, with quotes around each string.
                db.InsertRow("Zipcode", "zipcode,sido,gugun,dong", "'999-901','제주','제주시','시험동'");
                Assert.Equal("시험동", db.GetColumnValue("Zipcode", "dong", mine));

                db.UpdateRow("Zipcode", "dong='수정동', ri='시험리'", mine);
                // The row is read back through ZipcodeMgr to check that both fields of the SET
                // clause were stored.
                ZipcodeBean zip = ZipcodeMgr.GetRowByCondition(mine);
                Assert.Equal("수정동", zip.dong);
                Assert.Equal("시험리", zip.ri);

                db.DeleteRow("Zipcode", mine);
                Assert.Equal(0, db.GetRowCnt("Zipcode", mine));
            }
            finally
            {
                // The delete is repeated in finally so the row goes even if an assertion failed;
                // it removes nothing when the row is already gone.
                db.DeleteRow("Zipcode", mine);
            }
        }

        [Fact]
        public void AdminRunsCommandsWithParameters()
        {
            MySqlAdmin db = MySqlAdmin.Instance;
            try
            {
                // The command is built with no connection; ExecuteSQL and ExecuteScalar run it on
                // the admin's own connection.
                MySqlCommand insert = new MySqlCommand("INSERT INTO Zipcode (zipcode,sido,gugun,dong) VALUES (@zipcode,'제주','제주시',@dong)");
                insert.Parameters.AddWithValue("@zipcode", "999-902");
                insert.Parameters.AddWithValue("@dong", "명령동");
                db.ExecuteSQL(insert);

                MySqlCommand select = new MySqlCommand("SELECT dong FROM Zipcode WHERE zipcode=@zipcode");
                select.Parameters.AddWithValue("@zipcode", "999-902");
                Assert.Equal("명령동", db.ExecuteScalar(select));
            }
            finally
            {
                db.DeleteRow("Zipcode", "zipcode='999-902'");
            }
        }

        [Fact]
        public void WrongPasswordOrMissingDatabaseGivesTheDriverException()
        {
            MySqlUser.ResetInstance();
            try
            {
                MySqlUser user = MySqlUser.Instance(Constant.ServerIP, Constant.DBServerPort, Constant.AdminDB, Constant.AdminID, "wrong");
                // A wrong password only surfaces at the first query; getting the Instance does not
                // throw.
                MySqlException ex = Assert.Throws<MySqlException>(() => user.GetRowCnt("Users"));
                Assert.Contains("Access denied", ex.Message);
            }
            finally
            {
                MySqlUser.ResetInstance();
            }

            MySqlException ex2 = Assert.Throws<MySqlException>(() => DBHelper.LoadMySQLColumnsType(
                Constant.ServerIP, Constant.DBServerPort, "useridnosuchdb", Constant.AdminID, Constant.AdminPwd, new[] { DBHelper.TableBiz }));
            Assert.Contains("Unknown database", ex2.Message);
        }

        [Fact]
        public void UserConnectionKeepsItsDatabaseUntilReset()
        {
            MySqlUser.ResetInstance();
            try
            {
                MySqlUser user = MySqlUser.Instance(Constant.ServerIP, Constant.DBServerPort, Constant.AdminDB, Constant.AdminID, Constant.AdminPwd);
                Assert.Equal(1, user.GetRowCnt("Users", "UserID='demo'"));

                // A second call hands back the same connection whatever it names.
                Assert.Same(user, MySqlUser.Instance(Constant.ServerIP, Constant.DBServerPort, "mysql", Constant.AdminID, Constant.AdminPwd));
                // The same instance still reads Users from the admin database, so the database
                // named in the second call was ignored.
                Assert.Equal("demo", user.GetColumnValue("Users", "UserID", "UID=1"));
            }
            finally
            {
                MySqlUser.ResetInstance();
            }
        }

        [Fact]
        public void DatabaseAndTableExistence()
        {
            Assert.True(DBHelper.IsDBExist(Constant.AdminDB));
            Assert.False(DBHelper.IsDBExist("useridnosuchdb"));

            Assert.True(DBHelper.IsTableExist(Constant.AdminDB, "Users"));
            // The member database's tables do not exist in the admin database.
            Assert.False(DBHelper.IsTableExist(Constant.AdminDB, "사업정보"));
        }

        [Fact]
        public void NoticeItemPreviousNextAndList()
        {
            NoticeBean item = NoticeMgr.GetItem("UID=2");
            Assert.Equal("서버 점검 안내", item.Title);
            Assert.Equal(1, item.Html);
            Assert.StartsWith("2015-04-20", DateTime.Parse(item.RegDate).ToString("yyyy-MM-dd"));

            // The managers take the UID as a string.
            Assert.Equal(1, NoticeMgr.GetPrevItem("2").UID);
            Assert.Null(NoticeMgr.GetPrevItem("1"));
            Assert.Equal(2, NoticeMgr.GetNextItem("1").UID);
            Assert.Equal(0, NoticeMgr.GetNextItem("2").UID); // no next: an empty item

            var list = NoticeMgr.GetItemList("UID>0 ORDER BY UID DESC");
            Assert.Equal(2, list.Count);
            Assert.Equal(2, list[0].UID);
            // List items carry only the first 20 characters of the content.
            Assert.Equal(20, list[0].Content.Length); // the list carries the first 20 letters
        }

        [Fact]
        public void UserItemAndList()
        {
            UserBean user = UserMgr.GetItem("UserID='demo'");
            Assert.Equal("홍길동", user.UserName);
            Assert.Equal("demo1234", user.UserPwd);
            Assert.Equal((byte)1, user.UserLevel);
            Assert.Equal("한국관로조사", user.Company);
            Assert.Equal(1000, user.Coin);
            // A user who does not exist gives null, and the list below leaves them out.
            Assert.Null(UserMgr.GetItem("UserID='nobody'"));

            var list = UserMgr.GetItemList("UserID IN ('demo','nobody')");
            Assert.Single(list);
            Assert.Equal("demo", list[0].UserID);
        }

        [Fact]
        public void ZipcodeByIdAndByCondition()
        {
            ZipcodeBean zip = ZipcodeMgr.GetRowByID("2");
            Assert.Equal("135-080", zip.zipcode);
            Assert.Equal("역삼동", zip.dong);

            zip = ZipcodeMgr.GetRowByCondition("ri='남양리'");
            Assert.Equal(4, zip.id);
            Assert.Equal("1-1", zip.bunji);
        }

        [Fact]
        public void AlertMessageIsWrittenIntoTheResponse()
        {
            StringWriter writer = new StringWriter();
            // An HttpResponse over a StringWriter captures the output without a web server.
            HttpResponse response = new HttpResponse(writer);

            // fenriza.daolib.common.Common is internal to the library.
            Type common = typeof(MySqlAdmin).Assembly.GetType("fenriza.daolib.common.Common");
            common.GetMethod("ShowAlertMessage", new[] { typeof(HttpResponse), typeof(string) })
                .Invoke(null, new object[] { response, "저장되지 않았습니다: 'A'" });
            response.Flush();

            Assert.Equal("<Script Language='javascript'> alert('저장되지 않았습니다: \\u0027A\\u0027');</script>", writer.ToString());
        }

        private static object[] Column(DataTable dt, string column)
        {
            // The values are collected in row order, so comparing the arrays also checks the ORDER
            // BY.
            object[] values = new object[dt.Rows.Count];
            for (int i = 0; i < values.Length; i++) values[i] = dt.Rows[i][column];
            return values;
        }
    }
}
