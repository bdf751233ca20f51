using System;
using System.Data;
using ElmeLix.Apps;
using Excel = Microsoft.Office.Interop.Excel;

namespace ElmeLix.GUI
{
	/// <summary>
	/// 하수관거 조사 집계표 엑셀 출력 - 엑셀 시트 작성
	/// </summary>
	public partial class FrmExcelSum
	{
		private const int ExcelFixColCnt = 11;   // No.부터 평균PACP등급까지의 고정 칼럼 수
		private const int ExcelHeadRow = 10;     // 표 머리글 첫 행

		/// <summary>
		/// Writes what InitPrintGVals and CalculateSumData collected into a new worksheet and
		/// shows it. The sheet is m_nTotalRowCnt rows by m_nTotalColCnt columns:
		/// row 1 the title, rows 3-8 business, report range, report count and the three distance
		/// totals, rows 10-11 the headers, then one row per report, then 소계 and 합계.
		/// Columns 1-11 are No., 관로번호, 시작맨홀, 끝맨홀, 규격, 연장, 총주행거리 and the four grades;
		/// then three columns (대/중/소) for the total over all items, and three per chosen item.
		/// A count of zero is left blank, as on the printed table.
		/// </summary>
		private void ExcelOut()
		{
			Excel.Application oXL = null;
			Excel.Workbooks oWBs = null;
			Excel.Workbook oWB = null;
			Excel.Worksheet oSheet = null;

			m_frmPrgExcel.UpdatePrg("엑셀시트 작성중..", 20);

			try
			{
				oXL = new Excel.Application();
				oWBs = oXL.Workbooks;
				oWB = oWBs.Add(Type.Missing);
				oSheet = (Excel.Worksheet)oWB.ActiveSheet;

				int nFirstRptRow = ExcelHeadRow + 2;
				int nSubTotalRow = m_nTotalRowCnt - 1;
				int nTotalRow = m_nTotalRowCnt;

				// 제목
				SetCell(oSheet, 1, 1, strTitle);
				SetMerge(oSheet, 1, 1, 1, m_nTotalColCnt, true);

				// 사업정보, 보고서범위, 검색결과, 거리 합계
				nCurRow = 3;
				SetInfoRow(oSheet, nCurRow++, "사   업   명:", m_strBizName);
				SetInfoRow(oSheet, nCurRow++, "보고서번호범위:", m_strRptRange);
				SetInfoRow(oSheet, nCurRow++, "검   색   결   과:", m_nRptCnt + "건");
				SetInfoRow(oSheet, nCurRow++, "연장거리   합계:", string.Format("{0:N2}", m_nTotalDistSum) + "m");
				SetInfoRow(oSheet, nCurRow++, "주행거리   합계:", string.Format("{0:N2}", m_nRunDistSum) + "m");
				SetInfoRow(oSheet, nCurRow++, "미주행거리합계:", string.Format("{0:N2}", m_nNotRunDistSum) + "m");

				// 머리글: 고정 칼럼은 두 행을 합친다.
				string[] arFixHead = new string[] { "No.", "관로번호", "시작맨홀", "끝맨홀", "규격", "연장", "총주행거리",
					"최대상태등급", "평균상태등급", "최대PACP등급", "평균PACP등급" };
				for (nCurCol = 1; nCurCol <= ExcelFixColCnt; nCurCol++)
				{
					SetCell(oSheet, ExcelHeadRow, nCurCol, arFixHead[nCurCol - 1]);
					SetMerge(oSheet, ExcelHeadRow, nCurCol, ExcelHeadRow + 1, nCurCol, true);
					((Excel.Range)oSheet.Cells[ExcelHeadRow, nCurCol]).ColumnWidth = 12;
				}
				// 합계 및 이상항목별로 대/중/소 세 칼럼
				for (int j = -1; j < m_arDefectName.Count; j++)
				{
					nCurCol = ExcelFixColCnt + 1 + (j + 1) * m_arLevel.Length;
					SetCell(oSheet, ExcelHeadRow, nCurCol, j < 0 ? "합계" : m_arDefectName[j]);
					SetMerge(oSheet, ExcelHeadRow, nCurCol, ExcelHeadRow, nCurCol + m_arLevel.Length - 1, true);
					for (int k = 0; k < m_arLevel.Length; k++)
					{
						SetCell(oSheet, ExcelHeadRow + 1, nCurCol + k, m_arLevel[k]);
						SetMerge(oSheet, ExcelHeadRow + 1, nCurCol + k, ExcelHeadRow + 1, nCurCol + k, true);
						((Excel.Range)oSheet.Cells[ExcelHeadRow + 1, nCurCol + k]).ColumnWidth = 5;
					}
				}

				// 보고서별 행
				nCurRow = nFirstRptRow;
				for (int i = m_nCurRpt; i <= m_nRptEnd; i++)
				{
					DataRow dr = m_dtRpt.Rows[i];
					// No. is the position in the whole report list, as on the printed table.
					object[] arFixVal = new object[] { i + 1, dr["관로번호"].ToString(), dr["맨홀번호"].ToString(), dr["맨홀번호2"].ToString(),
						dr["규격"].ToString(), ConvertEx.ToSingle(dr["연장"]), ConvertEx.ToSingle(dr["총주행거리"]),
						m_arMaxGrade[i], m_arAvgGrade[i], m_arMaxGrade2[i], m_arAvgGrade2[i] };
					for (nCurCol = 1; nCurCol <= ExcelFixColCnt; nCurCol++)
					{
						SetCell(oSheet, nCurRow, nCurCol, arFixVal[nCurCol - 1]);
					}
					for (int k = 0; k < m_arLevel.Length; k++)
					{
						SetCount(oSheet, nCurRow, ExcelFixColCnt + 1 + k, m_arSumOfRptLevel2[i, k]);
					}
					for (int j = 0; j < m_arDefectName.Count; j++)
					{
						for (int k = 0; k < m_arLevel.Length; k++)
						{
							SetCount(oSheet, nCurRow, ExcelFixColCnt + 1 + (j + 1) * m_arLevel.Length + k, m_arSumOfRptLevel[i, j, k]);
						}
					}
					nCurRow++;

					m_frmPrgExcel.UpdatePrg("엑셀시트 작성중..", 20 + 70 * (i - m_nCurRpt + 1) / m_nRptCnt);
				}

				// 소계: 이상항목별, 등급별 건수
				SetCell(oSheet, nSubTotalRow, 1, "소   계");
				SetMerge(oSheet, nSubTotalRow, 1, nSubTotalRow, ExcelFixColCnt, true);
				for (int k = 0; k < m_arLevel.Length; k++)
				{
					SetCount(oSheet, nSubTotalRow, ExcelFixColCnt + 1 + k, m_arSumOfDefectLevel2[k]);
				}
				for (int j = 0; j < m_arDefectName.Count; j++)
				{
					for (int k = 0; k < m_arLevel.Length; k++)
					{
						SetCount(oSheet, nSubTotalRow, ExcelFixColCnt + 1 + (j + 1) * m_arLevel.Length + k, m_arSumOfDefectLevel[j, k]);
					}
				}

				// 합계: 이상항목별 건수 (세 칼럼을 합친다)
				SetCell(oSheet, nTotalRow, 1, "합   계");
				SetMerge(oSheet, nTotalRow, 1, nTotalRow, ExcelFixColCnt, true);
				for (int j = -1; j < m_arDefectName.Count; j++)
				{
					nCurCol = ExcelFixColCnt + 1 + (j + 1) * m_arLevel.Length;
					SetCount(oSheet, nTotalRow, nCurCol, j < 0 ? m_arSumOfDefect2 : m_arSumOfDefect[j]);
					SetMerge(oSheet, nTotalRow, nCurCol, nTotalRow, nCurCol + m_arLevel.Length - 1, false);
				}

				m_frmPrgExcel.UpdatePrg("엑셀시트 작성중..", 100);

				// 작성한 엑셀 보여주기
				oXL.Visible = true;
			}
			finally
			{
				// The workbook stays open for the user; only this program's references go.
				if (oSheet != null) NAR(oSheet);
				if (oWB != null) NAR(oWB);
				if (oWBs != null) NAR(oWBs);
				if (oXL != null) NAR(oXL);
			}
		}

		/// <summary>
		/// A title in column 1 and its value merged over columns 2-6.
		/// </summary>
		private void SetInfoRow(Excel.Worksheet oSheet, int nRow, string sTitle, string sValue)
		{
			SetCell(oSheet, nRow, 1, sTitle);
			SetCell(oSheet, nRow, 2, sValue);
			Excel.Range oRange = oSheet.get_Range(oSheet.Cells[nRow, 2], oSheet.Cells[nRow, 6]);
			oRange.Merge(Type.Missing);
			((Excel.Range)oSheet.Cells[nRow, 1]).Font.Bold = true;
		}

		private void SetCell(Excel.Worksheet oSheet, int nRow, int nCol, object value)
		{
			((Excel.Range)oSheet.Cells[nRow, nCol]).Value2 = value;
		}

		/// <summary>
		/// Counts are written as numbers; zero stays blank.
		/// </summary>
		private void SetCount(Excel.Worksheet oSheet, int nRow, int nCol, int nCount)
		{
			if (nCount != 0)
				SetCell(oSheet, nRow, nCol, nCount);
		}

		/// <summary>
		/// Merges the block and centres it; a header block is also bold.
		/// </summary>
		private void SetMerge(Excel.Worksheet oSheet, int nRow1, int nCol1, int nRow2, int nCol2, bool bBold)
		{
			Excel.Range oRange = oSheet.get_Range(oSheet.Cells[nRow1, nCol1], oSheet.Cells[nRow2, nCol2]);
			oRange.Merge(Type.Missing);
			oRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
			if (bBold)
				oRange.Font.Bold = true;
		}
	}
}
