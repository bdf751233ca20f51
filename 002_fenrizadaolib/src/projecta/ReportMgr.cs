/*
 * Loads one report record into a ReportBean, either from the MySQL table 보고서정보 through the shared
 * MySqlUser instance or from an OLE DB source through OleMgr. Both paths copy the same columns the
 * same way: text through ToString, the date column through ProjectMgr.DatePart, and numbers by
 * unboxing to float. Each path returns null when no row matches. When several rows match, it
 * returns the bean built from the last row read.
 */
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using fenriza.daolib.core;

namespace fenriza.daolib.projecta
{
	/// <summary>
	/// Summary description for ReportMgr.
	/// </summary>
	public class ReportMgr
	{
		// 보고서 정보 상세보기
		public static ReportBean GetItem(string sDatabase, string sUserID, string sUserPwd, string sCondition)
		{
			ReportBean bean = null;
			// Server and port come from constants. The database, user and password take effect
			// only if no MySqlUser instance exists yet, because Instance otherwise returns the
			// existing one.
			MySqlUser db = MySqlUser.Instance(ElmeLix.Common.Constant.ServerIP, ElmeLix.Common.Constant.DBServerPort,sDatabase,sUserID,sUserPwd);

			// sCondition becomes the WHERE text unchanged, and * selects every column so that each
			// name lookup below finds its column.
			MySqlDataReader reader = db.GetDataReader("보고서정보", "*", sCondition);
			// Each pass builds a new bean, so the last matching row wins and an empty result
			// leaves bean null.
			while( reader.Read() )
			{		
				bean = new ReportBean();
				bean.사업코드 = reader["사업코드"].ToString();
				bean.보고서번호 = reader["보고서번호"].ToString();
				bean.관로번호 = reader["관로번호"].ToString();
				bean.도엽번호 = reader["도엽번호"].ToString();
				bean.조사목적 = reader["조사목적"].ToString();
				bean.조사일자 = ProjectMgr.DatePart(reader["조사일자"].ToString());
				bean.조사자 = reader["조사자"].ToString();
				bean.시공자 = reader["시공자"].ToString();
				bean.처리구역 = reader["처리구역"].ToString();
				bean.배수구역 = reader["배수구역"].ToString();
				bean.배수분구 = reader["배수분구"].ToString();
				bean.배수방식 = reader["배수방식"].ToString();
				bean.시군구 = reader["시군구"].ToString();
				bean.읍면동리 = reader["읍면동리"].ToString();
				bean.지번 = reader["지번"].ToString();
				bean.관종 = reader["관종"].ToString();
				bean.규격 = reader["규격"].ToString();
				bean.형태 = reader["형태"].ToString();
				bean.배수체계 = reader["배수체계"].ToString();
				bean.맨홀번호 = reader["맨홀번호"].ToString();
				bean.맨홀형태 = reader["맨홀형태"].ToString();
				bean.맨홀뚜껑 = reader["맨홀뚜껑"].ToString();
				// The (float) cast unboxes, so the column must hold a single-precision value; a
				// boxed double or DBNull throws InvalidCastException.
				bean.맨홀EL = (float)reader["맨홀EL"];
				bean.맨홀관저고 = (float)reader["맨홀관저고"];
				bean.맨홀깊이 = (float)reader["맨홀깊이"];
				bean.맨홀인버트 = reader["맨홀인버트"].ToString();
				bean.맨홀유향 = reader["맨홀유향"].ToString();
				bean.맨홀번호2 = reader["맨홀번호2"].ToString();
				bean.맨홀형태2 = reader["맨홀형태2"].ToString();
				bean.맨홀뚜껑2 = reader["맨홀뚜껑2"].ToString();
				bean.맨홀EL2 = (float)reader["맨홀EL2"];
				bean.맨홀관저고2 = (float)reader["맨홀관저고2"];
				bean.맨홀깊이2 = (float)reader["맨홀깊이2"];
				bean.맨홀인버트2 = reader["맨홀인버트2"].ToString();
				bean.맨홀유향2 = reader["맨홀유향2"].ToString();
				bean.연장 = (float)reader["연장"];
				bean.총주행거리 = (float)reader["총주행거리"];
				bean.미주행발생지점 = (float)reader["미주행발생지점"];
				bean.미주행사유 = reader["미주행사유"].ToString();
				bean.미주행비고 = reader["미주행비고"].ToString();
				// When this column is NULL, the cast is skipped and the field keeps its default of
				// 0.
				if (reader["미주행발생지점2"] != System.DBNull.Value)
					bean.미주행발생지점2 = (float)reader["미주행발생지점2"];
				bean.미주행사유2 = reader["미주행사유2"].ToString();
				bean.미주행비고2 = reader["미주행비고2"].ToString();
				bean.비고 = reader["비고"].ToString();
				bean.CD번호 = reader["CD번호"].ToString();
				bean.동영상파일 = reader["동영상파일"].ToString(); 
			}
			// The reader is closed before returning; the bean already holds copies of the values
			// as strings and floats.
			reader.Close();
			return bean;

		}// endof GetItem...

		public static ReportBean OleGetItem(string sProvider, string sDataSource,string  sTable,
			string  sColumn, string sCondition)
		{
			ReportBean bean = null;
			OleDbDataReader reader = null;

			// A null or empty condition selects the overload without a condition, so every row of
			// sTable is read and the bean reflects the last one.
			if(sCondition != null && sCondition.Length > 0)
			{
				reader = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn,
					sCondition);
			}
			else
			{
				reader = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn);
			}

			// The loop copies columns exactly as GetItem does, with the same float and NULL rules.
			while(reader.Read())
			{
				bean = new ReportBean();
				bean.사업코드 = reader["사업코드"].ToString();
				bean.보고서번호 = reader["보고서번호"].ToString();
				bean.관로번호 = reader["관로번호"].ToString();
				bean.도엽번호 = reader["도엽번호"].ToString();
				bean.조사목적 = reader["조사목적"].ToString();
				bean.조사일자 = ProjectMgr.DatePart(reader["조사일자"].ToString());
				bean.조사자 = reader["조사자"].ToString();
				bean.시공자 = reader["시공자"].ToString();
				bean.처리구역 = reader["처리구역"].ToString();
				bean.배수구역 = reader["배수구역"].ToString();
				bean.배수분구 = reader["배수분구"].ToString();
				bean.배수방식 = reader["배수방식"].ToString();
				bean.시군구 = reader["시군구"].ToString();
				bean.읍면동리 = reader["읍면동리"].ToString();
				bean.지번 = reader["지번"].ToString();
				bean.관종 = reader["관종"].ToString();
				bean.규격 = reader["규격"].ToString();
				bean.형태 = reader["형태"].ToString();
				bean.배수체계 = reader["배수체계"].ToString();
				bean.맨홀번호 = reader["맨홀번호"].ToString();
				bean.맨홀형태 = reader["맨홀형태"].ToString();
				bean.맨홀뚜껑 = reader["맨홀뚜껑"].ToString();
				bean.맨홀EL = (float)reader["맨홀EL"];
				bean.맨홀관저고 = (float)reader["맨홀관저고"];
				bean.맨홀깊이 = (float)reader["맨홀깊이"];
				bean.맨홀인버트 = reader["맨홀인버트"].ToString();
				bean.맨홀유향 = reader["맨홀유향"].ToString();
				bean.맨홀번호2 = reader["맨홀번호2"].ToString();
				bean.맨홀형태2 = reader["맨홀형태2"].ToString();
				bean.맨홀뚜껑2 = reader["맨홀뚜껑2"].ToString();
				bean.맨홀EL2 = (float)reader["맨홀EL2"];
				bean.맨홀관저고2 = (float)reader["맨홀관저고2"];
				bean.맨홀깊이2 = (float)reader["맨홀깊이2"];
				bean.맨홀인버트2 = reader["맨홀인버트2"].ToString();
				bean.맨홀유향2 = reader["맨홀유향2"].ToString();
				bean.연장 = (float)reader["연장"];
				bean.총주행거리 = (float)reader["총주행거리"];
				bean.미주행발생지점 = (float)reader["미주행발생지점"];
				bean.미주행사유 = reader["미주행사유"].ToString();
				bean.미주행비고 = reader["미주행비고"].ToString();
				if (reader["미주행발생지점2"] != System.DBNull.Value)
					bean.미주행발생지점2 = (float)reader["미주행발생지점2"];
				bean.미주행사유2 = reader["미주행사유2"].ToString();
				bean.미주행비고2 = reader["미주행비고2"].ToString();
				bean.비고 = reader["비고"].ToString();
				bean.CD번호 = reader["CD번호"].ToString();
				bean.동영상파일 = reader["동영상파일"].ToString();
			}
			reader.Close();

			return bean;

		}// endof OleGetItem

	} // endof ReportMgr....
} // endof namespace fenriza.daolib.projecta....
