/*
 * Wraps one shared MySqlBase object and builds SQL text for common reads and writes by joining
 * table, column, condition and order strings into SELECT, INSERT, UPDATE and DELETE statements.
 * Callers get the object through Instance, which creates it on the first call only. Every helper
 * then passes its SQL to the inherited ExecuteScalar, ExecuteQuery, ExecuteQuerySet or ExecuteSQL.
 * ResetInstance drops the shared object, so the next Instance call builds one from new connection
 * arguments.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;


namespace fenriza.daolib.core
{
	/// <summary>
	/// Summary description for MySqlUser.
	/// </summary>
	public class MySqlUser:MySqlBase
	{
		/// <summary>
		/// Shared by all callers; it stays null until the first Instance call and becomes null
		/// again after ResetInstance.
		/// </summary>
		static MySqlUser m_instance;
		public static MySqlUser Instance(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd)
		{
			// The arguments are used only when no instance exists, so a later call naming another
			// database or user still gets the first instance.
			if( m_instance == null )
			{
				m_instance = new MySqlUser(sServer, sPort, sDatabase, sUserID, sUserPwd);
			}
			return m_instance;
		}


		// MySql instance를 reset한다.
		public static void ResetInstance()
		{
			m_instance = null;
		}

		/// <summary>
		/// Private, so the only way to create an instance is through Instance.
		/// </summary>
		private MySqlUser(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd):
			base(sServer, sPort, sDatabase, sUserID, sUserPwd)
		{}
		
		// PK to be created
		public int GetNewGUID(string sTable, string sColumn)
		{
			// Example: if the largest value in the column is 41, the query yields 42.
			string sSQL = "SELECT MAX("+ sColumn+")+1 FROM "+sTable;
			object nResult = ExecuteScalar(sSQL);

			// MAX over an empty table, or over a column holding only NULLs, comes back as DBNull,
			// so numbering starts at 1.
			if(nResult is System.DBNull)
			{
				return 1;
			}
			return Convert.ToInt32(nResult);
		}

		// Row Count
		public int GetRowCnt(string sTable)
		{
			string sSQL = "SELECT count(*) FROM "+sTable;
			return Convert.ToInt32(ExecuteScalar(sSQL));
		}
			
		public int GetRowCnt(string sTable, string sCondition)
		{
			string sSQL = "SELECT count(*) FROM "+sTable+" WHERE "+sCondition;
			return Convert.ToInt32(ExecuteScalar(sSQL));
		}

		public MySqlDataReader GetDataReaderByQuery(string sQuery)
		{
			return ExecuteQuery(sQuery);
		}
		public MySqlDataReader GetDataReader(string sTable, string sColumns)
		{
			string sSQL = "SELECT "+sColumns+" FROM "+sTable;
			return ExecuteQuery(sSQL);
		}

		public MySqlDataReader GetDataReader(string sTable, string sColumns, string sCondition)
		{
			string sSQL = "SELECT "+sColumns+" FROM "+sTable+" WHERE "+sCondition;
			return ExecuteQuery(sSQL);
		}


		public DataSet GetDataSetByQuery(string sTable, string sQuery)
		{
			return ExecuteQuerySet(sQuery, sTable);
		}

		public DataSet GetDataSet(string sTable, string sColumns, string sOrder)
		{
			string sSQL = "SELECT "+sColumns+" FROM "+sTable+" ORDER BY "+sOrder;
			return ExecuteQuerySet(sSQL, sTable);
		}

		public DataSet GetDataSet(string sTable, string sColumns, string sCondition, string sOrder)
		{
			string sSQL = "SELECT "+sColumns+" FROM "+sTable+" WHERE "+sCondition+" ORDER BY "+sOrder;
			return ExecuteQuerySet(sSQL, sTable);
		}

		/// <summary>
		/// nStartRecord and nRecordCnt are passed to ExecuteQuerySet unchanged together with the
		/// ordered query.
		/// </summary>
		public DataSet GetDataSet(string sTable, string sColumns, string sOrder, int nStartRecord, int nRecordCnt)
		{
			string sSQL = "SELECT "+sColumns+" FROM "+sTable+" ORDER BY "+sOrder;
			return ExecuteQuerySet(sSQL, sTable, nStartRecord, nRecordCnt);
		}

		public DataSet GetDataSet(string sTable, string sColumns, string sCondition, string sOrder, int nStartRecord, int nRecordCnt)
		{
			string sSQL = "SELECT "+sColumns+" FROM "+sTable+" WHERE "+sCondition+" ORDER BY "+sOrder;
			return ExecuteQuerySet(sSQL, sTable, nStartRecord, nRecordCnt);
		}

		public int GetMaxValue(string sTable, string sColumn)
		{		
			string sSQL = "SELECT MAX("+ sColumn +") FROM "+sTable;
			object nResult = ExecuteScalar(sSQL);	

			// No 1 is added here, so an empty table and a table whose maximum is 1 both return 1.
			if(nResult is System.DBNull)
				return 1;
			else
				return Convert.ToInt32(nResult);		
		}

		public string GetSumValue(string sTable, string sColumn)
		{		
			string sSQL = "SELECT SUM("+ sColumn +") FROM "+sTable;
			// The aggregate is returned in its string form rather than converted to a number.
			return ExecuteScalar(sSQL).ToString();
		}
		
		public string GetAvgValue(string sTable, string sColumn)
		{		
			string sSQL = "SELECT AVG("+ sColumn +") FROM "+sTable;
			return ExecuteScalar(sSQL).ToString();
		}


		public object GetColumnValue(string sTable, string sColumn, string sCondition)
		{
			string sSQL = "SELECT "+sColumn+" FROM "+sTable+" WHERE "+sCondition;
			return ExecuteScalar(sSQL);
		}


		// 입력 :Columns, Values --> table
		public void InsertRow(string sTable, string sColumns, string sValues)
		{
			// sValues is placed in the statement as given, so string values must already carry
			// their own quotes and follow the order of sColumns.
			string sSQL = "INSERT INTO "+sTable+" ("+sColumns+") VALUES("+sValues+")";
			ExecuteSQL(sSQL);
		}

		// 수정 : Columns, Values --> Condition
		public void UpdateRow(string sTable, string sColumnsAndValues, string sCondition)
		{
			// sColumnsAndValues must be a ready-made SET list such as a=1, b='x'.
			string sSQL = "UPDATE "+sTable+" SET "+sColumnsAndValues+" WHERE "+sCondition;
			ExecuteSQL(sSQL);
		}

		// 삭제 : Condition
		public void DeleteRow(string sTable, string sCondition)
		{
			// Every row that matches sCondition is removed.
			string sSQL = "DELETE FROM "+sTable+" WHERE "+sCondition;
			ExecuteSQL(sSQL);
		}
	

	}//endof class MySql...
}//endof namespace fenriza...
