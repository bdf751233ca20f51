/*
 * Defect record for a survey estimate report: report and defect numbers, travel direction,
 * distance, grade, item, quadrant, remarks, and picture bytes with their location.
 */
using System.Web;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using fenriza.daolib.core;

namespace fenriza.daolib.projectb
{
	///////////////////////////////////////////////////////////////////////////////
	/// 조사추정보고서 이상정보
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
		public byte[] 이상그림;
		public string 이상그림위치;

	};

}
