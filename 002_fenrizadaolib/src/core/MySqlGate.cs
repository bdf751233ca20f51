/*
 * Wraps one MySQL connection and one reusable command behind a process-wide singleton, and offers
 * text-SQL helpers to read a table, count rows, sum a column, pick the next id, run a statement,
 * or write DataTable changes back. Open must run first: it builds the connection string and
 * creates the command that every helper reuses. Each helper sets the shared command's connection,
 * type and text, opens the connection, runs, and closes the connection again in its finally block.
 * This matters because every helper calls Open on the connection without checking its state.
 * Queries are built by joining the caller's strings, and sCondition goes in verbatim after the
 * table name, so it carries its own WHERE or ORDER BY keyword.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;

using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
    public class MySqlGate : IDisposable
    {
        /// <summary>
        /// Created when the class is first used; it holds no connection or command until Open runs.
        /// </summary>
        private static MySqlGate m_instance = new MySqlGate();
        public static MySqlGate Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Closes and disposes the current instance's connection, then replaces the instance with a
        /// fresh gate that has no connection. References taken earlier through Instance still point
        /// to the old, disposed object.
        /// </summary>
        public static void ResetInstance()
        {
            if (m_instance != null)
            {
                m_instance.Dispose();
            }
            m_instance = new MySqlGate();
        }
 
        /// <summary>
        /// Built by Open or set through DBConn. Each helper opens it for one statement and closes
        /// it again.
        /// </summary>
        MySqlConnection m_dbconn;
        /// <summary>
        /// Shared by every helper. Each call overwrites its Connection, CommandType and CommandText
        /// before running.
        /// </summary>
        MySqlCommand m_cmd = null;

        private MySqlGate()
        {
        }

        /// <summary>
        /// Whatever connection is stored here is the one the helpers use, and the one that Dispose
        /// closes and disposes.
        /// </summary>
        public MySqlConnection DBConn
        {
            get { return m_dbconn; }
            set { m_dbconn = value; }
        }

        /// <summary>
        /// Builds a key=value connection string from the five arguments, for example
        /// SERVER=h;PORT=p;DATABASE=d;UID=u;PASSWORD=w; and creates the connection and a new
        /// command. The connection is not opened here.
        /// </summary>
        public void Open(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd)
        {
            // Releases the connection from any previous Open before its reference is overwritten.
            Dispose();

            StringBuilder strConnection = new StringBuilder(100);
            strConnection.Append("SERVER=");
            strConnection.Append(sServer);
            strConnection.Append(";PORT=");
            strConnection.Append(sPort);
            strConnection.Append(";DATABASE=");
            strConnection.Append(sDatabase);
            strConnection.Append(";UID=");
            strConnection.Append(sUserID);
            strConnection.Append(";PASSWORD=");
            strConnection.Append(sUserPwd);
            strConnection.Append(";");

            m_dbconn = new MySqlConnection(strConnection.ToString());
            m_cmd = new MySqlCommand();
        }

        /// <summary>
        /// Closes the connection if it is open and then disposes it. m_dbconn still refers to the
        /// disposed object afterwards, and m_cmd is left as it is.
        /// </summary>
        public void Dispose()
        {
            if ( m_dbconn != null )
            {
                if ( m_dbconn.State == ConnectionState.Open)
                {
                    m_dbconn.Close();
                }
                m_dbconn.Dispose();
            }
        }

        /// <summary>
        /// Runs SELECT sColumns FROM sTable sCondition and copies the result into a DataTable named
        /// sTable, building its schema from the reader. Columns before nPKColumnPos become
        /// read-only, non-null and default to FKCode; the column at nPKColumnPos is unique and
        /// non-null. For example, with nPKColumnPos = 1 and FKCode "A01", column 0 defaults to
        /// "A01" and column 1 rejects duplicates. Any exception, including a duplicate key or a
        /// NULL in a non-null column while rows are added, makes the method return null.
        /// </summary>
        public DataTable ExecuteQueryTable(string sTable, string sColumns, string sCondition, int nPKColumnPos, string FKCode)
        {
            DataTable dtRet = new DataTable(sTable);

            MySqlDataReader reader = null;

            StringBuilder strQuery = new StringBuilder(100);
            strQuery.Append("SELECT ");
            strQuery.Append(sColumns);
            strQuery.Append(" FROM ");
            strQuery.Append(sTable);
            strQuery.Append(" ");
            strQuery.Append(sCondition);

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = strQuery.ToString();
                m_dbconn.Open();
                reader = m_cmd.ExecuteReader();

                int i;
                DataColumn column;
                for (i = 0; i < reader.FieldCount; ++i)
                {
                    column = new DataColumn();
                    column.ColumnName = reader.GetName(i);
                    column.DataType = reader.GetFieldType(i);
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

                    // From the key column onward, float and int columns default to 0 and DateTime
                    // columns default to today's short date string. DataType is set before these
                    // defaults so each default is converted to the column's type.
                    if (i >= nPKColumnPos && (column.DataType == System.Type.GetType("System.Single")
                        || column.DataType == System.Type.GetType("System.Int32")))
                    {
                        column.DefaultValue = 0;
                    }
                    else if (i >= nPKColumnPos && column.DataType == System.Type.GetType("System.DateTime"))
                    {
                        column.DefaultValue = System.DateTime.Now.ToShortDateString();
                    }
                    dtRet.Columns.Add(column);
                }

                // Values are copied in reader column order, which matches the columns added above.
                while( reader.Read() )
                {
                    object[] column_value = new object[reader.FieldCount];
                    reader.GetValues(column_value);
                    dtRet.Rows.Add(column_value);
                }
                // Marks the loaded rows Unchanged, so only later edits show up as changes when the
                // table is passed to SaveData or SaveDataRow.
                dtRet.AcceptChanges();
                
                return dtRet;
            }
            catch ( Exception )
            {
                return null;
            }
            finally
            {
                // Runs on both the success path and the failure path. The reader is closed first,
                // then the connection, so the next helper can open the connection again.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                    reader = null;
                }
                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed)
                {
                    m_dbconn.Close();
                }
            }
        }
        
        /// <summary>
        /// Writes one row's pending change to sTable. MySqlCommandBuilder derives the INSERT,
        /// UPDATE and DELETE from the same SELECT, so the SELECT must include the table's key
        /// columns. On success the row is accepted. On any exception its in-memory changes are
        /// rejected and nothing reaches the caller.
        /// </summary>
        public void SaveDataRow(string sTable, string sColumns, string sCondition, DataRow row)
        {
            StringBuilder strQuery = new StringBuilder(100);
            strQuery.Append("SELECT ");
            strQuery.Append(sColumns);
            strQuery.Append(" FROM ");
            strQuery.Append(sTable);
            strQuery.Append(" ");
            strQuery.Append(sCondition);

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = strQuery.ToString();
                m_dbconn.Open();

                MySqlDataAdapter da = new MySqlDataAdapter();
                da.SelectCommand = m_cmd;
                MySqlCommandBuilder cb = new MySqlCommandBuilder(da);
                // OverwriteChanges makes the generated UPDATE and DELETE match on the primary key
                // only. The write therefore goes through even if other columns changed in the
                // database after the row was read.
                cb.ConflictOption = System.Data.ConflictOption.OverwriteChanges;
                da.Update(new DataRow[] { row });

                // After a successful delete, the adapter has already accepted the change and the
                // row is Detached, so AcceptChanges and RejectChanges are applied only to rows
                // still in a table.
                if (row.RowState != DataRowState.Detached)
                {
                    row.AcceptChanges();
                }
            }
            catch (MySqlException)
            {
                if (row.RowState != DataRowState.Detached)
                {
                    row.RejectChanges();
                }
            }
            catch (Exception)
            {
                if (row.RowState != DataRowState.Detached)
                {
                    row.RejectChanges();
                }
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
        /// Sends all pending changes of dtData inside one ReadCommitted transaction, in the order
        /// deletes, updates, inserts. Deletes go first so that a key freed by a deleted row can be
        /// reused by an inserted row. Each pass sends a copy made by GetChanges, so dtData itself
        /// changes only at the final AcceptChanges. On failure the transaction is rolled back,
        /// dtData's edits are discarded, and the rethrown exception is absorbed by the outer catch.
        /// </summary>
        public void SaveData(string sTable, string sColumns, string sCondition, DataTable dtData)
        {
            StringBuilder strQuery = new StringBuilder(100);
            strQuery.Append("SELECT ");
            strQuery.Append(sColumns);
            strQuery.Append(" FROM ");
            strQuery.Append(sTable);
            strQuery.Append(" ");
            strQuery.Append(sCondition);

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = strQuery.ToString();
                m_dbconn.Open();

                MySqlTransaction transaction = m_dbconn.BeginTransaction(IsolationLevel.ReadCommitted);
                m_cmd.Transaction = transaction;

                MySqlDataAdapter da = new MySqlDataAdapter();
                da.SelectCommand = m_cmd;
                MySqlCommandBuilder cb = new MySqlCommandBuilder(da);
                cb.ConflictOption = System.Data.ConflictOption.OverwriteChanges;

                try
                {
                    DataTable changedTable;

                    // GetChanges returns null when no row has that state, which is why each pass
                    // checks for null.
                    changedTable = dtData.GetChanges(DataRowState.Deleted);
                    if (changedTable != null)
                    {
                        da.Update(changedTable);
                    }

                    changedTable = dtData.GetChanges(DataRowState.Modified);
                    if (changedTable != null)
                    {
                        da.Update(changedTable);
                    }

                    changedTable = dtData.GetChanges(DataRowState.Added);
                    if (changedTable != null)
                    {
                        da.Update(changedTable);
                    }

                    // dtData is accepted only after the commit, because until then the database
                    // could still be rolled back.
                    transaction.Commit();

                    dtData.AcceptChanges();
                }
                catch
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }

                    // Reverts dtData to its last accepted state, discarding every edit that this
                    // call tried to save.
                    dtData.RejectChanges();
                    throw;
                }
            }
            catch ( Exception )
            {
            }
            finally
            {
                if ( m_dbconn.State != ConnectionState.Closed )
                {
                    m_dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Returns COUNT(*) for sTable filtered by sCondition. It returns -1 if anything fails, a
        /// value a real count cannot take.
        /// </summary>
        public int GetDataCount(string sTable, string sCondition)
        {
            string strQuery = "SELECT COUNT(*) FROM " + sTable + " " + sCondition;
            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = strQuery;
                m_dbconn.Open();

                return Convert.ToInt32(m_cmd.ExecuteScalar());
            }
            catch ( Exception )
            {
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
        /// Returns the current maximum of sColumn plus one, for example 41 when the largest value
        /// is 40. On an empty table MAX gives NULL, NULL+1 stays NULL, and the method returns 1. It
        /// returns -1 if the query fails.
        /// </summary>
        public int GetNewUID(string sTable, string sColumn)
        {
            string strQuery = "SELECT MAX(" + sColumn + ")+1 FROM " + sTable;
            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = strQuery;
                m_dbconn.Open();

                Object vret = m_cmd.ExecuteScalar();
                if (vret is DBNull)
                {
                    return 1;
                }
                return Convert.ToInt32(vret);
            }
            catch (Exception)
            {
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
        /// SUM over no matching rows gives NULL, which is returned as 0. Any other result is
        /// converted to double and then narrowed to float. It returns -1 if the query fails.
        /// </summary>
        public float GetSumData(string sTable, string sColumn, string sCondition)
        {
            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = "SELECT SUM(" + sColumn + ") FROM " + sTable + " " + sCondition;
                m_dbconn.Open();

                Object vret = m_cmd.ExecuteScalar();
                if (vret is DBNull)
                {
                    return 0;
                }
                return (float)Convert.ToDouble(vret);
            }
            catch (Exception)
            {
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
        /// Runs the statement text exactly as given. The affected-row count and any exception are
        /// both discarded, so the caller gets no result.
        /// </summary>
        public void ExecuteNonQuery(string sQuery)
        {
            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sQuery;
                m_dbconn.Open();
                m_cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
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
        /// Handler shaped for the adapter's RowUpdated event; it acts only when Status is
        /// ErrorsOccurred. A row with errors has them cleared and its changes rejected, and a row
        /// without errors is accepted.
        /// </summary>
        protected static void OnRowUpdated(object sender, MySqlRowUpdatedEventArgs e)
        {
            string error = String.Empty;
            if (e.Status == UpdateStatus.ErrorsOccurred)
            {
                DataRow[] rowsInError = new DataRow[e.RowCount];
                e.CopyToRows(rowsInError);
                foreach (DataRow row in rowsInError)
                {
                    if (e.Row.HasErrors)
                    {
                        e.Row.ClearErrors();
                        e.Row.RejectChanges();
                        error = error + e.Row[0].ToString() + ", ";
                    }
                    else
                    {
                        e.Row.AcceptChanges();
                    }
                }
            }
        }
    }
}
