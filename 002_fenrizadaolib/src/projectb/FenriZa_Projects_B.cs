/*
 * Looks up one survey project by its code across every user database whose name starts with
 * "userid". It joins one query per database with UNION and returns the last row read as a
 * ProjectBean, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using fenriza.daolib.core;

namespace fenriza.daolib.projectb
{
	///////////////////////////////////////////////////////////////////////////////
	/// 조사프로젝트 정보 
	public class ProjectBean
	{
		public String 사업코드;
		public String 사업명;
		public String 발주처;
		public String 사업시작일;
		public String 사업완료일;
	};
	
	/// 조사프로젝트 정보 관리
	public class ProjectMgr
	{
		/// 조사프로젝트 정보 얻기
		public static ProjectBean GetItem(string sPK)
		{
			ProjectBean item = null;
			
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			int nCount = 0;
			// The key is escaped because it is quoted into every SELECT; a null code becomes an
			// empty key.
			string sKey = MySqlHelper.EscapeString(sPK ?? "");

			for (int i = 0; i < ReportMgr.g_listUserDB.Count; i++)
			{
				String sUserDB = ReportMgr.g_listUserDB[i] + ".사업정보";
				// Remove(6) keeps the first six characters, so "userid7" becomes "userid7.사업정보"
				// and matches; other names are skipped.
				if (sUserDB.Length >= 7 && sUserDB.Remove(6).Equals("userid"))
				{
					// The separator goes only between parts, so two databases yield "(...) UNION
					// (...)".
					if (nCount > 0)
						builder.Append(" UNION ");
					builder.Append("(SELECT  " + sUserDB + ".* FROM " + sUserDB + " WHERE " + sUserDB + ".사업코드 = '" + sKey + "')");
					nCount++;
				}
			}
			MySqlDataReader drProject = MySqlAdmin.Instance.GetDataReaderByQuery(builder.ToString());
			
			// Rows replace item in turn, so the last one read is returned.
			while (drProject.Read())
			{
				item = new ProjectBean();
				
				item.사업코드 = drProject["사업코드"].ToString();
				item.사업명 = drProject["사업명"].ToString();
				item.발주처 = drProject["발주처"].ToString();
				item.사업시작일 = projecta.ProjectMgr.DatePart(drProject["사업시작일"].ToString());
				item.사업완료일 = projecta.ProjectMgr.DatePart(drProject["사업완료일"].ToString());
			}
			drProject.Close();
			
			return item;
		}
	}
}
