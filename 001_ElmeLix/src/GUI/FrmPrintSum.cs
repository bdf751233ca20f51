/*
 * Builds and prints a sewer-survey tally sheet: for a chosen project and a range of its reports,
 * it counts defect records by category and by grade A, B and C, then draws them as a wide table on
 * a printer or, through a file print controller, into image files. On load the form reads projects
 * into cboBiz and that project's reports into the start and end combo boxes, whose indexes equal
 * row indexes of m_dtRpt. A print or preview click copies the user's choices into fields, builds a
 * PrintDocument and wires three handlers: BeginPrint resets the cursor fields and runs the COUNT
 * queries, PrintPage draws one page and moves the cursors, and EndPrint opens the output folder in
 * image mode. The categories are split into chapters of columns, and the whole report range is
 * printed once per chapter, with page numbers running on across chapters.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.OleDb;
using System.IO;
using ElmeLix.Common;
using ElmeLix.Apps;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// All print state lives in instance fields: the click handlers fill the option fields,
    /// BeginPrint resets the cursor fields, and each PrintPage call reads and advances them, so
    /// every page depends on what the previous PrintPage call left behind.
    /// </summary>
    public class FrmPrintSum : Form
    {
        #region 상수정의

        /// <summary>
        /// Vertical gap left between the title and the first information line.
        /// </summary>
        const float nGap1 = 10;
        /// <summary>
        /// Row height for the information lines, header rows and report rows; the nTop -= 45 step
        /// in PrintPage equals two of these rows.
        /// </summary>
        const float nCellHeight = 22.5f;
        const float nCellHeight2 = 25;
        /// <summary>
        /// Used only as the text-box height, plus 4, in the subtotal and total rows, whose boxes
        /// are drawn with a literal height of 25.
        /// </summary>
        const float nCellHeight3 = 25;
        /// <summary>
        /// On the first chapter one of these 11 slots is the grade-total column, so 10 categories
        /// are shown; later chapters show 11. Each slot is three units wide, one unit per grade.
        /// </summary>
        const int m_nColCntForPage = 11;			// 한 표에 출력할 이상항목의 수;

        #endregion

        #region 출력 변수 정의

        private PrinterSettings m_printerSettings;
        private PageSettings m_pageSettings;
        private PrintDocument m_printDoc;

        /// <summary>
        /// Project rows; cboBiz is bound to this table, so cboBiz.SelectedIndex is used directly as
        /// a row index into it.
        /// </summary>
        private DataTable m_dtBiz = null;
        /// <summary>
        /// Reports of the selected project, filtered and ordered in BindCboRpt. Row i is the item
        /// at index i in both cboStart and cboEnd, which is why combo indexes serve as row indexes
        /// in InitPrintVals, CalculateSumData and PrintPage.
        /// </summary>
        private DataTable m_dtRpt = null;
        float nUnit;		// 인쇄시 공통으로 사용하는 단위
        float nTitleHeight;	// 인쇄시 문서의 타이틀높이
        float nTitleWidth;	// 인쇄시 문서의 타이틀폭
        float nTop;			// 인쇄시 셀의 상단 Y위치
        float nLeft;		// 인쇄시 셀의 좌측 X위치
        /// <summary>
        /// Zero-based chapter number. A chapter is one horizontal slice of the category columns;
        /// chapter 0 also carries the grade-total column and the 맨홀부/지관부/본관부 header.
        /// </summary>
        int m_nCurChapter;
        int m_nChapterCnt;	// 출력범위내에서 전체 출력 표의 수
        /// <summary>
        /// Starts at cboStart's index; within a page it stops on the last row drawn, and the step
        /// to the next row happens in PrintPage's continuation branch.
        /// </summary>
        int m_nCurRpt;		// 출력중인 보고서가 전체 범위의 몇번째인지에 대한 Vector
        int m_nRptEnd;		// 출력범위 내에서 끝 보고서번호의 Vector
        int m_nRptCnt;		// 출력범위내에서 출력대상 보고서의 합
        /// <summary>
        /// Counts pages over the whole job, across chapters; DrawPageFooter prints it plus one.
        /// </summary>
        int m_nCurPage;		// 전체 출력되는 페이지 순서
        int m_nCurPageForChapter;	// 현재챕터내에서 출력중인 페이지수
        bool m_bNewChapter = true;	// 새로운 표출력을 시작하는지
        /// <summary>
        /// Index into m_arDefectName of the first category column in the current chapter. Chapter 0
        /// starts at 0 and each chapter change adds that chapter's column count, giving 0, then 10,
        /// then 21.
        /// </summary>
        int m_nStartDefect = 0;	// 좌측에서부터 표를 출력하는 이상 항목의 순번
        /// <summary>
        /// Reset on every page from m_nColCntForPage.
        /// </summary>
        int m_nDefectCntForPage = 10;	// 시작페이지 좌측에 정보항목이 있으므로 10개만;
        /// <summary>
        /// Names of the checked categories in the order grbDefects holds its check boxes; position
        /// j here is category index j in every sum array and the value bound to the 이상항목 query
        /// parameter.
        /// </summary>
        List<string> m_arDefectName = new List<string>();

        /// <summary>
        /// Grade values sent to the query; the length, 3, fixes the grade dimension of every sum
        /// array and the three A/B/C sub-columns under each category.
        /// </summary>
        string[] m_arLevel = { "A", "B", "C" };	// 집계항목의 점수 종류

        // 집계된 데이터 저장소

        int[,,] m_arSumOfRptLevel;	// 각 보고서의 각 집계항목별 각 레벨별 합;
        /// <summary>
        /// m_arSumOfRptLevel above is indexed [report row, category, grade]; this one drops the
        /// category, so [r, k] is the sum over categories of [r, j, k]. Both are sized by the full
        /// m_dtRpt row count, so rows outside the printed range stay zero.
        /// </summary>
        int[,] m_arSumOfRptLevel2;	// 각 보고서의 각 레벨별 합;
        /// <summary>
        /// Indexed [category, grade] and summed over the reports in range; the subtotal row of each
        /// chapter prints it.
        /// </summary>
        int[,] m_arSumOfDefectLevel;	// 집계항목별 각 레벨의 합;
        /// <summary>
        /// Per-grade totals over every category and report; printed in the subtotal row under the
        /// 합계 column on chapter 0.
        /// </summary>
        int[] m_arSumOfDefectLevel2;	// 집계항목별 각 레벨의 합;
        /// <summary>
        /// Per-category totals over all grades and reports; printed in the total row and written
        /// into the lblDefect labels after the last page.
        /// </summary>
        int[] m_arSumOfDefect;			// 집계항목별 합;
        /// <summary>
        /// Grand total of every count; shown in the total row's first cell on chapter 0.
        /// </summary>
        int m_arSumOfDefect2 = 0;	// 집계항목별 합를 전부 더한 합;

        string m_strBizName;		// 출력된 사업명칭
        string m_strRptRange;		// 출력된 보고서 범위
        string m_strSearchCondition;	// 출력된 보고서검색조건
        /// <summary>
        /// "전체" means no drainage filter; any other value becomes an equality condition in
        /// BindCboRpt. It matches cboDrainType's first item, which InitControls selects.
        /// </summary>
        string m_strDrainType = "전체";
        /// <summary>
        /// Sort key for the report query: 1 orders by 보고서번호, 2 by 관로번호, and any other value adds no
        /// ORDER BY. It holds cboRptSort's index, so 0 (입력순서) leaves the order to the database.
        /// </summary>
        int m_nRptSort = 1;
        /// <summary>
        /// Space that must remain below the current position before another report row is drawn:
        /// 72.5 = one report row (22.5) + subtotal row (25) + total row (25), so when the range
        /// ends the two summary rows still fit on the same page.
        /// </summary>
        float m_nMarginBottomGap = 72.5f;
        /// <summary>
        /// Sum of 연장 over the printed range, rebuilt in InitPrintVals for each job.
        /// </summary>
        float m_nTotalDistSum = 0;
        float m_nRunDistSum = 0;
        float m_nNotRunDistSum = 0;
        /// <summary>
        /// Default title; InitControls puts it in txtTitle and InitPrintGVals reads it back
        /// trimmed.
        /// </summary>
        string m_strTitle = "하수관거 조사 집계표";

        Font m_ftTitle, m_ftFore, m_ftSmall, m_ftLogo;		// 인쇄에 사용할 폰트 기본값
        SolidBrush m_brFore, m_brCellDark;					// 인쇄에 사용할 브러시 기본값
        StringFormat m_sfCenter, m_sfLeft, m_sfNumeric;		// 출력문서내 문자열 형식

        /// <summary>
        /// Footer text; starts as Constant.CompanyName and is replaced by the txtLogoStr text at
        /// print time.
        /// </summary>
        private string m_strLogoStr;

        /// <summary>
        /// Image formats offered in cboImgType; the print handlers match the chosen name back to
        /// its ImageFormat.
        /// </summary>
        PrintControllerFormat[] m_formats = PrintControllerFormat.Formats;
        #endregion

        #region 폼 이벤트 처리 루틴

        public FrmPrintSum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: InitPrinter must create m_pageSettings before InitControls sets
        /// cboPageStyle, whose SelectedIndexChanged handler writes to it; the fonts must exist
        /// before InitControls shows their names; and m_dtBiz must be loaded before InitControls
        /// picks a project.
        /// </summary>
        private void FrmRpExamSum_Load(object sender, EventArgs e)
        {
            InitPrinter();
            InitControlVals();
            InitCboBiz();
            InitControls();
        }

        #endregion

        #region 출력전용 메소드 모음

        /// <summary>
        /// 인쇄 초기옵션 설정
        /// </summary>
        private void InitPrinter()
        {
            // Settings start from the default printer; the same objects are handed to
            // PrintDocument, PrintDialog and PageSetupDialog, so choices made in those dialogs
            // stay for later jobs.
            m_printerSettings = new PrinterSettings();
            m_pageSettings = new PageSettings();
            m_pageSettings.PrinterSettings = m_printerSettings;
            m_pageSettings.Landscape = true;

            // Takes the first paper size named exactly "A4"; if the printer lists none, the
            // default size stays.
            for (int i = 0; i < m_printerSettings.PaperSizes.Count; i++)
            {
                if (m_printerSettings.PaperSizes[i].PaperName.ToString() == "A4")
                {
                    m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
                    break;
                }
            }

            float nLeft = 15;	// Margin left 15 mm
            float nRight = 15;	// Margin right 15 mm
            float nTop = 12;	// Margin top 12 mm
            float nBottom = 12.7f;	// Margin bottom 12.7 mm

            // Margins are whole numbers: each millimetre value goes through
            // UnitConverter.MillimeterToInch, is multiplied by 90 and is rounded by
            // Convert.ToInt32.
            m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(nLeft) * 90); ;
            m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(nRight) * 90); ;
            m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(nTop) * 90); ;
            m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(nBottom) * 90); ;
        }

        private void InitControlVals()
        {
            // The font dialogs can replace these; the print code reads the fields at draw time, so
            // a new font applies from the next job.
            m_ftTitle = new Font("돋움체", 21, FontStyle.Bold, GraphicsUnit.Point);
            m_ftFore = new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point);
            m_ftSmall = new Font("arial", 8, FontStyle.Regular, GraphicsUnit.Point);
            m_ftLogo = new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point);

            m_brFore = new SolidBrush(Color.Black);
            // Gray fill for header cells and the total row.
            m_brCellDark = new SolidBrush(Color.Gainsboro);

            m_sfCenter = new StringFormat();		// 문자열 출력정렬 가운데
            m_sfCenter.Alignment = StringAlignment.Center;
            m_sfCenter.LineAlignment = StringAlignment.Center;
            m_sfCenter.Trimming = StringTrimming.None;

            m_sfLeft = new StringFormat();		// 문자열 출력정렬 좌측
            m_sfLeft.Alignment = StringAlignment.Near;
            m_sfLeft.LineAlignment = StringAlignment.Center;
            m_sfLeft.Trimming = StringTrimming.None;

            // Right-aligned format used for every count cell.
            m_sfNumeric = new StringFormat();		// 숫자 출력정렬 우측
            m_sfNumeric.Alignment = StringAlignment.Far;
            m_sfNumeric.LineAlignment = StringAlignment.Center;
            m_sfNumeric.Trimming = StringTrimming.None;

            m_strLogoStr = Constant.CompanyName;
        }


        private void InitCboBiz()
        {
            // Loads all project rows; cboBiz shows and returns 사업코드.
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = "사업코드";
            cboBiz.ValueMember = "사업코드";
        }

        private void InitControls()
        {
            // Setting the index raises SelectedIndexChanged, which sets Landscape on
            // m_pageSettings.
            cboPageStyle.SelectedIndex = 0;



            // Text footer mode is the default; rbLogo2's CheckedChanged handler disables the image
            // controls.
            rbLogo1.Checked = false;
            rbLogo2.Checked = true;
            pbxLogo.Enabled = false;
            btnSelLogo.Enabled = false;
            txtLogoStr.Enabled = true;
            txtLogoStr.Text = m_strLogoStr;

            lblFontTitle.Text = m_ftTitle.Name;
            lblFontFore.Text = m_ftFore.Name;
            lblFontLogo.Text = m_ftLogo.Name;

            rbTypePrinter.Checked = true;
            rbTypeImg.Checked = false;
            // Lists every format name; the loop below then selects each item whose lowercase name
            // is "jpeg", so the last match wins, and with no match nothing is selected and an
            // image export stops with a message.
            foreach (PrintControllerFormat fmt in m_formats)
            {
                cboImgType.Items.Add(fmt.Name);
            }

            for (int i = 0; i < cboImgType.Items.Count; i++)
            {
                if (cboImgType.Items[i].ToString().ToLower() == "jpeg")
                {
                    cboImgType.SelectedIndex = i;
                }
                
            }

            // Index 0 and index 1 agree with the starting m_strDrainType and m_nRptSort values.
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so those
            // fields are not read back here.
            cboDrainType.SelectedIndex = 0;
            cboRptSort.SelectedIndex = 1;

            // The last project is preselected and its reports bound directly, since
            // SelectionChangeCommitted is raised only by user action. With no projects the report
            // combos stay empty and CheckPrintOption refuses to print.
            if (cboBiz.Items.Count > 0)
            {
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
                BindCboRpt(m_dtBiz.Rows[(int)cboBiz.SelectedIndex]["사업코드"].ToString());
            }

            txtTitle.Text = m_strTitle;


        }

        private void InitPrintGVals()
        {
            // Cleared first so each job rebuilds the category list from the current check boxes.
            m_arDefectName.Clear();

            m_nTotalDistSum = 0;
            m_nRunDistSum = 0;
            m_nNotRunDistSum = 0;

            m_strTitle = txtTitle.Text.Trim();
            m_strLogoStr = txtLogoStr.Text;

            // Only CheckBox controls are taken; the lblDefect labels in the same group box are
            // skipped. The group box holds its controls in Controls.Add order, chkDefect0 to
            // chkDefect17, and that becomes the column order.
            Type chkType = chkDefect0.GetType();
            for (int i = 0; i < grbDefects.Controls.Count; i++)
            {
                // 집계할 이상항목을 체크하였는가
                if (grbDefects.Controls[i].GetType() == chkType && ((CheckBox)grbDefects.Controls[i]).Checked)
                {
                    m_arDefectName.Add(grbDefects.Controls[i].Text);
                }
            }
            // The first table holds m_nColCntForPage - 1 categories and every later table holds
            // m_nColCntForPage. For example, 18 checked categories give 10 + 8, which is 2 tables.
            m_nChapterCnt = 1 + (int)Math.Ceiling((float)Math.Max(0, m_arDefectName.Count - (m_nColCntForPage - 1)) / (float)m_nColCntForPage);
            // cboBiz.SelectedIndex indexes m_dtBiz because the combo is bound to that table.
            m_strBizName = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업명"].ToString();
            // Range text is the start and end 보고서번호 joined by "~".
            m_strRptRange = cboStart.SelectedItem.ToString() + "~" + cboEnd.SelectedItem.ToString();
        }

        // 인쇄에 사용할 전역변수 초기화
        private void InitPrintVals()
        {
            // Runs at BeginPrint, so every job starts from chapter 0, the first column and the
            // first report of the range.
            m_bNewChapter = true;
            m_nStartDefect = 0;		// 좌측에서부터 표를 출력하는 이상 항목의 순번;
            m_nCurChapter = 0;		// 0부터 시작;
            m_nCurPageForChapter = 0;
            m_nCurPage = 0;
            // Combo indexes equal m_dtRpt row indexes, so these bound the row loop. Example: start
            // index 2 and end index 6 give m_nRptCnt = 5.
            m_nCurRpt = cboStart.SelectedIndex;		// 출력 보고서 범위의 시작순서
            m_nRptEnd = cboEnd.SelectedIndex;		// 출력 보고서 범위의 끝순서
            m_nRptCnt = m_nRptEnd - m_nCurRpt + 1;	// 출력할 보고서의 수
            m_nTotalDistSum = 0;
            m_nRunDistSum = 0;
            m_nNotRunDistSum = 0;
            for (int i = m_nCurRpt; i <= m_nRptEnd; i++)
            {
                // The distance sums are zeroed just above. This loop only adds to them.
                m_nTotalDistSum += Convert.ToSingle(m_dtRpt.Rows[i]["연장"]);
                m_nRunDistSum += Convert.ToSingle(m_dtRpt.Rows[i]["총주행거리"]);
                // Recomputed on every pass, so after the loop it equals the total minus the run
                // distance for the whole range. A DBNull 연장 or 총주행거리 makes Convert.ToSingle throw
                // here.
                m_nNotRunDistSum = m_nTotalDistSum - m_nRunDistSum;
            }
            // Must follow the m_nCurRpt and m_nRptEnd assignments, because CalculateSumData loops
            // over exactly that range.
            CalculateSumData();		// 보고서 각각의 이상항목별 레벨별 합을 구함
        }

        /// <summary>
        /// 선택한 fkCode에 해당하는 보고서를 가져와서 cboStart, cboEnd 콤보박스를 제어하는 메소드
        /// 배수방식에 따라 조회되며, 보고서번호와 관로번호 순으로 출력할 수 있음
        /// </summary>
        /// <param name="FKCode"></param>
        private void BindCboRpt(string FKCode)
        {
            // Both report combos are emptied first, so an empty query result leaves nothing
            // selectable.
            cboStart.Items.Clear();
            cboStart.Text = "";
            cboEnd.Items.Clear();
            cboEnd.Text = "";

            // Values are embedded in the SQL text with single quotes doubled, so a code containing
            // ' stays inside the literal.
            string sCondition = "WHERE 사업코드='" + FKCode.Replace("'", "''") + "'";
            if (m_strDrainType != "전체")
            {
                sCondition += " AND 배수방식='" + m_strDrainType.Replace("'", "''") + "'";
            }

            if (m_nRptSort == 1)
            {
                sCondition += " ORDER BY 보고서번호";
            }
            else if (m_nRptSort == 2)
            {
                sCondition += " ORDER BY 관로번호";
            }
            
            // m_dtRpt is replaced even when the result is empty, so row indexes from an earlier
            // binding no longer apply after any rebind.
            m_dtRpt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], sCondition, 1, "");

            if (m_dtRpt.Rows.Count < 1) return;

            // Both combos list 보고서번호 in m_dtRpt row order, which keeps combo index and row index
            // the same.
            foreach (DataRow dr in m_dtRpt.Rows)
            {
                cboStart.Items.Add(dr["보고서번호"]);
            }

            foreach (DataRow dr in m_dtRpt.Rows)
            {
                cboEnd.Items.Add(dr["보고서번호"]);
            }

            // Defaults to the whole list, first report to last.
            cboStart.SelectedIndex = 0;
            cboEnd.SelectedIndex = cboEnd.Items.Count - 1;
        }

        /// <summary>
        /// Returns false after a warning when no start or end is selected, when the start comes
        /// after the end, or when image-logo mode has no image loaded.
        /// </summary>
        private bool CheckPrintOption()
        {
            if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
            {
                MessageBox.Show("출력할 시작보고서와 끝보고서를 설정하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
            {
                MessageBox.Show("끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (rbLogo1.Checked)
            {
                if (pbxLogo.Image == null)
                {
                    MessageBox.Show("이미지타입의 로고출력 방식은\r\n로고 이미지를 선택하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (pbxLogo.Image == null)
                {
                    MessageBox.Show("이미지타입의 로고출력 방식은\r\n로고 이미지를 선택하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 출력 이벤트 핸들러

        private void cboPageStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is 가로양식 (landscape); any other index is portrait. The next PrintDocument
            // receives m_pageSettings as its DefaultPageSettings.
            if (cboPageStyle.SelectedIndex == 0)
            {
                m_pageSettings.Landscape = true;
            }
            else
            {
                m_pageSettings.Landscape = false;
            }
        }

        /// <summary>
        /// Validates, captures the options, and builds a new PrintDocument each time so each
        /// handler is attached once per document; it then prints straight to image files or, in
        /// printer mode, after a PrintDialog.
        /// </summary>
        private void btnPrintPage_Click(object sender, EventArgs e)
        {
            if (!CheckPrintOption()) return;
            try
            {
                // 사용자가 선택한 옵션값을 전역변수로 저장해둠;
                InitPrintGVals();

                // 인쇄문서 초기화;
                m_printDoc = new PrintDocument();

                // Image mode swaps the print controller: PrintControllerFile receives the format,
                // a scale where 100% becomes 1.0, the JPEG quality and a folder named after the
                // project code under Constant.OutputFolder, and the status-dialog wrapper shows
                // progress while pages are produced.
                if (rbTypeImg.Checked)
                {
                    if (cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }
                    string fmtstr = cboImgType.SelectedItem.ToString();
                    string folderfullpath = Constant.OutputFolder + @"\" + cboBiz.Text;
                    float scaleValue = Convert.ToSingle(nmImgScale.Value) / 100;
                    long jpegQlValue = Convert.ToInt64(nmJpegQuality.Value);
                    ImageFormat format = null;
                    // Since SelectedIndex was checked above, the chosen text came from m_formats
                    // and a matching format is found.
                    foreach(PrintControllerFormat pf in m_formats)
                    {
                        if (pf.Name == fmtstr)
                        {
                            format = pf.Format;
                        }
                    }

                    PrintController printController = new PrintControllerFile(this, format, scaleValue, jpegQlValue, folderfullpath);
                    m_printDoc.PrintController = new PrintControllerWithStatusDialog(printController, "Exporting");
                }
                
                // 인쇄문서에 프린터설정 할당 
                if (m_printerSettings != null)
                    m_printDoc.PrinterSettings = m_printerSettings;

                // 인쇄문서에 페이지설정 할당
                if (m_pageSettings != null)
                    m_printDoc.DefaultPageSettings = m_pageSettings;

                // 인쇄 미리보기 대화상자
                PrintPreviewDialog previewDlg = new PrintPreviewDialog();
                previewDlg.StartPosition = FormStartPosition.CenterScreen;
                previewDlg.Width = 700;
                previewDlg.Height = 700;
                previewDlg.PrintPreviewControl.Zoom = 1;
                previewDlg.Document = m_printDoc;


                // 인쇄이벤트 핸들러 할당
                // 인쇄시작
                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                // 하나의 페이지를 인쇄
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                // 인쇄종료
                m_printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);

                // Image mode prints without a dialog; printer mode shows PrintDialog on the shared
                // m_printerSettings and prints only on OK, so Cancel ends without a job.
                if (rbTypeImg.Checked)
                {
                    m_printDoc.Print();
                    return;
                }
                else
                {
                    PrintDialog printDlg = new PrintDialog();
                    printDlg.PrinterSettings = m_printerSettings;
                    printDlg.AllowCurrentPage = true;
                    printDlg.AllowPrintToFile = true;

                    if (printDlg.ShowDialog() == DialogResult.OK)
                    {
                        m_printDoc.Print();
                        return;
                    }
                }



            }
            catch (Exception exc)
            {
                // Errors from option capture, BeginPrint's queries or printing end here as a
                // message box.
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edits m_pageSettings and m_printerSettings in place, so orientation, paper and margins
        /// chosen here carry into later jobs; EnableMetric shows millimetres.
        /// </summary>
        private void btnSetupPage_Click(object sender, EventArgs e)
        {
            PageSetupDialog pageSetDlg = new PageSetupDialog();
            pageSetDlg.EnableMetric = true;
            pageSetDlg.PrinterSettings = m_printerSettings;
            pageSetDlg.PageSettings = m_pageSettings;
            pageSetDlg.ShowDialog();
        }

        /// <summary>
        /// Same setup as btnPrintPage_Click; printer mode then shows the document in a preview
        /// dialog instead of printing, while image mode still writes the files directly.
        /// </summary>
        private void btnPreviewPage_Click(object sender, EventArgs e)
        {
            if (!CheckPrintOption()) return;
            try
            {
                // 사용자가 선택한 옵션값을 전역변수로 저장해둠;
                InitPrintGVals();

                // 인쇄문서 초기화;
                m_printDoc = new PrintDocument();

                if (rbTypeImg.Checked)
                {
                    if (cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }
                    string fmtstr = cboImgType.SelectedItem.ToString();
                    string folderfullpath = Constant.OutputFolder + @"\" + cboBiz.Text;
                    float scaleValue = Convert.ToSingle(nmImgScale.Value) / 100;
                    long jpegQlValue = Convert.ToInt64(nmJpegQuality.Value);
                    ImageFormat format = null;
                    foreach (PrintControllerFormat pf in m_formats)
                    {
                        if (pf.Name == fmtstr)
                        {
                            format = pf.Format;
                        }
                    }

                    PrintController printController = new PrintControllerFile(this, format, scaleValue, jpegQlValue, folderfullpath);
                    m_printDoc.PrintController = new PrintControllerWithStatusDialog(printController, "Exporting");
                }

                // 인쇄문서에 프린터설정 할당 
                if (m_printerSettings != null)
                    m_printDoc.PrinterSettings = m_printerSettings;

                // 인쇄문서에 페이지설정 할당
                if (m_pageSettings != null)
                    m_printDoc.DefaultPageSettings = m_pageSettings;

                // 인쇄이벤트 핸들러 할당
                // 인쇄시작
                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                // 하나의 페이지를 인쇄
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                // 인쇄종료
                m_printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);


                if (rbTypeImg.Checked)
                {
                    m_printDoc.Print();
                }
                else
                {
                    // 프린트 미리보기 대화상자를 생성하여 인쇄문서와 연결함
                    PrintPreviewDialog previewDlg = new PrintPreviewDialog();
                    previewDlg.StartPosition = FormStartPosition.CenterScreen;
                    previewDlg.Width = 700;
                    previewDlg.Height = 700;
                    previewDlg.PrintPreviewControl.Zoom = 1;
                    previewDlg.Document = m_printDoc;
                    previewDlg.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Raised once per job before the first page; resets all cursors and runs the database
        /// counts.
        /// </summary>
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            InitPrintVals();
        }

        // 페이지 인쇄
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws one page: title and information block, the category headers for the current
            // chapter, as many report rows as fit, the subtotal and total rows if the range ends
            // on this page, and the footer; it then sets HasMorePages and moves the cursors for
            // the next call.
            try
            {
                // Chapter 0 gives one three-unit slot to the grade-total column, so it shows 10
                // categories; later chapters show 11. Both layouts fill 33 units to the right of
                // the 28-unit report block.
                if (m_nCurChapter == 0)
                {
                    m_nDefectCntForPage = m_nColCntForPage - 1;
                }
                else
                {
                    m_nDefectCntForPage = m_nColCntForPage;
                }

                // 인쇄위치 초기값 설정;
                nTop = e.MarginBounds.Top;
                nLeft = e.MarginBounds.Left;
                // Every width is a multiple of this unit. Example: a margin width of 1020 gives
                // nUnit = 17, so the 28-unit report block is 476 wide.
                nUnit = e.MarginBounds.Width / 60f;		// 1개의 단위 (인쇄폭을 60칸으로 나눔);
                // 인쇄에 사용될 제목의 영역 확인 (폭,높이);
                nTitleHeight = e.Graphics.MeasureString(m_strTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Height;
                nTitleWidth = e.Graphics.MeasureString(m_strTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Width;

                // 문서 제목의 출력(중앙상단);
                e.Graphics.DrawString(m_strTitle, m_ftTitle, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - nTitleWidth) / 2, nTop);
                nTop += nTitleHeight + nGap1;

                // 사업명 출력;
                // 셀타이틀 - 사업명;
                e.Graphics.DrawString("사      업      명:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfLeft);
                // Label column is 6 units wide; the value column follows with 22 units of width.
                nLeft += nUnit * 6;
                e.Graphics.DrawString(m_strBizName, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                // 출력된 보고서 범위 출력;
                nLeft = e.MarginBounds.Left;
                // 셀타이틀 - 보고서번호범위;
                e.Graphics.DrawString("보고서번호범위:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6;
                e.Graphics.DrawString(m_strRptRange, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                // 출력된 보고서 검색조건 출력;
                nLeft = e.MarginBounds.Left;
                // 셀타이틀 - 보고서검색조건;
                e.Graphics.DrawString("보고서검색조건:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6;
                e.Graphics.DrawString(m_strSearchCondition, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                // 이상항목 표제 출력;
                nLeft = e.MarginBounds.Left + nUnit * 28;		// 출력될 보고서 누계 왼쪽부분에 위치시킴;
                // The header spans 33 units from unit 28, over the category columns.
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 33, nCellHeight));	// 셀배경;
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 33, nCellHeight);	// 셀윤곽;
                // 셀제목 - 이상항목;
                e.Graphics.DrawString("이   상   항   목", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 33, nCellHeight + 4), m_sfCenter);
                nTop += nCellHeight;

                // 검색된 보고서의 수량 출력;
                nLeft = e.MarginBounds.Left;
                // 셀타이틀 - 검색결과;
                e.Graphics.DrawString("검   색   결   과:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6;
                // m_nRptCnt is the size of the whole range, not the number of rows on this page.
                e.Graphics.DrawString(m_nRptCnt + "건", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 22;

                // 구분셀제목 출력 (검색결과와 같은 줄);
                // 첫번째 모음에서만 맨홀부/지관부 구분셀 출력;
                if (m_nCurChapter == 0)
                {
                    // Chapter 0 header: a 3-unit box over the total column, then 6 + 6 + 18 units,
                    // together covering the 33 units of category slots.
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);	// No셀타이틀;
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);	// 셀타이틀 - 맨홀부;
                    e.Graphics.DrawString("맨홀부", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 6;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);	// 셀타이틀 - 지관부;
                    e.Graphics.DrawString("지관부", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 6;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 18, nCellHeight);	// 셀타이틀 - 본관부;
                    e.Graphics.DrawString("본관부", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 18, nCellHeight + 4), m_sfCenter);
                }
                else
                {
                    // Later chapters: 3 units labelled 본관부, then 30 units labelled 장애물, again 33
                    // units.
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);	// 셀타이틀 - 본관부;
                    e.Graphics.DrawString("본관부", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 30, nCellHeight);	// 셀타이틀 - 장애물;
                    e.Graphics.DrawString("장애물", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 30, nCellHeight + 4), m_sfCenter);
                }
                nTop += nCellHeight;

                // 연장거리, 주행거리, 미주행거리 순계 출력;
                nLeft = e.MarginBounds.Left;

                // N2 gives two decimals with group separators in the current culture, e.g. 1234.5
                // becomes "1,234.50" where the separators are comma and dot.
                string totalDist = string.Format("{0:N2}", m_nTotalDistSum) + "m";
                string runDist = string.Format("{0:N2}", m_nRunDistSum) + "m";
                // Computed from the two sums rather than read from m_nNotRunDistSum.
                string notRunDist = string.Format("{0:N2}", m_nTotalDistSum - m_nRunDistSum) + "m";

                // 연장거리 합계;
                // 셀타이틀 - 연장거리;
                e.Graphics.DrawString("연장거리   합계:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6;
                e.Graphics.DrawString(totalDist, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                // 주행거리 합계;
                nLeft = e.MarginBounds.Left;
                // 셀타이틀 - 주행거리;
                e.Graphics.DrawString("주행거리   합계:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6;
                e.Graphics.DrawString(runDist, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                // 미주행거리 합계;
                nLeft = e.MarginBounds.Left;
                // 셀타이틀 - 미주행거리;
                e.Graphics.DrawString("미주행거리합계:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6;
                e.Graphics.DrawString(notRunDist, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + 4), m_sfLeft);
                // Steps back two rows (2 × 22.5). With R as the 검색결과 row, the distance rows sit at
                // R+22.5, R+45 and R+67.5, so nTop becomes R+22.5 and the 67.5-high category name
                // boxes run beside the distance rows down to R+90, where the column header row
                // starts.
                nTop -= 45;

                // 집계할 이상항목 출력;
                nLeft = e.MarginBounds.Left + nUnit * 28;		// 출력될 보고서 누계 왼쪽부분에 위치시킴;

                // On chapter 0 the first slot is the 합계 column, which holds per-report grade
                // totals.
                if (m_nCurChapter == 0)
                {
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, 67.5f);	// No셀타이틀;
                    e.Graphics.DrawString("합계", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, 67.5f), m_sfCenter);
                    nLeft += nUnit * 3;
                }

                // Always draws m_nDefectCntForPage boxes; slots past the last checked category
                // stay empty, e.g. with 18 categories chapter 1 fills indexes 10 to 17 and leaves
                // 18 to 20 blank.
                for (int i = m_nStartDefect; i < m_nStartDefect + m_nDefectCntForPage; i++)
                {
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, 67.5f);	// 셀배경;
                    if (i < m_arDefectName.Count)
                    {									// 셀제목 - 세로텍스트;
                        e.Graphics.DrawString(m_arDefectName[i], m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, 67.5f), m_sfCenter);
                    }
                    nLeft += nUnit * 3;
                }
                // 보고서 목록 표의 스키마 출력;
                nLeft = e.MarginBounds.Left;
                // Moves below the 67.5-high name boxes to the column header row.
                nTop += 67.5f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 2, nCellHeight));	// 셀배경;
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 2, nCellHeight);	// 셀윤곽;
                // 셀제목 - NO;
                e.Graphics.DrawString("No.", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 2, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 2;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));	// 셀배경;
                e.Graphics.DrawString("관로번호", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));	// 셀배경;
                e.Graphics.DrawString("시작맨홀", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));	// 셀배경;
                e.Graphics.DrawString("끝맨홀", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));	// 셀배경;
                e.Graphics.DrawString("배수체계", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));	// 셀배경;
                e.Graphics.DrawString("관종", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));	// 셀배경;
                e.Graphics.DrawString("규격", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));	// 셀배경;
                e.Graphics.DrawString("연장", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4), m_sfCenter);
                // Horizontal lines from unit 2 to unit 28 frame the header row.
                e.Graphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.Left + nUnit * 2, nTop), new PointF(e.MarginBounds.Left + nUnit * 28, nTop));		// 상단 경계선
                e.Graphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.Left + nUnit * 2, nTop + nCellHeight), new PointF(e.MarginBounds.Left + nUnit * 28, nTop + nCellHeight));		// 하단 경계선

                // 각 이상항목별 셀 배경 출력
                nLeft += nUnit * 3;
                // Always 11 A/B/C triples (33 units); on chapter 0 the first triple sits under the
                // 합계 column and the rest under the 10 categories.
                for (int i = 0; i < m_nColCntForPage; i++)
                {
                    e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit, nCellHeight));	// 셀배경;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);	// 셀배경;
                    e.Graphics.DrawString("A", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit;

                    e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit, nCellHeight));	// 셀배경;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);	// 셀배경;
                    e.Graphics.DrawString("B", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit;

                    e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit, nCellHeight));	// 셀배경;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);	// 셀배경;
                    e.Graphics.DrawString("C", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit;
                }

                // 조사보고서 목록 출력;
                nLeft = e.MarginBounds.Left;
                nTop += nCellHeight;
                // Draws report rows until the page is full or the range's last report is drawn,
                // leaving m_nCurRpt on the last row drawn.
                for (; ; )
                {
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 2, nCellHeight);	// No셀타이틀;
                    // The number is the m_dtRpt row index plus one, so it counts from the first
                    // report in the list, not from the start of the range.
                    e.Graphics.DrawString((m_nCurRpt + 1).ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 2, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 2;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호2"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수체계"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관종"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["규격"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["연장"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight + 4), m_sfCenter);
                    e.Graphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.Left + nUnit * 2, nTop), new PointF(e.MarginBounds.Left + nUnit * 28, nTop));		// 상단 경계선
                    e.Graphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.Left + nUnit * 2, nTop + nCellHeight), new PointF(e.MarginBounds.Left + nUnit * 28, nTop + nCellHeight));		// 하단 경계선

                    nLeft += nUnit * 3;

                    // Chapter 0 rows start with this report's three grade totals over all checked
                    // categories.
                    if (m_nCurChapter == 0)
                    {
                        // 각 보고서별 각 레벨별 합을 출력;
                        for (int i = 0; i < m_arLevel.Length; i++)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);
                            // Zero counts print as empty cells, here and in every count cell
                            // below.
                            e.Graphics.DrawString(m_arSumOfRptLevel2[m_nCurRpt, i] == 0 ? "" : m_arSumOfRptLevel2[m_nCurRpt, i].ToString()
                                                , m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfNumeric);
                            nLeft += nUnit;
                        }
                    }

                    // Cells for this chapter's categories; indexes past the checked count get an
                    // empty box so the grid keeps its width.
                    for (int i = m_nStartDefect; i < m_nStartDefect + m_nDefectCntForPage; i++)
                    {
                        for (int j = 0; j < m_arLevel.Length; j++)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);
                            if (i < m_arDefectName.Count)
                            {
                                e.Graphics.DrawString(m_arSumOfRptLevel[m_nCurRpt, i, j] == 0 ? "" : m_arSumOfRptLevel[m_nCurRpt, i, j].ToString()
                                                        , m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfNumeric);
                            }
                            nLeft += nUnit;
                        }
                    }
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    // 좌표 초과로 대기;
                    if (nTop + m_nMarginBottomGap > e.MarginBounds.Bottom || m_nCurRpt == m_nRptEnd)
                    {
                        // m_nCurRpt is not advanced on break, so it still names the last row
                        // drawn; the space test follows the rule given at m_nMarginBottomGap.
                        break;
                    }

                    // Reached only when the page has room and more reports remain.
                    m_nCurRpt++;
                }

                // 출력보고서 범위 내에서 마지막 인쇄일때에
                if (m_nCurRpt == m_nRptEnd)
                {
                    //소계 표 출력;
                    e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 60, 25));
                    // 셀배경 - 소계;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 28, 25);
                    // 셀윤곽 - 소계;
                    e.Graphics.DrawString("소   계", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 28, nCellHeight3 + 4), m_sfCenter); 	// 셀제목 - 소계;
                    // Reached only when the page ended on the range's last report, so the summary
                    // rows appear once per chapter, on that chapter's last page; the subtotal row
                    // shows per-category, per-grade sums.
                    nLeft += nUnit * 28;

                    // Chapter 0 adds the three grade totals over all categories under the 합계
                    // column.
                    if (m_nCurChapter == 0)
                    {
                        for (int i = 0; i < m_arLevel.Length; i++)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, 25);
                            if (i < m_arDefectName.Count)
                            {
                                e.Graphics.DrawString(m_arSumOfDefectLevel2[i] == 0 ? "" : m_arSumOfDefectLevel2[i].ToString()
                                                    , m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight3 + 4), m_sfNumeric);
                            }
                            nLeft += nUnit;
                        }
                    }



                    // Per-grade category sums for this chapter's slots, blank past the checked
                    // count.
                    for (int i = m_nStartDefect; i < m_nStartDefect + m_nDefectCntForPage; i++)
                    {
                        for (int j = 0; j < m_arLevel.Length; j++)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, 25);	// 셀윤곽 - 소계;
                            if (i < m_arDefectName.Count)
                            {
                                e.Graphics.DrawString(m_arSumOfDefectLevel[i, j] == 0 ? "" : m_arSumOfDefectLevel[i, j].ToString()
                                                    , m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight3 + 4), m_sfNumeric);
                            }
                            nLeft += nUnit;
                        }
                    }

                    nLeft = e.MarginBounds.Left;
                    // Summary rows are 25 high, matching the space reserved by m_nMarginBottomGap.
                    nTop += 25;

                    //합계 표 출력
                    e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 28, 25));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 28, 25);
                    e.Graphics.DrawString("합   계", new Font(m_ftFore, FontStyle.Bold), m_brFore, new RectangleF(nLeft, nTop, nUnit * 28, nCellHeight3 + 4), m_sfCenter); 	// 셀제목;
                    // The total row has one 3-unit cell per category summing all grades; chapter 0
                    // first shows the grand total.
                    nLeft += nUnit * 28;

                    if (m_nCurChapter == 0)
                    {
                        e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 3, 25));	// 셀배경;
                        e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, 25);	// 셀배경;
                        e.Graphics.DrawString(m_arSumOfDefect2 == 0 ? "" : m_arSumOfDefect2.ToString()
                                            , m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight3 + 4), m_sfNumeric);
                        nLeft += nUnit * 3;
                    }

                    for (int i = m_nStartDefect; i < m_nStartDefect + m_nDefectCntForPage; i++)
                    {
                        e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 3, 25));	// 셀윤곽;
                        e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, 25);	// 셀윤곽;
                        if (i < m_arDefectName.Count)
                        {
                            e.Graphics.DrawString(m_arSumOfDefect[i] == 0 ? "" : m_arSumOfDefect[i].ToString()
                                                , m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight3 + 4), m_sfNumeric);
                        }
                        nLeft += nUnit * 3;
                    }
                }

                // Drawn on every page, after the body, using m_nCurPage before it advances.
                DrawPageFooter(e);

                // 출력보고서가 범위에 벗어납 또는 좌표 초과로 대기;
                if (m_nCurRpt < m_nRptEnd)
                {
                    // More reports remain in this chapter: the next page resumes at the row after
                    // the last one drawn.
                    m_bNewChapter = false;
                    m_nCurPageForChapter++;
                    m_nCurRpt++;
                    m_nCurPage++;
                    e.HasMorePages = true;
                    return;
                }
                else if (m_nCurChapter < m_nChapterCnt - 1)
                {
                    // Range done but chapters remain: shift the column window right by this
                    // chapter's count and restart the rows at cboStart's index. Example with 18
                    // categories: m_nChapterCnt = 2, start columns 0 then 10.
                    m_bNewChapter = true;
                    m_nStartDefect += m_nDefectCntForPage;
                    m_nCurRpt = cboStart.SelectedIndex;
                    m_nCurPageForChapter = 0;
                    m_nCurPage++;
                    m_nCurChapter++;
                    e.HasMorePages = true;
                    return;
                }
                else
                {
                    // Last page of the last chapter; only this path reaches the label update
                    // below.
                    e.HasMorePages = false;
                }

                // Runs during the final PrintPage call, so the form's labels show the per-category
                // totals of the job just printed or previewed.
                for (int i = 0; i < grbDefects.Controls.Count; i++)
                {
                    // Each chkDefectN writes to its own lblDefectN. A category that was not
                    // printed shows 0.
                    CheckBox chk = grbDefects.Controls[i] as CheckBox;
                    if (chk == null) continue;
                    System.Windows.Forms.Control[] ctrls = grbDefects.Controls.Find(chk.Name.Replace("chkDefect", "lblDefect"), false);
                    if (ctrls != null)
                    {
                        Label lbl = ctrls[0] as Label;
                        int idx = m_arDefectName.IndexOf(chk.Text);
                        lbl.Text = idx < 0 ? "0" : m_arSumOfDefect[idx].ToString();
                    }
                }
                
            }
            catch (Exception exc)
            {
                // If the exception comes before HasMorePages is set, it keeps its default of false
                // and the job ends with this page.
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// In image mode opens Constant.OutputFolder in the shell after the last page; the folder
        /// given to PrintControllerFile is a project subfolder of it.
        /// </summary>
        private void printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            if (rbTypeImg.Checked)
            {
                Process.Start(Constant.OutputFolder);
            }
        }
        #endregion

        #region 출력용 집계처리

        /// <summary>
        /// Fills every sum array with one COUNT query per report, category and grade in the range.
        /// Example: 5 reports and 18 categories run 5 × 18 × 3 = 270 queries over one open
        /// connection.
        /// </summary>
        private void CalculateSumData()
        {
            // 이곳에서 이상항목별 집계를 수행;
            OleDbConnection con = new OleDbConnection(ConnString(Constant.DataSource));
            // Opened before the try, so an Open failure propagates without the finally block and
            // before the wait cursor is set.
            con.Open();

            // Reallocated for each job so no count from an earlier job remains; sized by the full
            // row count so combo-derived row indexes fit directly.
            m_arSumOfRptLevel = new int[m_dtRpt.Rows.Count, m_arDefectName.Count, m_arLevel.Length];	// 각 보고서의 각 집계항목별 각 레벨별 합;
            m_arSumOfRptLevel2 = new int[m_dtRpt.Rows.Count, m_arLevel.Length];						// 각 보고서의 각 레벨별 합;
            m_arSumOfDefectLevel = new int[m_arDefectName.Count, m_arLevel.Length];					// 집계항목별 각 레벨의 합;
            m_arSumOfDefectLevel2 = new int[m_arLevel.Length];							// 집계항목별 각 레벨의 합;
            m_arSumOfDefect = new int[m_arDefectName.Count];							// 집계항목별 합;
            m_arSumOfDefect2 = 0;														// 집계항목별 합를 전부 더한 합;
            OleDbCommand cmd;
            int tmp = 0;
            // Restored to the default cursor in the finally block.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                for (int i = m_nCurRpt; i <= m_nRptEnd; i++)
                {
                    for (int j = 0; j < m_arDefectName.Count; j++)
                    {
                        for (int k = 0; k < m_arLevel.Length; k++)
                        {
                            // Positional ? parameters bind in the order they are added: report
                            // number, category, grade.
                            cmd = new OleDbCommand("SELECT COUNT(*) FROM 이상정보 WHERE 보고서번호=? AND 이상항목=? AND 등급=?", con);
                            cmd.Parameters.AddWithValue("@보고서번호", m_dtRpt.Rows[i]["보고서번호"].ToString());
                            cmd.Parameters.AddWithValue("@이상항목", m_arDefectName[j]);
                            cmd.Parameters.AddWithValue("@등급", m_arLevel[k]);

                            // The scalar is unboxed as int, and each count feeds six sums.
                            tmp = (int)cmd.ExecuteScalar();

                            // Example: 3 grade-A records of category j on report i add 3 to
                            // [i,j,A], to report i's A total, to category j's A total, to the
                            // overall A total, to category j's total and to the grand total.
                            m_arSumOfRptLevel[i, j, k] = tmp;
                            m_arSumOfRptLevel2[i, k] += tmp;
                            m_arSumOfDefectLevel[j, k] += tmp;
                            m_arSumOfDefectLevel2[k] += tmp;
                            m_arSumOfDefect[j] += tmp;
                            m_arSumOfDefect2 += tmp;
                        }
                    }
                }
            }


            catch
            {
                // Rethrows unchanged so the caller's message box shows the database error; the
                // finally block still closes the connection.
                throw;
            }
            finally
            {
                if (con != null)
                {
                    if (con.State != ConnectionState.Closed)
                    {
                        con.Close();
                    }
                    con = null;
                }

                Cursor.Current = Cursors.Default;

            }
        }

        #endregion

        /// <summary>
        /// Builds "Provider=&lt;Constant.Provider&gt;;Data Source=&lt;sDatasource&gt;" for the
        /// OleDb connection used by CalculateSumData.
        /// </summary>
        private string ConnString(string sDatasource)
        {
            StringBuilder strConn = new StringBuilder(100);
            strConn.Append("Provider=");
            strConn.Append(Constant.Provider);
            strConn.Append(";Data Source=");
            strConn.Append(sDatasource);

            return strConn.ToString();
        }

        /// <summary>
        /// The footer sits 4 units below the margin box: page number centred, logo aligned to the
        /// right margin.
        /// </summary>
        private void DrawPageFooter(PrintPageEventArgs e)
        {
            // m_nCurPage is zero-based and runs across chapters, so the second chapter's first
            // page continues the count.
            string strPageNo = (m_nCurPage + 1).ToString();
            e.Graphics.DrawString(strPageNo, m_ftFore, Brushes.Black,
                                e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(strPageNo, new Font(m_ftFore, FontStyle.Regular),
                                e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 4);

            // Image mode draws pbxLogo.Image at its Width × Height, which btnSelLogo_Click keeps
            // within the 160 × 22 picture box.
            if (rbLogo1.Checked)
            {
                e.Graphics.DrawImage(pbxLogo.Image, new RectangleF(e.MarginBounds.Left + (e.MarginBounds.Width - pbxLogo.Image.Width),
                                                                e.MarginBounds.Top + e.MarginBounds.Height + 4, pbxLogo.Image.Width, pbxLogo.Image.Height));
            }
            else
            {
                // Text mode measures the footer text within the margin width and subtracts that
                // width so the text ends at the right margin.
                e.Graphics.DrawString(m_strLogoStr, m_ftLogo, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(m_strLogoStr, 
                                                                                        m_ftLogo, e.MarginBounds.Width).Width), e.MarginBounds.Top + e.MarginBounds.Height + 4);
            }
        }
        #region 툴바 이벤트핸들러

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavagateURL("http://www.help-site.example/help/PrintSum.html");
        }

        #endregion

        /// <summary>
        /// The handler does not test rbLogo1.Checked; it switches to the image controls each time
        /// the event is raised.
        /// </summary>
        private void rbLogo1_CheckedChanged(object sender, EventArgs e)
        {
            pbxLogo.Enabled = true;
            btnSelLogo.Enabled = true;
            txtLogoStr.Enabled = false;

        }

        /// <summary>
        /// Like rbLogo1_CheckedChanged, it does not test Checked and switches to the text box each
        /// time the event is raised.
        /// </summary>
        private void rbLogo2_CheckedChanged(object sender, EventArgs e)
        {
            pbxLogo.Enabled = false;
            btnSelLogo.Enabled = false;
            txtLogoStr.Enabled = true;
        }

        private void btnSelFontFore_Click(object sender, EventArgs e)
        {
            // The chosen font replaces m_ftFore only on OK; ShowColor is on, but only Font is read
            // back.
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = m_ftFore;
            if (fontDlg.ShowDialog() != DialogResult.OK)
                return;

            m_ftFore = fontDlg.Font;
            lblFontFore.Text = m_ftFore.Name;
        }

        private void btnSelFontTitle_Click(object sender, EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = m_ftTitle;
            if (fontDlg.ShowDialog() != DialogResult.OK)
                return;

            m_ftTitle = fontDlg.Font;
            lblFontTitle.Text = m_ftTitle.Name;
        }

        private void btnSelLogo_Click(object sender, EventArgs e)
        {
            // The file is read into memory first, so the image does not depend on the file staying
            // open.
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";

            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                if (pbxLogo.Image != null)
                    pbxLogo.Image = null;
                using (System.IO.FileStream fs = new System.IO.FileStream(openFileDlg.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.Read))
                {
                    Byte[] bytImg = new Byte[fs.Length];
                    fs.Read(bytImg, 0, (Int32)fs.Length);
                    // The MemoryStream stays referenced through the image, since Image.FromStream
                    // needs its stream for the image's lifetime.
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bytImg);
                    Image img = Image.FromStream(ms);
                    // An image larger than the 160 × 22 box in either dimension is scaled to
                    // exactly the box size by GetThumbnailImage, without keeping its aspect ratio;
                    // smaller images are used as loaded.
                    if (img.Width > pbxLogo.Width || img.Height > pbxLogo.Height)
                    {
                        pbxLogo.Image = img.GetThumbnailImage(pbxLogo.Width, pbxLogo.Height, null, IntPtr.Zero);
                    }
                    else
                    {
                        pbxLogo.Image = img;
                    }
                }
            }
        }

        private void btnSelFontLogo_Click(object sender, EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = m_ftLogo;
            if (fontDlg.ShowDialog() != DialogResult.OK)
                return;

            m_ftLogo = fontDlg.Font;
            lblFontLogo.Text = m_ftLogo.Name;
        }

        /// <summary>
        /// Rebinds the report combos for the chosen project, resetting the range to first through
        /// last.
        /// </summary>
        private void cboBiz_SelectionChangeCommitted(object sender, EventArgs e)
        {
            BindCboRpt(m_dtBiz.Rows[(int)cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        private void cboDrainType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The stored text becomes the 배수방식 filter in the rebind below.
            if (cboDrainType.SelectedIndex >= 0)
                m_strDrainType = cboDrainType.SelectedItem.ToString();
            BindCboRpt(m_dtBiz.Rows[(int)cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        private void cboRptSort_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The index is stored as the sort key: 0 = query order, 1 = 보고서번호, 2 = 관로번호.
            m_nRptSort = cboRptSort.SelectedIndex;
            BindCboRpt(m_dtBiz.Rows[(int)cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// Designer-managed controls; each lblDefectN pairs with chkDefectN by name in the label
        /// update at the end of printing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnPreviewPage;
        private GroupBox groupBox3;
        private ComboBox cboPageStyle;
        private ComboBox cboEnd;
        private ComboBox cboStart;
        private GroupBox grbDefects;
        private CheckBox chkDefect0;
        private CheckBox chkDefect3;
        private CheckBox chkDefect2;
        private CheckBox chkDefect1;
        private CheckBox chkDefect4;
        private Label lblDefect0;
        private Label lblDefect5;
        private CheckBox chkDefect5;
        private Label lblDefect4;
        private Label lblDefect3;
        private Label lblDefect2;
        private Label lblDefect1;
        private Label lblDefect16;
        private Label lblDefect15;
        private Label lblDefect14;
        private Label lblDefect13;
        private Label lblDefect12;
        private CheckBox chkDefect16;
        private CheckBox chkDefect15;
        private CheckBox chkDefect14;
        private CheckBox chkDefect13;
        private CheckBox chkDefect12;
        private Label lblDefect11;
        private CheckBox chkDefect11;
        private Label lblDefect10;
        private Label lblDefect9;
        private Label lblDefect8;
        private Label lblDefect7;
        private Label lblDefect6;
        private CheckBox chkDefect10;
        private CheckBox chkDefect9;
        private CheckBox chkDefect8;
        private CheckBox chkDefect7;
        private CheckBox chkDefect6;
        private ElmeLix.Control.MultiComboBox cboBiz;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbExit;
        private ToolStripButton tsbHelp;
        private Button btnSetupPage;
        private Button btnPrintPage;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox groupBox7;
        private Button btnSelFontFore;
        private Label lblFontFore;
        private GroupBox groupBox6;
        private Label lblFontLogo;
        private Button btnSelFontLogo;
        private Label label7;
        private PictureBox pbxLogo;
        private TextBox txtLogoStr;
        private Button btnSelLogo;
        private RadioButton rbLogo1;
        private RadioButton rbLogo2;
        private GroupBox groupBox5;
        private Label lblFontTitle;
        private Button btnSelFontTitle;
        private TextBox txtTitle;
        private Label label5;
        private Label label3;
        private GroupBox groupBox9;
        private NumericUpDown nmJpegQuality;
        private Label label11;
        private NumericUpDown nmImgScale;
        private Label label10;
        private Label label8;
        private Label label6;
        private ComboBox cboImgType;
        private RadioButton rbTypeImg;
        private RadioButton rbTypePrinter;
        private GroupBox groupBox10;
        private CheckBox chkTelephone;
        private CheckBox chkAddr;
        private CheckBox chkCustomer;
        private CheckBox chkCustomerID;
        private GroupBox groupBox8;
        private Label lblFontCoverTitle;
        private Button btnSelFontCoverTitle;
        private Label label9;
        private Label label12;
        private TextBox txtCoverTitle;
        private Label label13;
        private CheckBox chkDefect17;
        private Label lblDefect17;
        private Label label14;
        private Label label4;
        private Label label1;
        private Label label2;
        private Label label15;
        private ComboBox cboDrainType;
        private ComboBox cboRptSort;
        private Label label16;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. chkDefect0 to chkDefect5 start checked and disabled, so those six
        /// categories are always counted; chkDefect6 to chkDefect17 start checked and can be
        /// cleared. All 18 checked gives two chapters, the six fixed ones alone give one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintSum));
            this.btnPreviewPage = new Button();
            this.groupBox3 = new GroupBox();
            this.label3 = new Label();
            this.cboPageStyle = new ComboBox();
            this.cboEnd = new ComboBox();
            this.cboStart = new ComboBox();
            this.grbDefects = new GroupBox();
            this.chkDefect0 = new CheckBox();
            this.chkDefect1 = new CheckBox();
            this.chkDefect2 = new CheckBox();
            this.chkDefect3 = new CheckBox();
            this.chkDefect4 = new CheckBox();
            this.chkDefect5 = new CheckBox();
            this.chkDefect6 = new CheckBox();
            this.chkDefect7 = new CheckBox();
            this.chkDefect8 = new CheckBox();
            this.chkDefect9 = new CheckBox();
            this.chkDefect10 = new CheckBox();
            this.chkDefect11 = new CheckBox();
            this.chkDefect12 = new CheckBox();
            this.chkDefect13 = new CheckBox();
            this.chkDefect14 = new CheckBox();
            this.chkDefect15 = new CheckBox();
            this.chkDefect16 = new CheckBox();
            this.chkDefect17 = new CheckBox();
            this.lblDefect0 = new Label();
            this.lblDefect1 = new Label();
            this.lblDefect2 = new Label();
            this.lblDefect3 = new Label();
            this.lblDefect4 = new Label();
            this.lblDefect5 = new Label();
            this.lblDefect6 = new Label();
            this.lblDefect7 = new Label();
            this.lblDefect8 = new Label();
            this.lblDefect9 = new Label();
            this.lblDefect10 = new Label();
            this.lblDefect11 = new Label();
            this.lblDefect12 = new Label();
            this.lblDefect13 = new Label();
            this.lblDefect14 = new Label();
            this.lblDefect15 = new Label();
            this.lblDefect16 = new Label();
            this.lblDefect17 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.tsbExit = new ToolStripButton();
            this.tsbHelp = new ToolStripButton();
            this.btnSetupPage = new Button();
            this.btnPrintPage = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.cboRptSort = new ComboBox();
            this.label16 = new Label();
            this.label15 = new Label();
            this.cboDrainType = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.label14 = new Label();
            this.label4 = new Label();
            this.tabPage2 = new TabPage();
            this.groupBox10 = new GroupBox();
            this.chkTelephone = new CheckBox();
            this.chkAddr = new CheckBox();
            this.chkCustomer = new CheckBox();
            this.chkCustomerID = new CheckBox();
            this.groupBox6 = new GroupBox();
            this.lblFontLogo = new Label();
            this.btnSelFontLogo = new Button();
            this.label7 = new Label();
            this.pbxLogo = new PictureBox();
            this.txtLogoStr = new TextBox();
            this.btnSelLogo = new Button();
            this.rbLogo1 = new RadioButton();
            this.rbLogo2 = new RadioButton();
            this.groupBox8 = new GroupBox();
            this.lblFontCoverTitle = new Label();
            this.btnSelFontCoverTitle = new Button();
            this.label9 = new Label();
            this.label12 = new Label();
            this.txtCoverTitle = new TextBox();
            this.groupBox5 = new GroupBox();
            this.label13 = new Label();
            this.lblFontTitle = new Label();
            this.btnSelFontTitle = new Button();
            this.txtTitle = new TextBox();
            this.label5 = new Label();
            this.groupBox7 = new GroupBox();
            this.btnSelFontFore = new Button();
            this.lblFontFore = new Label();
            this.groupBox9 = new GroupBox();
            this.nmJpegQuality = new NumericUpDown();
            this.label11 = new Label();
            this.nmImgScale = new NumericUpDown();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.cboImgType = new ComboBox();
            this.rbTypeImg = new RadioButton();
            this.rbTypePrinter = new RadioButton();
            this.groupBox3.SuspendLayout();
            this.grbDefects.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPreviewPage
            // 
            this.btnPreviewPage.BackColor = Color.WhiteSmoke;
            this.btnPreviewPage.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.btnPreviewPage.ForeColor = SystemColors.ControlText;
            this.btnPreviewPage.Location = new Point(415, 65);
            this.btnPreviewPage.Name = "btnPreviewPage";
            this.btnPreviewPage.Size = new Size(79, 22);
            this.btnPreviewPage.TabIndex = 15;
            this.btnPreviewPage.Text = "미리보기";
            this.btnPreviewPage.UseVisualStyleBackColor = false;
            this.btnPreviewPage.Click += new EventHandler(this.btnPreviewPage_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboPageStyle);
            this.groupBox3.Location = new Point(10, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(240, 48);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "보고서양식";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(151, 23);
            this.label3.Name = "label3";
            this.label3.Size = new Size(69, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "형태로 출력";
            // 
            // cboPageStyle
            // 
            this.cboPageStyle.FormattingEnabled = true;
            this.cboPageStyle.Items.AddRange(new object[] {
            "가로양식",
            "세로양식"});
            this.cboPageStyle.Location = new Point(24, 19);
            this.cboPageStyle.Name = "cboPageStyle";
            this.cboPageStyle.Size = new Size(120, 20);
            this.cboPageStyle.TabIndex = 13;
            this.cboPageStyle.SelectedIndexChanged += new EventHandler(this.cboPageStyle_SelectedIndexChanged);
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = Color.LightYellow;
            this.cboEnd.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.Location = new Point(311, 46);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new Size(170, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // cboStart
            // 
            this.cboStart.BackColor = Color.LightYellow;
            this.cboStart.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboStart.FormattingEnabled = true;
            this.cboStart.Location = new Point(103, 46);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new Size(170, 20);
            this.cboStart.TabIndex = 0;
            // 
            // grbDefects
            // 
            this.grbDefects.Controls.Add(this.chkDefect0);
            this.grbDefects.Controls.Add(this.chkDefect1);
            this.grbDefects.Controls.Add(this.chkDefect2);
            this.grbDefects.Controls.Add(this.chkDefect3);
            this.grbDefects.Controls.Add(this.chkDefect4);
            this.grbDefects.Controls.Add(this.chkDefect5);
            this.grbDefects.Controls.Add(this.chkDefect6);
            this.grbDefects.Controls.Add(this.chkDefect7);
            this.grbDefects.Controls.Add(this.chkDefect8);
            this.grbDefects.Controls.Add(this.chkDefect9);
            this.grbDefects.Controls.Add(this.chkDefect10);
            this.grbDefects.Controls.Add(this.chkDefect11);
            this.grbDefects.Controls.Add(this.chkDefect12);
            this.grbDefects.Controls.Add(this.chkDefect13);
            this.grbDefects.Controls.Add(this.chkDefect14);
            this.grbDefects.Controls.Add(this.chkDefect15);
            this.grbDefects.Controls.Add(this.chkDefect16);
            this.grbDefects.Controls.Add(this.chkDefect17);
            this.grbDefects.Controls.Add(this.lblDefect0);
            this.grbDefects.Controls.Add(this.lblDefect1);
            this.grbDefects.Controls.Add(this.lblDefect2);
            this.grbDefects.Controls.Add(this.lblDefect3);
            this.grbDefects.Controls.Add(this.lblDefect4);
            this.grbDefects.Controls.Add(this.lblDefect5);
            this.grbDefects.Controls.Add(this.lblDefect6);
            this.grbDefects.Controls.Add(this.lblDefect7);
            this.grbDefects.Controls.Add(this.lblDefect8);
            this.grbDefects.Controls.Add(this.lblDefect9);
            this.grbDefects.Controls.Add(this.lblDefect10);
            this.grbDefects.Controls.Add(this.lblDefect11);
            this.grbDefects.Controls.Add(this.lblDefect12);
            this.grbDefects.Controls.Add(this.lblDefect13);
            this.grbDefects.Controls.Add(this.lblDefect14);
            this.grbDefects.Controls.Add(this.lblDefect15);
            this.grbDefects.Controls.Add(this.lblDefect16);
            this.grbDefects.Controls.Add(this.lblDefect17);
            this.grbDefects.Location = new Point(9, 82);
            this.grbDefects.Name = "grbDefects";
            this.grbDefects.Size = new Size(542, 190);
            this.grbDefects.TabIndex = 19;
            this.grbDefects.TabStop = false;
            this.grbDefects.Text = "집계할 이상항목";
            // 
            // chkDefect0
            // 
            this.chkDefect0.AutoSize = true;
            this.chkDefect0.Checked = true;
            this.chkDefect0.CheckState = CheckState.Checked;
            this.chkDefect0.Enabled = false;
            this.chkDefect0.Location = new Point(32, 38);
            this.chkDefect0.Name = "chkDefect0";
            this.chkDefect0.Size = new Size(96, 16);
            this.chkDefect0.TabIndex = 0;
            this.chkDefect0.Text = "맨홀뚜껑파손";
            this.chkDefect0.UseVisualStyleBackColor = true;
            // 
            // chkDefect1
            // 
            this.chkDefect1.AutoSize = true;
            this.chkDefect1.Checked = true;
            this.chkDefect1.CheckState = CheckState.Checked;
            this.chkDefect1.Enabled = false;
            this.chkDefect1.Location = new Point(32, 60);
            this.chkDefect1.Name = "chkDefect1";
            this.chkDefect1.Size = new Size(96, 16);
            this.chkDefect1.TabIndex = 1;
            this.chkDefect1.Text = "맨홀연결파손";
            this.chkDefect1.UseVisualStyleBackColor = true;
            // 
            // chkDefect2
            // 
            this.chkDefect2.AutoSize = true;
            this.chkDefect2.Checked = true;
            this.chkDefect2.CheckState = CheckState.Checked;
            this.chkDefect2.Enabled = false;
            this.chkDefect2.Location = new Point(32, 81);
            this.chkDefect2.Name = "chkDefect2";
            this.chkDefect2.Size = new Size(84, 16);
            this.chkDefect2.TabIndex = 2;
            this.chkDefect2.Text = "연결관돌출";
            this.chkDefect2.UseVisualStyleBackColor = true;
            // 
            // chkDefect3
            // 
            this.chkDefect3.AutoSize = true;
            this.chkDefect3.Checked = true;
            this.chkDefect3.CheckState = CheckState.Checked;
            this.chkDefect3.Enabled = false;
            this.chkDefect3.Location = new Point(32, 102);
            this.chkDefect3.Name = "chkDefect3";
            this.chkDefect3.Size = new Size(96, 16);
            this.chkDefect3.TabIndex = 3;
            this.chkDefect3.Text = "연결관접합부";
            this.chkDefect3.UseVisualStyleBackColor = true;
            // 
            // chkDefect4
            // 
            this.chkDefect4.AutoSize = true;
            this.chkDefect4.Checked = true;
            this.chkDefect4.CheckState = CheckState.Checked;
            this.chkDefect4.Enabled = false;
            this.chkDefect4.Location = new Point(32, 123);
            this.chkDefect4.Name = "chkDefect4";
            this.chkDefect4.Size = new Size(60, 16);
            this.chkDefect4.TabIndex = 4;
            this.chkDefect4.Text = "이음부";
            this.chkDefect4.UseVisualStyleBackColor = true;
            // 
            // chkDefect5
            // 
            this.chkDefect5.AutoSize = true;
            this.chkDefect5.Checked = true;
            this.chkDefect5.CheckState = CheckState.Checked;
            this.chkDefect5.Enabled = false;
            this.chkDefect5.Location = new Point(32, 145);
            this.chkDefect5.Name = "chkDefect5";
            this.chkDefect5.Size = new Size(60, 16);
            this.chkDefect5.TabIndex = 23;
            this.chkDefect5.Text = "침입수";
            this.chkDefect5.UseVisualStyleBackColor = true;
            // 
            // chkDefect6
            // 
            this.chkDefect6.AutoSize = true;
            this.chkDefect6.Checked = true;
            this.chkDefect6.CheckState = CheckState.Checked;
            this.chkDefect6.Location = new Point(200, 38);
            this.chkDefect6.Name = "chkDefect6";
            this.chkDefect6.Size = new Size(60, 16);
            this.chkDefect6.TabIndex = 29;
            this.chkDefect6.Text = "유출수";
            this.chkDefect6.UseVisualStyleBackColor = true;
            // 
            // chkDefect7
            // 
            this.chkDefect7.AutoSize = true;
            this.chkDefect7.Checked = true;
            this.chkDefect7.CheckState = CheckState.Checked;
            this.chkDefect7.Location = new Point(200, 60);
            this.chkDefect7.Name = "chkDefect7";
            this.chkDefect7.Size = new Size(48, 16);
            this.chkDefect7.TabIndex = 30;
            this.chkDefect7.Text = "부식";
            this.chkDefect7.UseVisualStyleBackColor = true;
            // 
            // chkDefect8
            // 
            this.chkDefect8.AutoSize = true;
            this.chkDefect8.Checked = true;
            this.chkDefect8.CheckState = CheckState.Checked;
            this.chkDefect8.Location = new Point(200, 81);
            this.chkDefect8.Name = "chkDefect8";
            this.chkDefect8.Size = new Size(96, 16);
            this.chkDefect8.TabIndex = 31;
            this.chkDefect8.Text = "관파손및크랙";
            this.chkDefect8.UseVisualStyleBackColor = true;
            // 
            // chkDefect9
            // 
            this.chkDefect9.AutoSize = true;
            this.chkDefect9.Checked = true;
            this.chkDefect9.CheckState = CheckState.Checked;
            this.chkDefect9.Location = new Point(200, 102);
            this.chkDefect9.Name = "chkDefect9";
            this.chkDefect9.Size = new Size(60, 16);
            this.chkDefect9.TabIndex = 32;
            this.chkDefect9.Text = "곡관로";
            this.chkDefect9.UseVisualStyleBackColor = true;
            // 
            // chkDefect10
            // 
            this.chkDefect10.AutoSize = true;
            this.chkDefect10.Checked = true;
            this.chkDefect10.CheckState = CheckState.Checked;
            this.chkDefect10.Location = new Point(200, 123);
            this.chkDefect10.Name = "chkDefect10";
            this.chkDefect10.Size = new Size(60, 16);
            this.chkDefect10.TabIndex = 33;
            this.chkDefect10.Text = "관침하";
            this.chkDefect10.UseVisualStyleBackColor = true;
            // 
            // chkDefect11
            // 
            this.chkDefect11.AutoSize = true;
            this.chkDefect11.Checked = true;
            this.chkDefect11.CheckState = CheckState.Checked;
            this.chkDefect11.Location = new Point(200, 145);
            this.chkDefect11.Name = "chkDefect11";
            this.chkDefect11.Size = new Size(60, 16);
            this.chkDefect11.TabIndex = 39;
            this.chkDefect11.Text = "관구배";
            this.chkDefect11.UseVisualStyleBackColor = true;
            // 
            // chkDefect12
            // 
            this.chkDefect12.AutoSize = true;
            this.chkDefect12.Checked = true;
            this.chkDefect12.CheckState = CheckState.Checked;
            this.chkDefect12.Location = new Point(369, 38);
            this.chkDefect12.Name = "chkDefect12";
            this.chkDefect12.Size = new Size(72, 16);
            this.chkDefect12.TabIndex = 41;
            this.chkDefect12.Text = "타관통과";
            this.chkDefect12.UseVisualStyleBackColor = true;
            // 
            // chkDefect13
            // 
            this.chkDefect13.AutoSize = true;
            this.chkDefect13.Checked = true;
            this.chkDefect13.CheckState = CheckState.Checked;
            this.chkDefect13.Location = new Point(369, 60);
            this.chkDefect13.Name = "chkDefect13";
            this.chkDefect13.Size = new Size(48, 16);
            this.chkDefect13.TabIndex = 42;
            this.chkDefect13.Text = "폐유";
            this.chkDefect13.UseVisualStyleBackColor = true;
            // 
            // chkDefect14
            // 
            this.chkDefect14.AutoSize = true;
            this.chkDefect14.Checked = true;
            this.chkDefect14.CheckState = CheckState.Checked;
            this.chkDefect14.Location = new Point(369, 81);
            this.chkDefect14.Name = "chkDefect14";
            this.chkDefect14.Size = new Size(72, 16);
            this.chkDefect14.TabIndex = 43;
            this.chkDefect14.Text = "모르타르";
            this.chkDefect14.UseVisualStyleBackColor = true;
            // 
            // chkDefect15
            // 
            this.chkDefect15.AutoSize = true;
            this.chkDefect15.Checked = true;
            this.chkDefect15.CheckState = CheckState.Checked;
            this.chkDefect15.Location = new Point(369, 102);
            this.chkDefect15.Name = "chkDefect15";
            this.chkDefect15.Size = new Size(72, 16);
            this.chkDefect15.TabIndex = 44;
            this.chkDefect15.Text = "토사퇴적";
            this.chkDefect15.UseVisualStyleBackColor = true;
            // 
            // chkDefect16
            // 
            this.chkDefect16.AutoSize = true;
            this.chkDefect16.Checked = true;
            this.chkDefect16.CheckState = CheckState.Checked;
            this.chkDefect16.Location = new Point(369, 123);
            this.chkDefect16.Name = "chkDefect16";
            this.chkDefect16.Size = new Size(48, 16);
            this.chkDefect16.TabIndex = 45;
            this.chkDefect16.Text = "기타";
            this.chkDefect16.UseVisualStyleBackColor = true;
            // 
            // chkDefect17
            // 
            this.chkDefect17.AutoSize = true;
            this.chkDefect17.Checked = true;
            this.chkDefect17.CheckState = CheckState.Checked;
            this.chkDefect17.Location = new Point(369, 145);
            this.chkDefect17.Name = "chkDefect17";
            this.chkDefect17.Size = new Size(60, 16);
            this.chkDefect17.TabIndex = 51;
            this.chkDefect17.Text = "관변형";
            this.chkDefect17.UseVisualStyleBackColor = true;
            // 
            // lblDefect0
            // 
            this.lblDefect0.BackColor = Color.Transparent;
            this.lblDefect0.ForeColor = Color.Maroon;
            this.lblDefect0.Location = new Point(135, 38);
            this.lblDefect0.Name = "lblDefect0";
            this.lblDefect0.Size = new Size(30, 16);
            this.lblDefect0.TabIndex = 18;
            this.lblDefect0.Text = "0";
            this.lblDefect0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect1
            // 
            this.lblDefect1.BackColor = Color.Transparent;
            this.lblDefect1.ForeColor = Color.Maroon;
            this.lblDefect1.Location = new Point(135, 59);
            this.lblDefect1.Name = "lblDefect1";
            this.lblDefect1.Size = new Size(30, 16);
            this.lblDefect1.TabIndex = 19;
            this.lblDefect1.Text = "0";
            this.lblDefect1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect2
            // 
            this.lblDefect2.BackColor = Color.Transparent;
            this.lblDefect2.ForeColor = Color.Maroon;
            this.lblDefect2.Location = new Point(135, 80);
            this.lblDefect2.Name = "lblDefect2";
            this.lblDefect2.Size = new Size(30, 16);
            this.lblDefect2.TabIndex = 20;
            this.lblDefect2.Text = "0";
            this.lblDefect2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect3
            // 
            this.lblDefect3.BackColor = Color.Transparent;
            this.lblDefect3.ForeColor = Color.Maroon;
            this.lblDefect3.Location = new Point(135, 101);
            this.lblDefect3.Name = "lblDefect3";
            this.lblDefect3.Size = new Size(30, 16);
            this.lblDefect3.TabIndex = 21;
            this.lblDefect3.Text = "0";
            this.lblDefect3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect4
            // 
            this.lblDefect4.BackColor = Color.Transparent;
            this.lblDefect4.ForeColor = Color.Maroon;
            this.lblDefect4.Location = new Point(135, 122);
            this.lblDefect4.Name = "lblDefect4";
            this.lblDefect4.Size = new Size(30, 16);
            this.lblDefect4.TabIndex = 22;
            this.lblDefect4.Text = "0";
            this.lblDefect4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect5
            // 
            this.lblDefect5.BackColor = Color.Transparent;
            this.lblDefect5.ForeColor = Color.Maroon;
            this.lblDefect5.Location = new Point(135, 144);
            this.lblDefect5.Name = "lblDefect5";
            this.lblDefect5.Size = new Size(30, 16);
            this.lblDefect5.TabIndex = 28;
            this.lblDefect5.Text = "0";
            this.lblDefect5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect6
            // 
            this.lblDefect6.BackColor = Color.Transparent;
            this.lblDefect6.ForeColor = Color.Maroon;
            this.lblDefect6.Location = new Point(303, 38);
            this.lblDefect6.Name = "lblDefect6";
            this.lblDefect6.Size = new Size(30, 16);
            this.lblDefect6.TabIndex = 34;
            this.lblDefect6.Text = "0";
            this.lblDefect6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect7
            // 
            this.lblDefect7.BackColor = Color.Transparent;
            this.lblDefect7.ForeColor = Color.Maroon;
            this.lblDefect7.Location = new Point(303, 59);
            this.lblDefect7.Name = "lblDefect7";
            this.lblDefect7.Size = new Size(30, 16);
            this.lblDefect7.TabIndex = 35;
            this.lblDefect7.Text = "0";
            this.lblDefect7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect8
            // 
            this.lblDefect8.BackColor = Color.Transparent;
            this.lblDefect8.ForeColor = Color.Maroon;
            this.lblDefect8.Location = new Point(303, 80);
            this.lblDefect8.Name = "lblDefect8";
            this.lblDefect8.Size = new Size(30, 16);
            this.lblDefect8.TabIndex = 36;
            this.lblDefect8.Text = "0";
            this.lblDefect8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect9
            // 
            this.lblDefect9.BackColor = Color.Transparent;
            this.lblDefect9.ForeColor = Color.Maroon;
            this.lblDefect9.Location = new Point(303, 101);
            this.lblDefect9.Name = "lblDefect9";
            this.lblDefect9.Size = new Size(30, 16);
            this.lblDefect9.TabIndex = 37;
            this.lblDefect9.Text = "0";
            this.lblDefect9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect10
            // 
            this.lblDefect10.BackColor = Color.Transparent;
            this.lblDefect10.ForeColor = Color.Maroon;
            this.lblDefect10.Location = new Point(303, 122);
            this.lblDefect10.Name = "lblDefect10";
            this.lblDefect10.Size = new Size(30, 16);
            this.lblDefect10.TabIndex = 38;
            this.lblDefect10.Text = "0";
            this.lblDefect10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect11
            // 
            this.lblDefect11.BackColor = Color.Transparent;
            this.lblDefect11.ForeColor = Color.Maroon;
            this.lblDefect11.Location = new Point(303, 144);
            this.lblDefect11.Name = "lblDefect11";
            this.lblDefect11.Size = new Size(30, 16);
            this.lblDefect11.TabIndex = 40;
            this.lblDefect11.Text = "0";
            this.lblDefect11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect12
            // 
            this.lblDefect12.BackColor = Color.Transparent;
            this.lblDefect12.ForeColor = Color.Maroon;
            this.lblDefect12.Location = new Point(472, 38);
            this.lblDefect12.Name = "lblDefect12";
            this.lblDefect12.Size = new Size(30, 16);
            this.lblDefect12.TabIndex = 46;
            this.lblDefect12.Text = "0";
            this.lblDefect12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect13
            // 
            this.lblDefect13.BackColor = Color.Transparent;
            this.lblDefect13.ForeColor = Color.Maroon;
            this.lblDefect13.Location = new Point(472, 59);
            this.lblDefect13.Name = "lblDefect13";
            this.lblDefect13.Size = new Size(30, 16);
            this.lblDefect13.TabIndex = 47;
            this.lblDefect13.Text = "0";
            this.lblDefect13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect14
            // 
            this.lblDefect14.BackColor = Color.Transparent;
            this.lblDefect14.ForeColor = Color.Maroon;
            this.lblDefect14.Location = new Point(472, 80);
            this.lblDefect14.Name = "lblDefect14";
            this.lblDefect14.Size = new Size(30, 16);
            this.lblDefect14.TabIndex = 48;
            this.lblDefect14.Text = "0";
            this.lblDefect14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect15
            // 
            this.lblDefect15.BackColor = Color.Transparent;
            this.lblDefect15.ForeColor = Color.Maroon;
            this.lblDefect15.Location = new Point(472, 101);
            this.lblDefect15.Name = "lblDefect15";
            this.lblDefect15.Size = new Size(30, 16);
            this.lblDefect15.TabIndex = 49;
            this.lblDefect15.Text = "0";
            this.lblDefect15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect16
            // 
            this.lblDefect16.BackColor = Color.Transparent;
            this.lblDefect16.ForeColor = Color.Maroon;
            this.lblDefect16.Location = new Point(472, 122);
            this.lblDefect16.Name = "lblDefect16";
            this.lblDefect16.Size = new Size(30, 16);
            this.lblDefect16.TabIndex = 50;
            this.lblDefect16.Text = "0";
            this.lblDefect16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefect17
            // 
            this.lblDefect17.BackColor = Color.Transparent;
            this.lblDefect17.ForeColor = Color.Maroon;
            this.lblDefect17.Location = new Point(472, 144);
            this.lblDefect17.Name = "lblDefect17";
            this.lblDefect17.Size = new Size(30, 16);
            this.lblDefect17.TabIndex = 52;
            this.lblDefect17.Text = "0";
            this.lblDefect17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbExit,
            this.tsbHelp});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(584, 25);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = Color.Magenta;
            this.tsbExit.Margin = new Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new EventHandler(this.tsbExit_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new EventHandler(this.tsbHelp_Click);
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.Location = new Point(496, 65);
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.Size = new Size(79, 22);
            this.btnSetupPage.TabIndex = 22;
            this.btnSetupPage.Text = "페이지설정";
            this.btnSetupPage.UseVisualStyleBackColor = true;
            this.btnSetupPage.Click += new EventHandler(this.btnSetupPage_Click);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.BackColor = Color.Sienna;
            this.btnPrintPage.Font = new Font("Gulim", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.btnPrintPage.ForeColor = Color.White;
            this.btnPrintPage.Location = new Point(416, 36);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new Size(159, 24);
            this.btnPrintPage.TabIndex = 23;
            this.btnPrintPage.Text = "출력/인쇄";
            this.btnPrintPage.UseVisualStyleBackColor = false;
            this.btnPrintPage.Click += new EventHandler(this.btnPrintPage_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(8, 112);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(570, 310);
            this.tabControl1.TabIndex = 24;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cboRptSort);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.cboDrainType);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cboBiz);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.cboEnd);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cboStart);
            this.tabPage1.Controls.Add(this.grbDefects);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(562, 284);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "출력범위 설정";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cboRptSort
            // 
            this.cboRptSort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRptSort.FormattingEnabled = true;
            this.cboRptSort.Items.AddRange(new object[] {
            "입력순서",
            "보고서번호",
            "관로번호"});
            this.cboRptSort.Location = new Point(469, 18);
            this.cboRptSort.Name = "cboRptSort";
            this.cboRptSort.Size = new Size(83, 20);
            this.cboRptSort.TabIndex = 30;
            this.cboRptSort.SelectionChangeCommitted += new EventHandler(this.cboRptSort_SelectionChangeCommitted);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label16.Location = new Point(406, 23);
            this.label16.Name = "label16";
            this.label16.Size = new Size(61, 12);
            this.label16.TabIndex = 29;
            this.label16.Text = "출력순서 :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new Point(276, 23);
            this.label15.Name = "label15";
            this.label15.Size = new Size(61, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "배수방식 :";
            // 
            // cboDrainType
            // 
            this.cboDrainType.FormattingEnabled = true;
            this.cboDrainType.Items.AddRange(new object[] {
            "전체",
            "오수",
            "우수",
            "합류"});
            this.cboDrainType.Location = new Point(339, 19);
            this.cboDrainType.Name = "cboDrainType";
            this.cboDrainType.Size = new Size(64, 20);
            this.cboDrainType.TabIndex = 27;
            this.cboDrainType.SelectionChangeCommitted += new EventHandler(this.cboDrainType_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Gulim", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = Color.MediumBlue;
            this.label2.Location = new Point(485, 51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "까지";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Gulim", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = Color.MediumBlue;
            this.label1.Location = new Point(276, 51);
            this.label1.Name = "label1";
            this.label1.Size = new Size(31, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "부터";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = Color.LightYellow;
            this.cboBiz.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboBiz.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new Point(103, 19);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new Size(170, 21);
            this.cboBiz.TabIndex = 1;
            this.cboBiz.SelectionChangeCommitted += new EventHandler(this.cboBiz_SelectionChangeCommitted);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label14.Location = new Point(23, 51);
            this.label14.Name = "label14";
            this.label14.Size = new Size(77, 12);
            this.label14.TabIndex = 24;
            this.label14.Text = "보고서 범위 :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new Point(11, 23);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "사업정보 선택 :";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(562, 284);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "출력형식 설정";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chkTelephone);
            this.groupBox10.Controls.Add(this.chkAddr);
            this.groupBox10.Controls.Add(this.chkCustomer);
            this.groupBox10.Controls.Add(this.chkCustomerID);
            this.groupBox10.Location = new Point(10, 115);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(240, 74);
            this.groupBox10.TabIndex = 32;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "표지에 출력 할 항목";
            // 
            // chkTelephone
            // 
            this.chkTelephone.Location = new Point(99, 44);
            this.chkTelephone.Name = "chkTelephone";
            this.chkTelephone.Size = new Size(131, 16);
            this.chkTelephone.TabIndex = 5;
            this.chkTelephone.Text = "공사기간(사업기간)";
            this.chkTelephone.UseVisualStyleBackColor = true;
            // 
            // chkAddr
            // 
            this.chkAddr.Location = new Point(17, 44);
            this.chkAddr.Name = "chkAddr";
            this.chkAddr.Size = new Size(100, 16);
            this.chkAddr.TabIndex = 2;
            this.chkAddr.Text = "발주처";
            this.chkAddr.UseVisualStyleBackColor = true;
            // 
            // chkCustomer
            // 
            this.chkCustomer.Location = new Point(99, 24);
            this.chkCustomer.Name = "chkCustomer";
            this.chkCustomer.Size = new Size(122, 16);
            this.chkCustomer.TabIndex = 1;
            this.chkCustomer.Text = "사업명";
            this.chkCustomer.UseVisualStyleBackColor = true;
            // 
            // chkCustomerID
            // 
            this.chkCustomerID.Location = new Point(17, 24);
            this.chkCustomerID.Name = "chkCustomerID";
            this.chkCustomerID.Size = new Size(100, 16);
            this.chkCustomerID.TabIndex = 0;
            this.chkCustomerID.Text = "사업코드";
            this.chkCustomerID.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblFontLogo);
            this.groupBox6.Controls.Add(this.btnSelFontLogo);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.pbxLogo);
            this.groupBox6.Controls.Add(this.txtLogoStr);
            this.groupBox6.Controls.Add(this.btnSelLogo);
            this.groupBox6.Controls.Add(this.rbLogo1);
            this.groupBox6.Controls.Add(this.rbLogo2);
            this.groupBox6.Location = new Point(9, 195);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(543, 80);
            this.groupBox6.TabIndex = 27;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "하단 회사명/로고 삽입";
            // 
            // lblFontLogo
            // 
            this.lblFontLogo.BorderStyle = BorderStyle.FixedSingle;
            this.lblFontLogo.Location = new Point(293, 47);
            this.lblFontLogo.Name = "lblFontLogo";
            this.lblFontLogo.Size = new Size(119, 20);
            this.lblFontLogo.TabIndex = 28;
            this.lblFontLogo.Text = "lblLogoFont";
            this.lblFontLogo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSelFontLogo
            // 
            this.btnSelFontLogo.Location = new Point(418, 45);
            this.btnSelFontLogo.Name = "btnSelFontLogo";
            this.btnSelFontLogo.Size = new Size(86, 23);
            this.btnSelFontLogo.TabIndex = 27;
            this.btnSelFontLogo.Text = "폰트선택";
            this.btnSelFontLogo.UseVisualStyleBackColor = true;
            this.btnSelFontLogo.Click += new EventHandler(this.btnSelFontLogo_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(393, 24);
            this.label7.Name = "label7";
            this.label7.Size = new Size(81, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "160*22 사이즈";
            // 
            // pbxLogo
            // 
            this.pbxLogo.BackColor = Color.Gainsboro;
            this.pbxLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pbxLogo.Location = new Point(117, 21);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new Size(160, 22);
            this.pbxLogo.TabIndex = 25;
            this.pbxLogo.TabStop = false;
            // 
            // txtLogoStr
            // 
            this.txtLogoStr.Location = new Point(117, 48);
            this.txtLogoStr.Name = "txtLogoStr";
            this.txtLogoStr.Size = new Size(160, 21);
            this.txtLogoStr.TabIndex = 23;
            // 
            // btnSelLogo
            // 
            this.btnSelLogo.Location = new Point(292, 19);
            this.btnSelLogo.Name = "btnSelLogo";
            this.btnSelLogo.Size = new Size(93, 23);
            this.btnSelLogo.TabIndex = 22;
            this.btnSelLogo.Text = "이미지선택";
            this.btnSelLogo.UseVisualStyleBackColor = true;
            this.btnSelLogo.Click += new EventHandler(this.btnSelLogo_Click);
            // 
            // rbLogo1
            // 
            this.rbLogo1.AutoSize = true;
            this.rbLogo1.Location = new Point(15, 24);
            this.rbLogo1.Name = "rbLogo1";
            this.rbLogo1.Size = new Size(87, 16);
            this.rbLogo1.TabIndex = 19;
            this.rbLogo1.TabStop = true;
            this.rbLogo1.Text = "이미지 방식";
            this.rbLogo1.UseVisualStyleBackColor = true;
            this.rbLogo1.CheckedChanged += new EventHandler(this.rbLogo1_CheckedChanged);
            // 
            // rbLogo2
            // 
            this.rbLogo2.AutoSize = true;
            this.rbLogo2.Location = new Point(15, 50);
            this.rbLogo2.Name = "rbLogo2";
            this.rbLogo2.Size = new Size(87, 16);
            this.rbLogo2.TabIndex = 20;
            this.rbLogo2.TabStop = true;
            this.rbLogo2.Text = "텍스트 방식";
            this.rbLogo2.UseVisualStyleBackColor = true;
            this.rbLogo2.CheckedChanged += new EventHandler(this.rbLogo2_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lblFontCoverTitle);
            this.groupBox8.Controls.Add(this.btnSelFontCoverTitle);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.txtCoverTitle);
            this.groupBox8.Location = new Point(258, 115);
            this.groupBox8.Margin = new Padding(3, 4, 3, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new Padding(3, 4, 3, 4);
            this.groupBox8.Size = new Size(294, 74);
            this.groupBox8.TabIndex = 31;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "표지 제목";
            // 
            // lblFontCoverTitle
            // 
            this.lblFontCoverTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblFontCoverTitle.Location = new Point(74, 42);
            this.lblFontCoverTitle.Name = "lblFontCoverTitle";
            this.lblFontCoverTitle.Size = new Size(136, 21);
            this.lblFontCoverTitle.TabIndex = 23;
            this.lblFontCoverTitle.Text = "label6";
            this.lblFontCoverTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSelFontCoverTitle
            // 
            this.btnSelFontCoverTitle.Location = new Point(216, 41);
            this.btnSelFontCoverTitle.Margin = new Padding(3, 4, 3, 4);
            this.btnSelFontCoverTitle.Name = "btnSelFontCoverTitle";
            this.btnSelFontCoverTitle.Size = new Size(63, 23);
            this.btnSelFontCoverTitle.TabIndex = 22;
            this.btnSelFontCoverTitle.Text = "폰트선택";
            this.btnSelFontCoverTitle.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(11, 47);
            this.label9.Name = "label9";
            this.label9.Size = new Size(57, 12);
            this.label9.TabIndex = 21;
            this.label9.Text = "제목 폰트";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Location = new Point(11, 23);
            this.label12.Name = "label12";
            this.label12.Size = new Size(57, 15);
            this.label12.TabIndex = 19;
            this.label12.Text = "표지 제목";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtCoverTitle
            // 
            this.txtCoverTitle.Location = new Point(74, 17);
            this.txtCoverTitle.Margin = new Padding(3, 4, 3, 4);
            this.txtCoverTitle.Name = "txtCoverTitle";
            this.txtCoverTitle.Size = new Size(206, 21);
            this.txtCoverTitle.TabIndex = 18;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.lblFontTitle);
            this.groupBox5.Controls.Add(this.btnSelFontTitle);
            this.groupBox5.Controls.Add(this.txtTitle);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Location = new Point(258, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(294, 100);
            this.groupBox5.TabIndex = 26;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "문서 제목 설정";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(11, 65);
            this.label13.Name = "label13";
            this.label13.Size = new Size(57, 12);
            this.label13.TabIndex = 21;
            this.label13.Text = "제목 폰트";
            // 
            // lblFontTitle
            // 
            this.lblFontTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblFontTitle.Location = new Point(74, 61);
            this.lblFontTitle.Name = "lblFontTitle";
            this.lblFontTitle.Size = new Size(136, 20);
            this.lblFontTitle.TabIndex = 20;
            this.lblFontTitle.Text = "label6";
            this.lblFontTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSelFontTitle
            // 
            this.btnSelFontTitle.Location = new Point(216, 59);
            this.btnSelFontTitle.Name = "btnSelFontTitle";
            this.btnSelFontTitle.Size = new Size(63, 23);
            this.btnSelFontTitle.TabIndex = 19;
            this.btnSelFontTitle.Text = "폰트선택";
            this.btnSelFontTitle.UseVisualStyleBackColor = true;
            this.btnSelFontTitle.Click += new EventHandler(this.btnSelFontTitle_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Point(74, 31);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(206, 21);
            this.txtTitle.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(11, 35);
            this.label5.Name = "label5";
            this.label5.Size = new Size(57, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "문서 제목";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnSelFontFore);
            this.groupBox7.Controls.Add(this.lblFontFore);
            this.groupBox7.Location = new Point(10, 61);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(240, 48);
            this.groupBox7.TabIndex = 25;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "메인 폰트 설정";
            // 
            // btnSelFontFore
            // 
            this.btnSelFontFore.Location = new Point(154, 17);
            this.btnSelFontFore.Name = "btnSelFontFore";
            this.btnSelFontFore.Size = new Size(63, 23);
            this.btnSelFontFore.TabIndex = 22;
            this.btnSelFontFore.Text = "폰트선택";
            this.btnSelFontFore.UseVisualStyleBackColor = true;
            this.btnSelFontFore.Click += new EventHandler(this.btnSelFontFore_Click);
            // 
            // lblFontFore
            // 
            this.lblFontFore.BorderStyle = BorderStyle.FixedSingle;
            this.lblFontFore.Location = new Point(22, 19);
            this.lblFontFore.Name = "lblFontFore";
            this.lblFontFore.Size = new Size(126, 20);
            this.lblFontFore.TabIndex = 21;
            this.lblFontFore.Text = "label6";
            this.lblFontFore.TextAlign = ContentAlignment.MiddleCenter;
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
            this.groupBox9.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new Point(8, 29);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(400, 76);
            this.groupBox9.TabIndex = 25;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "출력 형태";
            // 
            // nmJpegQuality
            // 
            this.nmJpegQuality.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nmJpegQuality.Location = new Point(341, 44);
            this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmJpegQuality.Name = "nmJpegQuality";
            this.nmJpegQuality.Size = new Size(46, 20);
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
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(281, 47);
            this.label11.Name = "label11";
            this.label11.Size = new Size(57, 14);
            this.label11.TabIndex = 7;
            this.label11.Text = "Jpeg 화질";
            // 
            // nmImgScale
            // 
            this.nmImgScale.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nmImgScale.Location = new Point(204, 44);
            this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nmImgScale.Name = "nmImgScale";
            this.nmImgScale.Size = new Size(46, 20);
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
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(252, 47);
            this.label10.Name = "label10";
            this.label10.Size = new Size(25, 14);
            this.label10.TabIndex = 5;
            this.label10.Text = "(%)";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(130, 48);
            this.label8.Name = "label8";
            this.label8.Size = new Size(70, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = "이미지 크기";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(286, 23);
            this.label6.Name = "label6";
            this.label6.Size = new Size(90, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = "(파일포맷 선택)";
            // 
            // cboImgType
            // 
            this.cboImgType.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cboImgType.FormattingEnabled = true;
            this.cboImgType.Location = new Point(204, 19);
            this.cboImgType.Name = "cboImgType";
            this.cboImgType.Size = new Size(80, 22);
            this.cboImgType.TabIndex = 2;
            // 
            // rbTypeImg
            // 
            this.rbTypeImg.AutoSize = true;
            this.rbTypeImg.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbTypeImg.Location = new Point(110, 21);
            this.rbTypeImg.Name = "rbTypeImg";
            this.rbTypeImg.Size = new Size(94, 18);
            this.rbTypeImg.TabIndex = 1;
            this.rbTypeImg.TabStop = true;
            this.rbTypeImg.Text = "이미지 파일";
            this.rbTypeImg.UseVisualStyleBackColor = true;
            // 
            // rbTypePrinter
            // 
            this.rbTypePrinter.AutoSize = true;
            this.rbTypePrinter.Checked = true;
            this.rbTypePrinter.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbTypePrinter.Location = new Point(14, 21);
            this.rbTypePrinter.Name = "rbTypePrinter";
            this.rbTypePrinter.Size = new Size(94, 18);
            this.rbTypePrinter.TabIndex = 0;
            this.rbTypePrinter.TabStop = true;
            this.rbTypePrinter.Text = "프린터 출력";
            this.rbTypePrinter.UseVisualStyleBackColor = true;
            // 
            // FrmPrintSum
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(584, 430);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.btnPreviewPage);
            this.Controls.Add(this.btnPrintPage);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnSetupPage);
            this.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmPrintSum";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "하수관거 조사 집계표";
            this.Load += new EventHandler(this.FrmRpExamSum_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grbDefects.ResumeLayout(false);
            this.grbDefects.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }

}
