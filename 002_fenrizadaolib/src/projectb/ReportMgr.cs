/*
 * Reads survey report records that may be held in any of several per-user MySQL databases.
 * GetUserIDList fills a static cache of database names once, skipping MySQL's system schemas and
 * one further named database. GetItem then unions a lookup on the 보고서정보 table of every cached
 * database whose name starts with userid, and maps the first returned row into a ReportBean.
 * GetItem builds its query only from the cached names, so the cache must be filled first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;

using fenriza.daolib.core;

namespace fenriza.daolib.projectb
{
    /// <summary>
    /// Holds one public field per 보고서정보 column, filled by GetItem. 미주행발생지점2 stays 0 when its column
    /// is NULL.
    /// </summary>
    public class ReportBean
    {
        public string 사업코드;
        public string 보고서번호;
        public string 관로번호;
        public string 도엽번호;
        public string 조사목적;
        public string 조사일자;
        public string 조사자;
        public string 시공자;
        public string 처리구역;
        public string 배수구역;
        public string 배수분구;
        public string 배수방식;
        public string 시군구;
        public string 읍면동리;
        public string 지번;
        public string 관종;
        public string 규격;
        public string 형태;
        public string 배수체계;
        public string 맨홀번호;
        public string 맨홀형태;
        public string 맨홀뚜껑;
        public float 맨홀EL;
        public float 맨홀관저고;
        public float 맨홀깊이;
        public string 맨홀인버트;
        public string 맨홀유향;
        public string 맨홀번호2;
        public string 맨홀형태2;
        public string 맨홀뚜껑2;
        public float 맨홀EL2;
        public float 맨홀관저고2;
        public float 맨홀깊이2;
        public string 맨홀인버트2;
        public string 맨홀유향2;
        public float 연장;
        public float 총주행거리;
        public float 미주행발생지점;
        public string 미주행사유;
        public string 미주행비고;
        public float 미주행발생지점2;
        public string 미주행사유2;
        public string 미주행비고2;
        public string 비고;

        public string CD번호;
        public string 동영상파일;
    }

    public class ReportMgr
    {
        /// <summary>
        /// Names of the databases found by GetUserIDList. Once it holds any name, GetUserIDList
        /// does not refill it.
        /// </summary>
        public static List<string> g_listUserDB = new List<string>();
        public static void GetUserIDList()
        {
            // Returns early once the cache is filled. If no database passes the filter, the list
            // stays empty and the schema lookup runs again on the next call.
            if (g_listUserDB.Count > 0)
            {
                return;
            }		    
            string strDBName = null;
            using (MySqlConnection con = new MySqlConnection(MySqlAdmin.Instance.GetDBConnString())) 
            {
                con.Open();

                // GetSchema("Databases") returns one row per database visible to the account, with
                // the name in the database_name column. The table is already in memory, so the
                // connection can be closed before the loop.
                DataTable dtDBs = con.GetSchema("Databases");

                con.Close();

                foreach (DataRow row in dtDBs.Rows) 
                {
                    strDBName = row["database_name"].ToString();
                    // MySQL's system schemas and sicasmaster are left out. Every other name is
                    // kept, including names that GetItem later skips because they lack the userid
                    // prefix.
                    if (!strDBName.Equals("sicasmaster") && !strDBName.Equals("information_schema")
                        && !strDBName.Equals("mysql") && !strDBName.Equals("performance_schema"))
                    {
                        g_listUserDB.Add(strDBName);
                    }
                }
            }
        }

        // FK 사업코드 , PK 보고서번호
        public static ReportBean GetItem(string sFK, string sPK)
        {
            // Stays null when no database has a row matching both keys.
            ReportBean beRet = null;

            MySqlDataReader reader;

            // Each key is escaped before being placed inside single quotes. A null key stays null,
            // and joining null into the string gives an empty literal ''.
            string sFKEsc = (sFK == null) ? null : MySqlHelper.EscapeString(sFK);
            string sPKEsc = (sPK == null) ? null : MySqlHelper.EscapeString(sPK);

            StringBuilder query = new StringBuilder();
            string dbtable;
            int j = 0;
            for (int i = 0; i < g_listUserDB.Count; ++i)
            {
                // Remove(6) keeps only the first six characters, so userid07.보고서정보 passes the test
                // and mysql2.보고서정보 does not.
                dbtable = g_listUserDB[i] + ".보고서정보";
                if (dbtable.Length >= 7
                    && dbtable.Remove(6).Equals("userid"))
                {
                    // j counts the matched databases, so UNION is placed only between subqueries;
                    // two matches give (SELECT …) UNION (SELECT …).
                    if (j > 0)
                    {
                        query.Append(" UNION ");
                    }
                    query.Append("(SELECT  " + dbtable + ".* FROM " + dbtable + " WHERE "
                          + dbtable + ".사업코드 = '" + sFKEsc + "' AND "
                          + dbtable + ".보고서번호 = '" + sPKEsc + "')");
                    ++j;
                }
            }

            reader = MySqlAdmin.Instance.GetDataReaderByQuery(query.ToString());
            // Only the first row is mapped. UNION removes identical rows, but several databases
            // holding different rows for the same key pair still return more than one row.
            if (reader.Read())
            {
                beRet = new ReportBean();
                beRet.사업코드     = reader["사업코드"].ToString();
                beRet.보고서번호   = reader["보고서번호"].ToString();
                beRet.관로번호     = reader["관로번호"].ToString();
                beRet.도엽번호     = reader["도엽번호"].ToString();
                beRet.조사목적      =  reader["조사목적"].ToString();
                beRet.조사일자      =  projecta.ProjectMgr.DatePart(reader["조사일자"].ToString());
                beRet.조사자        =  reader["조사자"].ToString();
                beRet.시공자        =  reader["시공자"].ToString();
                beRet.처리구역      =  reader["처리구역"].ToString();
                beRet.배수구역      =  reader["배수구역"].ToString();
                beRet.배수분구      =  reader["배수분구"].ToString();
                beRet.배수방식      =  reader["배수방식"].ToString();
                beRet.시군구        =  reader["시군구"].ToString();
                beRet.읍면동리      =  reader["읍면동리"].ToString();
                beRet.지번          =  reader["지번"].ToString();
                beRet.관종          =  reader["관종"].ToString();
                beRet.규격          =  reader["규격"].ToString();
                beRet.형태          =  reader["형태"].ToString();
                beRet.배수체계      =  reader["배수체계"].ToString();
                beRet.맨홀번호      =  reader["맨홀번호"].ToString();
                beRet.맨홀형태      =  reader["맨홀형태"].ToString();
                beRet.맨홀뚜껑      =  reader["맨홀뚜껑"].ToString();
                // The (float) unboxing requires each of these columns to arrive as a
                // single-precision value. A NULL or any other numeric type throws
                // InvalidCastException.
                beRet.맨홀EL        =  (float)reader["맨홀EL"];
                beRet.맨홀관저고    =  (float)reader["맨홀관저고"];
                beRet.맨홀깊이      =  (float)reader["맨홀깊이"];
                beRet.맨홀인버트    =  reader["맨홀인버트"].ToString();
                beRet.맨홀유향      =  reader["맨홀유향"].ToString();
                beRet.맨홀번호2     =  reader["맨홀번호2"].ToString();
                beRet.맨홀형태2     =  reader["맨홀형태2"].ToString();
                beRet.맨홀뚜껑2     =  reader["맨홀뚜껑2"].ToString();
                beRet.맨홀EL2       =  (float)reader["맨홀EL2"];
                beRet.맨홀관저고2   =  (float)reader["맨홀관저고2"];
                beRet.맨홀깊이2     =  (float)reader["맨홀깊이2"];
                beRet.맨홀인버트2   =  reader["맨홀인버트2"].ToString();
                beRet.맨홀유향2     =  reader["맨홀유향2"].ToString();
                beRet.연장          =  (float)reader["연장"];
                beRet.총주행거리    =  (float)reader["총주행거리"];
                beRet.미주행발생지점=  (float)reader["미주행발생지점"];
                beRet.미주행사유    =  reader["미주행사유"].ToString();
                beRet.미주행비고    =  reader["미주행비고"].ToString();
                // This is the only float column checked for DBNull; when it is NULL the field
                // keeps its default of 0.
                if (reader["미주행발생지점2"] != DBNull.Value)
                    beRet.미주행발생지점2= (float)reader["미주행발생지점2"];
                beRet.미주행사유2   =  reader["미주행사유2"].ToString();
                beRet.미주행비고2   =  reader["미주행비고2"].ToString();
                beRet.비고          =  reader["비고"].ToString();
                beRet.CD번호          =  reader["CD번호"].ToString();
                beRet.동영상파일     =  reader["동영상파일"].ToString();
            }
            reader.Close();

            return beRet;
        }
    }
}
