/*
 * Builds a landscape A4 table of the report rows that belong to one chosen project and fall inside
 * a chosen CD-number range. It then shows that table in a print preview, or writes it to image
 * files through a file print controller. On load the form prepares the printer and page settings,
 * fonts and string formats, then reads the 사업정보 table and fills the start and end combos from the
 * 보고서정보 rows of the selected project. The preview button attaches BeginPrint, PrintPage and
 * EndPrint to a new PrintDocument. BeginPrint resets a shared row cursor and the running sums,
 * which each PrintPage call then advances. Each page ends with a subtotal row, and the page that
 * holds the last row of the range also gets a grand-total row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using ElmeLix.Apps;
using ElmeLix.Common;
using fenriza.daolib.core;
using System.Diagnostics;

namespace ElmeLix.GUI
{
    public class FrmPrintCDDescript : Form
    {
        #region "Constant"
        /// <summary>
        /// Vertical step, in print-page units, between the title and the first info line and
        /// between each of the three info lines.
        /// </summary>
        private const float nGap1 = 20.0f;
        private const float nGap2 = 16.0f;
        private const float nGap3 = 60.0f;
        /// <summary>
        /// Height of the column header row, every data row, the subtotal row and the grand-total
        /// row.
        /// </summary>
        private const float nCellHeight = 24.0f;
        private const float nCellHeight2 = 20.0f;
        #endregion

        #region "Global values"
        /// <summary>
        /// Code of the selected project, set in InitCboBiz and cboBiz_SelectedIndexChanged and
        /// printed on every page's first info line.
        /// </summary>
        string m_strSelBizCode = "";
        /// <summary>
        /// Filled from the selected 사업정보 row in InitPrintVals, so each print run picks up the
        /// current selection.
        /// </summary>
        string m_strBizName = "";
        string m_strOrderer = "";
        
        /// <summary>
        /// One settings object is shared by the printer dialog, the page setup dialog and every new
        /// PrintDocument, so dialog changes carry into the next preview.
        /// </summary>
        PrinterSettings m_printerSettings;
        PageSettings m_pageSettings;
        PrintDocument m_printDoc;

        /// <summary>
        /// Every 사업정보 row, in the order bound to cboBiz, so cboBiz.SelectedIndex indexes straight
        /// into these rows.
        /// </summary>
        DataTable m_dtBiz;
        /// <summary>
        /// 보고서정보 rows of the selected project with a non-empty CD번호. The start and end combos are
        /// filled in this row order, so a combo index is also a row index here.
        /// </summary>
        DataTable m_dtRpt;

        /// <summary>
        /// Drawing cursor, reset to the margin's top-left corner at the start of each page and
        /// moved as cells are drawn.
        /// </summary>
        float nTop;
        float nLeft;

        /// <summary>
        /// One fortieth of the margin width. The data columns take 5+4+4+3+3+3+3+3+3+9 = 40 units,
        /// so the table always spans the full printable width; with a 1000-unit width one unit is
        /// 25.
        /// </summary>
        float nUnit;

        string m_strTitle = "CD-ROM 보고 명세표";

        float nTitleHeight;
        float nTitleWidth;
        /// <summary>
        /// Space kept below the last data row. Another row follows only while cursor + 64 stays
        /// above the bottom margin, which leaves room for the subtotal and grand-total rows (24
        /// each).
        /// </summary>
        float m_nMarginBottomGap = 64;

        /// <summary>
        /// Row index into m_dtRpt of the row being drawn. It carries over between PrintPage calls,
        /// and m_nRptEnd is the inclusive last index.
        /// </summary>
        int m_nCurRpt;
        int m_nRptEnd;
        int m_nRptCnt;

        /// <summary>
        /// Zero-based page counter; the footer prints it plus one.
        /// </summary>
        int m_nCurPage = 0;

        /// <summary>
        /// Available export formats; their names fill cboImgType, and the chosen name is mapped
        /// back to an ImageFormat when exporting.
        /// </summary>
        PrintControllerFormat[] m_formats = ElmeLix.Apps.PrintControllerFormat.Formats;

        Font m_ftFore;
        Font m_ftForeb;
        Font m_ftForesb;
        Font m_ftTitle;

        Pen m_penGap;

        StringFormat m_sfCenter;
        StringFormat m_sfCenterTop;
        StringFormat m_sfLeft;
        StringFormat m_sfLeftTop;
        StringFormat m_sfNumeric;

        /// <summary>
        /// Per-row figures: the length, the travelled distance and their difference.
        /// </summary>
        float m_nLength; 
        float m_nSLength;
        float m_nUSLength;
        /// <summary>
        /// Page subtotals, cleared whenever another page follows.
        /// </summary>
        float m_nLengthSum;
        float m_nSLengthSum;
        float m_nUSLengthSum;

        /// <summary>
        /// Grand totals for the whole range, cleared only in InitPrintVals at the start of a print
        /// run.
        /// </summary>
        float m_nLengthSum2;
        float m_nSLengthSum2;
        float m_nUSLengthSum2;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboEnd;
        private System.Windows.Forms.ComboBox cboStart;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.NumericUpDown nmJpegQuality;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nmImgScale;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboImgType;
        private System.Windows.Forms.RadioButton rbTypeImg;
        private System.Windows.Forms.RadioButton rbTypePrinter;
        private System.Windows.Forms.GroupBox groupBox2;
        private ElmeLix.Control.MultiComboBox cboBiz;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.Button btnPrintPage;
        private System.Windows.Forms.Button btnSetupPage;

        public FrmPrintCDDescript()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: printer and page settings exist before any dialog can use them,
        /// fonts and formats exist before any page is drawn, and the project combo is bound and
        /// selected before InitControls sets the output type defaults.
        /// </summary>
        private void FrmPrintCDDescript_Load(object sender, EventArgs e)
        {
            InitPrinter();
            InitControlVals();
            InitCboBiz();
            InitControls();
        }

        #region "initialize control values"
        /// <summary>
        /// Creates the drawing resources that PrintPage reuses on every page. m_sfLeft is used for
        /// text cells, m_sfCenter for the title, headers and total labels, and m_sfNumeric
        /// right-aligns the length figures. The NoWrap flag keeps each cell on one line.
        /// </summary>
        void InitControlVals()
        {
            m_ftFore = new Font("굴림", 9.0f, FontStyle.Regular, GraphicsUnit.Point);
            m_ftForeb = new Font("굴림", 9.0f, FontStyle.Bold, GraphicsUnit.Point);
            m_ftForesb = new Font("돋움", 8.0f, FontStyle.Regular, GraphicsUnit.Point);
            m_ftTitle = new Font("돋움체", 20.0f, FontStyle.Bold, GraphicsUnit.Point);

            m_sfCenter = new StringFormat();
            m_sfCenter.Alignment = StringAlignment.Center;
            m_sfCenter.LineAlignment = StringAlignment.Center;
            m_sfCenter.Trimming = StringTrimming.None;
            m_sfCenter.FormatFlags = StringFormatFlags.NoWrap;

            m_sfCenterTop = new StringFormat();
            m_sfCenterTop.Alignment = StringAlignment.Center;
            m_sfCenterTop.LineAlignment = StringAlignment.Near;
            m_sfCenterTop.Trimming = StringTrimming.None;

            m_sfLeft = new StringFormat();
            m_sfLeft.Alignment = StringAlignment.Near;
            m_sfLeft.LineAlignment = StringAlignment.Center;
            m_sfLeft.Trimming = StringTrimming.None;
            m_sfLeft.FormatFlags = StringFormatFlags.NoWrap;

            m_sfLeftTop = new StringFormat();
            m_sfLeftTop.Alignment = StringAlignment.Near;
            m_sfLeftTop.LineAlignment = StringAlignment.Near;
            m_sfLeftTop.Trimming = StringTrimming.None;

            m_sfNumeric = new StringFormat();
            m_sfNumeric.Alignment = StringAlignment.Far;
            m_sfNumeric.LineAlignment = StringAlignment.Center;
            m_sfNumeric.Trimming = StringTrimming.None;
            m_sfNumeric.FormatFlags = StringFormatFlags.NoWrap;

            m_penGap = new Pen(Color.Black, 1.0f);
            m_penGap.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        /// <summary>
        /// Loads every project row (empty filter), shows and keys the combo by 사업코드, and selects
        /// the last row. With no projects, the CD combos stay empty and the preview button refuses
        /// to run.
        /// </summary>
        void InitCboBiz()
        {
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = "사업코드";
            cboBiz.ValueMember = "사업코드";

            // Only with at least one project does the code read a row by index and load that
            // project's CDs.
            if (cboBiz.Items.Count > 0)
            {
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
                m_strSelBizCode = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString();
                RefreshCboRpt(m_strSelBizCode);
            }

        }

        /// <summary>
        /// Reloads m_dtRpt for one project and fills both range combos with the same CD numbers in
        /// the same order.
        /// </summary>
        void RefreshCboRpt(string FKCode)
        {
            // The combos are cleared before the query so that a project without CDs leaves both
            // empty, and the preview check on SelectedIndex == -1 then stops printing.
            cboStart.Items.Clear();
            cboStart.Text = "";
            cboEnd.Items.Clear();
            cboEnd.Text = "";

            // Single quotes in the code are doubled so that the value stays inside the SQL
            // literal; for example A'1 becomes '사업코드='A''1''. A null code becomes an empty string,
            // and rows with an empty CD번호 are left out.
            string strFilter = "WHERE 사업코드='" + (FKCode ?? "").Replace("'", "''") + "' AND CD번호<>''";
            m_dtRpt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], strFilter, 1, "");

            if(m_dtRpt.Rows.Count < 1)
            {
                return;
            }

            foreach (DataRow aRow in m_dtRpt.Rows)
            {
                cboStart.Items.Add(aRow["CD번호"]);
            }

            foreach (DataRow aRow in m_dtRpt.Rows)
            {
                cboEnd.Items.Add(aRow["CD번호"]);
            }

            // By default the range covers every CD, from the first row to the last.
            cboStart.SelectedIndex = 0;
            cboEnd.SelectedIndex = cboEnd.Items.Count - 1;
        }
        #endregion

        #region "Print settings"
        void InitPrintGVals()
        {

        }

        /// <summary>
        /// Runs from BeginPrint, so each preview render and each print started from the preview
        /// starts again from the range start with zeroed sums and page count.
        /// </summary>
        void InitPrintVals()
        {
            m_nLengthSum = 0.0f;
            m_nSLengthSum = 0.0f;
            m_nUSLengthSum = 0.0f;

            m_nLengthSum2 = 0.0f;
            m_nSLengthSum2 = 0.0f;
            m_nUSLengthSum2 = 0.0f;


            // The combo indexes become row indexes into m_dtRpt; a start of 2 and an end of 5
            // draws rows 2 through 5.
            m_nCurRpt = cboStart.SelectedIndex;
            m_nRptEnd = cboEnd.SelectedIndex;

            m_nRptCnt = m_nRptEnd - m_nCurRpt + 1;

            m_nCurPage = 0;

            // The project name and 발주처 are read from the row of the current project selection.
            m_strBizName = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업명"].ToString();
            m_strOrderer = m_dtBiz.Rows[cboBiz.SelectedIndex]["발주처"].ToString();
        }
        #endregion



        #region "Control Methods"
        
        /// <summary>
        /// Makes printer output the default, lists the export format names, and preselects the one
        /// named "jpeg" regardless of case. If no name matches, the index stays -1, and choosing
        /// image output then shows a warning.
        /// </summary>
        void InitControls()
        {

            rbTypePrinter.Checked = true;
            rbTypeImg.Checked = false;

            foreach (PrintControllerFormat pcf in m_formats)
            {
                this.cboImgType.Items.Add(pcf.Name);
            }
            for (int i = 0; i < this.cboImgType.Items.Count; i++)
            {
                if (this.cboImgType.Items[i].ToString().ToLower() == "jpeg")
                {
                    this.cboImgType.SelectedIndex = i;
                }
            }
        }
        
        /// <summary>
        /// Sets landscape and picks the installed paper size named exactly "A4". If no size has
        /// that name, the printer's default paper stays. The margins are given in millimetres.
        /// </summary>
        void InitPrinter()
        {
            m_printerSettings = new PrinterSettings();
            m_pageSettings = new PageSettings();

            m_pageSettings.PrinterSettings = m_printerSettings;

            m_pageSettings.Landscape = true;

            for (int i = 0; i < m_printerSettings.PaperSizes.Count; i++)
            {
                if (m_printerSettings.PaperSizes[i].PaperName.ToString() == "A4")
                {
                    m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
                    break;
                }
            }

            float nLeftMargin = 15f;
            float nRightMargin = 15f;
            float nTopMargin = 12.7f; //0.5inch,12.7
            float nBottomMargin = 12f;

            // PageSettings.Margins is in hundredths of an inch, so each value is converted to
            // inches and scaled by 100; 12.7 mm is half an inch and gives 50.
            m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(nLeftMargin) * 100.0);
            m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(nRightMargin) * 100.0);
            m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(nTopMargin) * 100.0);
            m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(nBottomMargin) * 100.0);
        }

        /// <summary>
        /// The dialog works on the shared m_printerSettings object, and its result is not checked.
        /// </summary>
        private void btnPrintPage_Click(object sender, EventArgs e)
        {
            PrintDialog printDialog1 = new PrintDialog();

            printDialog1.PrinterSettings = m_printerSettings;
            printDialog1.ShowDialog();
        }

        /// <summary>
        /// The dialog is bound to the same printer and page settings that the next PrintDocument
        /// receives.
        /// </summary>
        private void btnSetupPage_Click(object sender, EventArgs e)
        {
            PageSetupDialog printPageDialog = new PageSetupDialog();

            printPageDialog.EnableMetric = true; //to use centimers instead of inches
            printPageDialog.PrinterSettings = m_printerSettings;
            printPageDialog.PageSettings = m_pageSettings;
            printPageDialog.ShowDialog();
        }

        #region "Printing"
        /// <summary>
        /// Checks the CD range, sets up a new PrintDocument for either preview or image export, and
        /// runs it with the page handlers attached.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs  e)
        {

            if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
            {
                MessageBox.Show("출력할 시작CD번호와 끝CD번호를 설정하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
            {
                MessageBox.Show("끝CD번호 순서는 시작CD번호 순서보다 크거나 같아야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                InitPrintGVals();
                // Each click gets a new document, so handlers attached by earlier clicks are not
                // on it.
                m_printDoc = new PrintDocument();

                // Image export: a scale of 50 in nmImgScale becomes 0.5. The designer limits scale
                // to 25–100 and JPEG quality to 50–100. Files go to the label subfolder of
                // Constant.OutputFolder, and the file controller is wrapped in a status dialog.
                if (this.rbTypeImg.Checked)
                {
                    if (cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }
                    string ft = cboImgType.SelectedItem.ToString();
                    string outdir = Constant.OutputFolder + "\\label";
                    float scale = Convert.ToSingle(nmImgScale.Value) / 100.0f;
                    long quality = Convert.ToInt64(nmJpegQuality.Value);
                    ImageFormat myimgfmt = null;
                    foreach (PrintControllerFormat pcf in m_formats)
                    {
                        if (pcf.Name == ft)
                        {
                            myimgfmt = pcf.Format;
                        }
                    }
                    PrintController ex = new PrintControllerFile(this, myimgfmt, scale, quality, outdir);
                    this.m_printDoc.PrintController = new PrintControllerWithStatusDialog(ex, "Exporting");
                }

                if (m_printerSettings != null)
                {
                    m_printDoc.PrinterSettings = m_printerSettings;
                }

                if (m_pageSettings != null)
                {
                    m_printDoc.DefaultPageSettings = m_pageSettings;
                }

                PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
                printPreviewDialog.StartPosition = FormStartPosition.CenterScreen;
                printPreviewDialog.Width = 700;
                printPreviewDialog.Height = 700;

                printPreviewDialog.PrintPreviewControl.Zoom = 1.0;
                printPreviewDialog.Document = m_printDoc;

                // The handlers are attached only after the settings are set. In image mode Print()
                // runs the pages at once through the file controller. In printer mode the preview
                // dialog runs the same events to render its pages, and printing from it runs them
                // again.
                m_printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
                m_printDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(printDoc_EndPrint);

                if (rbTypeImg.Checked)
                {
                    m_printDoc.Print();
                }
                else
                {
                    // The handlers are detached on both dialog outcomes once the preview closes.
                    if (printPreviewDialog.ShowDialog() != DialogResult.OK)
                    {
                        this.m_printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
                        this.m_printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
                        this.m_printDoc.EndPrint -= new System.Drawing.Printing.PrintEventHandler(this.printDoc_EndPrint);
                        return;
                    }

                    this.m_printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
                    this.m_printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
                    this.m_printDoc.EndPrint -= new System.Drawing.Printing.PrintEventHandler(this.printDoc_EndPrint);
               }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        void printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            InitPrintVals();
        }

        /// <summary>
        /// Draws one page: the title and three info lines, the grey column header, then data rows
        /// from m_nCurRpt onward. When the page fills or the range ends, it adds the subtotal row,
        /// and the grand-total row if the last row was reached. It then sets HasMorePages.
        /// </summary>
        void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // The cursor and unit width are recomputed from this page's margin bounds on every
                // call.
                nTop = e.MarginBounds.Top;
                nLeft = e.MarginBounds.Left;

                nUnit = e.MarginBounds.Width / 40.00f;

                nTitleHeight = e.Graphics.MeasureString(m_strTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Height;
                nTitleWidth = e.Graphics.MeasureString(m_strTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Width;
                // The title is centred by hand: left edge = margin left + (margin width − title
                // width) / 2.
                e.Graphics.DrawString(m_strTitle, m_ftTitle, Brushes.Black, e.MarginBounds.Left + ((e.MarginBounds.Width - nTitleWidth) / 2.0f), nTop) ;

                nTop += nTitleHeight + nGap1;

                // Each info line has a 4-unit label cell and a 12-unit value cell, drawn in
                // 28-unit-high rectangles.
                e.Graphics.DrawString("사  업  코  드:", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28), m_sfLeft);
                nLeft = nLeft + nUnit * 4;
                e.Graphics.DrawString(m_strSelBizCode, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 12, 28), m_sfLeft);

                nTop += nGap1;
                nLeft = e.MarginBounds.Left;

                e.Graphics.DrawString("사     업    명:", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28), m_sfLeft);
                nLeft = nLeft + nUnit * 4;
                e.Graphics.DrawString(m_strBizName, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 12, 28), m_sfLeft);

                nTop += nGap1;
                nLeft = e.MarginBounds.Left;

                e.Graphics.DrawString("발     주    처:", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28), m_sfLeft);
                nLeft = nLeft + nUnit * 4;
                e.Graphics.DrawString(m_strOrderer, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 12, 28), m_sfLeft);
                nTop += nCellHeight;
                nLeft = e.MarginBounds.Left;

                // Header cells use the same widths as the data cells below them, so the columns
                // line up.
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                e.Graphics.DrawString("보고서번호", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 5;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                e.Graphics.DrawString("관로번호", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 4;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                e.Graphics.DrawString("매설년수", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 4;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("규격", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("시작맨홀#", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("끝맨홀#", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("연장거리", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("주행거리", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("미주행거리", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
                e.Graphics.DrawString("비고", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 9, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 9;


                nTop += nCellHeight;
                nLeft = e.MarginBounds.Left;
                // At least one row is drawn on every page, whatever space is left, so each call
                // advances the cursor.
                while (true)
                {
                    // The unrun distance is 연장 minus 총주행거리; for example 120.5 and 100 give 20.5,
                    // shown as "20.50m". A DBNull in either cell makes Convert.ToSingle throw, and
                    // the catch below reports it.
                    m_nLength = Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]);
                    m_nSLength = Convert.ToSingle(this.m_dtRpt.Rows[m_nCurRpt]["총주행거리"]);
                    m_nUSLength = m_nLength - m_nSLength;
                    // Each row is added to both the page subtotal and the grand total.
                    m_nLengthSum = m_nLengthSum + m_nLength;
                    m_nSLengthSum = m_nSLengthSum + m_nSLength;
                    m_nUSLengthSum = m_nUSLengthSum + m_nUSLength;
                    m_nLengthSum2 = m_nLengthSum2 + m_nLength;
                    m_nSLengthSum2 = m_nSLengthSum2 + m_nSLength;
                    m_nUSLengthSum2 = m_nUSLengthSum2 + m_nUSLength;

                    string m_nLength2 = string.Format("{0:N2}", m_nLength) + "m";
                    string m_nSLength2 = string.Format("{0:N2}", m_nSLength) + "m";
                    string m_nUSLength2 = string.Format("{0:N2}", m_nUSLength) + "m";

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, 28), m_sfLeft);
                    nLeft = nLeft + nUnit * 5;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28), m_sfLeft);
                    nLeft = nLeft + nUnit * 4;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["도엽번호"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28), m_sfLeft);
                    nLeft = nLeft + nUnit * 4;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["규격"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfLeft);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfLeft);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호2"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfLeft);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_nLength2, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_nSLength2.ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_nUSLength2.ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["비고"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 9, 28), m_sfLeft);

                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    // The loop stops after the row just drawn when the next position plus the
                    // reserved gap would pass the bottom margin, or when the range end has been
                    // drawn; with a bottom of 780, a cursor of 720 gives 784 and stops. m_nCurRpt
                    // is left on the drawn row, not the next one.
                    if ((nTop + m_nMarginBottomGap > e.MarginBounds.Bottom) || (m_nCurRpt == m_nRptEnd))
                    {
                        break;
                    }
                    else
                    {
                        m_nCurRpt++;
                    }
                }

                DrawPageFooter(e);

                // The subtotal row starts where the last data row ended. Its label spans 22 units,
                // the first six columns, so the three sums sit under their length columns.
                string strLengthSum = string.Format("{0:N2}", m_nLengthSum)+"m";
                string strSLengthSum = string.Format("{0:N2}", m_nSLengthSum) + "m";
                string strUSLengthSum = string.Format("{0:N2}", m_nUSLengthSum) + "m";

                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                e.Graphics.DrawString("소 계", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, 28), m_sfCenter);
                nLeft = nLeft + nUnit * 22;

                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString(strLengthSum.ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString(strSLengthSum.ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString(strUSLengthSum.ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                nLeft = nLeft + nUnit * 3;

                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);

                // The grand-total row is added only on the page where the cursor reached the
                // inclusive end index.
                if(m_nCurRpt == m_nRptEnd)
                {
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;
                    
                    string m_nLengthSum3 = string.Format("{0:N2}", m_nLengthSum2)+"m";
                    string m_nSLengthSum3 = string.Format("{0:N2}", m_nSLengthSum2) + "m";
                    string m_nUSLengthSum3 = string.Format("{0:N2}", m_nUSLengthSum2) + "m";

                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                    e.Graphics.DrawString("합 계", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, 28), m_sfCenter);
                    nLeft = nLeft + nUnit * 22;

                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_nLengthSum3, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_nSLengthSum3.ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_nUSLengthSum3.ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28), m_sfNumeric);
                    nLeft = nLeft + nUnit * 3;

                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
                }

                DrawPageFooter(e);

                // When rows remain, the page subtotal is cleared and the cursor moves past the
                // last drawn row. HasMorePages then makes PrintDocument call this handler again
                // for the next page.
                if (m_nCurRpt < m_nRptEnd)
                {
                    m_nLengthSum = 0.0f;
                    m_nSLengthSum = 0.0f;
                    m_nUSLengthSum = 0.0f;
                    m_nCurRpt++;
                    m_nCurPage++;
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After an image export, the file folder opens in the shell. The folder opened is
        /// Constant.OutputFolder, the parent of the label subfolder the files were written to.
        /// </summary>
        void printDoc_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (this.rbTypeImg.Checked)
                System.Diagnostics.Process.Start(Constant.OutputFolder);
        }

        /// <summary>
        /// Draws the one-based page number centred across the margin width, 4 units below the
        /// bottom margin (Top + Height is the margin bottom).
        /// </summary>
        private void DrawPageFooter(PrintPageEventArgs e)
        {
            string strPage = (this.m_nCurPage + 1).ToString();

            e.Graphics.DrawString(
                strPage
                , m_ftFore
                , Brushes.Black
                , (e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(strPage, new Font(m_ftFore, FontStyle.Regular), (e.MarginBounds.Width)).Width) / 2.0f)//센터정렬
                , (e.MarginBounds.Top + e.MarginBounds.Height + 4)
                );
        }

        #endregion
        #endregion

        #region "events"

        void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL("http://www.manual-site.example/help/PrintComm.html");
        }

        /// <summary>
        /// When the dialog is confirmed, it replaces m_ftFore, the font used for the info lines,
        /// table cells, totals and page number. Cancelling keeps the current font.
        /// </summary>
        void btnSelFontFore_Click(object sender, EventArgs e)
        {
            FontDialog frmft = new FontDialog();

            frmft.ShowColor = true;
            frmft.Font = m_ftFore;

            if (frmft.ShowDialog() != DialogResult.OK)
                return;

            m_ftFore = frmft.Font;
        }

        /// <summary>
        /// The combo's index reads the matching m_dtBiz row, because the combo is bound to that
        /// table in order. It then reloads the CD range combos for the new project.
        /// </summary>
        void cboBiz_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strSelBizCode = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString();
            RefreshCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the designer layout and wires the Load event, the cboBiz selection change, the
        /// toolbar buttons and the preview, printer and page setup buttons to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.nmJpegQuality = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nmImgScale = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboImgType = new System.Windows.Forms.ComboBox();
            this.rbTypeImg = new System.Windows.Forms.RadioButton();
            this.rbTypePrinter = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.btnPreview = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.btnPrintPage = new System.Windows.Forms.Button();
            this.btnSetupPage = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboEnd);
            this.groupBox1.Controls.Add(this.cboStart);
            this.groupBox1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox1.Location = new System.Drawing.Point(13, 199);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 59);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CD라벨 번호 범위";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(228, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "끝";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "시작";
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
            this.cboEnd.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.ItemHeight = 12;
            this.cboEnd.Location = new System.Drawing.Point(251, 24);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(170, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // cboStart
            // 
            this.cboStart.BackColor = System.Drawing.Color.LightYellow;
            this.cboStart.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboStart.FormattingEnabled = true;
            this.cboStart.ItemHeight = 12;
            this.cboStart.Location = new System.Drawing.Point(54, 24);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(170, 20);
            this.cboStart.TabIndex = 0;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.nmJpegQuality);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.nmImgScale);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.cboImgType);
            this.groupBox9.Controls.Add(this.rbTypeImg);
            this.groupBox9.Controls.Add(this.rbTypePrinter);
            this.groupBox9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(13, 35);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(450, 76);
            this.groupBox9.TabIndex = 37;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "출력물 형태";
            // 
            // nmJpegQuality
            // 
            this.nmJpegQuality.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmJpegQuality.Location = new System.Drawing.Point(379, 44);
            this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmJpegQuality.Name = "nmJpegQuality";
            this.nmJpegQuality.Size = new System.Drawing.Size(50, 20);
            this.nmJpegQuality.TabIndex = 8;
            this.nmJpegQuality.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(312, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Jpeg 화질";
            // 
            // nmImgScale
            // 
            this.nmImgScale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmImgScale.Location = new System.Drawing.Point(228, 44);
            this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nmImgScale.Name = "nmImgScale";
            this.nmImgScale.Size = new System.Drawing.Size(50, 20);
            this.nmImgScale.TabIndex = 6;
            this.nmImgScale.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(280, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "(%)";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(150, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "이미지 크기";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(312, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "(파일포맷 선택)";
            // 
            // cboImgType
            // 
            this.cboImgType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImgType.FormattingEnabled = true;
            this.cboImgType.Location = new System.Drawing.Point(228, 19);
            this.cboImgType.Name = "cboImgType";
            this.cboImgType.Size = new System.Drawing.Size(80, 22);
            this.cboImgType.TabIndex = 2;
            // 
            // rbTypeImg
            // 
            this.rbTypeImg.AutoSize = true;
            this.rbTypeImg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypeImg.Location = new System.Drawing.Point(130, 21);
            this.rbTypeImg.Name = "rbTypeImg";
            this.rbTypeImg.Size = new System.Drawing.Size(94, 18);
            this.rbTypeImg.TabIndex = 1;
            this.rbTypeImg.TabStop = true;
            this.rbTypeImg.Text = "이미지 파일";
            this.rbTypeImg.UseVisualStyleBackColor = true;
            // 
            // rbTypePrinter
            // 
            this.rbTypePrinter.AutoSize = true;
            this.rbTypePrinter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypePrinter.Location = new System.Drawing.Point(27, 21);
            this.rbTypePrinter.Name = "rbTypePrinter";
            this.rbTypePrinter.Size = new System.Drawing.Size(94, 18);
            this.rbTypePrinter.TabIndex = 0;
            this.rbTypePrinter.TabStop = true;
            this.rbTypePrinter.Text = "프린터 출력";
            this.rbTypePrinter.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboBiz);
            this.groupBox2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(13, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 60);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "사업코드 선택";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(28, 24);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(180, 21);
            this.cboBiz.TabIndex = 20;
            this.cboBiz.SelectedIndexChanged += new System.EventHandler(this.cboBiz_SelectedIndexChanged);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.Sienna;
            this.btnPreview.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPreview.ForeColor = System.Drawing.Color.White;
            this.btnPreview.Location = new System.Drawing.Point(286, 129);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(177, 26);
            this.btnPreview.TabIndex = 33;
            this.btnPreview.Text = "미리보기/인쇄";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsbHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(475, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.Location = new System.Drawing.Point(285, 162);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new System.Drawing.Size(89, 22);
            this.btnPrintPage.TabIndex = 36;
            this.btnPrintPage.Text = "프린터설정";
            this.btnPrintPage.UseVisualStyleBackColor = true;
            this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.Location = new System.Drawing.Point(376, 162);
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.Size = new System.Drawing.Size(87, 22);
            this.btnSetupPage.TabIndex = 35;
            this.btnSetupPage.Text = "페이지설정";
            this.btnSetupPage.UseVisualStyleBackColor = true;
            this.btnSetupPage.Click += new System.EventHandler(this.btnSetupPage_Click);
            // 
            // FrmPrintCDDescript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(475, 276);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnPrintPage);
            this.Controls.Add(this.btnSetupPage);
            this.MaximizeBox = false;
            this.Name = "FrmPrintCDDescript";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CD-ROM 보고 명세표";
            this.Load += new System.EventHandler(this.FrmPrintCDDescript_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
