/*
 * Caches table schemas and the SQL derived from them in static dictionaries keyed by table name,
 * then fills command parameters from rows or readers to match. A Load method opens one OLE DB or
 * MySQL connection and reads each table's column names and .NET types into dicTables. It then
 * calls GenColsString and GenQueryString, in that order, because the second reads the lists the
 * first stores. Most GetCmdParams overloads use the cached columns to add one '@'-named parameter
 * per column. IsDBExist and IsTableExist query the MySQL server directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
    public class DBHelper
    {
        /// <summary>
        /// All members are static and shared by the whole process, so no instance is ever needed.
        /// </summary>
        private DBHelper() { }

        /// <summary>
        /// Key column names by position: index 0 goes with the first table GenQueryString
        /// enumerates, 1 with the second and 2 with the third. A fourth table would index past the
        /// end and throw IndexOutOfRangeException.
        /// </summary>
        public static string[] PKColName = new string[] { PKColNameBiz, PKColNameRpt, PKColNameDefect };

        /// <summary>
        /// Maps each table name to its column names and .NET types in reader column order. Every
        /// dictionary below and every GetCmdParams overload except the first depend on it.
        /// </summary>
        public static Dictionary<string, Dictionary<string, System.Type>> dicTables = new Dictionary<string, Dictionary<string, System.Type>>();
        public static Dictionary<string, string> dicColsString = new Dictionary<string, string>();
        public static Dictionary<string, string> dicColsString2 = new Dictionary<string, string>();
        public static Dictionary<string, string> dicColsString3 = new Dictionary<string, string>();

        /// <summary>
        /// Per-table SQL text for count, select by key, select all, insert, update and delete. All
        /// of them except select-all and insert filter on that table's key column.
        /// </summary>
        public static Dictionary<string, string> dicCountQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicSelectQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicSelectQueryAll = new Dictionary<string, string>();
        public static Dictionary<string, string> dicInsertQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicUpdateQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicDeleteQuery = new Dictionary<string, string>();

		public const string TableBiz = "사업정보";
        public const string TableRpt = "보고서정보";
        public const string TableDefect = "이상정보";

        public const int PKColPosBiz = 0;
        public const int PKColPosRpt = 1;
        public const int PKColPosDefect = 1;

        public const string PKColNameBiz = "사업코드";
        public const string PKColNameRpt = "보고서번호";
        public const string PKColNameDefect = "이상번호";

        public const string ColNameSel = "선택";

        /// <summary>
        /// Reads each table's schema with a one-row query over a single OLE DB connection, then
        /// builds the column strings and SQL. A table name can be loaded only once per process. A
        /// repeated name makes dicTables.Add throw ArgumentException. A second call, even with new
        /// names, throws in GenColsString, because that method re-adds every table already cached.
        /// </summary>
        public static void LoadSQLColumnsType(string sProvider, string sDataSource, string[] sTable)
        {
            OleDbConnection conn = null;
            OleDbCommand cmd = null;
            OleDbDataReader reader = null;

            string sConnectionString = "Provider=" + sProvider + ";Data Source=" + sDataSource;

            try
            {
                conn = new OleDbConnection(sConnectionString);
                conn.Open();

                for (int i = 0; i < sTable.Length; i++)
                {
                    Dictionary<string, System.Type> dicColsType = new Dictionary<string, System.Type>();

                    // Column names and types come from the reader's metadata, so an empty table
                    // still yields its full column list.
                    cmd = new OleDbCommand("SELECT TOP 1 * FROM " + sTable[i], conn);
                    reader = cmd.ExecuteReader(CommandBehavior.KeyInfo);

                    for (int j = 0; j < reader.FieldCount; j++)
                    {
                        dicColsType.Add(reader.GetName(j), reader.GetFieldType(j));
                    }

                    dicTables.Add(sTable[i], dicColsType);
                }

                GenColsString();
                GenQueryString();
            }
            catch (System.Data.OleDb.OleDbException eOLE)
            {
                // The exception is rethrown unchanged with its original stack trace. The finally
                // block still closes the connection, and tables added before the failure stay in
                // dicTables.
                throw;
            }
            catch (Exception eElse)
            {
                throw;
            }
            finally
            {
                if (reader != null) reader.Close();
                reader = null;

                if (conn != null) conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Follows the same flow and once-per-table rule as the OLE DB loader, but against a MySQL
        /// server. Each reader is closed inside the loop before the next command runs, because a
        /// MySQL connection serves one open reader at a time.
        /// </summary>
        public static void LoadMySQLColumnsType(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd, string[] sTable)
        {
            MySqlConnection conn = null;
            MySqlCommand cmd = null;
            MySqlDataReader reader = null;

            string sConnectionString = "SERVER=" + sServer + ";PORT=" + sPort + ";DATABASE=" + sDatabase + ";UID=" + sUserID + ";PASSWORD=" + sUserPwd + ";";

            try
            {
                conn = new MySqlConnection(sConnectionString);
                conn.Open();

                for (int i = 0; i < sTable.Length; i++)
                {
                    Dictionary<string, System.Type> dicColsType = new Dictionary<string, System.Type>();

                    // MySQL has no TOP, so 'limit 1' plays that role; the types come from metadata
                    // whether or not a row exists.
                    cmd = new MySqlCommand("SELECT * FROM " + sTable[i] + " limit 1", conn);
                    reader = cmd.ExecuteReader(CommandBehavior.KeyInfo);

                    for (int j = 0; j < reader.FieldCount; j++)
                    {
                        dicColsType.Add(reader.GetName(j), reader.GetFieldType(j));
                    }

                    reader.Close();

                    dicTables.Add(sTable[i], dicColsType);
                }

                GenColsString();
                GenQueryString();
            }
            catch (MySql.Data.MySqlClient.MySqlException eMySqlEx)
            {
                throw;
            }
            catch (Exception eElse)
            {
                throw;
            }
            finally
            {
                if (reader != null) reader.Close();
                reader = null;

                if (conn != null) conn.Close();
                conn = null;
            }
        }

        public static void GenColsString()
        {
            string sKey;
            Dictionary<string, System.Type> dic;
            StringBuilder sb1, sb2, sb3;
            int i;

            foreach (string sTable in dicTables.Keys)
            {
                dic = dicTables[sTable];
                sb1 = new StringBuilder();
                sb2 = new StringBuilder();
                sb3 = new StringBuilder();
                i = 0;

                foreach (KeyValuePair<string, System.Type> pair in dic)
                {
                    sKey = pair.Key;

                    sb1.Append(sKey);
                    sb2.Append("@" + sKey);
                    sb3.Append(sKey + "=@" + sKey);

                    if (i != dic.Count - 1)
                    {
                        sb1.Append(",");
                        sb2.Append(",");
                        sb3.Append(",");
                    }

                    i++;
                }

                dicColsString.Add(sTable, sb1.ToString());
                dicColsString2.Add(sTable, sb2.ToString());
                dicColsString3.Add(sTable, sb3.ToString());
            }
        }

        public static void GenQueryString()
        {
            int nPKIndex = 0;

            foreach (KeyValuePair<string, string> pair in dicColsString)
            {
                var strSQL1 = new StringBuilder();
                var strSQL2 = new StringBuilder();
                var strSQL3 = new StringBuilder();
                var strSQL4 = new StringBuilder();
                var strSQL5 = new StringBuilder();
                var strSQL6 = new StringBuilder();

                strSQL1.Append("SELECT COUNT(*)");
                strSQL1.Append(" FROM ");
                strSQL1.Append(pair.Key);
                strSQL1.Append(" WHERE ");
                strSQL1.Append(PKColName[nPKIndex]);
                strSQL1.Append("=@");
                strSQL1.Append(PKColName[nPKIndex]);

                strSQL2.Append("SELECT ");
                strSQL2.Append(dicColsString[pair.Key]);
                strSQL2.Append(" FROM ");
                strSQL2.Append(pair.Key);
                strSQL2.Append(" WHERE ");
                strSQL2.Append(PKColName[nPKIndex]);
                strSQL2.Append("=@");
                strSQL2.Append(PKColName[nPKIndex]);

                strSQL3.Append("SELECT ");
                strSQL3.Append(dicColsString[pair.Key]);
                strSQL3.Append(" FROM ");
                strSQL3.Append(pair.Key);

                strSQL4.Append("INSERT INTO ");
                strSQL4.Append(pair.Key);
                strSQL4.Append("(");
                strSQL4.Append(dicColsString[pair.Key]);
                strSQL4.Append(") VALUES(");
                strSQL4.Append(dicColsString2[pair.Key]);
                strSQL4.Append(")");

                // The key column is both assigned in SET and matched in WHERE through the same
                // placeholder, as in 'UPDATE T SET P=@P,N=@N WHERE P=@P'.
                strSQL5.Append("UPDATE ");
                strSQL5.Append(pair.Key);
                strSQL5.Append(" SET ");
                strSQL5.Append(dicColsString3[pair.Key]);
                strSQL5.Append(" WHERE ");
                strSQL5.Append(PKColName[nPKIndex]);
                strSQL5.Append("=@");
                strSQL5.Append(PKColName[nPKIndex]);

                strSQL6.Append("DELETE FROM ");
                strSQL6.Append(pair.Key);
                strSQL6.Append(" WHERE ");
                strSQL6.Append(PKColName[nPKIndex]);
                strSQL6.Append("=@");
                strSQL6.Append(PKColName[nPKIndex]);

                // Add throws if a table already has an entry here, just as in GenColsString.
                dicCountQuery.Add(pair.Key, strSQL1.ToString());
                dicSelectQuery.Add(pair.Key, strSQL2.ToString());
                dicSelectQueryAll.Add(pair.Key, strSQL3.ToString());
                dicInsertQuery.Add(pair.Key, strSQL4.ToString());
                dicUpdateQuery.Add(pair.Key, strSQL5.ToString());
                dicDeleteQuery.Add(pair.Key, strSQL6.ToString());

                nPKIndex++;
            }
        }

        /// <summary>
        /// Adds one parameter named '@' plus the column, for example the key value for the count,
        /// select-by-key or delete queries. It does not look up dicTables, so any column name is
        /// accepted.
        /// </summary>
        public static void GetCmdParams(string sTable, string strColName, object objValue, OleDbCommand cmd)
        {
            cmd.Parameters.Add(new OleDbParameter("@" + strColName, objValue));
        }

        /// <summary>
        /// Adds one parameter per cached column, in dicTables order, named to match the generated
        /// placeholders. OLE DB commands bind parameters by position, so this order decides which
        /// value fills which placeholder. A column missing from the row throws ArgumentException.
        /// </summary>
        public static void GetCmdParams(string sTable, DataRow dr, OleDbCommand cmd)
        {
            Dictionary<string, System.Type> dic = dicTables[sTable];

            foreach (string sKey in dic.Keys)
            {
                cmd.Parameters.Add(new OleDbParameter("@" + sKey, dr[sKey]));
            }
        }

        /// <summary>
        /// Works the same as the DataRow version, but reads the values from a DataRowView.
        /// </summary>
        public static void GetCmdParams(string sTable, DataRowView drvData, OleDbCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            foreach (string sKey in dic.Keys)
            {
                cmd.Parameters.Add(new OleDbParameter("@" + sKey, drvData[sKey]));
            }
        }

        /// <summary>
        /// Reads the values from the reader's current row, so Read must already have returned true.
        /// </summary>
        public static void GetCmdParams(string sTable, OleDbDataReader reader, OleDbCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            foreach (string sKey in dic.Keys)
            {
                cmd.Parameters.Add(new OleDbParameter("@" + sKey, reader[sKey]));
            }
        }

        /// <summary>
        /// Copies the reader's current row but substitutes objVal for the column named strCol. The
        /// name comparison is exact and case-sensitive, and a strCol that matches no column leaves
        /// every value taken from the reader.
        /// </summary>
        public static void GetCmdParams(string sTable, string strCol, object objVal, OleDbDataReader reader, OleDbCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            foreach (string sKey in dic.Keys)
            {
                if (sKey == strCol)
                {
                    cmd.Parameters.Add(new OleDbParameter("@" + sKey, objVal));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("@" + sKey, reader[sKey]));
                }
            }
        }

        /// <summary>
        /// Chooses the MySQL parameter type from the column's cached .NET type: Int32, Single as
        /// Float, Double, DateTime, and byte[] as MediumBlob. Any other type, such as Int64,
        /// Decimal or String, goes as VarChar. A column not cached for the table throws
        /// KeyNotFoundException.
        /// </summary>
        public static void GetCmdParams(string sTable, string strColName, object objValue, MySqlCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            if (dic[strColName] == System.Type.GetType("System.Int32"))
            {
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.Int32)).Value = objValue;
            }
            else if (dic[strColName] == System.Type.GetType("System.Single"))
            {
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.Float)).Value = objValue;
            }
            else if (dic[strColName] == System.Type.GetType("System.Double"))
            {
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.Double)).Value = objValue;
            }
            else if (dic[strColName] == System.Type.GetType("System.DateTime"))
            {
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.DateTime)).Value = objValue;
            }
            else if (dic[strColName] == System.Type.GetType("System.Byte[]"))
            {
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.MediumBlob)).Value = objValue;
            }
            else
            {
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.VarChar)).Value = objValue;
            }
        }

        /// <summary>
        /// Applies the same type mapping to every cached column, taking the values from the
        /// DataRow. MySQL commands bind by name, so the names must match the placeholders, while
        /// their order does not matter.
        /// </summary>
        public static void GetCmdParams(string sTable, DataRow dr, MySqlCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            foreach (KeyValuePair<string, System.Type> pair in dic)
            {
                if (pair.Value == System.Type.GetType("System.Int32"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Int32)).Value = dr[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Single"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Float)).Value = dr[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Double"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Double)).Value = dr[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.DateTime"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.DateTime)).Value = dr[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Byte[]"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.MediumBlob)).Value = dr[pair.Key];
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.VarChar)).Value = dr[pair.Key];
                }
            }
        }

        /// <summary>
        /// Applies the same mapping, taking the values from a DataRowView.
        /// </summary>
        public static void GetCmdParams(string sTable, DataRowView drvData, MySqlCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            foreach (KeyValuePair<string, System.Type> pair in dic)
            {
                if (pair.Value == System.Type.GetType("System.Int32"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Int32)).Value = drvData[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Single"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Float)).Value = drvData[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Double"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Double)).Value = drvData[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.DateTime"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.DateTime)).Value = drvData[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Byte[]"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.MediumBlob)).Value = drvData[pair.Key];
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.VarChar)).Value = drvData[pair.Key];
                }
            }
        }

        /// <summary>
        /// Types the values by dicTables rather than by the OLE DB reader, so the reader must
        /// expose every cached column name of sTable.
        /// </summary>
        public static void GetCmdParams(string sTable, OleDbDataReader reader, MySqlCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            foreach (KeyValuePair<string, System.Type> pair in dic)
            {
                if (pair.Value == System.Type.GetType("System.Int32"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Int32)).Value = reader[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Single"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Float)).Value = reader[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Double"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.Double)).Value = reader[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.DateTime"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.DateTime)).Value = reader[pair.Key];
                }
                else if (pair.Value == System.Type.GetType("System.Byte[]"))
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.MediumBlob)).Value = reader[pair.Key];
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("@" + pair.Key, MySqlDbType.VarChar)).Value = reader[pair.Key];
                }
            }
        }

        /// <summary>
        /// Values from a MySQL reader's current row become untyped OLE DB parameters, added in
        /// dicTables order.
        /// </summary>
        public static void GetCmdParams(string sTable, MySqlDataReader reader, OleDbCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            foreach (KeyValuePair<string, System.Type> pair in dic)
            {
                cmd.Parameters.Add(new OleDbParameter("@" + pair.Key, reader[pair.Key]));
            }
        }

        /// <summary>
        /// Works like the OLE DB overload that takes strCol and objVal, but reads the other columns
        /// from a MySQL reader.
        /// </summary>
        public static void GetCmdParams(string sTable, string strCol, object objVal, MySqlDataReader reader, OleDbCommand cmd)
        {
            Dictionary<string, System.Type> dic = DBHelper.dicTables[sTable];

            foreach (KeyValuePair<string, System.Type> pair in dic)
            {
                if (pair.Key == strCol)
                {
                    cmd.Parameters.Add(new OleDbParameter("@" + pair.Key, objVal));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("@" + pair.Key, reader[pair.Key]));
                }
            }
        }

        /// <summary>
        /// Lists the server's databases through the connector's 'Databases' schema collection,
        /// using MySqlAdmin's connection string. The match is exact and case-sensitive, so 'Sales'
        /// does not equal 'sales'.
        /// </summary>
        public static bool IsDBExist(string sDatabase)
        {
            using (MySqlConnection conn = new MySqlConnection(MySqlAdmin.Instance.GetDBConnString()))
            {
                conn.Open();
                DataTable dt = conn.GetSchema("Databases");
                // The schema table is already filled, so the connection can close before the scan;
                // the using block still disposes it.
                conn.Close();

                foreach (DataRow row in dt.Rows)
                {
                    if (sDatabase.Equals(row["database_name"].ToString()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool IsTableExist(string sDatabase, string sTable)
        {
            MySqlAdmin ma = MySqlAdmin.Instance;
            object countexists = null;
            // Both names are escaped for MySQL string literals, and a null name is sent as an
            // empty string.
            string sqlstatement = "SELECT COUNT(*) AS count FROM information_schema.tables WHERE table_schema = '" + MySqlHelper.EscapeString(sDatabase ?? string.Empty) + "' AND table_name = '" + MySqlHelper.EscapeString(sTable ?? string.Empty) + "'";

            countexists = ma.ExecuteScalar(sqlstatement);

            // MySQL returns COUNT(*) as a 64-bit number, and Convert.ToInt32 narrows it; a null
            // result converts to 0 and gives false.
            int iExists = Convert.ToInt32(countexists);

            if (iExists > 0)
            {
                return true;
            }

            return false;
        }
    }
}
