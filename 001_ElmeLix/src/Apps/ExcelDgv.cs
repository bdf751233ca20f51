using System;
using System.Collections.Generic;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;

namespace ElmeLix.Apps
{
    /// <summary>
    /// DataTable 의 내용을 엑셀 워크시트로 출력
    /// </summary>
    public class ExcelDgv
    {
        /// <summary>
        /// 첫 행에 칼럼명, 그 아래에 각 행의 값을 쓴다. 그림(byte[]) 칼럼은 셀에 담을 수 없어 제외한다.
        /// fileName 이 비어 있으면 엑셀을 화면에 띄우고, 아니면 그 이름으로 저장하고 엑셀을 닫는다.
        /// </summary>
        public void DataTableToExcel(DataTable dt, string fileName)
        {
            List<DataColumn> cols = new List<DataColumn>();
            foreach (DataColumn col in dt.Columns)
            {
                if (col.DataType != typeof(byte[])) cols.Add(col);
            }

            // 셀을 하나씩 쓰면 느리므로 배열로 모아 한번에 넘긴다
            object[,] data = new object[dt.Rows.Count + 1, cols.Count];
            for (int c = 0; c < cols.Count; c++)
            {
                data[0, c] = cols[c].ColumnName;
            }
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int c = 0; c < cols.Count; c++)
                {
                    object v = dt.Rows[r][cols[c]];
                    data[r + 1, c] = (v == DBNull.Value) ? null : v;
                }
            }

            Excel.Application app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Add();
            Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];

            Excel.Range range = ws.get_Range(ws.Cells[1, 1], ws.Cells[dt.Rows.Count + 1, cols.Count]);
            range.Value2 = data;
            range.Borders.LineStyle = 1;    // xlContinuous

            // 칼럼명 행
            Excel.Range header = ws.get_Range(ws.Cells[1, 1], ws.Cells[1, cols.Count]);
            header.Font.Bold = true;
            header.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            header.Interior.Color = 0xD9D9D9;

            if (fileName == "")
            {
                app.Visible = true;
            }
            else
            {
                wb.SaveAs(fileName);
                app.Quit();
            }
        }
    }
}
