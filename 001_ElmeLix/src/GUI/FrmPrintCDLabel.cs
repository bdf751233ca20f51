/*
 * Builds a form that prints CD labels for the reports of one business code, either to a printer
 * through a preview dialog or to image files through a file print controller. On load, the form
 * sets up the shared printer and page settings, then the fonts and string formats. It then fills
 * the business combo from 사업정보 and the start and end combos with the 보고서정보 rows of the chosen
 * code. Clicking preview builds a fresh PrintDocument and wires BeginPrint, PrintPage and
 * EndPrint. BeginPrint copies the chosen range into the m_nCurRpt/m_nRptEnd cursor, PrintPage
 * draws the labels two per row and advances that cursor across pages, and EndPrint opens the
 * output folder after an image export.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using fenriza.daolib.core;

using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Apps;
using ElmeLix.Properties;

namespace ElmeLix.GUI
{
    public partial class FrmPrintCDLabel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created once in InitPrinter and shared by the printer and page setup dialogs and every
        /// PrintDocument, so choices made in those dialogs carry over to later previews.
        /// </summary>
        private PrinterSettings m_printerSettings;
        private PageSettings m_pageSettings;

        /// <summary>
        /// Replaced on each preview click; the print handlers are attached to the new instance only
        /// for the length of that click.
        /// </summary>
        private PrintDocument m_printDoc;

        /// <summary>
        /// Rows of 사업정보 bound to cboBiz; a combo index is used directly as a row index here, so the
        /// combo must not be sorted apart from the table.
        /// </summary>
        private DataTable m_dtBiz;
        /// <summary>
        /// Rows of 보고서정보 for the chosen business, in the same order as the items of cboStart and
        /// cboEnd, so their SelectedIndex values double as row indices during printing.
        /// </summary>
        private DataTable m_dtRpt;

        /// <summary>
        /// Business code last chosen, plus the 사업명 and 발주처 that InitPrintVals copies from the
        /// selected business row for every label.
        /// </summary>
        private string m_strSelBizCode = "";
        private string m_strBizName = "";
        private string m_strOrderer = "";
        private string m_strTitle = "하수관거 현황 조사 보고서";

        /// <summary>
        /// Drawing cursor shared by the whole PrintPage body; nTop and nLeft walk across the page
        /// and nUnit is one fortieth of the printable width.
        /// </summary>
        private float nTop;
        private float nLeft;
        private float nUnit;

        /// <summary>
        /// Current and last row of m_dtRpt to print, set in BeginPrint from the two range combos;
        /// PrintPage advances m_nCurRpt and keeps it across pages.
        /// </summary>
        private int m_nCurRpt;
        private int m_nRptEnd;
        private int m_nRptCnt;

        /// <summary>
        /// Export formats; their names fill cboImgType and a name is matched back to its
        /// ImageFormat when exporting.
        /// </summary>
        private PrintControllerFormat[] m_formats = PrintControllerFormat.Formats;

        /// <summary>
        /// nGap1 is the 20 mm left and right margin; nGap2 is the vertical gap splitting each label
        /// into an upper and a lower block; nGap3 is the horizontal gap between the two labels of a
        /// row.
        /// </summary>
        private const float nGap1 = 20f;
        private const float nGap2 = 16f;
        private const float nGap3 = 60f;
        /// <summary>
        /// Row height of each label cell, and also the label width in nUnit steps, so a label is 18
        /// of the 40 units of the printable width.
        /// </summary>
        private const float nCellHeight = 18f;

        /// <summary>
        /// Zero-based page index; DrawPageFooter prints it plus one.
        /// </summary>
        private int m_nCurPage;

        /// <summary>
        /// m_ftFore prints the page number, m_ftForeb the label heading and m_ftFores every cell.
        /// </summary>
        private Font m_ftFore;
        private Font m_ftForeb;
        private Font m_ftFores;

        /// <summary>
        /// Dotted pen for the line drawn inside the gap between the upper and lower block of a
        /// label.
        /// </summary>
        private Pen m_penGap;

        /// <summary>
        /// Alignment presets built once in InitControlVals; the labels use m_sfCenter for captions
        /// and m_sfLeft for values, and both keep text on one line.
        /// </summary>
        private StringFormat m_sfCenter;
        private StringFormat m_sfCenterTop;
        private StringFormat m_sfLeft;
        private StringFormat m_sfLeftTop;
        private StringFormat m_sfNumeric;

        public FrmPrintCDLabel()
        {
            InitializeComponent();
        }

        private void FrmPrintCDLabel_Load(object sender, EventArgs e)
        {
            // The order matters: the settings must exist before any dialog uses them, and the
            // fonts and formats before any page is drawn. The business combo then fills the range
            // combos, and InitControls last picks the output mode and the default format.
            InitPrinter();
            InitControlVals();
            InitCboBiz();
            InitControls();
        }

        private void InitControlVals()
        {
            // Fonts are created once per form; btnSelFontFore_Click can replace m_ftFore with a
            // user choice.
            m_ftFore = new Font("굴림", 9.0f, FontStyle.Regular, GraphicsUnit.Point);
            m_ftForeb = new Font("굴림", 9.0f, FontStyle.Bold, GraphicsUnit.Point);
            m_ftFores = new Font("돋움", 8.0f, FontStyle.Regular, GraphicsUnit.Point);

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

            // One-point black pen made dotted; only the separator line inside each label uses it.
            m_penGap = new Pen(Color.Black, 1.0f);
            m_penGap.DashStyle = DashStyle.Dot;
        }

        private void InitCboBiz()
        {
            // Loads every business row; the combo then lists 사업코드 as both the shown text and the
            // value.
            OleGate dbHelper = OleGate.Instance(Constant.Provider,
                Constant.DataSource);
            m_dtBiz = dbHelper.ExecuteQueryTable("사업정보",
                DBHelper.dicColsString["사업정보"], "", 0, "");

            // The SelectedIndexChanged handler is already wired by the designer, so binding the
            // source and setting SelectedIndex can also run it; m_dtBiz is assigned first so the
            // handler can read it.
            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = "사업코드";
            cboBiz.ValueMember = "사업코드";

            // On an empty table nothing is selected, the range combos stay empty and the preview
            // click refuses to print.
            if (cboBiz.Items.Count > 0)
            {
                // The last business row is preselected, and its code fills the range combos.
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;

                m_strSelBizCode = m_dtBiz.Rows[cboBiz.SelectedIndex]
                    ["사업코드"].ToString();

                RefreshCboRpt(m_strSelBizCode);
            }
        }

        /// <summary>
        /// Reloads the start and end combos for one business code; clearing them first means a code
        /// with no usable rows leaves both empty.
        /// </summary>
        private void RefreshCboRpt(string FKCode)
        {
            this.cboStart.Items.Clear();
            this.cboStart.Text = "";
            this.cboEnd.Items.Clear();
            this.cboEnd.Text = "";

            // Single quotes in the code are doubled inside the SQL literal, and a null code
            // becomes an empty string. Rows whose CD번호 is empty are excluded, so every listed
            // report has a CD number to show.
            string sWhere = "WHERE 사업코드='" + (FKCode ?? "").Replace("'", "''")
                + "' AND CD번호<>''";
            m_dtRpt = OleGate.Instance(Constant.Provider,
                    Constant.DataSource).ExecuteQueryTable("보고서정보",
                    DBHelper.dicColsString["보고서정보"], sWhere, 
                    1, "");

            // The combos stay cleared when no rows match, and btnPreview_Click then stops on
            // SelectedIndex -1.
            if (m_dtRpt.Rows.Count < 1) return;       // 표시할 데이터가 없으면 리턴

            // Both combos get every row in table order, so the index chosen in either combo is the
            // row index PrintPage later reads.
            foreach (DataRow drRpt in m_dtRpt.Rows)
                this.cboStart.Items.Add(drRpt["CD번호"]);

            foreach (DataRow drRpt in m_dtRpt.Rows)
                this.cboEnd.Items.Add(drRpt["CD번호"]);

            // Defaults to the whole range: first row as start, last row as end. With 5 rows, start
            // is 0 and end is 4.
            this.cboStart.SelectedIndex = 0;
            this.cboEnd.SelectedIndex = this.cboEnd.Items.Count - 1;
        }

        private void InitPrintGVals()
        {
        }

        /// <summary>
        /// Runs from BeginPrint, so each pass over the document starts again at the chosen start
        /// row and page 0. This matters because the preview renders the document and a print from
        /// the preview runs the pages again.
        /// </summary>
        private void InitPrintVals()
        {
            m_nCurRpt = this.cboStart.SelectedIndex;
            m_nRptEnd = this.cboEnd.SelectedIndex;
            // Counts the inclusive range: start 2 and end 5 give 4 labels.
            m_nRptCnt = m_nRptEnd - m_nCurRpt + 1;
            m_nCurPage = 0;
            // Business name and orderer come from the selected business row and are the same on
            // every label of the job.
            m_strBizName = m_dtBiz.Rows[this.cboBiz.SelectedIndex]
                ["사업명"].ToString();
            m_strOrderer = m_dtBiz.Rows[this.cboBiz.SelectedIndex]
                ["발주처"].ToString();
        }

        private void InitControls()
        {
            // Printer output is the default mode each time the form opens.
            this.rbTypePrinter.Checked = true;
            this.rbTypeImg.Checked = false;

            // The format combo lists the names from m_formats in their order, so a name maps back
            // to its ImageFormat in btnPreview_Click.
            foreach (PrintControllerFormat format in m_formats)
            {
                cboImgType.Items.Add(format.Name);
            }

            // Preselects the last item whose name is jpeg in any letter case; if none matches,
            // nothing is selected and an image export stops with a message.
            for (int i = 0; i < cboImgType.Items.Count; i++)
            {
                if (cboImgType.Items[i].ToString().ToLower() == "jpeg")
                {
                    cboImgType.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Builds the shared printer and page settings: default printer, portrait, A4 if the
        /// printer lists it, and fixed margins.
        /// </summary>
        private void InitPrinter()
        {
            m_printerSettings = new PrinterSettings();
            m_pageSettings = new PageSettings();
            m_pageSettings.PrinterSettings = m_printerSettings;
            m_pageSettings.Landscape = false;

            // Takes the first paper whose name is exactly A4; if none matches, the printer's
            // default paper stays.
            for (int i = 0; i < m_printerSettings.PaperSizes.Count; i++)
            {
                if (m_printerSettings.PaperSizes[i].PaperName.ToString() == "A4")
                {
                    m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
                    break;
                }
            }

            // The margin values are millimetres; left and right end up with the 20 value, top and
            // bottom with the 12.7 value.
            float nTopMargin = nGap1;
            float nLMargin = nGap1;
            float nBottomMargin = 12.7f;
            float nRightMargin = 12.7f;

            // Multiplying by 100 gives hundredths of an inch, the unit PageSettings.Margins uses,
            // and Convert.ToInt32 rounds to the nearest whole value.
            m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.
                MillimeterToInch(nTopMargin) * 100);
            m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.
                MillimeterToInch(nLMargin) * 100);
            m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.
                MillimeterToInch(nBottomMargin) * 100);
            m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.
                MillimeterToInch(nRightMargin) * 100);
        }

        private void btnPrintPage_Click(object sender, System.EventArgs e)
        {
            // The dialog edits the shared m_printerSettings in place, so a printer chosen here is
            // used by every later preview or export.
            new PrintDialog()
            {
                PrinterSettings = m_printerSettings
            }.ShowDialog();
        }

        private void btnSetupPage_Click(object sender, System.EventArgs e)
        {
            // Works on the same shared objects as the printer dialog, and shows sizes in
            // millimetres through EnableMetric.
            new PageSetupDialog
            {
                EnableMetric = true,
                PrinterSettings = m_printerSettings,
                PageSettings = m_pageSettings
            }.ShowDialog();
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            // Both ends of the range must be chosen; they stay at -1 when the chosen business has
            // no reports with a CD number.
            if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
            {
                MessageBox.Show("출력할 시작CD번호와 끝CD번호를 설정하셔야 합니다.", "확인",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The combos hold the same rows in the same order, so comparing indices compares row
            // positions. Start 3 with end 1 is refused, which keeps m_nCurRpt at or below
            // m_nRptEnd in PrintPage.
            if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
            {
                MessageBox.Show("끝CD번호 순서는 시작CD번호 순서보다 크거나 같아야 합니다.", "확인",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                InitPrintGVals();

                m_printDoc = new PrintDocument();

                // In image mode the document gets a file print controller, wrapped in the standard
                // status dialog, in place of the default printer controller.
                if (rbTypeImg.Checked)
                {
                    if (cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }

                    // Files go to a label subfolder of Constant.OutputFolder.
                    string formatName = cboImgType.SelectedItem.ToString();
                    string outputFolder = Constant.OutputFolder + "\\label";
                    // The scale box allows 25 to 100, so the scale is 0.25 to 1.0; 50 gives 0.5.
                    // The quality box allows 50 to 100 and passes through unchanged.
                    float imgScale = Convert.ToSingle(nmImgScale.Value) / 100;
                    long jpegQuality = Convert.ToInt64(nmJpegQuality.Value);
                    ImageFormat format = null;
                    // Maps the chosen name back to its ImageFormat; the names come from m_formats,
                    // so a selected name finds a match, and a later duplicate name would win.
                    foreach (PrintControllerFormat f in m_formats)
                    {
                        if (f.Name == formatName)
                        {
                            format = f.Format;
                        }
                    }

                    PrintController printController =
                        new PrintControllerFile(this, format,
                        imgScale, jpegQuality, outputFolder);

                    m_printDoc.PrintController =
                        new PrintControllerWithStatusDialog(
                        printController, "Exporting");
                }

                // Both settings are created in InitPrinter, so these tests pass once the form has
                // loaded.
                if (m_printerSettings != null)
                    m_printDoc.PrinterSettings = m_printerSettings;

                if (m_pageSettings != null)
                    m_printDoc.DefaultPageSettings = m_pageSettings;

                // Built every time but shown only in printer mode; image mode prints straight away
                // without a preview.
                PrintPreviewDialog pView = new PrintPreviewDialog();
                pView.StartPosition = FormStartPosition.CenterScreen;
                pView.Width = 700;
                pView.Height = 700;
                pView.PrintPreviewControl.Zoom = 1D;
                pView.Document = m_printDoc;

                // Handlers are attached after the document is assigned but before printing or
                // preview starts, so BeginPrint resets the cursor before the first page.
                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                m_printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);

                if (rbTypeImg.Checked)
                {
                    // Runs the whole job through the file controller; EndPrint then opens the
                    // output folder.
                    m_printDoc.Print();
                }
                else
                {
                    // The preview renders every page; printing from the preview runs the events
                    // again, and BeginPrint resets the cursor for that pass.
                    DialogResult result = pView.ShowDialog();
                    if (result != DialogResult.OK)
                    {
                        // The handlers are detached on both outcomes, since the document is
                        // replaced on the next click anyway.
                        m_printDoc.BeginPrint -= new PrintEventHandler(printDoc_BeginPrint);
                        m_printDoc.PrintPage -= new PrintPageEventHandler(printDoc_PrintPage);
                        m_printDoc.EndPrint -= new PrintEventHandler(printDoc_EndPrint);
                        return;  
                    }
                    m_printDoc.BeginPrint -= new PrintEventHandler(printDoc_BeginPrint);
                    m_printDoc.PrintPage -= new PrintPageEventHandler(printDoc_PrintPage);
                    m_printDoc.EndPrint -= new PrintEventHandler(printDoc_EndPrint);
                }

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            InitPrintVals();
        }

        /// <summary>
        /// Draws labels two per row, left then right, from m_nCurRpt to m_nRptEnd. It sets
        /// HasMorePages when the next pair does not fit. An exception shows a message and ends the
        /// job, because HasMorePages is then left false. A 조사일자 that is not a DateTime is
        /// drawn as an empty date.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // Set only when a pair has been drawn, another report remains and the next pair
                // does not fit; the footer and HasMorePages then use it.
                bool bMorePages = false;

                // Each page restarts the cursor at the top-left of the margin box. The width
                // splits into 40 units: if MarginBounds.Width is 670, nUnit is 16.75 and each
                // 18-unit label is 301.5 wide.
                nTop = e.MarginBounds.Top;
                nLeft = e.MarginBounds.Left;
                nUnit = e.MarginBounds.Width / 40f;

                // Each pass draws a left label and, if rows remain, a right label beside it, then
                // moves down one label row. The loop ends at the last report or when the page is
                // full.
                while (true)
                {
                    // 레이블 인쇄 시작
                    e.Graphics.FillRectangle(Brushes.DarkBlue,
                        new RectangleF(nLeft, nTop, nUnit * nCellHeight, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * nCellHeight, nCellHeight);
                    e.Graphics.DrawString("관내 T.V-CAMERA 조사",
                        m_ftForeb, Brushes.White,
                        new RectangleF(nLeft, nTop, nUnit * nCellHeight, nCellHeight + 4),
                        m_sfCenter);
                    // Each row adds nCellHeight, and nLeft returns to the left margin before the
                    // next row.
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("사 업 명",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    // Caption cells take 3 units. A wide value cell takes 15, and two
                    // caption-value pairs take 3+6+3+6, so every row spans the same 18 units.
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_strBizName,
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                        m_sfLeft);
                    // Rows from here on mix business values from m_strBizName and m_strOrderer
                    // with per-report columns of the m_dtRpt row at m_nCurRpt.
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("발 주 처",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_strOrderer,
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                        m_sfLeft);
                    nLeft = nLeft + nUnit * 6;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("시 공 자",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                        ["시공자"].ToString(),
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                        m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("조사지역",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                        ["지번"].ToString(),
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                        m_sfLeft);
                    nTop += nCellHeight;

                    // The 16-unit gap splits the label into an upper and a lower block; the dotted
                    // line sits 8 units above the lower block, in the middle of that gap.
                    nTop += nGap2;
                    nLeft = e.MarginBounds.Left;
                    e.Graphics.DrawLine(m_penGap, nLeft, nTop - 8,
                        nLeft + nUnit * nCellHeight, nTop - 8);

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("처리구역",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                        ["처리구역"].ToString(),
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                        m_sfLeft);
                    nLeft = nLeft + nUnit * 6;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수구역",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수구역"].ToString(),
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                        m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수분구",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                        ["배수분구"].ToString(),
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                        m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("공사개요",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                        ["조사목적"].ToString(),
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                        m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("조사일자",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 15, nCellHeight);
                    // A value that is not a DateTime, such as DBNull, prints as an empty cell.
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["조사일자"] is DateTime ?
                        ((DateTime)m_dtRpt.Rows[m_nCurRpt]["조사일자"]).ToShortDateString() : "",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                        m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("CD번호",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["CD번호"].ToString(),
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                        m_sfLeft);
                    nLeft = nLeft + nUnit * 6;

                    e.Graphics.FillRectangle(Brushes.LightBlue,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수방식",
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                        m_sfCenter);
                    nLeft = nLeft + nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                        ["배수방식"].ToString(),
                        m_ftFores, Brushes.Black,
                        new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                        m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    // The closing dark bar is drawn but nTop is not advanced past it, so nTop ends
                    // 178 below the label top: 4 upper rows of 18 are 72, the 16 gap makes 88, and
                    // 5 lower rows bring it to 178.
                    e.Graphics.FillRectangle(Brushes.DarkBlue,
                        new RectangleF(nLeft, nTop, nUnit * nCellHeight, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black,
                        nLeft, nTop, nUnit * nCellHeight, nCellHeight);
                    // 레이블 인쇄 끝

                    if (m_nCurRpt == m_nRptEnd)
                    {
                        break;
                    }
                    else
                    {
                        // Moves to the next report for the right-hand label; subtracting 178
                        // returns nTop to the top of the label just drawn.
                        m_nCurRpt++;

                        // Start Second Report Label
                        nTop -= 178.0F;
                        // The right label starts 18 units plus the 60 gap after the left margin;
                        // with nUnit 16.75 that is 361.5 in, and it ends at 663 within a 670
                        // width.
                        nLeft = e.MarginBounds.Left + nUnit *
                            nCellHeight + nGap3;
                        e.Graphics.FillRectangle(Brushes.DarkBlue,
                            new RectangleF(nLeft, nTop, nUnit * nCellHeight, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * nCellHeight, nCellHeight);
                        e.Graphics.DrawString("관내 T.V-CAMERA 조사",
                            m_ftForeb, Brushes.White,
                            new RectangleF(nLeft, nTop, nUnit * nCellHeight,
                            nCellHeight + 4), m_sfCenter);
                        nTop += nCellHeight;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("사 업 명",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 15, nCellHeight);
                        e.Graphics.DrawString(m_strBizName,
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                            m_sfLeft);
                        nTop += nCellHeight;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("발 주 처",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 6, nCellHeight);
                        e.Graphics.DrawString(m_strOrderer,
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                            m_sfLeft);
                        nLeft = nLeft + nUnit * 6;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("시 공 자",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 6, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                            ["시공자"].ToString(),
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                            m_sfLeft);
                        nTop += nCellHeight;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("조사지역",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 15, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                            ["지번"].ToString(),
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4), 
                            m_sfLeft);
                        nTop += nCellHeight;

                        nTop += nGap2;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;
                        e.Graphics.DrawLine(m_penGap, nLeft, nTop - 8,
                            nLeft + nUnit * nCellHeight, nTop - 8);

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("처리구역",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 6, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                            ["처리구역"].ToString(),
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                            m_sfLeft);
                        nLeft = nLeft + nUnit * 6;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("배수구역",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 6, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수구역"].ToString(),
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 6,
                            nCellHeight + 4), m_sfLeft);
                        nTop += nCellHeight;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("배수분구",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 15, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                            ["배수분구"].ToString(),
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                            m_sfLeft);
                        nTop += nCellHeight;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("공사개요",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 15, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                            ["조사목적"].ToString(),
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                            m_sfLeft);
                        nTop += nCellHeight;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("조사일자",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 15, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["조사일자"] is DateTime ?
                            ((DateTime)m_dtRpt.Rows[m_nCurRpt]["조사일자"]).ToShortDateString() : "",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 15, nCellHeight + 4),
                            m_sfLeft);
                        nTop += nCellHeight;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("CD번호",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 6, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                            ["CD번호"].ToString(),
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                            m_sfLeft);
                        nLeft = nLeft + nUnit * 6;

                        e.Graphics.FillRectangle(Brushes.LightBlue,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 3, nCellHeight);
                        e.Graphics.DrawString("배수방식",
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4),
                            m_sfCenter);
                        nLeft = nLeft + nUnit * 3;
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * 6, nCellHeight);
                        e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]
                            ["배수방식"].ToString(),
                            m_ftFores, Brushes.Black,
                            new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4),
                            m_sfLeft);
                        nTop += nCellHeight;
                        nLeft = e.MarginBounds.Left + nUnit * nCellHeight + nGap3;

                        e.Graphics.FillRectangle(Brushes.DarkBlue,
                            new RectangleF(nLeft, nTop, nUnit * nCellHeight,
                            nCellHeight));
                        e.Graphics.DrawRectangle(Pens.Black,
                            nLeft, nTop, nUnit * nCellHeight, nCellHeight);

                        // From 178 below the row top, adding 38 puts the next row 216 below the
                        // previous one: a 196-high label (178 plus the 18 bar) and a 20 gap.
                        nTop += 38.0F;
                        nLeft = e.MarginBounds.Left;

                        // When the right label was the last report, the loop ends with bMorePages
                        // false and the job finishes after this page.
                        if (m_nCurRpt == m_nRptEnd)
                            break;

                        // The index moves past the report just drawn before the fit test, so a new
                        // page begins with the next unprinted report.
                        m_nCurRpt++;

                        // The test uses 180 plus 16, the full 196 height of a label, so a pair is
                        // started only if it fits above the bottom margin. The test runs only
                        // after a right label, so the first pair on a page is always drawn.
                        if ((nTop + 180.0F + nGap2) > e.MarginBounds.Bottom)
                        {
                            bMorePages = true;
                            break;
                        }
                    }
                }

                // Draws the page number for the page just filled, before m_nCurPage moves on.
                DrawPageFooter(e);

                if (bMorePages)
                {
                    // The counter is reset only in BeginPrint, so pages number 1, 2, 3 across one
                    // pass.
                    m_nCurPage++;
                    e.HasMorePages = true;
                }
                else
                    e.HasMorePages = false;

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// In image mode this opens Constant.OutputFolder, the parent of the label subfolder the
        /// files were sent to.
        /// </summary>
        private void printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            if (rbTypeImg.Checked)
            {
                System.Diagnostics.Process.Start(Constant.OutputFolder);
            }
        }

        private void DrawPageFooter(PrintPageEventArgs e)
        {
            // Centres the page number under the bottom margin: with a width of 670 and a text
            // width of 10, x is Left plus 330 and y is 4 below MarginBounds.Bottom.
            string sPage = (m_nCurPage + 1).ToString();

            e.Graphics.DrawString(sPage, m_ftFore, Brushes.Black,
                e.MarginBounds.Left + (e.MarginBounds.Width -
                e.Graphics.MeasureString(sPage, new Font(m_ftFore, FontStyle.Regular),
                e.MarginBounds.Width).Width) / 2,
                e.MarginBounds.Top + e.MarginBounds.Height + 4);
        }

        private void tsbExit_Click(object sender, System.EventArgs e)
        {
            // Closes the form; the shared settings and any choices made in its dialogs go with it.
            this.Close();
        }

        private void tsbHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help page through Utility.NavagateURL.
            Utility.NavagateURL("http://www.helpdocs.example/help/PrintComm.html");
        }

        private void btnSelFontFore_Click(object sender, System.EventArgs e)
        {
            // Replaces m_ftFore, the page number font, only when the dialog returns OK; on cancel
            // the old font stays.
            FontDialog _fd = new FontDialog();
            _fd.ShowColor = true;
            _fd.Font = m_ftFore;
            DialogResult result = _fd.ShowDialog();
            if (result == DialogResult.OK)
                m_ftFore = _fd.Font;
            else
                return;
        }

        private void cboBiz_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reads the business row at the combo index, which matches the bound table order. It
            // then reloads the range combos, which resets start to the first report and end to the
            // last.
            m_strSelBizCode = m_dtBiz.Rows[cboBiz.SelectedIndex]
                ["사업코드"].ToString();
            RefreshCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]
                ["사업코드"].ToString());
        }
    }
}
