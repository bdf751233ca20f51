/*
 * Fetches one defect entry by report number and defect number. It searches the 이상정보 table of each
 * qualifying database in ReportMgr.g_listUserDB with a single UNION query run through MySqlAdmin.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using fenriza.daolib.core;

namespace fenriza.daolib.projectb
{
	/// <summary>
	/// Summary description for DefectMgr.
	/// </summary>
	public class DefectMgr
	{
		// 이상정보 항목 상세정보 1건 가져오기
		public static DefectBean GetItem(string sFK, string sPK)
		{
			DefectBean bean = null;
			MySqlDataReader reader;
			StringBuilder sb = new StringBuilder();
			string sTarget;
			int i = 0;

			for(int j=0; j<ReportMgr.g_listUserDB.Count; j++)
			{
				sTarget = ReportMgr.g_listUserDB[j]+"."+"이상정보";
				// Keeps only qualified names whose first six characters are userid; for example,
				// userid7.이상정보 is included and admin.이상정보 is not.
				if(sTarget.Length >= 7 && sTarget.Remove(6).Equals("userid"))
				{
					// i counts the SELECTs already added, so UNION goes only between them and
					// never before the first.
					if(i > 0)	sb.Append(" UNION ");
					sb.Append("(SELECT  "+sTarget+".* FROM "+sTarget);
					// A null key becomes an empty string before escaping.
					sb.Append(" WHERE "+sTarget+".보고서번호 = '"+MySqlHelper.EscapeString(sFK ?? "")+"' AND "+sTarget+".이상번호 = '"+MySqlHelper.EscapeString(sPK ?? "")+"')");
					i++;
				}
			}

			reader = MySqlAdmin.Instance.GetDataReaderByQuery(sb.ToString());
			// UNION removes duplicate rows. If several distinct rows remain the last one wins, and
			// if none match the method returns null.
			while(reader.Read())
			{
				bean = new DefectBean();
				bean.보고서번호 = reader["보고서번호"].ToString();
				bean.이상번호 = reader["이상번호"].ToString();
				bean.주행방향 = reader["주행방향"].ToString();
				bean.거리 = (float)reader["거리"];
				bean.등급 = reader["등급"].ToString();
				bean.이상항목 = reader["이상항목"].ToString();
				bean.사분면 = reader["사분면"].ToString();
				bean.비고 = reader["비고"].ToString();
				bean.이상그림위치 = reader["이상그림위치"].ToString();
			}
			reader.Close();
			return bean;
		}

	} // endof public class DefectMgr....
} // endof namespace fenriza.daolib.projectb....
