/*
 * Exercises the XmlData singleton against ElmeLix.xml under Constant.AppPath: typed config reads
 * with their defaults, DicData code tables, and saved changes surviving a reload. Both tests share
 * the one Instance, so each calls LoadXml before relying on its state.
 */
using System.Data;
using System.Linq;
using System.IO;
using ElmeLix.Common;
using ElmeLix.Data;
using Xunit;

namespace ElmeLix.Tests
{
    public class XmlDataTests
    {
        [Fact]
        public void ReadsSettingsAndCodeTables()
        {
            XmlData xml = XmlData.Instance;
            xml.LoadXml();

            Assert.Equal("127.0.0.1", xml.GetConfigString("Network", "ServerIP"));
            Assert.Equal(0.5, xml.GetConfigDouble("AVI", "AsysGapTime"));
            Assert.Equal(30, xml.GetConfigInt32("AVI", "SearchWidth"));
            // A missing key gives an empty string or zero instead of throwing.
            Assert.Equal("", xml.GetConfigString("Network", "NoSuchKey"));
            Assert.Equal(0, xml.GetConfigInt32("AVI", "NoSuchKey"));

            // FrmRptDetails: combo lists and the 시도→구군 cascade
            Assert.Contains(xml.DicData["배수방식"].Rows.Cast<DataRow>(), r => (string)r["배수방식"] == "합류");
            Assert.NotEmpty(xml.DicData["ZIPGUGUN"].Select("SIDO='서울특별시'", "GUGUN ASC"));

            // the 등급점수 lookup behind 비고 and the grade summaries
            DataRow[] rows = xml.ExecuteQueryTable("구조적내부결함").Select("이상항목='관파손및크랙' AND 등급='A'");
            // Indexing rows[0] relies on the filter matching at least one row.
            Assert.True(System.Convert.ToDouble(rows[0]["등급점수"]) > 0);

            // XDataGrid column kinds
            Assert.Equal("Combo", xml.GetDataType("등급"));
            Assert.Equal("Grid", xml.GetDataType("이상항목"));
            Assert.Equal("", xml.GetDataType("비고"));
        }

        [Fact]
        public void KeepsSavedChangesAfterReload()
        {
            string file = Path.Combine(Constant.AppPath, "ElmeLix.xml");
            string backup = file + ".test";
            // The saves below write into this file, so a copy is kept first; true overwrites a
            // backup left from an earlier run.
            File.Copy(file, backup, true);
            try
            {
                XmlData xml = XmlData.Instance;
                xml.LoadXml();
                xml.SaveConfigString("Document", "ImgPath", "/tmp/캡쳐");

                DataTable dt = xml.ExecuteQueryTable("발주처");
                DataRow dr = dt.NewRow();
                dr["발주처"] = "대전광역시";
                dt.Rows.Add(dr);
                // Delete only marks the row; SaveData must write it out for the reload to drop it.
                dt.Select("발주처='수원시'")[0].Delete();
                xml.SaveData("발주처");

                xml.LoadXml();
                Assert.Equal("/tmp/캡쳐", xml.GetConfigString("Document", "ImgPath"));
                dt = xml.ExecuteQueryTable("발주처");
                Assert.Single(dt.Select("발주처='대전광역시'"));
                Assert.Empty(dt.Select("발주처='수원시'"));
                // Binary image cells come back as byte arrays after a reload.
                Assert.IsType<byte[]>(xml.DicData["사분면"].Rows[1]["이미지"]);
            }
            finally
            {
                File.Copy(backup, file, true);
                File.Delete(backup);
                // Reloading makes the shared Instance match the restored file again.
                XmlData.Instance.LoadXml();
            }
        }
    }
}
