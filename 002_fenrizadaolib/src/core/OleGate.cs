/*
 * Wraps one OLE DB connection and one reusable command behind a process-wide singleton, offering
 * table reads, counts, sums, key generation and saves. Every query method points the shared
 * command at the connection, sets its text, opens the connection, runs the statement and closes
 * the connection in finally, so calls on the same gate must not overlap. Most methods report
 * failure by writing to the console and returning a sentinel value or null. Tables filled by
 * ExecuteQueryTable start with no pending changes, so SaveData or SaveDataRow later sends only
 * rows edited after loading.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace fenriza.daolib.core
{
	/// <summary>
	/// Summary description for OleGate.
	/// </summary>
	public class OleGate:IDisposable
	{
		/// <summary>
		/// Shared gate built by the first Instance call; later calls get it back and ignore their
		/// arguments.
		/// </summary>
		private static OleGate m_instance;

		private OleDbConnection m_dbconn;
		private OleDbCommand    m_cmd;

		public static OleGate Instance(string sProvider, string sDataSource)
		{
			if( m_instance == null )
			{
				m_instance = new OleGate(sProvider, sDataSource);
			}
			return m_instance;
		}

		// OleDb instance를 reset한다.
		public static void ResetInstance()
		{
			// Only the static reference is cleared, so the next Instance call builds a new gate
			// from its own provider and data source.
			m_instance = null;
		}
	
		private OleGate(string sProvider, string sDataSource)
		{
			Open(sProvider, sDataSource);
		}

		public void Open(string sProvider, string sDatasource)
		{
			// Releases any earlier connection before a new one replaces it, so Open can be called
			// again to repoint an existing gate. For provider P and source S the connection string
			// becomes "Provider=P;Data Source=S".
			Dispose();
			StringBuilder sb = new StringBuilder(100);
			sb.Append("Provider=");
			sb.Append(sProvider);
			sb.Append(";Data Source=");
			sb.Append(sDatasource);

			m_dbconn = new OleDbConnection(sb.ToString());
			m_cmd    = new OleDbCommand();
		}

		
		public void Dispose()
		{
			if(m_dbconn!= null)
			{
				if(m_dbconn.State == ConnectionState.Open)
				{
					m_dbconn.Close();
				}
				m_dbconn.Dispose();
			}
		}
		
		// ExecuteQueryTable(sTable, sColumns, sCondition, nPKColumnPos, FKCode)
		//----------------------------------------------
		// select column from table of dbname
		// return datatable
		//----------------------------------------------
		public DataTable ExecuteQueryTable(string sTable, string sColumns, string sCondition,
			int nPKColumnPos, string FKCode)
		{
			DataTable dt = new DataTable(sTable);
			OleDbDataReader reader = null;
			StringBuilder sb = new StringBuilder(100);
			sb.Append("SELECT ");
			sb.Append(sColumns);
			sb.Append(" FROM ");
			sb.Append(sTable);
			sb.Append(" ");
			sb.Append(sCondition);
			try
			{
				m_cmd.Connection = m_dbconn;
				m_cmd.CommandType = CommandType.Text;
				m_cmd.CommandText = sb.ToString();
				m_dbconn.Open();
				reader = m_cmd.ExecuteReader();

				for(int i=0; i<reader.FieldCount; i++)
				{
					DataColumn col = new DataColumn();
					col.ColumnName = reader.GetName(i);
					col.DataType = reader.GetFieldType(i);

					// With nPKColumnPos = 2, columns 0 and 1 default to FKCode and are read-only
					// and non-null, column 2 is the unique non-null key, and columns 3 and up stay
					// editable.
					if(i < nPKColumnPos)
					{	
						col.DefaultValue = FKCode;
						col.AllowDBNull = false;
						col.ReadOnly = true;
					}			
					else if(i == nPKColumnPos)
					{
						col.Unique = true;
						col.AllowDBNull = false;
						col.ReadOnly = false;
					}

					// From the key column onward, Single and Int32 columns default to 0 and
					// DateTime columns default to today's short date string; columns before the
					// key keep FKCode as their default.
					if(i >= nPKColumnPos && (col.DataType == System.Type.GetType("System.Single") || col.DataType ==
						System.Type.GetType("System.Int32")))
						col.DefaultValue = 0;
					else if(i >= nPKColumnPos && col.DataType == System.Type.GetType("System.DateTime"))
						col.DefaultValue = System.DateTime.Now.ToShortDateString();

					dt.Columns.Add(col);
				}

				while(reader.Read())
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues(row);
					dt.Rows.Add( row );
				}
				// Marks the loaded rows as Unchanged, so only later edits appear as changes to the
				// save methods.
				dt.AcceptChanges();
				return dt;
			}
			catch( System.Exception )
			{
				// Any failure, including a bad column list or condition, yields null instead of a
				// table.
				return null;
			}
			finally
			{
				if( reader != null)
				{
					if(!reader.IsClosed)
					{
						reader.Close();
					}
					reader = null;
				}

				if(m_dbconn != null && m_dbconn.State != 0)
				{
					m_dbconn.Close();
				}
			}
		}

		// 1건 데이터 row 저장
		public void SaveDataRow(string sTable, string sColumns, string sCondition, DataRow row)
		{
			// Select column from table of dbname
			StringBuilder sb = new StringBuilder(100);
			sb.Append("SELECT ");
			sb.Append(sColumns);
			sb.Append(" FROM ");
			sb.Append(sTable);
			sb.Append(" ");
			sb.Append(sCondition);

			try
			{
				m_cmd.Connection = m_dbconn;
				m_cmd.CommandType = CommandType.Text;
				m_cmd.CommandText = sb.ToString();
				m_dbconn.Open();

				OleDbDataAdapter da = new OleDbDataAdapter();
				da.SelectCommand = m_cmd;

				// The builder derives INSERT, UPDATE and DELETE commands from the SELECT text, so
				// sColumns must include the table's key for updates and deletes to be generated.
				OleDbCommandBuilder odcb = new OleDbCommandBuilder(da);
				// Set that data is to be overwrited in case od PK conflict.
				odcb.ConflictOption = ConflictOption.OverwriteChanges;
				da.Update(new System.Data.DataRow[]{row} );

				// The Detached check skips rows that no longer belong to a table.
				if(row.RowState != System.Data.DataRowState.Detached)
					row.AcceptChanges();
			}
			catch(OleDbException ole)
			{
				if(row.RowState != System.Data.DataRowState.Detached)
					row.RejectChanges();
				System.Console.WriteLine( ole.Message+"\r\n"+ole.StackTrace);
			}
			catch(System.Exception)
			{
				if(row.RowState != System.Data.DataRowState.Detached)
					row.RejectChanges();
			}
			finally
			{
				if( m_dbconn.State != 0)
				{
					m_dbconn.Close();
				}
			}
		} // endof SaveDataRow ====================================================================

		// 데이터 저장
		public void SaveData(string sTable, string sColumns, string sCondition,  DataTable dtData)
		{
			// Select column from table of dbname
			StringBuilder sb = new StringBuilder(100);
			sb.Append("SELECT ");
			sb.Append(sColumns);
			sb.Append(" FROM ");
			sb.Append(sTable);
			sb.Append(" ");
			sb.Append(sCondition);

			try
			{
				m_cmd.Connection = m_dbconn;
				m_cmd.CommandType = System.Data.CommandType.Text;
				m_cmd.CommandText = sb.ToString();
				m_dbconn.Open();

				// All three update passes run in one transaction, so either every change is
				// written or none is.
				OleDbTransaction trans = m_dbconn.BeginTransaction(IsolationLevel.ReadCommitted);
				m_cmd.Transaction = trans;

				OleDbDataAdapter da = new OleDbDataAdapter();
				da.SelectCommand = m_cmd;

				OleDbCommandBuilder odcb = new OleDbCommandBuilder(da);
				// Set that data is to be overwrited in case od PK conflict.
				odcb.ConflictOption = ConflictOption.OverwriteChanges;

				try
				{
					// Deletions go first, then modifications, then additions, so an added row can
					// reuse a key freed by a deletion in the same batch.
					DataTable dataChanges = dtData.GetChanges(DataRowState.Deleted);
					if(dataChanges != null)
						da.Update(dataChanges);

					dataChanges = dtData.GetChanges(DataRowState.Modified);
					if(dataChanges != null)
						da.Update(dataChanges);

					dataChanges = dtData.GetChanges(DataRowState.Added);
					if(dataChanges != null)
						da.Update(dataChanges);

					// The database commits before dtData accepts its changes, so the table is
					// marked clean only after the writes succeed.
					trans.Commit();
					dtData.AcceptChanges();
				}
				catch
				{
					if(trans!=null)
						trans.Rollback();
					// Restores dtData to its last accepted values. The rethrow passes the error to
					// the outer catch, which logs it, so the caller gets no exception.
					dtData.RejectChanges();
					throw;
				}
			}
			catch(System.Exception e)
			{
				System.Console.WriteLine( e.Message+"\r\n"+e.StackTrace);
			}
			finally
			{
				if( m_dbconn.State != 0)
				{
					m_dbconn.Close();
				}
			}
		} // endof  SaveData ==================================================================

		// 현재 Row 갯수 조회
		public int GetDataCount(string sTable, string sCondition)
		{
			try
			{
				m_cmd.Connection = m_dbconn;
				m_cmd.CommandType = CommandType.Text;
				m_cmd.CommandText = "SELECT COUNT(*) FROM " + sTable +" " +sCondition;
				m_dbconn.Open();
				// The result is unboxed straight to int; a count of another type throws and ends
				// in the -1 return.
				return (int)m_cmd.ExecuteScalar();
			}
			catch(System.Exception e)
			{
				System.Console.WriteLine( e.Message+"\r\n"+e.StackTrace);
				return -1;
			}
			finally
			{	
				if(m_dbconn != null && m_dbconn.State != 0)
				{
					m_dbconn.Close();
				}
			}
		}

		// PK 자동생성
		public int GetNewUID(string sTable, string sColumn)
		{
			// A table whose largest key is 41 gives 42; an empty table gives NULL from MAX, which
			// the DBNull check turns into 1.
			string sSQL = "SELECT MAX("+ sColumn+")+1 FROM "+sTable;
			try
			{
				m_cmd.Connection = m_dbconn;
				m_cmd.CommandType = CommandType.Text;
				m_cmd.CommandText = sSQL;
				m_dbconn.Open();
				object nResult = m_cmd.ExecuteScalar();

				if(nResult is System.DBNull)
				{
					return 1;
				}
				return Convert.ToInt32(nResult);
			}
			catch(System.Exception e)
			{
				System.Console.WriteLine( e.Message+"\r\n"+e.StackTrace);
				// -1 means failure here, since real keys start at 1.
				return -1;
			}
			finally
			{	
				if(m_dbconn != null && m_dbconn.State != 0)
				{
					m_dbconn.Close();
				}
			}
		}

		public float GetSumData(string sTable, string sColumn, string sCondition)
		{
			try
			{
				m_cmd.Connection = m_dbconn;
				m_cmd.CommandType = CommandType.Text;
				m_cmd.CommandText = "SELECT SUM("+sColumn+") FROM " + sTable+ " " +sCondition;
				m_dbconn.Open();
				object nResult = m_cmd.ExecuteScalar();
				// SUM over no rows is NULL, which becomes 0; a failed query returns -1 instead.
				if(nResult is System.DBNull)
				{
					return 0;
				}
				// The value is converted through double first, so integer and decimal sums also
				// come back as float.
				return (float)Convert.ToDouble(nResult);
			}
			catch(System.Exception e)
			{
				System.Console.WriteLine( e.Message+"\r\n"+e.StackTrace);
				return -1;
			}
			finally
			{	
				if(m_dbconn != null && m_dbconn.State != 0)
				{
					m_dbconn.Close();
				}
			}
		}

		public void ExecuteNonQuery(string sQuery)
		{
			try
			{
				m_cmd.Connection = m_dbconn;
				m_cmd.CommandType = CommandType.Text;
				m_cmd.CommandText = sQuery;
				m_dbconn.Open();
				// The affected-row count is discarded, and errors are only logged, so the caller
				// cannot tell whether the statement succeeded.
				m_cmd.ExecuteNonQuery();
			}
			catch(System.Exception e)
			{
				System.Console.WriteLine( e.Message+"\r\n"+e.StackTrace);
			}
			finally
			{	
				if(m_dbconn != null && m_dbconn.State != 0)
				{
					m_dbconn.Close();
				}
			
			}

		}// endof ExecuteNonQuery 

		protected static void OnRowUpdated(object sender, System.Data.SqlClient.SqlRowUpdatedEventArgs e)
		{
			string sError = string.Empty;

            if (e.Status == System.Data.UpdateStatus.ErrorsOccurred)
            {
				// After a batch update reports errors, each row that has errors has its errors
				// cleared and its values rolled back, and its first column is added to the
				// message. Rows without errors are accepted, and the list of failed rows is then
				// written to the console.
				DataRow[] rows = new DataRow[e.RowCount];
				e.CopyToRows(rows);
				
				foreach(DataRow row in rows)
				{
					if(row.HasErrors)
					{
						row.ClearErrors();
						row.RejectChanges();
						sError = sError + row[0].ToString() + ", ";
					}
					else
						row.AcceptChanges();
				}
				sError = sError + " 행에서 적합하지 않은 값이 입력됐거나 충돌이 일어났습니다. 원본값으로 복구됐습니다.";
				System.Console.WriteLine(sError);
			}
		} // endof OnRowUpdated ... 

	} //endof OleGate ...
} //endof namespace fenriza... 
