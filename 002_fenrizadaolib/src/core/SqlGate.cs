/*
 * Wraps one SQL Server connection and one command, held in static fields behind a singleton, and
 * runs text queries built by joining table, column and condition strings. Open must run first to
 * create the connection and command. Every query method then reuses them, opening the connection
 * only for that call and closing it in finally. Failures are written to the console and turned
 * into null, -1 or no effect rather than thrown. ExecuteQueryTable loads rows into a DataTable
 * with key and default rules. SaveDataRow and SaveData write that table's edits back through
 * statements generated by a command builder.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace fenriza.daolib.core
{
    public class SqlGate : IDisposable
    {
        /// <summary>
        /// The sole instance is created eagerly; the connection and command below are static, so
        /// every instance, including one made by ResetInstance, shares them.
        /// </summary>
        private static SqlGate m_instance = new SqlGate();
        private static SqlConnection m_dbconn = null;
        private static SqlCommand m_cmd = null;

        public static SqlGate Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Disposes the current instance, which closes and disposes the shared connection, then
        /// swaps in a new instance; the disposed connection stays in m_dbconn, so Open must be
        /// called again before any query.
        /// </summary>
        public static void ResetInstance()
        {
            if (m_instance != null)
            {
                m_instance.Dispose();
            }
            m_instance = new SqlGate();
        }

        private SqlGate()
        {
        }

        public SqlConnection DBConn
        {
            get { return m_dbconn; }
        }

        /// <summary>
        /// Calls Dispose first so any earlier connection is closed and released, then builds the
        /// connection string from server, database, UID and PWD parts, e.g. server db1 and database
        /// Board start it with "Data Source=db1;Initial Catalog=Board;".
        /// </summary>
        public void Open(string sServer, string sDatabase, string sUserID, string sUserPwd)
        {
            Dispose();

            try
            {
                System.Text.StringBuilder connStrBuilder = new System.Text.StringBuilder(100);
                connStrBuilder.Append("Data Source=");
                connStrBuilder.Append(sServer);
                connStrBuilder.Append(";Initial Catalog=");
                connStrBuilder.Append(sDatabase);
                connStrBuilder.Append(";UID=");
                connStrBuilder.Append(sUserID);
                connStrBuilder.Append(";PWD=");
                connStrBuilder.Append(sUserPwd);
                connStrBuilder.Append(";");

                m_dbconn = new SqlConnection(connStrBuilder.ToString());
                // Every query method reuses this one command and overwrites its connection, type
                // and text.
                m_cmd = new SqlCommand();
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message + "\r\n" + excp.StackTrace);
            }
        }

        /// <summary>
        /// Closes the shared connection if it is open, then disposes it; the field keeps the
        /// disposed object.
        /// </summary>
        public void Dispose()
        {
            if (m_dbconn != null)
            {
                if (m_dbconn.State == ConnectionState.Open)
                {
                    m_dbconn.Close();
                }
                m_dbconn.Dispose();
            }
        }

        /// <summary>
        /// Builds the table schema from the reader before copying any rows, so the column rules
        /// apply while rows are added. Columns before nPKColumnPos default to FKCode and are
        /// non-null and read-only, and the column at nPKColumnPos must be unique and non-null. For
        /// example, with nPKColumnPos 1 and columns Code, Id (int), Qty (real) and Day (datetime),
        /// Code defaults to FKCode, Id is unique with default 0, Qty defaults to 0 and Day defaults
        /// to today's short date.
        /// </summary>
        public DataTable ExecuteQueryTable(string sTable, string sColumns, string sCondition, int nPKColumnPos, string FKCode)
        {
            DataTable dt = new DataTable(sTable);
            SqlDataReader rdr = null;

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = "SELECT " + sColumns + " FROM " + sTable + " " + sCondition;
                m_dbconn.Open();

                rdr = m_cmd.ExecuteReader();

                for (int i = 0; i < rdr.FieldCount; i++)
                {
                    DataColumn column = new DataColumn();
                    column.ColumnName = rdr.GetName(i);
                    column.DataType = rdr.GetFieldType(i);

                    if (i < nPKColumnPos)
                    {
                        column.DefaultValue = FKCode;
                        column.AllowDBNull = false;
                        column.ReadOnly = true;
                    }
                    else if (i == nPKColumnPos)
                    {
                        column.Unique = true;
                        column.AllowDBNull = false;
                        column.ReadOnly = false;
                    }

                    // The i >= nPKColumnPos test keeps the leading columns on FKCode even when
                    // they are numeric or dates.
                    if (i >= nPKColumnPos && (column.DataType == Type.GetType("System.Single") ||
                        column.DataType == Type.GetType("System.Int32"))
                        )
                    {
                        column.DefaultValue = 0;
                    }
                    else if (i >= nPKColumnPos && column.DataType == Type.GetType("System.DateTime"))
                    {
                        // The date default is fixed when the schema is built, not when a row is
                        // added later.
                        column.DefaultValue = DateTime.Now.ToShortDateString();
                    }

                    dt.Columns.Add(column);
                }

                while (rdr.Read())
                {
                    object[] values = new object[rdr.FieldCount];
                    rdr.GetValues(values);
                    // A duplicate value in the unique column makes Rows.Add throw, which lands in
                    // the catch, so the method returns null.
                    dt.Rows.Add(values);
                }

                // Marks the loaded rows Unchanged so a later SaveData sends only the edits made
                // after loading.
                dt.AcceptChanges();
                return dt;
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message + "\r\n" + excp.StackTrace);
                // Null signals any failure, including a call before Open, because m_cmd is then
                // null.
                return null;
            }
            finally
            {
                if (rdr != null)
                {
                    if (!rdr.IsClosed)
                    {
                        rdr.Close();
                    }
                    rdr = null;
                }

                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed)
                {
                    m_dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Writes one row's pending change back using statements generated from the select, so the
        /// select must return the table's key columns for SqlCommandBuilder to build update and
        /// delete commands. OverwriteChanges makes those commands match rows by key only, so they
        /// overwrite changes others made since loading.
        /// </summary>
        public void SaveDataRow(string sTable, string sColumns, string sCondition, DataRow row)
        {
            System.Text.StringBuilder st = new System.Text.StringBuilder(100);
            st.Append("SELECT ");
            st.Append(sColumns);
            st.Append(" FROM ");
            st.Append(sTable);
            st.Append(" ");
            st.Append(sCondition);

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = st.ToString();
                m_dbconn.Open();

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = m_cmd;

                SqlCommandBuilder cmdBuild = new SqlCommandBuilder(adapter);
                cmdBuild.ConflictOption = ConflictOption.OverwriteChanges;

                adapter.Update(new DataRow[] { row });

                // A row whose delete succeeded ends up Detached; this check calls AcceptChanges
                // only on rows still in a table.
                if (row.RowState != DataRowState.Detached)
                {
                    row.AcceptChanges();
                }
            }
            catch (Exception excp)
            {
                // On failure the row goes back to its original values and the error is only
                // logged, so the caller sees no exception.
                if (row.RowState != DataRowState.Detached)
                {
                    row.RejectChanges();
                }
                Console.WriteLine(excp.Message + "\r\n" + excp.StackTrace);
            }
            finally
            {
                if (m_dbconn.State != ConnectionState.Closed)
                {
                    m_dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Saves all pending changes of dtData in one ReadCommitted transaction. It sends deletes
        /// first, then modifications, then inserts, so a key freed by a delete can be reused by an
        /// insert in the same save.
        /// </summary>
        public void SaveData(string sTable, string sColumns, string sCondition, DataTable dtData)
        {
            System.Text.StringBuilder st = new System.Text.StringBuilder(100);
            st.Append("SELECT ");
            st.Append(sColumns);
            st.Append(" FROM ");
            st.Append(sTable);
            st.Append(" ");
            st.Append(sCondition);

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = st.ToString();
                m_dbconn.Open();

                SqlTransaction trans = m_dbconn.BeginTransaction(IsolationLevel.ReadCommitted);
                m_cmd.Transaction = trans;

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = m_cmd;

                SqlCommandBuilder cmdBuild = new SqlCommandBuilder(adapter);
                cmdBuild.ConflictOption = ConflictOption.OverwriteChanges;

                try
                {
                    // GetChanges returns null when no row has that state, and it returns copies,
                    // so the adapter never accepts dtData's own rows; that happens only after the
                    // commit.
                    DataTable deletes = dtData.GetChanges(DataRowState.Deleted);
                    if (deletes != null)
                    {
                        adapter.Update(deletes);
                    }

                    DataTable updates = dtData.GetChanges(DataRowState.Modified);
                    if (updates != null)
                    {
                        adapter.Update(updates);
                    }

                    DataTable newrows = dtData.GetChanges(DataRowState.Added);
                    if (newrows != null)
                    {
                        adapter.Update(newrows);
                    }

                    trans.Commit();
                    dtData.AcceptChanges();
                }
                catch
                {
                    // Any failure rolls back every statement already sent and reverts all of
                    // dtData's edits, then rethrows to the outer catch, which only logs it.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    dtData.RejectChanges();
                    throw;
                }
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message + "\r\n" + excp.StackTrace);
            }
            finally
            {
                if (m_dbconn.State != ConnectionState.Closed)
                {
                    m_dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the row count for the condition, or -1 on failure, so an error stays distinct
        /// from an empty result of 0.
        /// </summary>
        public int GetDataCount(string sTable, string sCondition)
        {
            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = "SELECT COUNT(*) FROM " + sTable + " " + sCondition;
                m_dbconn.Open();
                return (int)m_cmd.ExecuteScalar();
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message + "\r\n" + excp.StackTrace);
                return -1;
            }
            finally
            {
                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed)
                {
                    m_dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Proposes the next key as MAX+1, e.g. a highest value of 41 gives 42. On an empty table
        /// MAX is NULL, the sum stays NULL and the method returns 1, while -1 means failure.
        /// </summary>
        public int GetNewUID(string sTable, string sColumn)
        {
            string sQuery = "SELECT MAX(" + sColumn + ")+1 FROM " + sTable;

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sQuery;
                m_dbconn.Open();

                object v = m_cmd.ExecuteScalar();
                if (v is DBNull)
                {
                    return 1;
                }

                return Convert.ToInt32(v);
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message + "\r\n" + excp.StackTrace);
                return -1;
            }
            finally
            {
                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed)
                { 
                    m_dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Runs a statement that returns no rows; errors are logged and swallowed, and the
        /// affected-row count is not returned.
        /// </summary>
        public void ExcuteNonQuery(string sQuery)
        {
            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sQuery;
                m_dbconn.Open();

                m_cmd.ExecuteNonQuery();
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message + "\r\n" + excp.StackTrace);
            }
            finally
            {
                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed)
                {
                    m_dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Handles a row-updated event: when the batch reports errors, it copies the affected rows,
        /// reverts each row that has errors and accepts the rest. It lists the failing rows'
        /// first-column values, e.g. keys 7 and 9 give "7, 9, ", followed by a fixed notice written
        /// to the console.
        /// </summary>
        protected static void OnRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            string sFailures = String.Empty;

            if (e.Status == UpdateStatus.ErrorsOccurred)
            {
                DataRow[] arErrors = new DataRow[e.RowCount];
                e.CopyToRows(arErrors);

                foreach (DataRow r in arErrors)
                {
                    if (r.HasErrors)
                    {
                        r.ClearErrors();
                        r.RejectChanges();
                        sFailures += r[0].ToString() + ", ";
                    }
                    else
                    {
                        r.AcceptChanges();
                    }
                }

                sFailures = sFailures + " 행에서 적합하지 않은 값이 입력됐거나 충돌이 일어났습니다. 원본값으로 복구됐습니다.";
                Console.WriteLine(sFailures);
            }
        }
        private delegate void TimerHandler(object sender, System.Timers.ElapsedEventArgs e);
    }
}
