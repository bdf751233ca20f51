using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;
using ElmeLix.Common;

namespace ElmeLix.Data
{
	/// <summary>
	/// 프로그램 폴더의 ElmeLix.xml 하나를 읽고 쓴다.
	/// &lt;Config&gt;&lt;섹션&gt;&lt;키&gt;값&lt;/키&gt;... 은 환경설정이고,
	/// &lt;Table name="…" dataType="Combo|Grid"&gt;&lt;Column name="…" type="…"/&gt;&lt;Row 컬럼="값" …/&gt;&lt;/Table&gt; 은 코드 테이블이다.
	/// 테이블 이름이 곧 XDataGrid 컬럼 이름이며, dataType이 그 컬럼의 형식(GetDataType)이 된다.
	/// </summary>
	public class XmlData
	{
		private const string m_strFileName = "ElmeLix.xml";

		private static XmlData m_instance = null;

		private string m_sFilePath = Path.Combine(Constant.AppPath, m_strFileName);
		private XmlDocument m_xmlDoc = null;
		private Dictionary<string, DataTable> dicData = new Dictionary<string, DataTable>();
		private Dictionary<string, string> dicDataType = new Dictionary<string, string>();

		private XmlData()
		{
		}

		/// <summary>
		/// 처음 쓸 때 파일을 읽어 둔다. FrmMain은 시작할 때 LoadXml로 다시 읽는다.
		/// </summary>
		public static XmlData Instance
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = new XmlData();
					m_instance.LoadXml();
				}
				return m_instance;
			}
		}

		/// <summary>
		/// 코드 테이블 (테이블 이름 → DataTable)
		/// </summary>
		public Dictionary<string, DataTable> DicData
		{
			get { return dicData; }
		}

		/// <summary>
		/// 설정 파일을 읽어 환경설정과 코드 테이블을 새로 만든다.
		/// </summary>
		public void LoadXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(m_sFilePath);

			dicData.Clear();
			dicDataType.Clear();
			foreach (XmlElement elTable in doc.DocumentElement.SelectNodes("Table"))
			{
				DataTable dt = new DataTable(elTable.GetAttribute("name"));
				foreach (XmlElement elCol in elTable.SelectNodes("Column"))
				{
					string sType = elCol.GetAttribute("type");
					dt.Columns.Add(elCol.GetAttribute("name"), sType.Length > 0 ? Type.GetType(sType) : typeof(string));
				}
				foreach (XmlElement elRow in elTable.SelectNodes("Row"))
				{
					DataRow dr = dt.NewRow();
					foreach (DataColumn dc in dt.Columns)
					{
						// 속성이 없으면 DBNull
						XmlAttribute attr = elRow.GetAttributeNode(dc.ColumnName);
						if (attr == null) continue;
						if (dc.DataType == typeof(byte[]))
							dr[dc] = Convert.FromBase64String(attr.Value);
						else
							dr[dc] = Convert.ChangeType(attr.Value, dc.DataType, CultureInfo.InvariantCulture);
					}
					dt.Rows.Add(dr);
				}
				dt.AcceptChanges();
				dicData[dt.TableName] = dt;
				dicDataType[dt.TableName] = elTable.GetAttribute("dataType");
			}
			m_xmlDoc = doc;
		}

		/// <summary>
		/// 환경설정 값. 없는 키는 빈 문자열.
		/// </summary>
		public string GetConfigString(string section, string key)
		{
			XmlNode node = m_xmlDoc.DocumentElement.SelectSingleNode("Config/" + section + "/" + key);
			if (node == null) return string.Empty;
			return node.InnerText;
		}

		/// <summary>
		/// 없는 키나 빈 값은 0
		/// </summary>
		public int GetConfigInt32(string section, string key)
		{
			string sValue = GetConfigString(section, key);
			if (sValue.Length == 0) return 0;
			return Convert.ToInt32(sValue, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 없는 키나 빈 값은 0
		/// </summary>
		public double GetConfigDouble(string section, string key)
		{
			string sValue = GetConfigString(section, key);
			if (sValue.Length == 0) return 0;
			return Convert.ToDouble(sValue, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 값을 바꾸고(없으면 섹션, 키를 만든다) 파일에 저장한다.
		/// </summary>
		public void SaveConfigString(string section, string key, string value)
		{
			XmlElement elConfig = GetChildElement(m_xmlDoc.DocumentElement, "Config");
			XmlElement elSection = GetChildElement(elConfig, section);
			XmlElement elKey = GetChildElement(elSection, key);
			elKey.InnerText = value;
			SaveXml();
		}

		private void SaveXml()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(m_sFilePath, settings))
			{
				m_xmlDoc.Save(writer);
			}
		}

		private XmlElement GetChildElement(XmlElement parent, string name)
		{
			XmlElement el = parent.SelectSingleNode(name) as XmlElement;
			if (el == null)
			{
				el = m_xmlDoc.CreateElement(name);
				parent.AppendChild(el);
			}
			return el;
		}

		/// <summary>
		/// 코드 테이블. 같은 DataTable을 돌려주므로 바꾼 내용은 SaveData로 저장된다.
		/// </summary>
		public DataTable ExecuteQueryTable(string table)
		{
			return dicData[table];
		}

		/// <summary>
		/// 컬럼(같은 이름의 코드 테이블)의 형식: "Combo", "Grid", 그 밖에는 빈 문자열
		/// </summary>
		public string GetDataType(string column)
		{
			string sType;
			if (dicDataType.TryGetValue(column, out sType)) return sType;
			return string.Empty;
		}

		/// <summary>
		/// 코드 테이블의 현재 행(삭제된 행 제외)을 파일에 저장한다.
		/// AcceptChanges는 부르지 않는다: XDataGrid는 행 이벤트(Commit 포함)마다 SaveData를 부른다.
		/// </summary>
		public void SaveData(string table)
		{
			DataTable dt = dicData[table];
			XmlElement elTable = null;
			foreach (XmlElement el in m_xmlDoc.DocumentElement.SelectNodes("Table"))
			{
				if (el.GetAttribute("name") == table) elTable = el;
			}

			List<XmlNode> oldRows = new List<XmlNode>();
			foreach (XmlNode node in elTable.SelectNodes("Row")) oldRows.Add(node);
			foreach (XmlNode node in oldRows) elTable.RemoveChild(node);

			foreach (DataRow dr in dt.Rows)
			{
				if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) continue;
				XmlElement elRow = m_xmlDoc.CreateElement("Row");
				foreach (DataColumn dc in dt.Columns)
				{
					if (dr[dc] == DBNull.Value) continue;
					if (dc.DataType == typeof(byte[]))
						elRow.SetAttribute(dc.ColumnName, Convert.ToBase64String((byte[])dr[dc]));
					else
						elRow.SetAttribute(dc.ColumnName, Convert.ToString(dr[dc], CultureInfo.InvariantCulture));
				}
				elTable.AppendChild(elRow);
			}
			SaveXml();
		}
	}
}
