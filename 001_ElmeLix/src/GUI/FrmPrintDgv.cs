/*
 * Prints an XDataGrid's rows as a table through a print preview dialog, with a title the user can
 * edit and an optional landscape page. The preview button hands printDoc to the dialog. The print
 * document then raises BeginPrint, which builds the column list and resets the row and page
 * counters, and then raises PrintPage once per page. Each PrintPage call draws rows from m_nCurRow
 * onward and advances it. The counters are shared between these two handlers, so PrintPage relies
 * on BeginPrint having run first in every print run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 그리드 목록 출력
    /// </summary>
    public partial class FrmPrintDgv : Form
    {
        private XDataGrid m_dgv;                               // 출력할 그리드
        private List<DataGridViewColumn> m_arCols = new List<DataGridViewColumn>();  // 출력할 칼럼 (보이는 순서)
        /// <summary>
        /// Index into m_dgv.Rows. It keeps its value between PrintPage calls, so each page
        /// continues where the previous one stopped.
        /// </summary>
        private int m_nCurRow;                                 // 다음 페이지에 찍을 첫 행
        /// <summary>
        /// Increased at the start of each PrintPage, so the first page is numbered 1.
        /// </summary>
        private int m_nPageNo;

        public FrmPrintDgv(XDataGrid dgv)
        {
            m_dgv = dgv;
            InitializeComponent();
        }

        private void FrmPrintDgv_Load(object sender, EventArgs e)
        {
            // The title starts as the grid's TableName, and the user can change it before
            // previewing.
            txtTitle.Text = m_dgv.TableName;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                printDoc.DocumentName = txtTitle.Text;
                // Read on every click, so ticking or clearing the box changes the orientation of
                // the next preview.
                printDoc.DefaultPageSettings.Landscape = chkLandscape.Checked;
                dlgPreview.Document = printDoc;
                dlgPreview.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The visible columns are printed in their display order; image columns are left out.
        /// The rows are the grid's, so a search filter on the grid applies.
        /// </summary>
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            m_arCols.Clear();
            foreach (DataGridViewColumn col in m_dgv.Columns)
            {
                if (col.Visible && !(col is DataGridViewImageColumn))
                    m_arCols.Add(col);
            }
            // Columns the user has reordered on screen print in their on-screen order rather than
            // in the order of the Columns collection.
            m_arCols.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            // Resetting here makes each run, such as a repeated preview, start again at the first
            // row and page 1.
            m_nCurRow = 0;
            m_nPageNo = 0;
        }

        /// <summary>
        /// Each page has the title, the column headers and as many rows as fit; the columns share
        /// the page width in proportion to their width on screen.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle rcBounds = e.MarginBounds;
            m_nPageNo++;

            using (Font ftTitle = new Font(ResGUI.ForeFont, 14f, FontStyle.Bold))
            using (Font ftCell = new Font(ResGUI.ForeFont, 8f))
            using (Font ftHead = new Font(ResGUI.ForeFont, 8f, FontStyle.Bold))
            using (StringFormat sfCenter = new StringFormat())
            using (StringFormat sfCell = new StringFormat())
            {
                sfCenter.Alignment = StringAlignment.Center;
                sfCenter.LineAlignment = StringAlignment.Center;
                sfCenter.Trimming = StringTrimming.EllipsisCharacter;
                sfCenter.FormatFlags = StringFormatFlags.NoWrap;
                sfCell.LineAlignment = StringAlignment.Center;
                sfCell.Trimming = StringTrimming.EllipsisCharacter;
                sfCell.FormatFlags = StringFormatFlags.NoWrap;

                float nTop = rcBounds.Top;

                // 제목
                float nTitleHeight = ftTitle.GetHeight(e.Graphics) + 10;
                e.Graphics.DrawString(txtTitle.Text, ftTitle, Brushes.Black, new RectangleF(rcBounds.Left, nTop, rcBounds.Width, nTitleHeight), sfCenter);
                nTop += nTitleHeight + 5;

                float nTotalWidth = 0;
                foreach (DataGridViewColumn col in m_arCols)
                    nTotalWidth += col.Width;
                // The scale stretches or shrinks the screen widths to the margin width. For
                // example, columns 100 and 300 wide with a 600-wide margin give a scale of 1.5, so
                // they print 150 and 450 wide. With no columns the scale is 0, which avoids a
                // division by zero.
                float nScale = nTotalWidth > 0 ? rcBounds.Width / nTotalWidth : 0;
                float nRowHeight = ftCell.GetHeight(e.Graphics) + 6;

                // 칼럼 제목
                float nLeft = rcBounds.Left;
                foreach (DataGridViewColumn col in m_arCols)
                {
                    RectangleF rc = new RectangleF(nLeft, nTop, col.Width * nScale, nRowHeight);
                    e.Graphics.FillRectangle(Brushes.Gainsboro, rc);
                    e.Graphics.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
                    e.Graphics.DrawString(col.HeaderText, ftHead, Brushes.Black, rc, sfCenter);
                    nLeft += rc.Width;
                }
                nTop += nRowHeight;

                // 행
                while (m_nCurRow < m_dgv.Rows.Count && nTop + nRowHeight <= rcBounds.Bottom)
                {
                    DataGridViewRow row = m_dgv.Rows[m_nCurRow];
                    nLeft = rcBounds.Left;
                    foreach (DataGridViewColumn col in m_arCols)
                    {
                        RectangleF rc = new RectangleF(nLeft, nTop, col.Width * nScale, nRowHeight);
                        // col.Index is used rather than the position in m_arCols, because that
                        // list is filtered and sorted by display order.
                        object value = row.Cells[col.Index].FormattedValue;
                        e.Graphics.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
                        // The text is inset by 2 on each side so it does not touch the cell
                        // border. Long values stay on one line and end in an ellipsis.
                        e.Graphics.DrawString(value == null ? "" : value.ToString(), ftCell, Brushes.Black, new RectangleF(rc.X + 2, rc.Y, rc.Width - 4, rc.Height), sfCell);
                        nLeft += rc.Width;
                    }
                    nTop += nRowHeight;
                    m_nCurRow++;
                }

                // 쪽 번호
                e.Graphics.DrawString("- " + m_nPageNo + " -", ftCell, Brushes.Black, new RectangleF(rcBounds.Left, rcBounds.Bottom, rcBounds.Width, nRowHeight), sfCenter);
            }

            // While rows remain, this asks the print system to call PrintPage again for another
            // page.
            e.HasMorePages = m_nCurRow < m_dgv.Rows.Count;
        }
    }
}
