using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElmeLix.Apps
{
	/// <summary>
	/// 파일 경로, 날짜 문자열, MDI 자식 폼 등 여러 화면에서 쓰는 도구 모음
	/// </summary>
	public static class Utility
	{
		// 프로그램이 만드는 경로는 '\\', 파일 대화상자의 경로는 운영체제의 구분자를 쓴다.
		private static readonly char[] m_chSeparators = new char[] { '\\', '/' };

		/// <summary>
		/// 파일 이름 (C:\cap\a.jpg → a.jpg)
		/// </summary>
		public static string GetFileNameFromPath(string path)
		{
			return path.Substring(path.LastIndexOfAny(m_chSeparators) + 1);
		}

		/// <summary>
		/// 폴더 (C:\cap\a.jpg → C:\cap). 폴더가 없으면 빈 문자열
		/// </summary>
		public static string GetFolderFromPath(string path)
		{
			int nPos = path.LastIndexOfAny(m_chSeparators);
			if (nPos < 0) return string.Empty;
			return path.Substring(0, nPos);
		}

		/// <summary>
		/// 확장자를 뺀 이름 (a.b.avi → a.b)
		/// </summary>
		public static string GetPureNameFromFileName(string fileName)
		{
			int nPos = fileName.LastIndexOf('.');
			if (nPos < 0) return fileName;
			return fileName.Substring(0, nPos);
		}

		/// <summary>
		/// 점 없는 확장자 (a.jpg → jpg). 확장자가 없으면 빈 문자열
		/// </summary>
		public static string GetFileExtFromFileName(string fileName)
		{
			string sName = GetFileNameFromPath(fileName);
			int nPos = sName.LastIndexOf('.');
			if (nPos < 0) return string.Empty;
			return sName.Substring(nPos + 1);
		}

		/// <summary>
		/// 캡쳐 파일(동영상이름_HHMMSS.jpg)의 영상 시간 "HH:MM:SS". 이름이 그 꼴이 아니면 null
		/// </summary>
		public static string GetTimeFromCapFile(string capFilePath)
		{
			string sPureName = GetPureNameFromFileName(GetFileNameFromPath(capFilePath));
			int nPos = sPureName.LastIndexOf('_');
			if (nPos < 0) return null;
			string sTime = sPureName.Substring(nPos + 1);
			if (sTime.Length != 6) return null;
			foreach (char ch in sTime)
			{
				if (ch < '0' || ch > '9') return null;
			}
			return sTime.Substring(0, 2) + ":" + sTime.Substring(2, 2) + ":" + sTime.Substring(4, 2);
		}

		/// <summary>
		/// 파일 이름에 붙이는 오늘 날짜 (yyyyMMdd)
		/// </summary>
		public static string GetDateNowStringLY()
		{
			return DateTime.Now.ToString("yyyyMMdd");
		}

		/// <summary>
		/// 이름이 formName인 클래스의 MDI 자식 폼. 없으면 null
		/// </summary>
		public static Form FindMdiChild(Form mdiParent, string formName)
		{
			foreach (Form frm in mdiParent.MdiChildren)
			{
				if (frm.GetType().Name == formName) return frm;
			}
			return null;
		}

		public static bool HasMdiChild(Form mdiParent, string formName)
		{
			return FindMdiChild(mdiParent, formName) != null;
		}

		public static void CloseAllMdiChild(Form mdiParent)
		{
			foreach (Form frm in mdiParent.MdiChildren)
			{
				frm.Close();
			}
		}

		/// <summary>
		/// 회원 DB가 MySQL 서버에 있는지
		/// </summary>
		public static bool IsDBExist(string dbName)
		{
			return fenriza.daolib.core.DBHelper.IsDBExist(dbName);
		}

		/// <summary>
		/// 웹 주소를 시스템의 기본 브라우저로 연다. 열 프로그램이 없으면 그 오류를 알린다.
		/// </summary>
		public static void NavagateURL(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
