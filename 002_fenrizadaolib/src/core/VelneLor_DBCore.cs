using System;
using System.Linq;
using System.Web;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
	/// <summary>
	/// OleDB 기본 DBMS 서비스를 지원하는 클래스
	/// </summary>
	public class OleBase
	{
		private OleDbConnection dbconn;

		/// <summary>
		/// 클래스 생성자
		/// </summary>
		public OleBase() { }

		/// <summary>
		/// SQL 문을 직접 실행하는 함수
		/// </summary>
		/// <param name="sConn">DB 연결 문자열</param>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public void ExecuteSQL(string sConn, string sQuery)
		{
			OleDbCommand cmd = null;

			try
			{
				dbconn = new OleDbConnection(sConn.ToString());
				cmd = new OleDbCommand(sQuery, dbconn);
				dbconn.Open();
				cmd.ExecuteNonQuery();
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 DataReader 로 실행하는 함수
		/// </summary>
		/// <param name="sConn">DB 연결 문자열</param>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		/// <remarks>개발자가 솜씨껏 DataReader 를 닫아주는 코드 작성 필요.</remarks>
		public OleDbDataReader ExecuteQuery(string sConn, string sQuery)
		{
			OleDbCommand cmd = null;
			OleDbDataReader dr = null;

			try
			{
				dbconn = new OleDbConnection(sConn.ToString());
				cmd = new OleDbCommand(sQuery, dbconn);
				dbconn.Open();
				dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				return dr;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// SQL 문을 스칼라값으로 실행하는 함수 (Select count(*) 과 같은 쿼리에 사용)
		/// </summary>
		/// <param name="sConn">DB 연결 문자열</param>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public object ExecuteScalar(string sConn, string sQuery)
		{
			OleDbCommand cmd = null;

			try
			{
				dbconn = new OleDbConnection(sConn.ToString());
				cmd = new OleDbCommand(sQuery, dbconn);
				dbconn.Open();
				return cmd.ExecuteScalar();
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 하나의 DataTable 로 실행하는 함수
		/// </summary>
		/// <param name="sConn">DB 연결 문자열</param>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <param name="sTable">반환될 DataSet 의 Table 명</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public DataSet ExecuteQuerySet(string sConn, string sQuery, string sTable)
		{
			OleDbCommand cmd = null;
			OleDbDataReader dr = null;
			DataSet ds = new DataSet();
			

			try
			{
				dbconn = new OleDbConnection(sConn.ToString());
				cmd = new OleDbCommand(sQuery, dbconn);
				dbconn.Open();
				dr = cmd.ExecuteReader();
				ds.Load(dr, LoadOption.OverwriteChanges, new string[] { sTable });
				return ds;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dr != null)
				{
					if (!dr.IsClosed)
						dr.Close();
					dr = null;
				}
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 하나의 DataTable 로 실행하는 함수
		/// </summary>
		/// <param name="sConn">DB 연결 문자열</param>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <param name="sTable">반환될 DataSet 의 Table 명</param>
		/// <param name="nStartRecord">가져갈 데이터의 시작 레코드</param>
		/// <param name="nRecordCnt">가져갈 데이터의 갯수 (최대 nStartRecord 부터 nStartRecord + nRecordCnt 가 결과로 리턴됨)</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public DataSet ExecuteQuerySet(string sConn, string sQuery, string sTable, int nStartRecord, int nRecordCnt)
		{
			OleDbCommand cmd = null;
			DataSet ds = new DataSet();

			try
			{
				dbconn = new OleDbConnection(sConn.ToString());
				cmd = new OleDbCommand(sQuery, dbconn);

				OleDbDataAdapter da = new OleDbDataAdapter();
				da.SelectCommand = cmd;
				dbconn.Open();

				da.Fill(ds, nStartRecord, nRecordCnt, sTable);

				return ds;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 하나의 DataTable 로 실행하는 함수
		/// </summary>
		/// <param name="sConn">DB 연결 문자열</param>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public DataTable ExecuteQueryTable(string sConn, string sQuery)
		{
			OleDbCommand cmd = null;
			OleDbDataReader dr = null;
			DataTable dt = new DataTable();

			try
			{
				dbconn = new OleDbConnection(sConn.ToString());
				cmd = new OleDbCommand(sQuery, dbconn);
				dbconn.Open();
				dr = cmd.ExecuteReader();

				dt.Load(dr);

				return dt;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dr != null)
				{
					if (!dr.IsClosed)
						dr.Close();
					dr = null;
				}
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// OleDB Connection 생성을 위해 필요한 문자열을 반환하는 함수
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <returns>문자열</returns>
		public string GetDBConnString(string sProvider, string sDatasource)
		{
			StringBuilder strConn = new StringBuilder(100);

			strConn.Append("Provider=");
			strConn.Append(sProvider);
			strConn.Append(";Data Source=");
			strConn.Append(sDatasource);

			return strConn.ToString();
		}

	}


	/// <summary>
	/// OleDB 기본 DBMS 서비스를 지원하는 클래스 (Singleton)
	/// </summary>
	public class OleMgr : OleBase
	{
		// 자신의 유일한 인스턴스
		private static OleMgr m_instance;

		/// <summary>
		/// 싱글톤 클래스의 인스턴스 얻기
		/// </summary>
		public static OleMgr Instance
		{
			get
			{
				if (m_instance == null) m_instance = new OleMgr();
				return m_instance;
			}
		}

		/// <summary>
		/// 인스턴스 초기화
		/// </summary>
		public static void ResetInstance()
		{
			m_instance = null;
		}

		/// <summary>
		/// 생성자
		/// </summary>
		private OleMgr() {}


		/// <summary>
		/// 컬럼의 최대값에 +1 한 값을 얻기
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <returns>컬럼의 최대값 +1 값</returns>
		public int GetNewGUID(string sProvider, string sDatasource, string sTable, string sColumn)
		{
			//SELECT MAX(sColumn)+1 FROM sTable

			string sQuery = "SELECT MAX(" + sColumn + ")+1 FROM " + sTable;

			object obj = ExecuteScalar(GetDBConnString(sProvider, sDatasource), sQuery);

			if (obj is System.DBNull) return 1;
			else return System.Convert.ToInt32(obj);
		}

		/// <summary>
		/// 테이블의 레코드수 반환
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <returns>레코드수</returns>
		public int GetRowCnt(string sProvider, string sDatasource, string sTable)
		{
			// SELECT count(*) FROM sTable

			string sQuery = "SELECT count(*) FROM " + sTable;

			return System.Convert.ToInt32(ExecuteScalar(GetDBConnString(sProvider, sDatasource), sQuery));
		}

		/// <summary>
		/// 테이블의 레코드수 반환
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sCondition">Where Condition</param>
		/// <returns>레코드수</returns>
		public int GetRowCnt(string sProvider, string sDatasource, string sTable, string sCondition)
		{
			// SELECT count(*) FROM sTable WHERE sCondition

			string sQuery = "SELECT count(*) FROM " + sTable + " WHERE " + sCondition;

			return System.Convert.ToInt32(ExecuteScalar(GetDBConnString(sProvider, sDatasource), sQuery));
		}

		/// <summary>
		/// DataReader 반환
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <returns>DataReader</returns>
		/// <remarks>개발자가 DataReader를 Close Method로 닫아야 함.</remarks>
		public OleDbDataReader GetDataReader(string sProvider, string sDatasource, string sTable, string sColumns)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable;
			return ExecuteQuery(GetDBConnString(sProvider, sDatasource), sQuery);
		}

		/// <summary>
		/// DataReader 반환
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sCondition">Where Condition</param>
		/// <returns>DataReader</returns>
		/// <remarks>개발자가 DataReader를 Close Method로 닫아야 함.</remarks>
		public OleDbDataReader GetDataReader(string sProvider, string sDatasource, string sTable, string sColumns, string sCondition)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;
			return ExecuteQuery(GetDBConnString(sProvider, sDatasource), sQuery);
		}


		/// <summary>
		/// DataSet 반환
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet(string sProvider, string sDatasource, string sTable, string sColumns)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable;
			return ExecuteQuerySet(GetDBConnString(sProvider, sDatasource), sQuery, sTable);
		}

		/// <summary>
		/// DataSet 반환
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sCondition">Where Condition</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet(string sProvider, string sDatasource, string sTable, string sColumns, string sCondition)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;
			return ExecuteQuerySet(GetDBConnString(sProvider, sDatasource), sQuery, sTable);
		}

		/// <summary>
		/// DataSet 반환
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="nStartRecord">가져갈 데이터의 시작 레코드</param>
		/// <param name="nRecordCnt">가져갈 데이터의 갯수 (최대 nStartRecord 부터 nStartRecord + nRecordCnt 가 결과로 리턴됨)</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet(string sProvider, string sDatasource, string sTable, string sColumns, int nStartRecord, int nRecordCnt)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable;
			return ExecuteQuerySet(GetDBConnString(sProvider, sDatasource), sQuery, sTable, nStartRecord, nRecordCnt);
		}

		/// <summary>
		/// DataSet 반환
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sCondition">Where Condition</param>
		/// <param name="nStartRecord">가져갈 데이터의 시작 레코드</param>
		/// <param name="nRecordCnt">가져갈 데이터의 갯수 (최대 nStartRecord 부터 nStartRecord + nRecordCnt 가 결과로 리턴됨)</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet(string sProvider, string sDatasource, string sTable, string sColumns, string sCondition, int nStartRecord, int nRecordCnt)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;
			return ExecuteQuerySet(GetDBConnString(sProvider, sDatasource), sQuery, sTable, nStartRecord, nRecordCnt);
		}
		
		/// <summary>
		/// 컬럼의 최대값 얻기
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <returns>컬럼의 최대값 값</returns>
		public int GetMaxValue(string sProvider, string sDatasource, string sTable, string sColumn)
		{
			//SELECT MAX(sColumn) FROM sTable

			string sQuery = "SELECT MAX(" + sColumn + ") FROM " + sTable;

			object obj = ExecuteScalar(GetDBConnString(sProvider, sDatasource), sQuery);

			if (obj is System.DBNull) return 1;
			else return System.Convert.ToInt32(obj);
		}

		/// <summary>
		/// 컬럼의 합계 얻기
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <returns>컬럼의 합계 값</returns>
		public string GetSumValue(string sProvider, string sDatasource, string sTable, string sColumn)
		{
			//SELECT SUM(sColumn) FROM sTable

			string sQuery = "SELECT SUM(" + sColumn + ") FROM " + sTable;

			return ExecuteScalar(GetDBConnString(sProvider, sDatasource), sQuery).ToString();
		}

		/// <summary>
		/// 컬럼의 평균 얻기
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <returns>컬럼의 평균 값</returns>
		public string GetAvgValue(string sProvider, string sDatasource, string sTable, string sColumn)
		{
			//SELECT AVG(sColumn) FROM sTable

			string sQuery = "SELECT AVG(" + sColumn + ") FROM " + sTable;

			return ExecuteScalar(GetDBConnString(sProvider, sDatasource), sQuery).ToString();
		}


		/// <summary>
		/// 특정 컬럼의 값 얻기
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <param name="sCondition">조건절</param>
		/// <returns>컬럼의 값</returns>
		public string GetColumnValue(string sProvider, string sDatasource, string sTable, string sColumn, string sCondition)
		{
			//SELECT sColumn FROM sTable WHERE sCondition

			string sQuery = "SELECT " + sColumn + " FROM " + sTable + " WHERE " + sCondition;

			return Convert.ToString(ExecuteScalar(GetDBConnString(sProvider, sDatasource), sQuery));
		}


		/// <summary>
		/// 테이블에 ROW 추가
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼명들</param>
		/// <param name="sValues">값들</param>
		public void InsertRow(string sProvider, string sDatasource, string sTable, string sColumns, string sValues)
		{
			// INSERT INTO sTable (sColumns) VALUES(sValues)

			string sQuery = "INSERT INTO " + sTable + " (" + sColumns + ") " + "VALUES(" + sValues + ")";

			ExecuteSQL(GetDBConnString(sProvider, sDatasource), sQuery);
		}

		/// <summary>
		/// 테이블에 ROW UPDATE
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumnsAndValues">컬럼명과 값들</param>
		/// <param name="sCondition">필터 조건</param>
		public void UpdateRow(string sProvider, string sDatasource, string sTable, string sColumnsAndValues, string sCondition)
		{
			// UPDATE sTable SET sColumnsAndValues WHERE sCondition

			string sQuery = "UPDATE " + sTable + " SET " + sColumnsAndValues + " WHERE " + sCondition;

			ExecuteSQL(GetDBConnString(sProvider, sDatasource), sQuery);
		}

		/// <summary>
		/// 테이블에 ROW DELETE
		/// </summary>
		/// <param name="sProvider">OleDB 연결을 위한 Provider 문자열</param>
		/// <param name="sDatasource">OleDB 연결을 위한 데이터소스 문자열</param>
		/// <param name="sTable">테이블명</param>
		/// <param name="sCondition">필터 조건</param>
		public void DeleteRow(string sProvider, string sDatasource, string sTable, string sCondition)
		{
			// DELETE FROM sTable WHERE sCondition

			string sQuery = "DELETE FROM " + sTable + " WHERE " + sCondition;
			
			ExecuteSQL(GetDBConnString(sProvider, sDatasource), sQuery);
		}
	}


	/// <summary>
	/// MySql 기본 DBMS 서비스를 지원하는 클래스
	/// </summary>
	public class MySqlBase
	{
		private MySqlConnection dbconn;

		private String sConn;

		// 생성자
		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="sServer">서버명</param>
		/// <param name="sPort">포트번호</param>
		/// <param name="sDatabase">Database명</param>
		/// <param name="sUserID">사용자명</param>
		/// <param name="sUserPwd">사용자암호</param>
		public MySqlBase(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd)
		{
			sConn = "SERVER=" + sServer + ";PORT=" + sPort + ";DATABASE=" + sDatabase + ";UID=" + sUserID + ";PASSWORD=" + sUserPwd + ";" ;
		}

		/// <summary>
		/// SQL 문을 직접 실행하는 함수
		/// </summary>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public void ExecuteSQL(string sQuery)
		{
			MySqlCommand cmd = null;

			try
			{
				dbconn = new MySqlConnection(sConn);
				cmd = new MySqlCommand(sQuery, dbconn);
				dbconn.Open();
				cmd.ExecuteNonQuery();
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 직접 실행하는 함수
		/// </summary>
		/// <param name="cmd">SQL Command</param>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public void ExecuteSQL(MySqlCommand cmd)
		{
			try
			{
				dbconn = new MySqlConnection(sConn);
				cmd.Connection = dbconn;
				dbconn.Open();
				cmd.ExecuteNonQuery();
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 DataReader 로 실행하는 함수
		/// </summary>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		/// <remarks>개발자가 솜씨껏 DataReader 를 닫아주는 코드 작성 필요.</remarks>
		public MySqlDataReader ExecuteQuery(string sQuery)
		{
			MySqlCommand cmd = null;
			MySqlDataReader dr = null;

			try
			{
				dbconn = new MySqlConnection(sConn);
				cmd = new MySqlCommand(sQuery, dbconn);
				dbconn.Open();
				dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				return dr;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// SQL 문을 스칼라값으로 실행하는 함수 (Select count(*) 과 같은 쿼리에 사용)
		/// </summary>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public object ExecuteScalar(string sQuery)
		{
			MySqlCommand cmd = null;

			try
			{
				dbconn = new MySqlConnection(sConn);
				cmd = new MySqlCommand(sQuery, dbconn);
				dbconn.Open();
				return cmd.ExecuteScalar();
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 직접 실행하는 함수
		/// </summary>
		/// <param name="cmd">SQL 명령어</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public object ExecuteScalar(MySqlCommand cmd)
		{
			try
			{
				dbconn = new MySqlConnection(sConn);
				cmd.Connection = dbconn;
				dbconn.Open();
				return cmd.ExecuteScalar();
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 데이타테이블로 실행하는 함수
		/// </summary>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <param name="sTable">반환될 데이타테이블 명</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public DataSet ExecuteQuerySet(string sQuery, string sTable)
		{
			MySqlCommand cmd = null;
			MySqlDataReader dr = null;
			DataSet ds = new DataSet();

			try
			{
				dbconn = new MySqlConnection(sConn);
				cmd = new MySqlCommand(sQuery, dbconn);
				dbconn.Open();
				dr = cmd.ExecuteReader();
				ds.Load(dr, LoadOption.OverwriteChanges, new string[] { sTable });
				return ds;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dr != null)
				{
					if (!dr.IsClosed)
						dr.Close();
					dr = null;
				}
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 하나의 DataTable 로 실행하는 함수
		/// </summary>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <param name="sTable">반환될 DataSet 의 Table 명</param>
		/// <param name="nStartRecord">가져갈 데이터의 시작 레코드</param>
		/// <param name="nRecordCnt">가져갈 데이터의 갯수 (최대 nStartRecord 부터 nStartRecord + nRecordCnt 가 결과로 리턴됨)</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public DataSet ExecuteQuerySet(string sQuery, string sTable, int nStartRecord, int nRecordCnt)
		{
			MySqlCommand cmd = null;
			DataSet ds = new DataSet();

			try
			{
				dbconn = new MySqlConnection(sConn);
				cmd = new MySqlCommand(sQuery, dbconn);

				MySqlDataAdapter da = new MySqlDataAdapter();
				da.SelectCommand = cmd;
				dbconn.Open();

				da.Fill(ds, nStartRecord, nRecordCnt, sTable);

				return ds;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}

		/// <summary>
		/// SQL 문을 하나의 DataTable 로 실행하는 함수
		/// </summary>
		/// <param name="sQuery">실행될 SQL 문</param>
		/// <returns>Query 결과</returns>
		/// <exception cref="Exception">예외상황의 경우</exception>
		public DataTable ExecuteQueryTable(string sQuery)
		{
			MySqlCommand cmd = null;
			MySqlDataReader dr = null;
			DataTable dt = new DataTable();

			try
			{
				dbconn = new MySqlConnection(sConn);
				cmd = new MySqlCommand(sQuery, dbconn);
				dbconn.Open();
				dr = cmd.ExecuteReader();

				dt.Load(dr);

				return dt;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (dr != null)
				{
					if (!dr.IsClosed)
						dr.Close();
					dr = null;
				}
				if (dbconn != null)
				{
					if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
					dbconn = null;
				}
			}
		}


		/// <summary>
		/// MySql Connection 생성을 위해 필요한 문자열을 반환하는 함수
		/// </summary>
		/// <returns>문자열</returns>
		public string GetDBConnString()
		{
			return sConn;
		}

		/// <summary>
		/// MySql Connection 생성을 위해 필요한 문자열을 반환하는 함수
		/// </summary>
		/// <param name="sServer">서버명</param>
		/// <param name="sPort">포트번호</param>
		/// <param name="sDatabase">Database명</param>
		/// <param name="sUserID">사용자명</param>
		/// <param name="sUserPwd">사용자암호</param>
		/// <returns>문자열</returns>
		public string GetDBConnString(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd)
		{
			StringBuilder strConn = new StringBuilder(100);

			strConn.Append("SERVER=");
			strConn.Append(sServer);
			strConn.Append(";PORT=");
			strConn.Append(sPort);
			strConn.Append(";DATABASE=");
			strConn.Append(sDatabase);
			strConn.Append(";UID=");
			strConn.Append(sUserID);
			strConn.Append(";PASSWORD=");
			strConn.Append(sUserPwd);
			strConn.Append(";");

			return strConn.ToString();
		}
	}

	/// <summary>
	/// MySql 기본 DBMS 서비스를 지원하는 클래스 (Singleton)
	/// </summary>
	public class MySqlAdmin : MySqlBase
	{
		// 자신의 유일한 인스턴스
		private static MySqlAdmin m_instance;

		/// <summary>
		/// 클래스의 유일한 인스턴스를 리턴함
		/// </summary>
		public static MySqlAdmin Instance
		{
			get
			{
				if (m_instance == null) m_instance = new MySqlAdmin(ElmeLix.Common.Constant.ServerIP, ElmeLix.Common.Constant.DBServerPort, ElmeLix.Common.Constant.AdminDB, ElmeLix.Common.Constant.AdminID, ElmeLix.Common.Constant.AdminPwd);
				return m_instance;
			}
		}

		/// <summary>
		/// 인스턴스 초기화 함수
		/// </summary>
		public static void ResetInstance()
		{
			m_instance = null;
		}

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="sServer">서버명</param>
		/// <param name="sPort">포트번호</param>
		/// <param name="sDatabase">Database명</param>
		/// <param name="sUserID">사용자명</param>
		/// <param name="sUserPwd">사용자암호</param>
		private MySqlAdmin(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd) :
			base(sServer, sPort, sDatabase, sUserID, sUserPwd)
		{}


		/// <summary>
		/// 컬럼의 최대값에 +1 한 값을 얻기
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <returns>컬럼의 최대값 +1 값</returns>
		public int GetNewGUID(string sTable, string sColumn)
		{
			//SELECT MAX(sColumn)+1 FROM sTable

			string sQuery = "SELECT MAX(" + sColumn + ")+1 FROM " + sTable;

			object obj = ExecuteScalar(sQuery);

			if (obj is System.DBNull) return 1;
			else return System.Convert.ToInt32(obj);
		}

		/// <summary>
		/// query 수행 후 결과 count
		/// </summary>
		/// <param name="sQuery">쿼리문</param>
		/// <returns>레코드 수</returns>
		public int GetRowCntByQuery(string sQuery)
		{
			return System.Convert.ToInt32(ExecuteScalar(sQuery));
		}

		/// <summary>
		/// 테이블의 레코드수 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <returns>레코드수</returns>
		public int GetRowCnt(string sTable)
		{
			// SELECT count(*) FROM sTable

			string sQuery = "SELECT count(*) FROM " + sTable;

			return System.Convert.ToInt32(ExecuteScalar(sQuery));
		}

		/// <summary>
		/// 테이블의 레코드수 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sCondition">Where Condition</param>
		/// <returns>레코드수</returns>
		public int GetRowCnt(string sTable, string sCondition)
		{
			// SELECT count(*) FROM sTable WHERE sCondition

			string sQuery = "SELECT count(*) FROM " + sTable + " WHERE " + sCondition;

			return System.Convert.ToInt32(ExecuteScalar(sQuery));
		}

		/// <summary>
		/// DataReader 반환
		/// </summary>
		/// <param name="sQuery">쿼리문</param>
		/// <returns>DataReader</returns>
		/// <remarks>개발자가 DataReader를 Close Method로 닫아야 함.</remarks>
		public MySqlDataReader GetDataReaderByQuery(string sQuery)
		{
			return ExecuteQuery(sQuery);
		}

		/// <summary>
		/// DataReader 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <returns>DataReader</returns>
		/// <remarks>개발자가 DataReader를 Close Method로 닫아야 함.</remarks>
		public MySqlDataReader GetDataReader(string sTable, string sColumns)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable;
			return ExecuteQuery(sQuery);
		}

		/// <summary>
		/// DataReader 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sCondition">Where Condition</param>
		/// <returns>DataReader</returns>
		/// <remarks>개발자가 DataReader를 Close Method로 닫아야 함.</remarks>
		public MySqlDataReader GetDataReader(string sTable, string sColumns, string sCondition)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition;
			return ExecuteQuery(sQuery);
		}

		/// <summary>
		/// DataReader 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sCondition">Where Condition</param>
		/// <returns>DataReader</returns>
		public MySqlDataReader GetDataReaderTop(string sTable, string sColumns, string sCondition)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition + " limit 1";
			return ExecuteQuery(sQuery);
		}

		/// <summary>
		/// 쿼리결과를 DataSet 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sQuery">쿼리문</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSetByQuery(string sTable, string sQuery)
		{
			return ExecuteQuerySet(sQuery, sTable);
		}
		
		/// <summary>
		/// DataSet 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sOrder">정렬조건</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet(string sTable, string sColumns, string sOrder)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " ORDER BY " + sOrder;
			return ExecuteQuerySet(sQuery, sTable);
		}

		/// <summary>
		/// DataSet 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sCondition">Where Condition</param>
		/// <param name="sOrder">정렬조건</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet(string sTable, string sColumns, string sCondition, string sOrder)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition + " ORDER BY " + sOrder;
			return ExecuteQuerySet(sQuery, sTable);
		}

		/// <summary>
		/// DataSet 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sOrder">정렬조건</param>
		/// <param name="nStartRecord">가져갈 데이터의 시작 레코드</param>
		/// <param name="nRecordCnt">가져갈 데이터의 갯수 (최대 nStartRecord 부터 nStartRecord + nRecordCnt 가 결과로 리턴됨)</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet(string sTable, string sColumns, string sOrder, int nStartRecord, int nRecordCnt)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " ORDER BY " + sOrder;
			return ExecuteQuerySet(sQuery, sTable, nStartRecord, nRecordCnt);
		}

		/// <summary>
		/// DataSet 반환
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼</param>
		/// <param name="sCondition">Where Condition</param>
		/// <param name="sOrder">정렬조건</param>
		/// <param name="nStartRecord">가져갈 데이터의 시작 레코드</param>
		/// <param name="nRecordCnt">가져갈 데이터의 갯수 (최대 nStartRecord 부터 nStartRecord + nRecordCnt 가 결과로 리턴됨)</param>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet(string sTable, string sColumns, string sCondition, string sOrder, int nStartRecord, int nRecordCnt)
		{
			string sQuery = "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition + " ORDER BY " + sOrder;
			return ExecuteQuerySet(sQuery, sTable, nStartRecord, nRecordCnt);
		}

		/// <summary>
		/// 컬럼의 최대값 얻기
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <returns>컬럼의 최대값 값</returns>
		public int GetMaxValue(string sTable, string sColumn)
		{
			//SELECT MAX(sColumn) FROM sTable

			string sQuery = "SELECT MAX(" + sColumn + ") FROM " + sTable;

			object obj = ExecuteScalar(sQuery);

			if (obj is System.DBNull) return 1;
			else return System.Convert.ToInt32(obj);
		}

		/// <summary>
		/// 컬럼의 합계 얻기
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <returns>컬럼의 합계 값</returns>
		public string GetSumValue(string sTable, string sColumn)
		{
			//SELECT SUM(sColumn) FROM sTable

			string sQuery = "SELECT SUM(" + sColumn + ") FROM " + sTable;

			return ExecuteScalar(sQuery).ToString();
		}

		/// <summary>
		/// 컬럼의 평균 얻기
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <returns>컬럼의 평균 값</returns>
		public string GetAvgValue(string sTable, string sColumn)
		{
			//SELECT AVG(sColumn) FROM sTable

			string sQuery = "SELECT AVG(" + sColumn + ") FROM " + sTable;

			return ExecuteScalar(sQuery).ToString();
		}


		/// <summary>
		/// 특정 컬럼의 값 얻기
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumn">컬럼명</param>
		/// <param name="sCondition">조건절</param>
		/// <returns>컬럼의 값</returns>
		public object GetColumnValue(string sTable, string sColumn, string sCondition)
		{
			//SELECT sColumn FROM sTable WHERE sCondition

			string sQuery = "SELECT " + sColumn + " FROM " + sTable + " WHERE " + sCondition;

			return ExecuteScalar(sQuery);
		}


		/// <summary>
		/// 테이블에 ROW 추가
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumns">컬럼명들</param>
		/// <param name="sValues">값들</param>
		public void InsertRow(string sTable, string sColumns, string sValues)
		{
			// INSERT INTO sTable (sColumns) VALUES(sValues)

			string sQuery = "INSERT INTO " + sTable + " (" + sColumns + ") " + "VALUES(" + sValues + ")";

			ExecuteSQL(sQuery);
		}

		/// <summary>
		/// 테이블에 ROW UPDATE
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sColumnsAndValues">컬럼명과 값들</param>
		/// <param name="sCondition">필터 조건</param>
		public void UpdateRow(string sTable, string sColumnsAndValues, string sCondition)
		{
			// UPDATE sTable SET sColumnsAndValues WHERE sCondition

			string sQuery = "UPDATE " + sTable + " SET " + sColumnsAndValues + " WHERE " + sCondition;

			ExecuteSQL(sQuery);
		}

		/// <summary>
		/// 테이블에 ROW DELETE
		/// </summary>
		/// <param name="sTable">테이블명</param>
		/// <param name="sCondition">필터 조건</param>
		public void DeleteRow(string sTable, string sCondition)
		{
			// DELETE FROM sTable WHERE sCondition

			string sQuery = "DELETE FROM " + sTable + " WHERE " + sCondition;

			ExecuteSQL(sQuery);
		}
	}


}
