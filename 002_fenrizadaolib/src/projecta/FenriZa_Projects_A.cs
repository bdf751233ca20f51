/*
 * Holds one defect record of a video survey report and loads it either from MySQL through a
 * per-user connection or from an OleDB source. Each loader returns the last row read, or null when
 * nothing matches.
 */
using System.Web;
using System.Data.OleDb;
using fenriza.daolib.core;

namespace fenriza.daolib.projecta
{
	///////////////////////////////////////////////////////////////////////////////
	/// 영상조사보고서 이상정보 
	public class DefectBean
	{
		public string 보고서번호;
		public string 이상번호;
		public string 주행방향;
		public float 거리;
		public string 등급;
		public string 이상항목;
		public string 사분면;
		public string 비고;
		/// <summary>
		/// Neither loader in this file fills this field, because the columns they select leave it
		/// out, so it stays null.
		/// </summary>
		public byte[] 이상그림;
		public string 이상그림위치;

	};

	/// 조사보고서 이상정보 관리
	public class DefectMgr
	{
		/// 조사보고서 이상정보 얻기
		public static DefectBean GetItem(string sDatabase, string sUserID, string sUserPwd, string sCondition)
		{
			DefectBean item = null;

			// Server address and port come from shared constants; only the database name and
			// credentials vary per call.
			MySqlUser user = MySqlUser.Instance(ElmeLix.Common.Constant.ServerIP, ElmeLix.Common.Constant.DBServerPort, sDatabase, sUserID, sUserPwd);
			using (MySql.Data.MySqlClient.MySqlDataReader drDefect = 
				user.GetDataReader("이상정보", "보고서번호,이상번호,주행방향,거리,등급,이상항목,사분면,비고,이상그림위치", sCondition))
			{
				// Each row replaces item, so with several matches the last one is returned; with
				// no match, null is returned.
				while (drDefect.Read())
				{
					item = new DefectBean();
				
					item.보고서번호 = drDefect["보고서번호"].ToString();
					item.이상번호 = drDefect["이상번호"].ToString();
					item.주행방향 = drDefect["주행방향"].ToString();
					// This is an unboxing cast, so the column value must be a boxed float; a
					// DBNull or double value throws InvalidCastException.
					item.거리 = (float)drDefect["거리"];

					item.등급 = drDefect["등급"].ToString();
					item.이상항목 = drDefect["이상항목"].ToString();
					item.사분면 = drDefect["사분면"].ToString();
					item.비고 = drDefect["비고"].ToString();
					item.이상그림위치 = drDefect["이상그림위치"].ToString();
				}
				drDefect.Close();
			}

			return item;
		}

		/// 조사보고서 이상정보 얻기
		public static DefectBean OleGetItem(string sProvider, string sDataSource, string sTable, string sColumn, string sCondition)
		{
			DefectBean item = null;

            OleDbDataReader drDefect = null;

			// A null or empty condition selects without a WHERE clause; any other condition is
			// pasted into the SQL text unchanged.
			if (sCondition != null && sCondition.Length > 0)
				drDefect = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn, sCondition);
			else
				drDefect = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn);

			while (drDefect.Read())
			{
				item = new DefectBean();
				
				item.보고서번호 = drDefect["보고서번호"].ToString();
				item.이상번호 = drDefect["이상번호"].ToString();
				item.주행방향 = drDefect["주행방향"].ToString();
				item.거리 = (float)drDefect["거리"];
				item.등급 = drDefect["등급"].ToString();
				item.이상항목 = drDefect["이상항목"].ToString();
				item.사분면 = drDefect["사분면"].ToString();
				item.비고 = drDefect["비고"].ToString();
				item.이상그림위치 = drDefect["이상그림위치"].ToString();
			}
			// Closing the reader also closes its OleDB connection, because ExecuteQuery opened it
			// with CommandBehavior.CloseConnection.
			drDefect.Close();

			return item;
		}
	}
}
