/*
 * Tests the data library against a fresh copy of the project file for each test. The constructor
 * fills DBHelper from that copy and then resets OleGate. Each test seeds rows through ProjectFile
 * helpers or OleGate.SaveData/SaveDataRow, then reads them back through Read, GetDataCount or
 * OleMgr. Disposing the ProjectFile ends each test.
 */
using System;
using System.Data;
using fenriza.daolib.core;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The data library on a project file: each test works on its own copy of the template DB/cyvibex.mdb.org.
    /// DBHelper and OleGate keep static state, so these tests share one collection.
    /// </summary>
    [Collection("Project database")]
    public class LibraryTests : IDisposable
    {
        private const string Provider = ProjectFile.Provider;
        private readonly ProjectFile m_project = new ProjectFile();

        public LibraryTests()
        {
            // The query test reads DBHelper.dicTables and the query dictionaries without loading
            // anything itself, so they must be filled here from this test's copy of the file.
            ProjectFile.LoadColumns(m_project.FileName);
            // Runs after the columns are loaded, so the static gate starts afresh on this test's
            // file rather than keeping a previous test's state.
            OleGate.ResetInstance();
        }

        public void Dispose()
        {
            m_project.Dispose();
        }

        private OleGate Gate
        {
            get { return m_project.Gate; }
        }

        private DataTable Read(string sTable, string sCondition, int nPKColumnPos, string FKCode)
        {
            return m_project.Read(sTable, sCondition, nPKColumnPos, FKCode);
        }

        // 사업 B1 with report R1 and its defects D1, D2, saved through OleGate.SaveData as the grids do.
        private void AddBizReportDefects()
        {
            m_project.AddBiz("B1", "하수관거 정비", "서울시");
            m_project.AddReport("B1", "R1", "합류", 42.5f, 42.5f);

            // The rows below never set 보고서번호, yet the deletion test later counts two defects under
            // R1, so the report code comes from the FKCode or the condition passed here and to
            // SaveData.
            DataTable defect = Read("이상정보", "WHERE 보고서번호='R1'", DBHelper.PKColPosDefect, "R1");
            foreach (object[] v in new object[][] { new object[] { "D1", 12.5, "A" }, new object[] { "D2", 3.25, "B" } })
            {
                DataRow d = defect.NewRow();
                d["이상번호"] = v[0];
                d["거리"] = v[1];
                d["등급"] = v[2];
                // SaveDataWritesEveryChangeOrNone checks that these three bytes come back
                // unchanged, so the picture column round-trips as byte[].
                d["이상그림"] = new byte[] { 1, 2, 3 };
                defect.Rows.Add(d);
            }
            Gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], "WHERE 보고서번호='R1'", defect);
        }

        [Fact]
        public void LoadSQLColumnsTypeReadsTheColumnsAndBuildsTheQueries()
        {
            Assert.Equal(new[] { "사업정보", "보고서정보", "이상정보" }, DBHelper.dicTables.Keys);
            // Counts every column of 보고서정보 as read from the file; adding or removing a column in
            // the template changes this number.
            Assert.Equal(46, DBHelper.dicTables["보고서정보"].Count);
            Assert.Equal(typeof(DateTime), DBHelper.dicTables["사업정보"]["사업시작일"]);
            Assert.Equal(typeof(float), DBHelper.dicTables["보고서정보"]["맨홀EL"]);
            Assert.Equal(typeof(string), DBHelper.dicTables["이상정보"]["이상번호"]);
            Assert.Equal(typeof(byte[]), DBHelper.dicTables["이상정보"]["이상그림"]);

            Assert.Equal("사업코드,사업명,발주처,사업시작일,사업완료일", DBHelper.dicColsString["사업정보"]);
            Assert.Equal("INSERT INTO 사업정보(사업코드,사업명,발주처,사업시작일,사업완료일) VALUES(@사업코드,@사업명,@발주처,@사업시작일,@사업완료일)",
                DBHelper.dicInsertQuery["사업정보"]);
            Assert.Equal("SELECT COUNT(*) FROM 보고서정보 WHERE 보고서번호=@보고서번호", DBHelper.dicCountQuery["보고서정보"]);
            Assert.Equal("SELECT " + DBHelper.dicColsString["이상정보"] + " FROM 이상정보 WHERE 이상번호=@이상번호", DBHelper.dicSelectQuery["이상정보"]);
            Assert.Equal("DELETE FROM 사업정보 WHERE 사업코드=@사업코드", DBHelper.dicDeleteQuery["사업정보"]);
        }

        [Fact]
        public void SaveDataRowInsertsEditsAndDeletesOneRow()
        {
            DataTable dt = Read("사업정보", "", DBHelper.PKColPosBiz, "");
            // The DBNull end date is checked after the save to come back as DBNull, not as a
            // default date.
            DataRow row = dt.Rows.Add("B1", "하수관거 정비", "서울시", new DateTime(2024, 3, 1), DBNull.Value);
            // The same call inserts here, updates after the edit below and deletes at the end; the
            // state of the row decides which, as the counts and values read back show.
            Gate.SaveDataRow("사업정보", DBHelper.dicColsString["사업정보"], "", row);
            Assert.Equal(1, Gate.GetDataCount("사업정보", "WHERE 사업코드='B1'"));

            row["사업명"] = "우수관 조사";
            Gate.SaveDataRow("사업정보", DBHelper.dicColsString["사업정보"], "", row);
            DataRow saved = Read("사업정보", "WHERE 사업코드='B1'", DBHelper.PKColPosBiz, "").Rows[0];
            Assert.Equal("우수관 조사", saved["사업명"]);
            Assert.Equal(new DateTime(2024, 3, 1), saved["사업시작일"]);
            Assert.Equal(DBNull.Value, saved["사업완료일"]);

            // A row with the same code from another grid's table is refused by the key and taken back out.
            DataRow twin = Read("사업정보", "WHERE 사업명='중복'", DBHelper.PKColPosBiz, "").Rows.Add("B1", "중복", "", DBNull.Value, DBNull.Value);
            // twin belongs to a different DataTable than row, so only the database key catches the
            // duplicate code; the failed save leaves twin Detached and the file still holds one
            // business.
            Gate.SaveDataRow("사업정보", DBHelper.dicColsString["사업정보"], "", twin);
            Assert.Equal(DataRowState.Detached, twin.RowState);
            Assert.Equal(1, Gate.GetDataCount("사업정보", ""));

            row.Delete();
            Gate.SaveDataRow("사업정보", DBHelper.dicColsString["사업정보"], "", row);
            Assert.Equal(0, Gate.GetDataCount("사업정보", ""));
        }

        [Fact]
        public void SaveDataWritesEveryChangeOrNone()
        {
            AddBizReportDefects();
            string sCond = "WHERE 보고서번호='R1' ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC";
            DataTable defect = Read("이상정보", sCond, DBHelper.PKColPosDefect, "R1");
            // Both defects share the same 주행방향, so 거리 decides the order: D2 at 3.25 comes before
            // D1 at 12.5.
            Assert.Equal(new object[] { "D2", "D1" }, new[] { defect.Rows[0]["이상번호"], defect.Rows[1]["이상번호"] });
            Assert.Equal(new byte[] { 1, 2, 3 }, defect.Rows[0]["이상그림"]);

            defect.Rows[0].Delete();
            defect.Rows[1]["등급"] = "C";
            DataRow d3 = defect.NewRow();
            d3["이상번호"] = "D3";
            d3["거리"] = 20.0;
            defect.Rows.Add(d3);
            // One call carries a delete (D2), an edit (D1 to grade C) and an insert (D3 at 20.0).
            // Read back in 거리 order, that gives D1 at 12.5 and then D3 at 20.0, two rows in all.
            Gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], sCond, defect);

            DataTable saved = Read("이상정보", sCond, DBHelper.PKColPosDefect, "R1");
            Assert.Equal(2, saved.Rows.Count);
            // 거리 was written as the double 12.5 but reads back as the float 12.5f, the column type
            // DBHelper reports.
            Assert.Equal(new object[] { "D1", "C", 12.5f }, new[] { saved.Rows[0]["이상번호"], saved.Rows[0]["등급"], saved.Rows[0]["거리"] });
            Assert.Equal("D3", saved.Rows[1]["이상번호"]);

            // A defect of an unknown report breaks the foreign key: the edit saved with it is rolled back too.
            saved.Rows[0]["등급"] = "A";
            DataRow orphan = saved.NewRow();
            orphan["보고서번호"] = "R9";
            orphan["이상번호"] = "D9";
            orphan["거리"] = 1.0;
            saved.Rows.Add(orphan);
            // The orphan's R9 breaks the foreign key, so the whole batch fails: neither the orphan
            // nor D1's edit to A is in the file.
            Gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], sCond, saved);
            Assert.Equal(0, Gate.GetDataCount("이상정보", "WHERE 등급='A' OR 이상번호='D9'"));
            // The in-memory row is also set back to C, so after a failed save the table matches
            // the file again.
            Assert.Equal("C", saved.Rows[0]["등급"]);
        }

        [Fact]
        public void DeletingABusinessRemovesItsReportsAndDefects()
        {
            AddBizReportDefects();
            Assert.Equal(2, Gate.GetDataCount("이상정보", "WHERE 보고서번호='R1'"));

            DataRow biz = Read("사업정보", "", DBHelper.PKColPosBiz, "").Rows[0];
            biz.Delete();
            // Only the 사업정보 row is deleted, yet all three tables end up empty, so the file
            // cascades the delete through 보고서정보 to 이상정보.
            Gate.SaveDataRow("사업정보", DBHelper.dicColsString["사업정보"], "", biz);

            Assert.Equal(0, Gate.GetDataCount("사업정보", ""));
            Assert.Equal(0, Gate.GetDataCount("보고서정보", ""));
            Assert.Equal(0, Gate.GetDataCount("이상정보", ""));
        }

        [Fact]
        public void GateSumsAColumn()
        {
            AddBizReportDefects();
            m_project.AddReport("B1", "R2", "합류", 17.25f, 17.25f);

            // Sums the two 연장 values of B1, 42.5 + 17.25 = 59.75; a condition that matches no rows
            // gives 0, not null.
            Assert.Equal(59.75f, Gate.GetSumData("보고서정보", "연장", "WHERE 사업코드='B1'"));
            Assert.Equal(0f, Gate.GetSumData("보고서정보", "연장", "WHERE 사업코드='없음'"));
        }

        [Fact]
        public void OleMgrReadsAndUpdatesAColumnAndReadsADataSet()
        {
            AddBizReportDefects();
            // The program writes its paths with backslashes.
            string sSource = m_project.FileName.Replace('/', '\\');

            // OleMgr takes a bare SET fragment and a bare condition, without the WHERE keyword
            // that OleGate's conditions carry.
            OleMgr.Instance.UpdateRow(Provider, sSource, "보고서정보", "동영상파일='C:\\영상\\R1.avi'", "보고서번호='R1'");
            Assert.Equal("C:\\영상\\R1.avi", OleMgr.Instance.GetColumnValue(Provider, sSource, "보고서정보", "동영상파일", "보고서번호='R1'"));
            // A report that is not (yet) in the file has no video: an empty path, no exception.
            Assert.Equal("", OleMgr.Instance.GetColumnValue(Provider, sSource, "보고서정보", "동영상파일", "보고서번호='R9'"));

            // The returned DataSet names its table after the queried table, and the filter is
            // again given without WHERE.
            DataTable rpt = OleMgr.Instance.GetDataSet(Provider, sSource, "보고서정보", DBHelper.dicColsString["보고서정보"], "사업코드='B1'").Tables["보고서정보"];
            Assert.Equal(1, rpt.Rows.Count);
            Assert.Equal(42.5f, rpt.Rows[0]["연장"]);
            Assert.Equal("C:\\영상\\R1.avi", rpt.Rows[0]["동영상파일"]);
        }
    }
}
