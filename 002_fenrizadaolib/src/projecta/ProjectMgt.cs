/*
 * Reads project rows into ProjectBean objects, either from MySQL through MySqlUser or from an OLE
 * DB source through OleMgr, copying five named columns as text. Both readers are walked to the
 * end, and each row replaces the previous item, so the result is the last matching row, or null
 * when none match. The two date columns are trimmed by DatePart.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.projecta
{
    public class ProjectBean
    {
        public string 사업코드;        
        public string 사업명;
        public string 발주처;        
        public string 사업시작일;
        public string 사업완료일;
    }

    public class ProjectMgr
    {
        /// <summary>
        /// Connects with the caller's own credentials to Constant.ServerIP on
        /// Constant.DBServerPort, so changing ServerIP at run time changes the server this method
        /// queries.
        /// </summary>
        public static ProjectBean GetItem(string sDatabase, string sUserID, string sUserPwd, string sCondition)
        {
            ProjectBean item = null;

            MySqlDataReader reader = core.MySqlUser.Instance(ElmeLix.Common.Constant.ServerIP, ElmeLix.Common.Constant.DBServerPort, sDatabase, sUserID, sUserPwd).GetDataReader("사업정보", "*", sCondition);

            while (reader.Read())
            {
                item = new ProjectBean();
                // A NULL column reads as DBNull, whose ToString is empty text, so no field stays
                // null once a row has been read.
                item.사업코드 = reader["사업코드"].ToString();
                item.사업명 = reader["사업명"].ToString();
                item.발주처 = reader["발주처"].ToString();
                item.사업시작일 = DatePart(reader["사업시작일"].ToString());
                item.사업완료일 = DatePart(reader["사업완료일"].ToString());
            }

            reader.Close();

            return item;
        }

        /// <summary>
        /// The first 10 characters (the date) of a date read as text; a shorter text, such as the
        /// empty text of a NULL date, is returned as it is.
        /// </summary>
        internal static string DatePart(string s)
        {
            return s.Length > 10 ? s.Remove(10) : s;
        }

        public static ProjectBean OleGetItem(string sProvider, string sDataSource, string sTable, string sColumn, string sCondition)
        {
            ProjectBean item = null;
            OleDbDataReader reader = null;

            // A null or empty condition takes the overload that has no condition argument.
            if (sCondition != null && sCondition.Length > 0)
            {
                reader = core.OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn, sCondition);
            }
            else
            {
                reader = core.OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn);
            }

            while (reader.Read())
            {
                item = new ProjectBean();
                item.사업코드 = reader["사업코드"].ToString();
                item.사업명 = reader["사업명"].ToString();
                item.발주처 = reader["발주처"].ToString();
                item.사업시작일 = DatePart(reader["사업시작일"].ToString());
                item.사업완료일 = DatePart(reader["사업완료일"].ToString());
            }

            reader.Close();

            return item;
        }
    }
}
