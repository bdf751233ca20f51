/*
 * Keeps a string dictionary in step with an XML file whose root element holds one child element
 * per entry, using the key as the element name and the value as its text. Read loads the file and
 * adds each child to the dictionary. Write first fills in default entries if the dictionary is
 * empty, then rebuilds the whole document and saves it to the same path.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using ElmeLix.Data;

namespace ElmeLix.Data  
{ 
	internal class XMLDOM : XmlDocument 
	{ 
		private const string m_strRoot = "Content"; 
		private string m_sFilePath = string.Empty; 
	 
		private Dictionary<string, string> dicData = new Dictionary<string, string>(); 
 
		public Dictionary<string, string> DicData 
		{ 
			get { return dicData; } 
		} 
	 
		public XMLDOM(string sFilePath) 
		{ 
			m_sFilePath = sFilePath; 
		} 
	 
		public void CreateData() 
		{ 
			dicData.Add("Company", "Company"); 
			dicData.Add("Homepage", "Homepage"); 
			dicData.Add("Email", "Email Address"); 
			dicData.Add("FAX", "000-000-001"); 
			dicData.Add("Phone", "000-000-002"); 
			dicData.Add("Memo", "Memo"); 
		} 

		public void Read() 
		{ 
			Load(m_sFilePath); 
	 
			XmlNode Node = DocumentElement; 
	 
			if (Node.HasChildNodes) 
			{ 
				// Every child must be an element, because each sibling is cast to XmlElement. Add
				// throws on a repeated element name, and also when Read runs twice on the same
				// dictionary.
				for (XmlElement ChildElement = (XmlElement)Node.FirstChild; ChildElement != null; ChildElement = (XmlElement)ChildElement.NextSibling) 
				{ 
					dicData.Add(ChildElement.Name, ChildElement.InnerText); 
				} 
			} 
		} 
	 
		public void Write() 
		{ 
			if (dicData.Count <= 0) 
			{ 
				CreateData(); 
			} 
	 
			// Clears the document so the saved file holds only the current dictionary under a new
			// Content root.
			RemoveAll(); 
	 
			XmlElement RootElement = CreateElement(m_strRoot); 
			 
			foreach (KeyValuePair<string, string> pair in dicData) 
			{ 
				XmlElement Element = CreateElement(pair.Key); 
				Element.InnerText = pair.Value; 
				RootElement.AppendChild(Element); 
			} 
			 
			AppendChild(RootElement); 
	 
			Save(m_sFilePath); 
		} 
	}
} 
