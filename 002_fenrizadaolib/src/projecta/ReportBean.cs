/*
 * Holds one report record as public fields with no logic. ReportMgr fills each field from a row:
 * text columns as strings and measurement columns as float. The fields ending in 2 repeat the
 * layout of the group before them.
 */
namespace fenriza.daolib.projecta
{
	/// <summary>
	/// Summary description for ReportBean.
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
		/// <summary>
		/// Stays 0 when ReportMgr finds this column NULL, because it is the only float column that
		/// ReportMgr checks.
		/// </summary>
		public float 미주행발생지점2;
		public string 미주행사유2;
		public string 미주행비고2;
		public string 비고;
		public string CD번호;
		public string 동영상파일;
	} // endof ReportBean....
} // endof namespace fenriza.daolib.projecta....
