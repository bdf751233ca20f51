/*
 * Lets the user pick a business record, a drain type and a range of its reports, and turns each
 * report into printed pages or exported image files, with an optional cover page first. Load first
 * sets up the printer settings, fonts, images and data bindings, and then a print or preview click
 * copies the form's options into fields and builds a fresh PrintDocument. BeginPrint resets the
 * shared counters through InitBeginPrintVals. Each PrintPage call draws one page: a header table
 * for the current report, then a pipe column with its defect photos and leader lines. The call
 * then advances m_nCurRpt, m_nCurDefect and m_nCurPageForRpt so the next call continues where this
 * one stopped. GetDefectGrade turns a report's defect rows into the structural and operational
 * grade text shown in the header.
 */
namespace ElmeLix.GUI
{
	#region using +

using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using fenriza.daolib.core;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.Net;

	#endregion

	/// <summary>
	/// 종합 보고서 처리 공통 UI
	/// </summary>
	public class FrmPrintCom : Form
	{
		#region member variable 1

		#region constant +

		/// <summary>
		/// Photo aspect ratio: the width of each defect photo is its height times 352/240, so a
		/// 120-unit-tall photo is drawn 176 units wide.
		/// </summary>
		private const float nAviWidth = 352.0f;
		private const float nAviHeight = 240.0f;
		/// <summary>
		/// nGap1 separates the title from the header and the two photo columns, and nGap2 makes
		/// each text rectangle extend a little below its cell. nGap3 is the space between the
		/// header and the pipe and the length of a major tick, and it is also used as a count of
		/// width units (16) for the two grade value cells.
		/// </summary>
		private const float nGap1 = 14.0f;
		private const float nGap2 = 4.0f;
		private const float nGap3 = 16.0f;

		/// <summary>
		/// Height kept free above and below the pipe body for the manhole cover images, so the body
		/// used for distance mapping is the pipe height minus 2 * 40.
		/// </summary>
		private const float m_nPipeCoverHeight = 40.0f;
		/// <summary>
		/// Vertical offset of the first photo row below the top of the pipe area; it is also
		/// subtracted when the height per photo row is worked out.
		/// </summary>
		private const float m_nPicPadHeight = 20.0f;

		/// <summary>
		/// Pipe column width and leader geometry: the pipe is 50 wide (its centre is x + 25), the
		/// first leg of a leader spans 40 across, and a distance label box is 60 wide.
		/// </summary>
		private const float m_nPipeWidth = 50.0f;
		private const float m_nLine1Width = 40.0f;
		private const float m_nDirWidth = 20.0f;
		private const float m_nLengthWidth = 60.0f;
		private const float m_nQuadWidth = 20.0f;
		private const float m_nQuadHeight = 20.0f;

		#endregion

		#region PipePos enum +

		/// <summary>
		/// Where the pipe column sits on the page. InitPrintPageVals sets it from rbType1..rbType3,
		/// and it decides the photo column x positions and the direction in which leader lines and
		/// labels run.
		/// </summary>
		private enum enPipePos
		{
			PipeLeft,
			PipeRight,
			PipeCenter
		}

		#endregion

		#region MapType enum +

		private enum DrawLineAndTextType
		{
			TextTop,
			TextBottom
		}

		#endregion

		#region FileDialog

		/// <summary>
		/// Layout choice for the current job; if none of the three radio buttons is checked, the
		/// value from the previous job (initially PipeLeft) is kept.
		/// </summary>
		private enPipePos m_pipePos;
		/// <summary>
		/// Drain type of the report being drawn, reloaded from its 배수방식 column whenever that
		/// report's defects are loaded; "오수" and "우수" pick their own pipe and cover images, and any
		/// other value uses the default set.
		/// </summary>
		private string m_sDrainType = "전체";

		#endregion

		#region Printing

		/// <summary>
		/// Created once in InitPrinter and handed to print, preview, PrintDialog and
		/// PageSetupDialog, so choices made in those dialogs carry into later jobs.
		/// </summary>
		private PrinterSettings m_printerSettings;
		private PageSettings m_pageSettings;
		/// <summary>
		/// Replaced on every print or preview click, with the handlers attached to the new instance
		/// each time.
		/// </summary>
		private PrintDocument m_printDoc;
		#endregion

		#region DB

		/// <summary>
		/// Every business row, bound to cboBiz; the code uses cboBiz.SelectedIndex directly as a
		/// row index into this table.
		/// </summary>
		private DataTable m_dtBiz;
		/// <summary>
		/// View limited to the selected business in InitBeginPrintVals, so row 0 is that business;
		/// the header reads its columns by position 1 to 4.
		/// </summary>
		private DataView m_dvBiz;
		/// <summary>
		/// Report grid; its DataSource is always the DefaultView produced by BindDgvRptByFKCode.
		/// </summary>
		private XDataGrid m_dgvRpt;
		/// <summary>
		/// Report rows of the current job, taken from the grid view's table at BeginPrint;
		/// m_nCurRpt and m_nEndRpt index into it.
		/// </summary>
		public DataTable m_dtRpt;
		/// <summary>
		/// Defect rows of the current report in drawing order: all start-&gt;end rows by distance,
		/// then all end-&gt;start rows by distance. The entries of m_arFakeDist line up with these
		/// rows by index.
		/// </summary>
		private DataTable m_dtDefect;

		#endregion

		#region Printing

		/// <summary>
		/// Vertical position value for each row of m_dtDefect, same index. Forward rows keep their
		/// real distance, and reverse rows are laid out after them on an invented axis so both runs
		/// fit on one pipe.
		/// </summary>
		private System.Collections.Generic.List<float> m_arFakeDist = new System.Collections.Generic.List<float>();
		/// <summary>
		/// Index of the report being drawn, starting at cboStart.SelectedIndex and moving up to
		/// m_nEndRpt (cboEnd.SelectedIndex).
		/// </summary>
		int m_nCurRpt;
		int m_nEndRpt;
		/// <summary>
		/// m_nCurPage counts pages across the whole job; m_nCurPageForRpt counts pages inside the
		/// current report and shows in the footer as m_nCurPageForRpt + 1.
		/// </summary>
		int m_nCurPage;
		int m_nCurPageForRpt;
		/// <summary>
		/// Index into m_dtDefect of the next defect to draw. When it is 0 at the start of a page,
		/// the report's defects are (re)loaded first.
		/// </summary>
		int m_nCurDefect;
		/// <summary>
		/// Index in m_dtDefect of the first end-&gt;start row, or -1 when the report has none; the
		/// defect at this index gets a green cross line on the pipe.
		/// </summary>
		int m_nRevRunStart = -1;
		/// <summary>
		/// Public snapshots of the page number inside the report and the report index, set at the
		/// start of every PrintPage call, so code holding this form can tell which report and page
		/// is being drawn.
		/// </summary>
		public int m_nCurPageForRptPC;
		public int m_nCurRptPC;
		/// <summary>
		/// Grade texts from GetDefectGrade, computed once when a report's defects are loaded and
		/// reused on every page of that report.
		/// </summary>
		string m_sMaxGrade = "";
		string m_sAvgGrade = "";
		string m_sMaxGrade2 = "";
		string m_sAvgGrade2 = "";
		/// <summary>
		/// Green 4-unit pen used to mark where the end-&gt;start run begins on the pipe.
		/// </summary>
		Pen m_penRev = new Pen(Brushes.Green, 4.0f);
		Pen m_penBox = new Pen(Brushes.Black, 1.0f);
		Pen m_penBoxb = new Pen(Brushes.Black, 2.0f);

		#endregion

		#region printing var

		/// <summary>
		/// Drawing cursor for the current page: nTop moves down one row at a time and nLeft moves
		/// right cell by cell. nUnit is one fortieth of the margin width, and every header row's
		/// cell widths add up to 40 units.
		/// </summary>
		private float nTop;
		private float nLeft;
		private float m_nPicGapHeight;
		/// <summary>
		/// Row height, recomputed on each page from the body font as the height of one measured
		/// glyph plus 1.
		/// </summary>
		private float nCellHeight = 17.0f;
		private float nUnit;

		/// <summary>
		/// Photos per page (6, 8 or 10, chosen in InitPrintPageVals) and the resulting page count
		/// of the current report.
		/// </summary>
		private int m_nPicCntForPage;
		private int m_nPageCntForRpt;

		#endregion

		#region Paper Print

		#region Controller
		/// <summary>
		/// Fonts are created in InitControlVals and can be replaced through the font buttons; the
		/// dialogs hand back new Font objects, which are then used by every later page.
		/// </summary>
		private Font m_ftCoverTitle;
		private Font m_ftCoverFore;
		private string m_sCoverTitle = "하수관거 현황 조사 보고서";

		private Font m_ftTitle;
		private Font m_ftFore;
		private Font m_ftForeb;
		private Font m_ftFores;
		private Font m_ftForesb;
		private Font m_ftLogo;
		private string m_sTitle = "하수관거 현황 조사 보고서";

		/// <summary>
		/// Cover options, copied from their check boxes in InitPrintPageVals; the cover only prints
		/// the fields whose flag is set.
		/// </summary>
		private bool m_bBizCode = true;
		private bool m_bBizName = true;
		private bool m_bCustomer = true;
		private bool m_bPeriod = true;
		/// <summary>
		/// During a job this also means "cover not printed yet": BeginPrint loads it from
		/// chkPrintCover, and the first PrintPage call clears it after drawing the cover.
		/// </summary>
		private bool m_bPrintCover = false;

		#endregion

		#region Brushes


		/// <summary>
		/// Horizontal distance between the pipe point and the photo minus the first leader leg,
		/// recomputed for each defect in DrawLineAndText.
		/// </summary>
		private float m_nLine2Width = 300.0f;

		#endregion

		#region Images

		/// <summary>
		/// Texture brush rebuilt on every content page from the image that matches the drain type.
		/// </summary>
		private TextureBrush m_brPipe;
		/// <summary>
		/// Pipe, cover and direction images read from the Image folder under Constant.AppPath
		/// during Load; Image.FromFile throws when a file is missing, so the form needs all of them
		/// present.
		/// </summary>
		private Image m_imgPipeCoverT;
		private Image m_imgPipeCoverB;
		private Image m_imgPipe;
		private Image m_imgOrderRun;
		private Image m_imgRevRun;

		/// <summary>
		/// Variants for drain type "오수"; the U set below is used for "우수".
		/// </summary>
		private Image m_imgPipeOCoverT;
		private Image m_imgPipeOCoverB;
		private Image m_imgPipeO;

		private Image m_imgPipeUCoverT;
		private Image m_imgPipeUCoverB;
		private Image m_imgPipeU;


		#endregion

		#region StringFormat

		/// <summary>
		/// Shared text layouts. The NoWrap formats keep single-line cell values on one line, while
		/// m_sfCenterTop and m_sfLeftTop allow wrapping; m_sfNumeric right-aligns measured values.
		/// </summary>
		private StringFormat m_sfCenter;
		private StringFormat m_sfCenterTop;
		private StringFormat m_sfLeft;
		private StringFormat m_sfLeftTop;
		private StringFormat m_sfLeftTop2;
		private StringFormat m_sfNumeric;

		#endregion

		/// <summary>
		/// Export formats offered in cboImgType by name; on export the chosen name is matched back
		/// to its ImageFormat.
		/// </summary>
		private PrintControllerFormat[] m_formats = PrintControllerFormat.Formats;
		/// <summary>
		/// Quadrant lookup table; each defect's 사분면 value selects a row whose 이미지 bytes are drawn
		/// beside the distance label.
		/// </summary>
		private DataTable m_dtXML;

		/// <summary>
		/// Folder for image export, built at BeginPrint as Constant.OutputFolder, a backslash and
		/// the business combo's text; passed to PrintControllerFile and opened at EndPrint.
		/// </summary>
		private string m_sOutput = "";

		#endregion

		#endregion

		#region UI + 

		#region Controllers +

		/// <summary>
		/// Designer-created controls; the layout and event wiring for all of them is in
		/// InitializeComponent.
		/// </summary>
		private Button btnPreviewPage;
		private MultiComboBox cboBiz;
		private ToolStrip toolStrip1;
		private ToolStripButton tsbExit;
		private ToolStripButton tsbHelp;
		private Button btnSetupPage;
		private Button btnPrintPage;
		private TabPage tabPage2;
		private GroupBox groupBox6;
		private Label lblFontLogo;
		private Button btnSelFontLogo;
		private Label label7;
		private PictureBox pbxLogo;
		private TextBox txtLogoStr;
		private Button btnSelLogo;
		private RadioButton rbLogo1;
		private RadioButton rbLogo2;
		private TabPage tabPage1;
		private Label label2;
		private Label label1;
		private ComboBox cboEnd;
		private ComboBox cboStart;
		private Panel panel1;
		private TabControl tab보고서;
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
		private ComboBox cboDrainType;
		private Label label13;
		private Label label14;
		private Label label15;
		private ComboBox cboRptSort;
		private Label label16;
		private CheckBox chkPrintCover;
		private GroupBox gbPrintCover;
		private CheckBox chkPeriod;
		private CheckBox chkCustomer;
		private CheckBox chkBizName;
		private CheckBox chkBizCode;
		private GroupBox groupBox8;
		private Label lblFontCoverTitle;
		private Button btnSelFontCoverTitle;
		private Label label9;
		private Label label12;
		private TextBox txtCoverTitle;
		private GroupBox groupBox7;
		private Button btnSelFontFore;
		private Label lblFontFore;
		private GroupBox groupBox3;
		private Label label3;
		private ComboBox cboPicCnt;
		private GroupBox groupBox5;
		private Label lblFontTitle;
		private Button btnSelFontTitle;
		private TextBox txtTitle;
		private Label label5;
		private Label label4;
		private GroupBox groupBox4;
		private PictureBox pictureBox3;
		private PictureBox pictureBox2;
		private PictureBox pictureBox1;
		private RadioButton rbType3;
		private RadioButton rbType2;
		private RadioButton rbType1;

		#endregion

		#region Container

		private System.ComponentModel.IContainer components;

		#endregion

		#endregion

		#region contructor +

		#region FrmPrintCom

		/// <summary>
		/// The designer layout is built here, and the data and printer setup waits for the Load
		/// event.
		/// </summary>
		public FrmPrintCom()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
		}
		#endregion

		#endregion

		#region FormEvent +

		#region FrmPrintPageCom_Load

		/// <summary>
		/// The order matters: InitControls reads the fonts made in InitControlVals, the combo
		/// filled by InitCboBiz and the grid made by InitDgvRpt, and then binds the reports of the
		/// last business.
		/// </summary>
		private void FrmPrintCom_Load(object sender, EventArgs e)
		{
			InitPrinter();
			InitControlVals();
			InitCboBiz();
			InitDgvRpt();
			InitControls();
		}
		#endregion

		#endregion

		#region Initializer +

		#region InitPrinter

		/// <summary>
		/// A new PrinterSettings refers to the default printer. The A4 size is looked up by name
		/// and, if that printer offers no paper named "A4", the page keeps the printer's default
		/// paper.
		/// </summary>
		private void InitPrinter()
		{
			m_printerSettings = new PrinterSettings();
			m_pageSettings = new PageSettings();
			m_printerSettings.PrintRange = PrintRange.AllPages;
			m_pageSettings.PrinterSettings = m_printerSettings;
			m_pageSettings.Landscape = false;				// 인쇄방향. false는 인쇄용지의 수직방향, TRUE는 수평방향
			//Paper사이즈 설정

			int i;

			for (i = 0; i < m_printerSettings.PaperSizes.Count; i++)
			{
				if (m_printerSettings.PaperSizes[i].PaperName.ToString() == "A4")
				{
					m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
					break;
				}
			}

			//여백
			float leftMargin = 15;
			// Margins are kept in millimetres here and converted below.
			float rightMargin = 15;
			float topMargin = 12.7f;
			float bottomMargin = 12.7f;

			// PageSettings margins are in hundredths of an inch: 15 mm is about 0.5906 in, so 59,
			// and 12.7 mm is 0.5 in, so 50.
			m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(leftMargin) * 100);
			m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(rightMargin) * 100);
			m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(topMargin) * 100);
			m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(bottomMargin) * 100);
		}

		#endregion

		#region InitControlVals

		/// <summary>
		/// Creates the fonts and text formats, loads the pipe and arrow images, and reads the
		/// quadrant table; all of these are used during page drawing.
		/// </summary>
		private void InitControlVals()
		{
			m_ftCoverTitle = new Font("돋움체", 24.0f, FontStyle.Bold, GraphicsUnit.Point);
			m_ftCoverFore = new Font("돋움체", 10.0f, FontStyle.Regular, GraphicsUnit.Point);
			m_ftTitle = new Font("돋움체", 20.0f, FontStyle.Bold, GraphicsUnit.Point);
			m_ftFore = new Font("굴림", 9.0f, FontStyle.Regular, GraphicsUnit.Point);
			m_ftForeb = new Font("굴림", 9.0f, FontStyle.Bold, GraphicsUnit.Point);
			m_ftFores = new Font("돋움", 8.0f, FontStyle.Regular, GraphicsUnit.Point);
			m_ftForesb = new Font("돋움", 8.0f, FontStyle.Bold, GraphicsUnit.Point);
			m_ftLogo = new Font("굴림", 9.0f, FontStyle.Regular, GraphicsUnit.Point);

			// Centred both ways with no wrapping; used for header labels and most centred cell
			// values.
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

			m_sfLeftTop2 = new StringFormat();
			m_sfLeftTop2.Alignment = StringAlignment.Near;
			m_sfLeftTop2.LineAlignment = StringAlignment.Near;
			m_sfLeftTop2.Trimming = StringTrimming.None;
			m_sfLeftTop2.FormatFlags = StringFormatFlags.NoWrap;

			m_sfNumeric = new StringFormat();
			m_sfNumeric.Alignment = StringAlignment.Far;
			m_sfNumeric.LineAlignment = StringAlignment.Center;
			m_sfNumeric.Trimming = StringTrimming.None;
			m_sfNumeric.FormatFlags = StringFormatFlags.NoWrap;

			// Default pipe set, used when the drain type is neither "오수" nor "우수", plus the two
			// arrow images for start->end and end->start defects.
			m_imgPipeCoverT = Image.FromFile(Constant.AppPath + "/Image/pipe_covert.gif");
			m_imgPipeCoverB = Image.FromFile(Constant.AppPath + "/Image/pipe_coverb.gif");
			m_imgPipe = Image.FromFile(Constant.AppPath + "/Image/pipe_bg.gif");
			m_imgOrderRun = Image.FromFile(Constant.AppPath + "/Image/downstream.gif");
			m_imgRevRun = Image.FromFile(Constant.AppPath + "/Image/upstream.gif");

			m_imgPipeOCoverT = Image.FromFile(Constant.AppPath + "/Image/pipeo_covert.gif");
			m_imgPipeOCoverB = Image.FromFile(Constant.AppPath + "/Image/pipeo_coverb.gif");
			m_imgPipeO = Image.FromFile(Constant.AppPath + "/Image/pipeo_bg.gif");

			m_imgPipeUCoverT = Image.FromFile(Constant.AppPath + "/Image/pipeu_covert.gif");
			m_imgPipeUCoverB = Image.FromFile(Constant.AppPath + "/Image/pipeu_coverb.gif");
			m_imgPipeU = Image.FromFile(Constant.AppPath + "/Image/pipeu_bg.gif");

			// Loaded once; DrawLineAndText filters a new DataView over it for every defect that
			// gets a quadrant icon.
			m_dtXML = XmlData.Instance.ExecuteQueryTable("사분면");
		}

		#endregion

		#region InitCboBiz

		/// <summary>
		/// Reads every business row into m_dtBiz and binds it to cboBiz by 사업코드. On failure the
		/// message and stack trace are shown and the combo stays empty, so InitControls skips
		/// binding reports.
		/// </summary>
		private void InitCboBiz()
		{
			try
			{
				m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource)
					.ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");

				cboBiz.DataSource = m_dtBiz;
				cboBiz.DisplayMember = "사업코드";
				cboBiz.ValueMember = "사업코드";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + ":" + ex.StackTrace);
			}
		}

		#endregion

		#region InitDgvRpt

		/// <summary>
		/// Creates the report grid in code and places it in panel1; its data arrives later through
		/// BindDgvRptByFKCode.
		/// </summary>
		private void InitDgvRpt()
		{
			//dgv보고서정보	
			m_dgvRpt = new ElmeLix.Control.XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"], "",
				1, "", false, true, false, XDataGrid.DataSourceType.OLE);

			// Adds the grid's own columns and locks every column, so the grid only displays report
			// rows.
			m_dgvRpt.AddUserControlColumns();
			m_dgvRpt.SetAllColReadOnly();

			panel1.Controls.Add(m_dgvRpt);
		}
		#endregion

		#region InitControls

		/// <summary>
		/// Puts the default field values into the controls and fills the format list. It then
		/// selects the last business and binds that business's reports into the grid and the range
		/// combos.
		/// </summary>
		private void InitControls()
		{
			txtCoverTitle.Text = m_sCoverTitle;
			txtTitle.Text = m_sTitle;

			rbLogo1.Checked = false;
			rbLogo2.Checked = true;

			pbxLogo.Enabled = false;
			btnSelLogo.Enabled = false;
			txtLogoStr.Enabled = true;
			// The footer text box starts with the surveyor name from NetClient.
			txtLogoStr.Text = NetClient.Instance.GetSurveryorName();

			// Shows each font as name and size, for example "돋움체,24pt" for the cover title.
			lblFontCoverTitle.Text = string.Format("{0},{1}pt", m_ftCoverTitle.Name, m_ftCoverTitle.Size);
			lblFontTitle.Text = string.Format("{0},{1}pt", m_ftTitle.Name, m_ftTitle.Size);
			lblFontFore.Text = string.Format("{0},{1}pt", m_ftFore.Name, m_ftFore.Size);
			lblFontLogo.Text = string.Format("{0},{1}pt", m_ftLogo.Name, m_ftLogo.Size);
			
			chkPrintCover.Checked = m_bPrintCover;
			chkBizCode.Checked = m_bBizCode;
			chkBizName.Checked = m_bBizName;
			chkCustomer.Checked = m_bCustomer;
			chkPeriod.Checked = m_bPeriod;

			// The cover field group is only editable while cover printing is on;
			// chkPrintCover_CheckedChanged keeps the same rule afterwards.
			if (chkPrintCover.Checked)
			{
				gbPrintCover.Enabled = true;
			}
			else
			{
				gbPrintCover.Enabled = false;
			}

			rbTypePrinter.Checked = true;
			rbTypeImg.Checked = false;

			// Lists every export format; the loop below selects the one named "jpeg" (any case),
			// the last match if there are several, and leaves no selection if none matches.
			foreach (PrintControllerFormat format in m_formats)
			{
				cboImgType.Items.Add(format.Name);
			}
			int i;
			for (i = 0; i < cboImgType.Items.Count; i++)
			{
				if (cboImgType.Items[i].ToString().ToLower() == "jpeg")
				{
					cboImgType.SelectedIndex = i;
				}
			}
			// Index 1 is the "8" item, so eight photos per page is the default.
			cboPicCnt.SelectedIndex = 1;
			cboDrainType.SelectedIndex = 0;
			cboRptSort.SelectedIndex = 0;

			// Only when businesses loaded: the last business is selected and its reports fill the
			// grid and the range combos.
			if (cboBiz.Items.Count > 0)
			{
				cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
				BindDgvRptByFKCode(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
				BindCboRpt();
			}
		}
		#endregion

		#region InitPrintPageVals

		/// <summary>
		/// Copies the option controls into fields when print or preview is clicked; fonts need no
		/// copying because the font buttons replace the fields directly.
		/// </summary>
		private void InitPrintPageVals()
		{
			
			m_sCoverTitle = txtCoverTitle.Text.Trim();
			m_sTitle = txtTitle.Text.Trim();
			m_bPrintCover = chkPrintCover.Checked;
			m_bBizCode = chkBizCode.Checked;
			m_bBizName = chkBizName.Checked;
			m_bCustomer = chkCustomer.Checked;
			m_bPeriod = chkPeriod.Checked;

			if (rbType1.Checked)
			{
				m_pipePos = enPipePos.PipeLeft;
			}
			else if (rbType2.Checked)
			{
				m_pipePos = enPipePos.PipeRight;
			}
			else if (rbType3.Checked)
			{
				m_pipePos = enPipePos.PipeCenter;
			}

			// Index 0 gives 6 and index 1 gives 8. Any other index gives 10, including -1, which
			// happens when text is typed into this editable combo.
			if (cboPicCnt.SelectedIndex == 0)
			{
				m_nPicCntForPage = 6;
			}
			else if (cboPicCnt.SelectedIndex == 1)
			{
				m_nPicCntForPage = 8;
			}
			else
			{
				m_nPicCntForPage = 10;
			}
		}
		#endregion

		#region InitBeginPrintVals

		/// <summary>
		/// Runs from BeginPrint, so every print pass restarts at cboStart's report with the defect,
		/// page and reverse-run counters cleared and the cover flag reloaded.
		/// </summary>
		private void InitBeginPrintVals()
		{
			//print begin init
			m_dvBiz = new DataView(m_dtBiz);
			// Leaves only the selected business in the view, so the header's m_dvBiz[0] is that
			// business.
			m_dvBiz.RowFilter = "사업코드='" + m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString() + "'";
			
			// The combo indexes are used as row indexes into this table; BindCboRpt filled the
			// combos from the same view, in the same order.
			m_dtRpt = ((DataView)m_dgvRpt.DataSource).Table;
			m_nCurRpt = cboStart.SelectedIndex;
			m_nEndRpt = cboEnd.SelectedIndex;

			m_nCurDefect = 0;
			m_nCurPage = 0;
			m_nCurPageForRpt = 0;
			m_nRevRunStart = -1;
			m_bPrintCover = chkPrintCover.Checked;
			m_nCurRptPC = cboStart.SelectedIndex;

			// Export folder name, for example OutputFolder + "\" + the selected business code.
			m_sOutput = Constant.OutputFolder + "\\" + cboBiz.Text;
		}

		#endregion

		#endregion		

		#region binder + 

		#region BindDgvRptByFKCode

		/// <summary>
		/// Queries the reports of one business into the grid. Quotes in values are doubled (a code
		/// AB'1 becomes 'AB''1'), "전체" adds no drain filter, and sort index 0 orders by 보고서번호.
		/// </summary>
		private void BindDgvRptByFKCode(string FKCode)
		{
			string sType = cboDrainType.SelectedItem.ToString();
			string sFilter = "WHERE 사업코드='" + FKCode.Replace("'", "''") + "'";
			if (sType != "전체")
			{
				sFilter += " AND 배수방식='" + sType.Replace("'", "''") + "'";
			}

			if (cboRptSort.SelectedIndex == 0)
			{
				sFilter += " ORDER BY 보고서번호";
			}
			m_dgvRpt.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource)
			.ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], sFilter, 1, "").DefaultView;
		}
		#endregion

		#region BindCboRpt

		/// <summary>
		/// Refills both range combos with the grid's 보고서번호 values. With no reports they stay empty
		/// and unselected, so CheckPrintOption blocks printing; otherwise the range starts as the
		/// first to the last report.
		/// </summary>
		private void BindCboRpt()
		{

			cboStart.Items.Clear();
			cboStart.Text = string.Empty;
			cboEnd.Items.Clear();
			cboEnd.Text = string.Empty;

			DataView dvRpt = (DataView)m_dgvRpt.DataSource;
			if (dvRpt.Count < 1) return;

			int i;
			for (i = 0; i < dvRpt.Count; i++)
			{
				cboStart.Items.Add(dvRpt[i]["보고서번호"]);
			}
			for (i = 0; i < dvRpt.Count; i++)
			{
				cboEnd.Items.Add(dvRpt[i]["보고서번호"]);
			}
			cboStart.SelectedIndex = 0;
			cboEnd.SelectedIndex = cboEnd.Items.Count - 1;
		}
		#endregion

		#endregion

		#region PrintPage checker

		#region CheckPrintOption
		/// <summary>
		/// Checks the print options and returns false after a warning when something is missing;
		/// print and preview both stop on false.
		/// </summary>
		private bool CheckPrintOption()
		{
			if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
			{
				MessageBox.Show("출력할 시작보고서와 끝보고서를 설정하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// Compares positions, not report numbers; start equal to end is allowed and prints a
			// single report.
			if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
			{
				MessageBox.Show("끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// Image logo mode needs a picked logo, because DrawPageFooter draws pbxLogo.Image.
			if (rbLogo1.Checked)
			{
				if (pbxLogo.Image == null)
				{
					MessageBox.Show("이미지타입의 로고출력 방식은\r\n로고 이미지를 선택하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			return true;
		}
		#endregion

		#endregion

		#region printing event + 
		#region btnPrintPage_Click

		/// <summary>
		/// Validates, copies options, then builds a PrintDocument. Image mode wraps a
		/// PrintControllerFile in a status dialog controller so pages go to files; printer mode
		/// asks for a printer first. BeginPrint, PrintPage and EndPrint are attached before
		/// printing, and EndPrint is only attached here.
		/// </summary>
		private void btnPrintPage_Click(object sender, System.EventArgs e)
		{
			if (!CheckPrintOption()) return;

			try
			{
				InitPrintPageVals();
				m_printDoc = new PrintDocument();
				if (rbTypeImg.Checked)
				{
					// Image mode needs a format; returning here leaves the new document unused.
					if (cboImgType.SelectedIndex < 0)
					{
						MessageBox.Show("select image type!!");
						return;
					}

					string name = (string)cboImgType.SelectedItem;
					// Percent to factor: the default 100 becomes 1.0 and the minimum 25 becomes
					// 0.25.
					Single scale = ConvertEx.ToSingle(nmImgScale.Value) / 100;
					Int64 iq = ConvertEx.ToInt64(nmJpegQuality.Value);
					ImageFormat format = null;
					// Finds the ImageFormat for the chosen name; if no entry matches, format stays
					// null.
					foreach (PrintControllerFormat f in m_formats)
					{
						if (f.Name == name) format = f.Format;							
					}

					// The controller gets this form, the format, scale, quality and the output
					// folder; the quality value is read from nmJpegQuality (50 to 100).
					PrintController pc = new PrintControllerFile(this, format, scale, iq, m_sOutput);

					m_printDoc.PrintController = new PrintControllerWithStatusDialog(pc, "Exporting");
				}

				// The document takes the shared settings, so the printer, paper and margins chosen
				// earlier apply to this job.
				if(m_printerSettings != null)
					m_printDoc.PrinterSettings = m_printerSettings;
				if (m_pageSettings != null)
					m_printDoc.DefaultPageSettings = m_pageSettings;

				m_printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
				m_printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
				m_printDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_EndPrint);

				// The PrintDialog edits the same PrinterSettings object the document uses, so the
				// printer picked there is used; Cancel skips printing.
				if (rbTypePrinter.Checked)
				{
					PrintDialog pd = new PrintDialog();
					pd.PrinterSettings = m_printerSettings;
					pd.AllowCurrentPage = true;
					pd.AllowPrintToFile = true;
					if (pd.ShowDialog() == DialogResult.OK)
					{
						m_printDoc.Print();
					}
				}
				else if (rbTypeImg.Checked)
				{
					m_printDoc.Print();
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		#endregion

		#region btnPreviewPage_Click

		/// <summary>
		/// Same setup as printing but shown in a preview dialog. EndPrint is not attached, so no
		/// output folder is opened, and BeginPrint resets the counters each time the preview
		/// renders the document.
		/// </summary>
		private void btnPreviewPage_Click(object sender, System.EventArgs e)
		{
			if (!CheckPrintOption()) return;

			try
			{
				InitPrintPageVals();

				m_printDoc = new PrintDocument();
				if (m_printerSettings != null)
					m_printDoc.PrinterSettings = m_printerSettings;
				if (m_pageSettings != null)
					m_printDoc.DefaultPageSettings = m_pageSettings;

				m_printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
				m_printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);

				PrintPreviewDialog pd = new PrintPreviewDialog();
				pd.StartPosition = FormStartPosition.CenterScreen;
				pd.Width = 700;
				pd.Height = 700;
				// Zoom 1.0 shows the page at full size inside a 700 x 700 window.
				pd.PrintPreviewControl.Zoom = 1.0D;
				pd.Document = m_printDoc;
				pd.ShowDialog();
			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		#endregion

		#region btnSetupPage_Click

		/// <summary>
		/// Works on the same settings objects that print and preview use, so changes made here
		/// reach the next job; the dialog result is not checked.
		/// </summary>
		private void btnSetupPage_Click(object sender, System.EventArgs e)
		{
			PageSetupDialog pd = new PageSetupDialog();
			pd.EnableMetric = true;
			pd.PrinterSettings = m_printerSettings;
			pd.PageSettings = m_pageSettings;
			pd.AllowMargins = true;
			pd.AllowOrientation = true;
			pd.AllowPaper = true;
			pd.AllowPrinter = true;
			pd.ShowDialog();
		}
		#endregion

		#region printDoc_BeginPrint

		/// <summary>
		/// Each pass over the document starts from a clean state.
		/// </summary>
		private void printDoc_BeginPrint(object sender, PrintEventArgs e)
		{
			//print begin init
			InitBeginPrintVals();
		}
		#endregion

		#region printDoc_PrintPage

		/// <summary>
		/// Draws exactly one page per call and tells the print system whether another follows. The
		/// counters carry the position between calls: m_nCurRpt for the report, m_nCurDefect for
		/// the next defect, and m_nCurPageForRpt for the page within the report.
		/// </summary>
		private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Snapshots taken before drawing, so they refer to the page about to be drawn.
			m_nCurPageForRptPC = m_nCurPageForRpt + 1;
			m_nCurRptPC = m_nCurRpt;
			try
			{
				#region print cover + 	

				// The cover is a page of its own. The flag is cleared so the next PrintPage call
				// draws report content. InitBeginPrintVals reloads it from the checkbox at the
				// start of every print or preview pass.
				if (m_bPrintCover)
				{
					PrintCover(e);
					e.HasMorePages = true;
					m_bPrintCover = false;					
					return;
				}

				#endregion

				#region print content +

				// Layout base for this page; a margin width of 700 gives nUnit = 17.5.
				nTop = e.MarginBounds.Top;
				nLeft = e.MarginBounds.Left;
				nUnit = e.MarginBounds.Width / 40f;

				// Every header row and label box uses this height, so a larger body font makes the
				// header taller and leaves less room for the pipe.
				nCellHeight = e.Graphics.MeasureString("가", m_ftFore).Height  + 1;
			
				// Only at the start of a report: loads its defects, computes the grades and builds
				// the drawing order and position list.
				if (m_nCurDefect == 0)
				{
					#region DefectInfo	+

					// Quotes in the report number are doubled, and rows come back ordered by
					// direction, distance and photo position; GetDefectGrade relies on that order.
					string sFilter =
							"WHERE 보고서번호='" + m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString().Replace("'", "''")
							+ "' ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC";


					DataTable _dtDefect = OleGate.Instance(Constant.Provider, Constant.DataSource)
						.ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], sFilter, 1, "");

					string sMaxGrade, sAvgGrade, sMaxGrade2, sAvgGrade2;

					// Grades are computed from the query result as returned, before the rows are
					// regrouped below.
					GetDefectGrade(m_dtRpt.Rows[m_nCurRpt], _dtDefect, out sMaxGrade, out sAvgGrade, out sMaxGrade2, out sAvgGrade2);

					m_sMaxGrade = sMaxGrade;
					m_sAvgGrade = sAvgGrade;
					m_sMaxGrade2 = sMaxGrade2;
					m_sAvgGrade2 = sAvgGrade2;

					m_sDrainType = m_dtRpt.Rows[m_nCurRpt]["배수방식"].ToString();

					// Clone copies only the columns; rows are copied column by column by name
					// below.
					m_dtDefect = _dtDefect.Clone();					
					DataRow drNew;
					m_arFakeDist.Clear();

					//순주행
					DataRow[] foundRows = _dtDefect.Select("주행방향='순주행(시작->끝)'", "거리 ASC");
					foreach (DataRow dr in foundRows)
					{
						drNew = m_dtDefect.NewRow();                        
                        foreach (DataColumn dc in _dtDefect.Columns)
                        {
                            drNew[dc.ColumnName] = dr[dc.ColumnName];
                        }
						m_dtDefect.Rows.Add(drNew);
						//fake 거리값을 위해 실거리를 미리 담아놓는다.
						m_arFakeDist.Add(ConvertEx.ToSingle(drNew["거리"]));
					}

					//역주행
					foundRows = _dtDefect.Select("주행방향='역주행(끝->시작)'", "거리 ASC");
					// End->start rows are placed after the start->end rows on the same pipe.
					if (foundRows.Length > 0)
					{
						// The first reverse row's index is the number of forward rows, for example
						// 5 when five forward rows were copied.
						m_nRevRunStart = m_dtDefect.Rows.Count;

						//순수한 역주행 데이터를 fake distance로 나열
						float nFakeDistStart = 0;
						// Reverse rows start 5 units after the last forward row, or at 0 with no
						// forward rows. For example, last forward at 30 with reverse rows at 2, 7
						// and 10 gives 35, then 35 + 5 = 40, then 40 + 3 = 43. Only the gaps
						// between reverse rows carry over.
						if (m_dtDefect.Rows.Count != 0)
						{
							nFakeDistStart = ConvertEx.ToSingle(m_dtDefect.Rows[m_dtDefect.Rows.Count-1]["거리"]) + 5.0f;							
						}
						m_arFakeDist.Add(nFakeDistStart);

						foreach (DataRow dr in foundRows)
						{
							drNew = m_dtDefect.NewRow();							
                            foreach (DataColumn dc in _dtDefect.Columns)
                            {
                                drNew[dc.ColumnName] = dr[dc.ColumnName];
                            }
							m_dtDefect.Rows.Add(drNew);
						}

						int i;
						for (i = 1; i < foundRows.Length; i++)
						{
							nFakeDistStart +=
								ConvertEx.ToSingle(foundRows[i]["거리"]) - ConvertEx.ToSingle(foundRows[i - 1]["거리"]);
							m_arFakeDist.Add(nFakeDistStart);
						}
					}
					
					// Pages for the report, rounded up: 17 defects at 8 per page gives 3 pages,
					// the last holding 17 - 16 = 1.
					m_nPageCntForRpt = (int)Math.Ceiling((double)m_dtDefect.Rows.Count / (float)m_nPicCntForPage);
					_dtDefect.Dispose();

					#endregion //DefectInfo
				}


				#region Header	+

				// The title is centred across the margin width using its measured width.
				SizeF size = e.Graphics.MeasureString(m_sTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter);
				float nTitleHeight = size.Height;
				float nTitleWidth = e.Graphics.MeasureString(m_sTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Width;

				e.Graphics.DrawString(m_sTitle, m_ftTitle, Brushes.Black,
					e.MarginBounds.Left + ((e.MarginBounds.Width - nTitleWidth) / 2), nTop);

				// The header grid starts one gap below the title.
				nTop += nTitleHeight + nGap1;

				// Each header row is a grey label cell followed by a value cell, and the widths
				// add to 40 units: here 4 + 22 + 4 + 10.
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("사업명", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
				// Business columns are read by position (1 business name, 2 client, 3 and 4 the
				// period dates), so they depend on the column order of the 사업정보 query.
				e.Graphics.DrawString(m_dvBiz[0][1].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

				nLeft += nUnit * 22;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("보고서번호", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString(), m_ftForeb, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

				// Next row: move down one cell and return to the left margin; every row below
				// repeats this step.
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("발주처", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
				e.Graphics.DrawString(m_dvBiz[0][2].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);


				nLeft += nUnit * 22;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("사업기간", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				string sPeriod =
					((DateTime)m_dvBiz[0][3]).ToShortDateString() + "~" +
					((DateTime)m_dvBiz[0][4]).ToShortDateString();
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(sPeriod, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("처리구역", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
				// Row widths 4 + 9 + 4 + 9 + 4 + 10 = 40 units.
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["처리구역"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight + nGap2), m_sfLeft);

				nLeft += nUnit * 9;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("배수구역", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수구역"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight + nGap2), m_sfLeft);

				nLeft += nUnit * 9;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("배수분구", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수분구"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("조사위치", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				// Builds the location text: "[지번:n]" if a lot number exists, then 시군구, 읍면동리 and 비고
				// separated by spaces, and CD번호 at the end only when it is not empty.
				string sRemarkLoc = "";
				string sLotNo = ConvertEx.ToString(m_dtRpt.Rows[m_nCurRpt]["지번"]);
				if (sLotNo.Length > 0) sRemarkLoc += "[지번:" + sLotNo + "]";
				string sSigugunn = ConvertEx.ToString(m_dtRpt.Rows[m_nCurRpt]["시군구"]);
				string sEubmyun = ConvertEx.ToString(m_dtRpt.Rows[m_nCurRpt]["읍면동리"]);
				string sRemark = ConvertEx.ToString(m_dtRpt.Rows[m_nCurRpt]["비고"]);
				string sStreet = ConvertEx.ToString(m_dtRpt.Rows[m_nCurRpt]["CD번호"]);
				if (sStreet.Length > 0) sRemarkLoc += sSigugunn + " " + sEubmyun + " " + sRemark + " " + sStreet;
				else sRemarkLoc += sSigugunn + " " + sEubmyun + " " + sRemark;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
				e.Graphics.DrawString(sRemarkLoc, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

				nLeft += nUnit * 22;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("시공자", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["시공자"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("조사목적", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				// Row widths 4 + 11 + 5 + 6 + 4 + 10 = 40 units.
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 11, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["조사목적"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 11, nCellHeight + nGap2), m_sfLeft);

				nLeft += nUnit * 11;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString("조사일자", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
				// The survey date is shown only when the field holds a DateTime; an empty field
				// prints blank.
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["조사일자"] is DateTime ?
					((DateTime)m_dtRpt.Rows[m_nCurRpt]["조사일자"]).ToShortDateString() : "", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + nGap2), m_sfLeft);

				nLeft += nUnit * 6;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("조사자", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				// The surveyor cell shows the name from NetClient, not a value from the report
				// row.
				e.Graphics.DrawString(NetClient.Instance.GetSurveryorName(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				// Column titles for the pipe row: one 10-unit cell and six 5-unit cells, 40 units
				// in total.
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString("관로번호", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 10;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString("관종", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString("규격", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString("배수방식", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString("연장", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString("총주행거리", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString("미주행거리", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString(), m_ftForeb, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 10;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관종"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["규격"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수방식"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 5;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				// Numeric values use two decimals and an "m" suffix and are right-aligned, for
				// example 50 becomes "50.00m".
				string sLen = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]));
				e.Graphics.DrawString(sLen + "m", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 5;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				string sTotRunLen = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["총주행거리"]));
				e.Graphics.DrawString(sTotRunLen + "m", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfNumeric);
				nLeft += nUnit * 5;
				// Unrun length = 연장 - 총주행거리, for example 50 - 42.5 = 7.50m; it comes out negative
				// when the run was longer than the pipe.
				float nLeftRunLen =
					ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]) - ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["총주행거리"]);
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
				string sLeftRunLen = string.Format("{0:N2}", nLeftRunLen);
				e.Graphics.DrawString(sLeftRunLen + "m", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfNumeric);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				// Manhole table: a title row, then one row for the start manhole and one for the
				// end manhole (fields with suffix 2).
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("맨홀부", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString("번호", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 10;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("맨홀E.L", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("관저고", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("깊이", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
				e.Graphics.DrawString("맨홀뚜껑", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 6;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("인버트", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("유향", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("시작맨홀", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 10;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				string sm4 = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀EL"])) + "m";
				e.Graphics.DrawString(sm4, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				string sm5 = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀관저고"])) + "m";
				e.Graphics.DrawString(sm5, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				string sm6 = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀깊이"])) + "m";
				e.Graphics.DrawString(sm6, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀뚜껑"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 6;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀인버트"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀유향"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("끝맨홀", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호2"].ToString(),
					m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 10;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				string em4 = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀EL2"])) + "m";
				e.Graphics.DrawString(em4, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				string em5 = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀관저고2"])) + "m";
				e.Graphics.DrawString(em5, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				string em6 = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀깊이2"])) + "m";
				e.Graphics.DrawString(em6, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀뚜껑2"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 6;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀인버트2"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀유향2"].ToString(), m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("구조적등급", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				// nGap3 (16) is used here as a count of units: 4 + 16 + 4 + 16 = 40.
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * nGap3, nCellHeight);
				e.Graphics.DrawString("최대값:" + m_sMaxGrade + " / 평균값:" + m_sAvgGrade, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * nGap3, nCellHeight + nGap2), m_sfLeft);

				nLeft += nUnit * nGap3;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("운영적등급", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * nGap3, nCellHeight);
				e.Graphics.DrawString("최대값:" + m_sMaxGrade2 + " / 평균값:" + m_sAvgGrade2, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * nGap3, nCellHeight + nGap2), m_sfLeft);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("미주행방향", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("발생지점", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString("미주행사유", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 10;
				e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
				e.Graphics.DrawString("미주행사유에 대한 설명 / 비고", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfCenter);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				string sNoneRun1 = "";
				string sNoneRun2 = "";
				string sNoneRunPos = "";
				string sNoneRunPos2 = "";

				string sRemark1 = "";
				// The unrun position and reason are shown only when the reason is neither empty
				// nor "없음".
				if (m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString() != "없음"				
					&& m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString().Length != 0)
				{
					
					sNoneRunPos = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["미주행발생지점"])) + "m";
					sNoneRun1 = m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString();
				}
				// A DataRow returns DBNull.Value, not null, for an empty field, so this always
				// runs and an empty remark turns into an empty string.
				if (m_dtRpt.Rows[m_nCurRpt]["미주행비고"] != null)
				{
					sRemark1 = m_dtRpt.Rows[m_nCurRpt]["미주행비고"].ToString();
				}

				e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("시작->끝", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString(sNoneRunPos, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(sNoneRun1, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 10;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
				e.Graphics.DrawString(sRemark1, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				string sRemark2 = "";
				if (m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString() != "없음"						
					&& m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString().Length != 0)
				{
					sNoneRunPos2 = string.Format("{0:N2}", ConvertEx.ToSingle(m_dtRpt.Rows[m_nCurRpt]["미주행발생지점2"])) + "m";
					sNoneRun2 = m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString();
				}
				if (m_dtRpt.Rows[m_nCurRpt]["미주행비고2"] != null)
				{
					sRemark2 = m_dtRpt.Rows[m_nCurRpt]["미주행비고2"].ToString();
				}

				e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString("끝->시작", m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
				e.Graphics.DrawString(sNoneRunPos2, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

				nLeft += nUnit * 4;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
				e.Graphics.DrawString(sNoneRun2, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

				nLeft += nUnit * 10;
				e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
				// A white line over the top border of the second remark cell makes it look merged
				// with the remark cell above.
				e.Graphics.DrawLine(Pens.White, nLeft + 1, nTop, nLeft + nUnit * 22, nTop);
				e.Graphics.DrawString(sRemark2, m_ftFore, Brushes.Black,
					new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

				#endregion

				// The header ends here and nTop is the top edge of the photo and pipe area.
				nTop += nCellHeight;

                //이상정보가 없을 경우 관로 그림은 출력하지 않음
                if (m_nCurDefect == 0 && m_dtDefect.Rows.Count == 0)
                {                              
                   	// A report without defects gets one page with only the header and footer; the
                   	// job then moves on to the next report or ends, since HasMorePages stays
                   	// false.
                   	DrawPageFooter(e);
					if (m_nCurRpt < m_nEndRpt)
					{						
                        // Clears the state so the next call sees m_nCurDefect == 0 and loads the
                        // next report's defects.
                        m_dtDefect = null; 
                        m_nCurRpt++;
						m_nCurPage++;
						m_nCurPageForRpt = 0;
						m_nCurDefect = 0;
						m_nRevRunStart = -1;
						e.HasMorePages = true;
					}
					return;
                }                

				// A small gap between the header and the pipe area.
				nTop += nGap3;
				nLeft = e.MarginBounds.Left;

				#region print pipe

				// The pipe fills the rest of the page below the header; the body used for
				// distances excludes the two cover zones.
				float nPipeHeight = e.MarginBounds.Bottom - nTop;
				float nBodyHeight = e.MarginBounds.Bottom - nTop - m_nPipeCoverHeight * 2;

				//m_nCurPage - 현재페이지 위치, m_nCurPageForRpt - 각 보고서별 페이지위치

				#region print pipe body

				//print pipe body

				int nPicRowCnt;
				// Two photos per row: 6 gives 3 rows with 60-unit label gaps, 8 gives 4 rows with
				// 30, and 10 gives 5 rows with 20.
				if (m_nPicCntForPage == 6)
				{
					m_nPicGapHeight = m_nLengthWidth;
					nPicRowCnt = 3;
				}
				else if (m_nPicCntForPage == 8)
				{
					m_nPicGapHeight = 30.0f;
					nPicRowCnt = 4;
				}
				else
				{
					m_nPicGapHeight = 20.0f;
					nPicRowCnt = 5;
				}

				// For example, a 600-unit pipe with 8 photos gives an area of 600 - 20 - 4*30 =
				// 460, photos 115 high and 115 * 352/240 ≈ 168.7 wide.
				float nPicAreaHeight = nPipeHeight - m_nPicPadHeight - nPicRowCnt * m_nPicGapHeight;
				float nPicHeight = nPicAreaHeight / nPicRowCnt;
				float nPicWidth = nAviWidth / nAviHeight * nPicHeight;

				int nDefectCntForPage;
				// Every page but the last is full; the last holds the remainder, for example 17 -
				// 8*2 = 1.
				if (m_nCurPageForRpt == m_nPageCntForRpt - 1)
					nDefectCntForPage = m_dtDefect.Rows.Count - m_nPicCntForPage * m_nCurPageForRpt;
				else
					nDefectCntForPage = m_nPicCntForPage;


				float nPipeStart;
				float nPipeEnd;
				// The distance range of this page's first and last defect is stretched over the
				// body height, so each page zooms in on its own defects.
				if (m_dtDefect.Rows.Count != 0)
				{
					nPipeStart = m_arFakeDist[m_nCurDefect];
					nPipeEnd = m_arFakeDist[m_nCurDefect + nDefectCntForPage - 1];
				}
				else
				{
					nPipeStart = 0;
					nPipeEnd = 0;
				}
				
				float nPipeRange = nPipeEnd - nPipeStart;
				float nPipeX;
				float nPipeY;

				// Left puts the pipe at the left margin, right puts it flush with the right
				// margin, and centre puts it in the middle of the margin width.
				if (m_pipePos == enPipePos.PipeLeft)
				{
					nPipeX = nLeft;
				}
				else if (m_pipePos == enPipePos.PipeRight)
				{
					nPipeX = e.MarginBounds.Right - m_nPipeWidth;
				}
				else
				{
					nPipeX = nLeft + (e.MarginBounds.Width - m_nPipeWidth) / 2;
				}

				nPipeY = nTop + m_nPipeCoverHeight;

				// The texture follows the drain type, and TranslateTransform starts its tiling at
				// the pipe's corner so the pattern lines up with the column.
				if (m_sDrainType == "오수")
				{
					m_brPipe = new TextureBrush(m_imgPipeO, new Rectangle(0, 0, m_imgPipeO.Width, m_imgPipeO.Height));
				}
				else if (m_sDrainType == "우수")
				{
					m_brPipe = new TextureBrush(m_imgPipeU, new Rectangle(0, 0, m_imgPipeU.Width, m_imgPipeU.Height));
				}
				else
				{
					m_brPipe = new TextureBrush(m_imgPipe, new Rectangle(0, 0, m_imgPipe.Width, m_imgPipe.Height));
				}

				m_brPipe.TranslateTransform(nPipeX, nPipeY);
				// The pipe is drawn 2 units in from the top and bottom of its area.
				e.Graphics.FillRectangle(m_brPipe, new RectangleF(nPipeX, nTop + 2, m_nPipeWidth, nPipeHeight-4));

				//눈금그리기
				float nGapHeight = nPipeHeight / 10;
				// Scale: 11 major ticks at tenths of the pipe height (16 long) and 20 minor ticks
				// at twentieths (8 long), plus a line down the pipe's left edge.
				float nSubGap = nPipeHeight / 20;
				for (int i = 0; i < 11; i++)
				{
					e.Graphics.DrawLine(Pens.Goldenrod,
						new PointF(nPipeX, nTop + i * nGapHeight),
						new PointF(nPipeX + nGap3, nTop + i * nGapHeight)
						);

				}
				for (int i = 0; i < 20; i++)
				{
					e.Graphics.DrawLine(Pens.Goldenrod,
						new PointF(nPipeX, nTop + i * nSubGap),
						new PointF(nPipeX + 8, nTop + i * nSubGap)
						);

				}
				//맨홀세로선
				e.Graphics.DrawLine(Pens.Goldenrod, new PointF(nPipeX, nTop), new PointF(nPipeX, nTop + nPipeHeight));


				float nPicX;
				// Photos start m_nPicPadHeight below the area top; nPipeY is recomputed for each
				// defect below.
				float nPicY = nTop + m_nPicPadHeight;
				nPipeY = nTop + m_nPipeCoverHeight;

				// One pass per defect on this page; the loop only ends through the break further
				// down.
				for (int nPicIndex = 0; ; nPicIndex++)
				{
					// Maps the position onto the body: start 10, end 50, position 30, body 400 and
					// top 200 give 0.5*400 + 200 + 40 = 440. A zero range (one defect, or all at
					// the same position) puts the point at the top of the body.
					if (nPipeRange != 0)
					{
						nPipeY = (m_arFakeDist[m_nCurDefect] - nPipeStart) / nPipeRange * nBodyHeight
							+ nTop + m_nPipeCoverHeight;
					}
					else
					{
						nPipeY = nTop + m_nPipeCoverHeight;
					}

					// The column alternates with the defect index; each page starts on an even
					// index because full pages hold an even count, so a row's first photo takes
					// the "true" column.
					bool bPicOdd = (m_nCurDefect % 2 == 0);
					if (m_pipePos == enPipePos.PipeLeft)
					{
						// Left pipe: the "true" photo is in the inner column (next to the pipe)
						// and the other one is against the right margin.
						if (bPicOdd)
						{
							//2,4
							nPicX = e.MarginBounds.Right - nPicWidth * 2 - nGap1;
						}
						else
						{
							//1,3
							nPicX = e.MarginBounds.Right - nPicWidth;
						}
					}
					else if (m_pipePos == enPipePos.PipeRight)
					{
						// Right pipe: the "true" photo is against the left margin and the other
						// one is in the inner column next to the pipe.
						if (bPicOdd)
						{
							//2,4
							nPicX = e.MarginBounds.Left;
						}
						else
						{
							//1,3
							nPicX = e.MarginBounds.Left + nGap1 + nPicWidth;
						}
					}
					else
					{
						// Centre pipe: the "true" photo is at the left margin and the other one at
						// the right margin, on either side of the pipe.
						if (bPicOdd)
						{
							//2,4
							nPicX = e.MarginBounds.Left;
						}
						else
						{
							//1,3
							nPicX = e.MarginBounds.Right - nPicWidth;
						}
					}

					// The photo is decoded from the stored bytes; a row with no bytes gets an
					// empty frame instead.
					byte[] byImg = (m_dtDefect.Rows[m_nCurDefect]["이상그림"] as byte[]);
					if (byImg != null)
					{
						Image img = Image.FromStream(new MemoryStream(byImg));
						e.Graphics.DrawImage(img, new RectangleF(nPicX, nPicY, nPicWidth, nPicHeight));
					}
					else
					{
						e.Graphics.DrawRectangle(Pens.Black, nPicX, nPicY, nPicWidth, nPicHeight);
					}

					// The caption goes in the gap under the photo. Empty, "이상없음" and "보수완료" items
					// show in dark red with only the position; other items add the grade in
					// brackets and show in dark blue.
					string sDefectItem = m_dtDefect.Rows[m_nCurDefect]["이상항목"].ToString();
					if (sDefectItem == "" || sDefectItem == "이상없음" || sDefectItem == "보수완료")
					{
						sDefectItem += " [" + m_dtDefect.Rows[m_nCurDefect]["이상그림위치"].ToString() + "]";

						e.Graphics.DrawString(sDefectItem, m_ftFore, Brushes.DarkRed,
						new RectangleF(nPicX, nPicY + nPicHeight,
							nPicWidth, m_nPicGapHeight), m_sfCenter);
					}
					else
					{
						sDefectItem += "(" + m_dtDefect.Rows[m_nCurDefect]["등급"].ToString() + ") [" + m_dtDefect.Rows[m_nCurDefect]["이상그림위치"].ToString() + "]";

						e.Graphics.DrawString(sDefectItem, m_ftFore, Brushes.DarkBlue,
						new RectangleF(nPicX, nPicY + nPicHeight,
							nPicWidth, m_nPicGapHeight), m_sfCenter);
					}

					//dividing line - top
					if (m_nCurDefect == 0)
					{
						// The top cover and the start manhole label are drawn only with the
						// report's first defect, so only on its first page.
						if (m_sDrainType == "오수")
						{
							e.Graphics.DrawImage(m_imgPipeOCoverT,
								new RectangleF(nPipeX, nTop,
								m_imgPipeOCoverT.Width, m_imgPipeOCoverT.Height));
						}
						else if (m_sDrainType == "우수")
						{
							e.Graphics.DrawImage(m_imgPipeUCoverT,
								new RectangleF(nPipeX, nTop,
								m_imgPipeUCoverT.Width, m_imgPipeUCoverT.Height));
						}
						else
						{
							e.Graphics.DrawImage(m_imgPipeCoverT,
								new RectangleF(nPipeX, nTop,
								m_imgPipeCoverT.Width, m_imgPipeCoverT.Height));
						}

						// The label starts at the pipe's centre x (left edge + 25).
						DrawLineAndTextAtCover(e, m_nCurRpt, nPipeX + 25, nTop, true);
					}

					//dividing line - bottom
					if (m_nCurDefect == m_dtDefect.Rows.Count - 1)
					{
						// The bottom cover and the end manhole label are drawn only with the
						// report's last defect, so only on its last page.
						if (m_sDrainType == "오수")
						{
							e.Graphics.DrawImage(m_imgPipeOCoverB,
								new RectangleF(nPipeX, nTop + m_nPipeCoverHeight + nBodyHeight,
								m_imgPipeOCoverB.Width, m_imgPipeOCoverB.Height));
						}
						else if (m_sDrainType == "우수")
						{
							e.Graphics.DrawImage(m_imgPipeUCoverB,
								new RectangleF(nPipeX, nTop + m_nPipeCoverHeight + nBodyHeight,
								m_imgPipeUCoverB.Width, m_imgPipeUCoverB.Height));
						}
						else
						{
							e.Graphics.DrawImage(m_imgPipeCoverB,
								new RectangleF(nPipeX, nTop + m_nPipeCoverHeight + nBodyHeight,
								m_imgPipeCoverB.Width, m_imgPipeCoverB.Height));
						}

						//ending mh text
						DrawLineAndTextAtCover(e, m_nCurRpt, nPipeX + 25, nTop+80 + nBodyHeight, false);
					}

					//print defect info						
					if (m_pipePos == enPipePos.PipeLeft)
					{
						// The leader ends a quarter of the photo height above the photo's middle
						// for the "true" column and a quarter below for the other one, on the
						// photo's edge nearest the pipe.
						if (bPicOdd)
						{							
							DrawLineAndText(e, m_nCurDefect, nPicIndex, (bPicOdd), nPipeX + 25, nPipeY, nPicX,
								nPicY + nPicHeight / 2 - nPicHeight / 4);
						}
						else
						{							
							DrawLineAndText(e, m_nCurDefect, nPicIndex, (bPicOdd), nPipeX + 25, nPipeY, nPicX,
								nPicY + nPicHeight / 2 + nPicHeight / 4);
						}

					}
					else if (m_pipePos == enPipePos.PipeRight)
					{
						if (bPicOdd)
						{
							DrawLineAndText(e, m_nCurDefect, nPicIndex, (bPicOdd), nPipeX + 25, nPipeY, nPicX + nPicWidth,
								nPicY + nPicHeight / 2 - nPicHeight / 4);
						}
						else
						{
							DrawLineAndText(e, m_nCurDefect, nPicIndex, (bPicOdd), nPipeX + 25, nPipeY, nPicX + nPicWidth,
								nPicY + nPicHeight / 2 + nPicHeight / 4);
						}
					}
					else
					{
						if (bPicOdd)
						{
							//2,4
							DrawLineAndText(e, m_nCurDefect, nPicIndex, (bPicOdd), nPipeX + 25, nPipeY, nPicX + nPicWidth,
								nPicY + nPicHeight / 2 - nPicHeight / 4);
						}
						else
						{
							//1,3
							DrawLineAndText(e, m_nCurDefect, nPicIndex, (bPicOdd), nPipeX + 25, nPipeY, nPicX,
								nPicY + nPicHeight / 2 + nPicHeight / 4);
						}
					}


					//m_nRevRunStart - 역주행 시작 부분에 가로선을 그어서 역주행 표시함
					if (m_nCurDefect == m_nRevRunStart)
					{
						// Marks the first end->start defect with a green line across the pipe at
						// its position.
						e.Graphics.DrawLine(m_penRev, nPipeX, nPipeY, nPipeX + m_nPipeWidth, nPipeY);
					}

					//print total dist
					string sTotLen = string.Format("{0:N2}",
						Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"])) + "m";
					// The pipe length is drawn at the middle of the pipe; each pass of the loop
					// draws it again at the same spot.
					e.Graphics.DrawString("전체거리:", m_ftFore, Brushes.DarkBlue,
						new PointF(nPipeX + 25.0f, nTop + nPipeHeight / 2.0f),
						m_sfCenter);
					e.Graphics.DrawString(sTotLen, m_ftFore, Brushes.DarkBlue,
						new PointF(nPipeX + 25.0f, nTop + nPipeHeight / 2.0f + 20.0f),
						m_sfCenter);

					//다음 아이템 선정
					if (m_nCurDefect == m_dtDefect.Rows.Count - 1 || nPicIndex == nDefectCntForPage - 1) break;

					// The loop stops at the report's last defect or at the page's last photo,
					// leaving m_nCurDefect on the last drawn defect.
					m_nCurDefect++;

					//다음 사진 Y값
					if (!bPicOdd)
					{
						// A row is complete after its second photo, so the y position only moves
						// down then.
						nPicY += nPicHeight + m_nPicGapHeight;
					}
				}

				#endregion //print pipe body
														
				#endregion //pipe
				
				// Moves past the last drawn defect if any remain, otherwise on to the next report
				// or to the end. With 17 defects at 8 per page, the pages draw 0-7, 8-15 and 16,
				// and after 16 the job moves on.
				DrawPageFooter(e);
				if (m_nCurDefect < m_dtDefect.Rows.Count - 1)
				{
					m_nCurPage++;
					m_nCurPageForRpt++;
					m_nCurDefect++;
					e.HasMorePages = true;
				}
				else if (m_nCurDefect >= m_dtDefect.Rows.Count - 1)
				{
					if (m_nCurRpt < m_nEndRpt)
					{						
						m_dtDefect = null;
						m_nCurRpt++;
						m_nCurPage++;
						m_nCurPageForRpt = 0;
						m_nCurDefect = 0;
						m_nRevRunStart = -1;
						e.HasMorePages = true;
					}
					else
					{
						e.HasMorePages = false;
					}
				}

				#endregion //print content
			}
			catch (Exception ex)
			{
				// Errors on a page are shown in a message box; unless HasMorePages was already
				// set, the job stops after this page.
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		#endregion

		#region printDoc_EndPrint

		/// <summary>
		/// In image mode the output folder is passed to Process.Start once the job is done.
		/// </summary>
		private void printDoc_EndPrint(object sender, PrintEventArgs e)
		{			
			if (rbTypeImg.Checked)
			{
				Process.Start(m_sOutput);
			}
		}
		#endregion		

		#endregion

		#region Utility - not Event +

		#region DrawLineAndTextAtCover

		/// <summary>
		/// Draws the start or end manhole marker: a red dot, a 40-unit line, the distance label and
		/// the manhole label. Left and centre layouts run to the right; right layout runs to the
		/// left, ending at x - 40 - 60 - the label width. The parameter hides the field of the same
		/// name.
		/// </summary>
		private void DrawLineAndTextAtCover(PrintPageEventArgs e, int m_nCurRpt, float textX, float textY, bool bStart)
		{
			float nPipeX = textX;
			float nPipeY = textY;

			if (bStart)
			{
				// The start label is always "0.00m"; the end label shows the full 연장.
				string sRelativeDist = "0.00m";
				string sMH = "시작맨홀: " + m_dtRpt.Rows[m_nCurRpt]["맨홀번호"].ToString();
				float nMHWidth = e.Graphics.MeasureString(sMH, m_ftForeb,
					e.MarginBounds.Width, m_sfCenter).Width;

				if (m_pipePos == enPipePos.PipeLeft || m_pipePos==enPipePos.PipeCenter)
				{
					e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
					e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX + m_nLine1Width, nPipeY);
					e.Graphics.DrawString(sRelativeDist, m_ftForeb, Brushes.MediumBlue,
						new RectangleF(nPipeX + m_nLine1Width, nPipeY - nCellHeight / 2, m_nLengthWidth, nCellHeight), m_sfCenter);

					e.Graphics.DrawString(sMH, m_ftForeb, Brushes.DarkGreen,
						new RectangleF(nPipeX + m_nLine1Width + m_nLengthWidth, nPipeY - nCellHeight / 2, nMHWidth, nCellHeight), m_sfCenter);
				}
				else
				{
					e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
					e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX - m_nLine1Width, nPipeY);
					e.Graphics.DrawString(sRelativeDist, m_ftForeb, Brushes.MediumBlue,
						new RectangleF(nPipeX - m_nLine1Width - m_nLengthWidth, nPipeY - nCellHeight / 2, m_nLengthWidth, nCellHeight), m_sfCenter);

					e.Graphics.DrawString(sMH, m_ftForeb, Brushes.DarkGreen,
						new RectangleF(nPipeX - m_nLine1Width - m_nLengthWidth - nMHWidth, nPipeY - nCellHeight / 2, nMHWidth, nCellHeight), m_sfCenter);
				}
			}
			else
			{
				string sRelativeDist = string.Format("{0:N2}", Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"])) + "m";
				string sMH = "끝맨홀: " + m_dtRpt.Rows[m_nCurRpt]["맨홀번호2"].ToString();
				float nMHWidth = e.Graphics.MeasureString(sMH, m_ftForeb,
					e.MarginBounds.Width, m_sfCenter).Width;

				if (m_pipePos == enPipePos.PipeLeft || m_pipePos == enPipePos.PipeCenter)
				{
					e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
					e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX + m_nLine1Width, nPipeY);
					e.Graphics.DrawString(sRelativeDist, m_ftForeb, Brushes.MediumBlue,
						new RectangleF(nPipeX + m_nLine1Width, nPipeY - nCellHeight / 2, m_nLengthWidth, nCellHeight), m_sfCenter);

					e.Graphics.DrawString(sMH, m_ftForeb, Brushes.DarkGreen,
						new RectangleF(nPipeX + m_nLine1Width + m_nLengthWidth, nPipeY - nCellHeight / 2, nMHWidth, nCellHeight), m_sfCenter);
				}
				else
				{
					e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
					e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX - m_nLine1Width, nPipeY);
					e.Graphics.DrawString(sRelativeDist, m_ftForeb, Brushes.MediumBlue,
						new RectangleF(nPipeX - m_nLine1Width - m_nLengthWidth, nPipeY - nCellHeight / 2, m_nLengthWidth, nCellHeight), m_sfCenter);

					e.Graphics.DrawString(sMH, m_ftForeb, Brushes.DarkGreen,
						new RectangleF(nPipeX - m_nLine1Width - m_nLengthWidth - nMHWidth, nPipeY - nCellHeight / 2, nMHWidth, nCellHeight), m_sfCenter);
				}
			}
		}
		#endregion //DrawLineAndTextAtCover

		#region DrawLineAndText

		private void DrawLineAndText(PrintPageEventArgs e, int nCurDefect, int nPicIndex, bool bPicOdd,
			float nPipeX, float nPipeY, float nPicX, float nPicY)
		{
			// Distance, quadrant and item come from the row at m_nCurDefect; the callers pass
			// m_nCurDefect as nCurDefect, so the same row is used for the direction checks.
			float nRelativeDist = Convert.ToSingle(m_dtDefect.Rows[m_nCurDefect]["거리"]);
			string sRelativeDist = string.Format("{0:N2}",nRelativeDist) + "m";

			string sQuadDir = m_dtDefect.Rows[m_nCurDefect]["사분면"].ToString();

			//vertex가 pipe상에 있을수 있다. 이를 보정해준다.
			if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
			{
				// Defects at the ends of the pipe are pinned: forward at 0 goes to the top of the
				// area, forward at exactly 연장 to the margin bottom, and reverse at 0 to the margin
				// bottom. These are exact float comparisons.
				if (nRelativeDist == 0)
					nPipeY = nTop;
				else if (nRelativeDist ==
					System.Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
					nPipeY = e.MarginBounds.Bottom;
			}
			else
			{
				if (nRelativeDist == 0)
					nPipeY = e.MarginBounds.Bottom;
			}

			m_nLine2Width = Math.Abs(nPipeX - nPicX) - m_nLine1Width;

			// Labels that run to the left of the pipe start 120 units left of the pipe point: with
			// the pipe at 500 the distance box covers 380-440 and the quadrant icon is centred at
			// 450.
			float nDirWidth = 120;

			e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));

			// Left pipe: the leader runs diagonally for 40 units to the photo's y, then straight
			// across to the photo edge, with red dots at both ends.
			if (m_pipePos == enPipePos.PipeLeft)
			{
				e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX + m_nLine1Width, nPicY);
				e.Graphics.DrawLine(Pens.Sienna, nPipeX + m_nLine1Width, nPicY, nPicX, nPicY);

				e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPicX - 3, nPicY - 3, 6, 6));

				// Forward defects get the down arrow just above the point (centred on it at either
				// end of the pipe); reverse defects get the up arrow just below the point (centred
				// on it at 0).
				if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
				{
					if (nRelativeDist == 0 || nRelativeDist ==
						Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
					{
						e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2,
							m_imgOrderRun.Width, m_imgOrderRun.Height));
					}
					else
					{
						e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height - 4,
							m_imgOrderRun.Width, m_imgOrderRun.Height));
					}
				}
				else
				{
					if (nRelativeDist == 0)
					{
						e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2,
							m_imgRevRun.Width, m_imgRevRun.Height));
					}
					else
					{
						e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY + 4,
							m_imgRevRun.Width, m_imgRevRun.Height));
					}
				}

				// The distance label sits on the leader's elbow, one row above the line.
				nPipeX += m_nLine1Width;

				e.Graphics.DrawString(sRelativeDist, m_ftForeb, Brushes.MediumBlue,
					new RectangleF(nPipeX, nPicY - nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);

				// Empty and "이상없음" items get no quadrant icon; unlike the photo caption test,
				// "보수완료" still gets one.
				string sDefectItem = m_dtDefect.Rows[m_nCurDefect]["이상항목"].ToString();
				if (sDefectItem == "" || sDefectItem == "이상없음")
				{
					return;
				}

				nPipeX += m_nLengthWidth;

				Image imgDirCode = null;
				// The quadrant icon is looked up by 사분면. If no row matches, dvXml[0] throws and
				// the page's catch block shows the error.
				if (m_dtXML != null)
				{
					DataView dvXml = new DataView(m_dtXML);
					dvXml.RowFilter = "사분면='" + sQuadDir + "'";
					byte[] byImg = dvXml[0]["이미지"] as byte[];
					if (byImg != null)
					{
						imgDirCode = Image.FromStream(new MemoryStream(byImg));
						e.Graphics.DrawImage(imgDirCode,
							new RectangleF(nPipeX + 10f - imgDirCode.Width / 2, nPicY - nCellHeight,
								imgDirCode.Width, imgDirCode.Height));
					}
				}				
			}
			else if (m_pipePos == enPipePos.PipeRight)
			{
				// Right pipe: the same leader mirrored, with labels placed 120 units to the left
				// of the pipe point.
				e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX - m_nLine1Width, nPicY);
				e.Graphics.DrawLine(Pens.Sienna, nPipeX - m_nLine1Width, nPicY, nPicX, nPicY);

				e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPicX - 3, nPicY - 3, 6, 6));

				if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
				{
					if (nRelativeDist == 0 || nRelativeDist ==
						Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
					{
						e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2,
							m_imgOrderRun.Width, m_imgOrderRun.Height));
					}
					else
					{
						e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height - 4,
							m_imgOrderRun.Width, m_imgOrderRun.Height));
					}
				}
				else
				{
					if (nRelativeDist == 0)
					{
						e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2,
							m_imgRevRun.Width, m_imgRevRun.Height));
					}
					else
					{
						e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY + 4,
							m_imgRevRun.Width, m_imgRevRun.Height));
					}
				}

				nPipeX -= nDirWidth;

				e.Graphics.DrawString(sRelativeDist, m_ftForeb, Brushes.MediumBlue,
					new RectangleF(nPipeX, nPicY - nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);

				string sDefectItem = m_dtDefect.Rows[m_nCurDefect]["이상항목"].ToString();
				if (sDefectItem == "" || sDefectItem == "이상없음")
				{
					return;
				}

				nPipeX += m_nLengthWidth;

				Image imgDirCode = null;
				if (m_dtXML != null)
				{
					DataView dvXml = new DataView(m_dtXML);
					dvXml.RowFilter = "사분면='" + sQuadDir + "'";
					byte[] byImg = dvXml[0]["이미지"] as byte[];
					if (byImg != null)
					{
						imgDirCode = Image.FromStream(new MemoryStream(byImg));
						e.Graphics.DrawImage(imgDirCode,
							new RectangleF(nPipeX + 10f - imgDirCode.Width / 2, nPicY - nCellHeight,
								imgDirCode.Width, imgDirCode.Height));
					}
				}				
			}
			else if (m_pipePos == enPipePos.PipeCenter)
			{		
				// Centre pipe: the leader goes right to the right-hand photo column and left to
				// the left-hand one, and the labels follow the same side.
				if (!bPicOdd)
				{
					e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX + m_nLine1Width, nPicY);
					e.Graphics.DrawLine(Pens.Sienna, nPipeX + m_nLine1Width, nPicY, nPicX, nPicY);
				}						
				else
				{
					e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX - m_nLine1Width, nPicY);
					e.Graphics.DrawLine(Pens.Sienna, nPipeX - m_nLine1Width, nPicY, nPicX, nPicY);
				}

				e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPicX - 3, nPicY - 3, 6, 6));

				if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
				{
					if (nRelativeDist == 0 || nRelativeDist ==
						Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
					{
						e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2,
							m_imgOrderRun.Width, m_imgOrderRun.Height));
					}
					else
					{
						e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height - 4,
							m_imgOrderRun.Width, m_imgOrderRun.Height));
					}
				}
				else
				{
					if (nRelativeDist == 0)
					{
						e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2,
							m_imgRevRun.Width, m_imgRevRun.Height));
					}
					else
					{
						e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY + 4,
							m_imgRevRun.Width, m_imgRevRun.Height));
					}
				}

				if (!bPicOdd)
				{
					nPipeX += m_nLine1Width;

					e.Graphics.DrawString(sRelativeDist, m_ftForeb, Brushes.MediumBlue,
						new RectangleF(nPipeX, nPicY - nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);

					string sDefectItem = m_dtDefect.Rows[m_nCurDefect]["이상항목"].ToString();
					if (sDefectItem == "" || sDefectItem == "이상없음")
					{
						return;
					}

					nPipeX += m_nLengthWidth;
					Image imgDirCode = null;
					if (m_dtXML != null)
					{
						DataView dvXml = new DataView(m_dtXML);
						dvXml.RowFilter = "사분면='" + sQuadDir + "'";
						byte[] byImg = dvXml[0]["이미지"] as byte[];
						if (byImg != null)
						{
							imgDirCode = Image.FromStream(new MemoryStream(byImg));
							e.Graphics.DrawImage(imgDirCode,
								new RectangleF(nPipeX + 10f - imgDirCode.Width / 2, nPicY - nCellHeight,
									imgDirCode.Width, imgDirCode.Height));
						}
					}							
				}
				else
				{
					nPipeX -= nDirWidth;

					e.Graphics.DrawString(sRelativeDist, m_ftForeb, Brushes.MediumBlue,
						new RectangleF(nPipeX, nPicY - nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);

					string sDefectItem = m_dtDefect.Rows[m_nCurDefect]["이상항목"].ToString();
					if (sDefectItem == "" || sDefectItem == "이상없음")
					{
						return;
					}

					nPipeX += m_nLengthWidth;
					Image imgDirCode = null;
					if (m_dtXML != null)
					{
						DataView dvXml = new DataView(m_dtXML);
						dvXml.RowFilter = "사분면='" + sQuadDir + "'";
						byte[] byImg = dvXml[0]["이미지"] as byte[];
						if (byImg != null)
						{
							imgDirCode = Image.FromStream(new MemoryStream(byImg));
							e.Graphics.DrawImage(imgDirCode,
								new RectangleF(nPipeX + 10f - imgDirCode.Width / 2, nPicY - nCellHeight,
									imgDirCode.Width, imgDirCode.Height));
						}
					}							
				}
			}
		}
		#endregion //DrawLineAndText


		#region DrawPageFooter

		/// <summary>
		/// Footer 8 units below the bottom margin: the report number, the pipe number and the page
		/// within the report on the left, and the logo right-aligned. It is drawn before the
		/// counters advance, so it shows this page's number.
		/// </summary>
		private void DrawPageFooter(PrintPageEventArgs e)
		{
			string sPageFooter = "보고서번호:" + m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString() + " / 관로번호:"
				+ m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString() + " - (" + (m_nCurPageForRpt + 1).ToString() + ")";
			e.Graphics.DrawString(sPageFooter, m_ftFores, Brushes.Black,
				e.MarginBounds.Left,
				e.MarginBounds.Top + e.MarginBounds.Height + 8);

			// The image logo is right-aligned by its own width; CheckPrintOption makes sure it
			// exists in this mode.
			if (rbLogo1.Checked)
			{
				e.Graphics.DrawImage(pbxLogo.Image,
					new RectangleF(e.MarginBounds.Left + (e.MarginBounds.Width - pbxLogo.Image.Width),
						e.MarginBounds.Top + e.MarginBounds.Height + 8, pbxLogo.Image.Width, pbxLogo.Image.Height));
			}
			else
			{
				// Text mode right-aligns the surveyor name from NetClient, measured with the logo
				// font.
				e.Graphics.DrawString(
					NetClient.Instance.GetSurveryorName(), m_ftLogo, Brushes.Black,
					(float)e.MarginBounds.Left + (float)(e.MarginBounds.Width - e.Graphics.MeasureString(NetClient.Instance.GetSurveryorName(),
						m_ftLogo, e.MarginBounds.Width).Width),
					(float)e.MarginBounds.Top + (float)e.MarginBounds.Height + 8
					);
			}
		}
		#endregion //DrawPageFooter

		#region PrintCover

		/// <summary>
		/// Cover page. The local nTop is a tenth of the margin height: the title is centred at 2
		/// tenths, and the chosen fields start at 9 tenths, each 20 units lower. With a height of
		/// 1000 the title sits at 200 and the fields at 900, 920 and so on. These y values do not
		/// add the top margin.
		/// </summary>
		private void PrintCover(PrintPageEventArgs e)
		{
			float nTitleWidth;

			float nTop = e.MarginBounds.Height / 10;

			nTitleWidth = e.Graphics.MeasureString(m_sCoverTitle, m_ftCoverTitle,
					e.MarginBounds.Width, m_sfCenter).Width;
			e.Graphics.DrawString(m_sCoverTitle, m_ftCoverTitle, Brushes.Black,
				e.MarginBounds.Left + ((e.MarginBounds.Width - nTitleWidth) / 2),
						2 * nTop);

			// The same table as m_dtBiz, indexed by the combo's selected position.
			DataTable dtBiz = (DataTable)cboBiz.DataSource;

			nTop = nTop * 9;

			if (m_bBizCode)
			{
				e.Graphics.DrawString("사업코드 : " + dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString(),
					m_ftCoverFore, Brushes.Black, e.MarginBounds.Left, nTop);
				nTop += 20;
			}

			if (m_bBizName)
			{
				e.Graphics.DrawString("사 업 명 : " + dtBiz.Rows[cboBiz.SelectedIndex]["사업명"].ToString(),
				m_ftCoverFore, Brushes.Black, e.MarginBounds.Left, nTop);
				nTop += 20;
			}

			if (m_bCustomer)
			{
				e.Graphics.DrawString("발 주 처 : " + dtBiz.Rows[cboBiz.SelectedIndex]["발주처"].ToString(),
				m_ftCoverFore, Brushes.Black, e.MarginBounds.Left, nTop);
				nTop += 20;
			}

			if (m_bPeriod)
			{
				// The period needs both date fields to hold DateTime values for the casts.
				e.Graphics.DrawString("사업기간 : " +
				((DateTime)dtBiz.Rows[cboBiz.SelectedIndex]["사업시작일"]).ToShortDateString() +
				" ~ " +
				((DateTime)dtBiz.Rows[cboBiz.SelectedIndex]["사업완료일"]).ToShortDateString(),
				m_ftCoverFore, Brushes.Black, e.MarginBounds.Left, nTop);
				nTop += 20;
			}

		}
		#endregion //PrintCover

		#endregion

		#region Tools Event +

		/// <summary>
		/// Closes the form.
		/// </summary>
		private void tsbExit_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Opens the help page for this form through Utility.NavagateURL.
		/// </summary>
		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			Utility.NavagateURL("http://www.survey-help.example/help/PrintComm.html");
		}
		#endregion

		#region 출력조건 설정 이벤트 처리

		/// <summary>
		/// Image logo mode: enables the picture box and its chooser and disables the text box; the
		/// handler below does the reverse for text mode. The designer hides this whole group, so
		/// text mode, checked in InitControls, is what applies.
		/// </summary>
		private void rbLogo1_CheckedChanged(object sender, EventArgs e)
		{
			pbxLogo.Enabled = true;
			btnSelLogo.Enabled = true;
			txtLogoStr.Enabled = false;
		}

		private void rbLogo2_CheckedChanged(object sender, EventArgs e)
		{
			pbxLogo.Enabled = false;
			btnSelLogo.Enabled = false;
			txtLogoStr.Enabled = true;
		}

		#region 폰트 변경 이벤트 처리

		/// <summary>
		/// Replaces the body font only when the dialog returns OK; the label then shows the new
		/// name and size, and later pages use it.
		/// </summary>
		private void btnSelFontFore_Click(object sender, EventArgs e)
		{
			FontDialog fd = new FontDialog();
			fd.ShowColor = true;
			fd.Font = m_ftFore;
			if (fd.ShowDialog() != DialogResult.OK) return;
			m_ftFore = fd.Font;
			lblFontFore.Text = m_ftFore.Name + "," + m_ftFore.Size.ToString() + "pt";
		}

		private void btnSelFontCoverTitle_Click(object sender, EventArgs e)
		{
			FontDialog fd = new FontDialog();
			fd.ShowColor = true;
			fd.Font = m_ftCoverTitle;
			if (fd.ShowDialog() != DialogResult.OK) return;
			m_ftCoverTitle = fd.Font;
			lblFontCoverTitle.Text = m_ftCoverTitle.Name + "," + m_ftCoverTitle.Size.ToString() + "pt";
		}

		private void btnSelFontTitle_Click(object sender, EventArgs e)
		{
			FontDialog fd = new FontDialog();
			fd.ShowColor = true;
			fd.Font = m_ftTitle;
			if (fd.ShowDialog() != DialogResult.OK) return;
			m_ftTitle = fd.Font;
			lblFontTitle.Text = m_ftTitle.Name + "," + m_ftTitle.Size.ToString() + "pt";
		}

		/// <summary>
		/// Reads the chosen file into memory and decodes it from a MemoryStream, so the file is
		/// closed when the using block ends. An image bigger than the box in either direction is
		/// shrunk to exactly the box size, so a 400x50 logo becomes 229x22.
		/// </summary>
		private void btnSelLogo_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (pbxLogo.Image != null)
				{
					pbxLogo.Image = null; // 기존 비트맵을 지웁니다.
				}
				// 선택한 파일을 비트맵으로 올립니다.
				using (FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					byte[] btBLOB = new byte[fs.Length];
					// A single Read call for the whole file length fills the buffer that the image
					// is decoded from.
					fs.Read(btBLOB, 0, Convert.ToInt32(fs.Length));
					MemoryStream stmBLOBData = new MemoryStream(btBLOB);
					Image imgCorp = Image.FromStream(stmBLOBData);
					if (imgCorp.Width > pbxLogo.Width || imgCorp.Height > pbxLogo.Height)
					{
						pbxLogo.Image = imgCorp.GetThumbnailImage(pbxLogo.Width, pbxLogo.Height, null, System.IntPtr.Zero);
					}
					else
					{
						pbxLogo.Image = imgCorp;
					}
				}
			}
		}

		private void btnSelFontLogo_Click(object sender, EventArgs e)
		{
			FontDialog fd = new FontDialog();
			fd.ShowColor = true;
			fd.Font = m_ftLogo;
			if (fd.ShowDialog() != DialogResult.OK) return;
			m_ftLogo = fd.Font;
			lblFontLogo.Text = m_ftLogo.Name + "," + m_ftLogo.Size.ToString() + "pt";
		}

		#endregion

		/// <summary>
		/// A new business rebinds the report grid and resets the range combos to its first and last
		/// reports.
		/// </summary>
		private void cboBiz_SelectionChangeCommitted(object sender, EventArgs e)
		{
			BindDgvRptByFKCode(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
			BindCboRpt();
		}

		/// <summary>
		/// A drain type change re-queries the reports with the new 배수방식 filter and resets the range
		/// combos.
		/// </summary>
		private void cboDrainType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			BindDgvRptByFKCode(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
			BindCboRpt();
		}

		private void cboRptSort_SelectionChangeCommitted(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Enables the cover field group only while cover printing is checked.
		/// </summary>
		private void chkPrintCover_CheckedChanged(object sender, EventArgs e)
		{
			if (chkPrintCover.Checked)
			{
				gbPrintCover.Enabled = true;
			}
			else
			{
				gbPrintCover.Enabled = false;
			}
		}
		#endregion
		

		#region public method

		/// <summary>
		/// 보고서의 구조적, 운영적 등급을 계산하여 반환한다.
		/// </summary>
		/// <param name="drRpt">보고서정보 행</param>
		/// <param name="_dtDefect">이상정보복사 테이블</param>
		/// <param name="sMaxGrade">최대구조적등급</param>
		/// <param name="sAvgGrade">평균구조적등급</param>
		/// <param name="sMaxGrade2">최대운영적등급</param>
		/// <param name="sAvgGrade2">평균운영적등급</param>
		public static void GetDefectGrade(DataRow drRpt,
			DataTable _dtDefect, out string sMaxGrade, out string sAvgGrade, out string sMaxGrade2,
			out string sAvgGrade2)
		{
			// Scores each defect by looking up its item and grade in a table: the structural table
			// first, the operational table in the second pass. Scores of consecutive defects in
			// the same whole metre (floor of 거리) are added; the largest such sum is the maximum,
			// and the total divided by 총주행거리 is the average. With scores 5 at 3.2m, 10 at 3.8m and
			// 4 at 7.1m over 20m, the maximum is 15 ("좋음") and the average 0.95 ("양호").
			DataTable _dtXmlEval = XmlData.Instance.ExecuteQueryTable("구조적내부결함");
			DataTable _dtXmlEval2 = XmlData.Instance.ExecuteQueryTable("운영적내부결함");

			DataRow[] findRows = null;
			DataRow[] findRows2 = null;

			sMaxGrade = "";
			sMaxGrade2 = "";
			sAvgGrade = "";
			sAvgGrade2 = "";

			double dGradePoint = 0;
			int nRelatedInd = 0;
			// The starting value -1000 is a metre bucket no real distance falls into, so the first
			// scored defect always starts a new sum.
			int nRelatedIndOld = -1000;
			double dSumGradePerRepItem = 0;
			double dMaxGrade = 0;
			double dTotGrade = 0;
			double dAvgGrade = 0;
			int nSaveNum = 0;

			foreach (DataRow dr in _dtDefect.Rows)
			{
				findRows = _dtXmlEval.Select("이상항목='" + dr["이상항목"].ToString() +
					"' AND 등급='" + dr["등급"].ToString() + "'");

				if (findRows.Length >= 1)
				{
					dGradePoint = ConvertEx.ToDouble(findRows[0]["등급점수"]);
					nRelatedInd = ConvertEx.ToInt32(Math.Floor(ConvertEx.ToDouble(dr["거리"])));

					// Only neighbouring rows are added together, so the result depends on the row
					// order; the caller passes rows ordered by direction and then distance.
					if (nRelatedInd == nRelatedIndOld)
					{
						dSumGradePerRepItem += dGradePoint;
					}
					else
					{
						dSumGradePerRepItem = dGradePoint;
						nRelatedIndOld = nRelatedInd;
					}

					if (dSumGradePerRepItem > dMaxGrade)
					{
						dMaxGrade = dSumGradePerRepItem;
					}

					dTotGrade += dGradePoint;
					nSaveNum++;
				}
			}

			// A zero run length gives infinity for a positive total, which reaches "불량". A zero
			// total gives NaN, which fails every test and reaches the final else.
			dAvgGrade = dTotGrade / ConvertEx.ToDouble(drRpt["총주행거리"]);

			// The maximum is rounded to one decimal and the average to two, matching the steps
			// between bands (2.0 and 2.1, 0.5 and 0.51).
			dMaxGrade = Math.Round(dMaxGrade, 1);
			dAvgGrade = Math.Round(dAvgGrade, 2);

			// Structural maximum bands: up to 2.0, 2.1 to 15, 15.1 to 30, 30.1 to 50, over 50; a
			// negative value reaches the final else and gets the best text.
			if (dMaxGrade >= 0.0 && dMaxGrade <= 2.0)
			{
				sMaxGrade = "매우좋음";
			}
			else if (dMaxGrade >= 2.1 && dMaxGrade <= 15.0)
			{
				sMaxGrade = "좋음";
			}
			else if (dMaxGrade >= 15.1 && dMaxGrade <= 30.0)
			{
				sMaxGrade = "양호";
			}
			else if (dMaxGrade >= 30.1 && dMaxGrade <= 50.0)
			{
				sMaxGrade = "부실";
			}
			else if (dMaxGrade > 50)
			{
				sMaxGrade = "불량";
			}
			else
			{
				sMaxGrade = "매우좋음";
			}

			// Structural average bands: up to 0.5, 0.51 to 0.9, 0.91 to 1.7, 1.71 to 3.0, over 3.
			if (dAvgGrade >= 0.0 && dAvgGrade <= 0.5)
			{
				sAvgGrade = "매우좋음";
			}
			else if (dAvgGrade >= 0.51 && dAvgGrade <= 0.9)
			{
				sAvgGrade = "좋음";
			}
			else if (dAvgGrade >= 0.91 && dAvgGrade <= 1.7)
			{
				sAvgGrade = "양호";
			}
			else if (dAvgGrade >= 1.71 && dAvgGrade <= 3.0)
			{
				sAvgGrade = "부실";
			}
			else if (dAvgGrade > 3)
			{
				sAvgGrade = "불량";
			}
			else
			{
				sAvgGrade = "매우좋음";
			}

			// The accumulators are reset so the operational pass starts from zero.
			dGradePoint = 0;
			nRelatedInd = 0;
			nRelatedIndOld = -1000;
			dSumGradePerRepItem = 0;
			dMaxGrade = 0;
			dTotGrade = 0;
			dAvgGrade = 0;
			nSaveNum = 0;

			// Same summing as the structural pass, with scores from the operational table.
			foreach (DataRow dr in _dtDefect.Rows)
			{
				findRows2 = _dtXmlEval2.Select("이상항목='" + dr["이상항목"].ToString() +
					"' AND 등급='" + dr["등급"].ToString() + "'");

				if (findRows2.Length >= 1)
				{
					dGradePoint = ConvertEx.ToDouble(findRows2[0]["등급점수"]);
					nRelatedInd = ConvertEx.ToInt32(Math.Floor(ConvertEx.ToDouble(dr["거리"])));

					if (nRelatedInd == nRelatedIndOld)
					{
						dSumGradePerRepItem += dGradePoint;
					}
					else
					{
						dSumGradePerRepItem = dGradePoint;
						nRelatedIndOld = nRelatedInd;
					}

					if (dSumGradePerRepItem > dMaxGrade)
					{
						dMaxGrade = dSumGradePerRepItem;
					}

					dTotGrade += dGradePoint;
					nSaveNum++;
				}
			}

			dAvgGrade = dTotGrade / ConvertEx.ToDouble(drRpt["총주행거리"]);
			dMaxGrade = Math.Round(dMaxGrade, 1);
			dAvgGrade = Math.Round(dAvgGrade, 2);

			// Operational maximum bands: up to 3.0, 3.1 to 7, 7.1 to 15, 15.1 to 30, over 30.
			if (dMaxGrade >= 0.0 && dMaxGrade <= 3.0)
			{
				sMaxGrade2 = "매우좋음";
			}
			else if (dMaxGrade >= 3.1 && dMaxGrade <= 7.0)
			{
				sMaxGrade2 = "좋음";
			}
			else if (dMaxGrade >= 7.1 && dMaxGrade <= 15.0)
			{
				sMaxGrade2 = "양호";
			}
			else if (dMaxGrade >= 15.1 && dMaxGrade <= 30.0)
			{
				sMaxGrade2 = "부실";
			}
			else if (dMaxGrade > 30)
			{
				sMaxGrade2 = "불량";
			}
			else
			{
				sMaxGrade2 = "매우좋음";
			}

			// Operational average bands: up to 0.5, 0.51 to 1.09, 1.10 to 2.09, 2.10 to 5.0, over
			// 5.
			if (dAvgGrade >= 0.0 && dAvgGrade <= 0.5)
			{
				sAvgGrade2 = "매우좋음";
			}
			else if (dAvgGrade >= .51 && dAvgGrade <= 1.09)
			{
				sAvgGrade2 = "좋음";
			}
			else if (dAvgGrade >= 1.10 && dAvgGrade <= 2.09)
			{
				sAvgGrade2 = "양호";
			}
			else if (dAvgGrade >= 2.10 && dAvgGrade <= 5.0)
			{
				sAvgGrade2 = "부실";
			}
			else if (dAvgGrade > 5)
			{
				sAvgGrade2 = "불량";
			}
			else
			{
				sAvgGrade2 = "매우좋음";
			}
		}
		#endregion

		#region Dispose

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container when disposing, then lets the base form
			// release the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region InitailizeComponent

		/// <summary>
		/// Designer layout and event wiring. Defaults set here that the code relies on: rbType1
		/// (left pipe) and rbTypePrinter start checked, and cboPicCnt lists 6, 8 and 10.
		/// cboDrainType starts with "전체", nmImgScale allows 25 upward and nmJpegQuality 50 upward
		/// (both default to 100), and the logo group is hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintCom));
			this.btnSetupPage = new System.Windows.Forms.Button();
			this.btnPrintPage = new System.Windows.Forms.Button();
			this.btnPreviewPage = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbExit = new System.Windows.Forms.ToolStripButton();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lblFontLogo = new System.Windows.Forms.Label();
			this.btnSelFontLogo = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.pbxLogo = new System.Windows.Forms.PictureBox();
			this.txtLogoStr = new System.Windows.Forms.TextBox();
			this.btnSelLogo = new System.Windows.Forms.Button();
			this.rbLogo1 = new System.Windows.Forms.RadioButton();
			this.rbLogo2 = new System.Windows.Forms.RadioButton();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.cboRptSort = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.cboDrainType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cboEnd = new System.Windows.Forms.ComboBox();
			this.cboStart = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tab보고서 = new System.Windows.Forms.TabControl();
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
			this.chkPrintCover = new System.Windows.Forms.CheckBox();
			this.gbPrintCover = new System.Windows.Forms.GroupBox();
			this.chkPeriod = new System.Windows.Forms.CheckBox();
			this.chkCustomer = new System.Windows.Forms.CheckBox();
			this.chkBizName = new System.Windows.Forms.CheckBox();
			this.chkBizCode = new System.Windows.Forms.CheckBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.lblFontCoverTitle = new System.Windows.Forms.Label();
			this.btnSelFontCoverTitle = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txtCoverTitle = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.btnSelFontFore = new System.Windows.Forms.Button();
			this.lblFontFore = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboPicCnt = new System.Windows.Forms.ComboBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.lblFontTitle = new System.Windows.Forms.Label();
			this.btnSelFontTitle = new System.Windows.Forms.Button();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.rbType3 = new System.Windows.Forms.RadioButton();
			this.rbType2 = new System.Windows.Forms.RadioButton();
			this.rbType1 = new System.Windows.Forms.RadioButton();
			this.cboBiz = new ElmeLix.Control.MultiComboBox();
			this.toolStrip1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.tab보고서.SuspendLayout();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).BeginInit();
			this.gbPrintCover.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSetupPage
			// 
			this.btnSetupPage.Image = global::ElmeLix.Properties.Resources.ico_config;
			this.btnSetupPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetupPage.Location = new System.Drawing.Point(506, 87);
			this.btnSetupPage.Name = "btnSetupPage";
			this.btnSetupPage.Size = new System.Drawing.Size(129, 22);
			this.btnSetupPage.TabIndex = 16;
			this.btnSetupPage.Text = "  페이지 설정";
			this.btnSetupPage.UseVisualStyleBackColor = true;
			this.btnSetupPage.Click += new System.EventHandler(this.btnSetupPage_Click);
			// 
			// btnPrintPage
			// 
			this.btnPrintPage.BackColor = System.Drawing.Color.Sienna;
			this.btnPrintPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnPrintPage.ForeColor = System.Drawing.Color.White;
			this.btnPrintPage.Image = global::ElmeLix.Properties.Resources.ico_printdata;
			this.btnPrintPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrintPage.Location = new System.Drawing.Point(506, 34);
			this.btnPrintPage.Name = "btnPrintPage";
			this.btnPrintPage.Size = new System.Drawing.Size(129, 24);
			this.btnPrintPage.TabIndex = 15;
			this.btnPrintPage.Text = " 보고서 출력";
			this.btnPrintPage.UseVisualStyleBackColor = false;
			this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
			// 
			// btnPreviewPage
			// 
			this.btnPreviewPage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPreviewPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnPreviewPage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnPreviewPage.Image = global::ElmeLix.Properties.Resources.ico_doc;
			this.btnPreviewPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPreviewPage.Location = new System.Drawing.Point(506, 61);
			this.btnPreviewPage.Name = "btnPreviewPage";
			this.btnPreviewPage.Size = new System.Drawing.Size(129, 22);
			this.btnPreviewPage.TabIndex = 10;
			this.btnPreviewPage.Text = " 미리 보기";
			this.btnPreviewPage.UseVisualStyleBackColor = false;
			this.btnPreviewPage.Click += new System.EventHandler(this.btnPreviewPage_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsbHelp});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(644, 25);
			this.toolStrip1.TabIndex = 21;
			this.toolStrip1.Text = "toolStrip1";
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
			// tsbHelp
			// 
			this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
			this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Size = new System.Drawing.Size(61, 22);
			this.tsbHelp.Text = "도움말";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.chkPrintCover);
			this.tabPage2.Controls.Add(this.gbPrintCover);
			this.tabPage2.Controls.Add(this.groupBox8);
			this.tabPage2.Controls.Add(this.groupBox7);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.groupBox6);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(620, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "출력형식 설정";
			this.tabPage2.UseVisualStyleBackColor = true;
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
			this.groupBox6.Location = new System.Drawing.Point(9, 282);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(600, 79);
			this.groupBox6.TabIndex = 22;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "하단 회사명/로고 삽입";
			this.groupBox6.Visible = false;
			// 
			// lblFontLogo
			// 
			this.lblFontLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFontLogo.Location = new System.Drawing.Point(348, 46);
			this.lblFontLogo.Name = "lblFontLogo";
			this.lblFontLogo.Size = new System.Drawing.Size(127, 20);
			this.lblFontLogo.TabIndex = 28;
			this.lblFontLogo.Text = "lblLogoFont";
			this.lblFontLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSelFontLogo
			// 
			this.btnSelFontLogo.Location = new System.Drawing.Point(481, 44);
			this.btnSelFontLogo.Name = "btnSelFontLogo";
			this.btnSelFontLogo.Size = new System.Drawing.Size(66, 23);
			this.btnSelFontLogo.TabIndex = 27;
			this.btnSelFontLogo.Text = "폰트선택";
			this.btnSelFontLogo.UseVisualStyleBackColor = true;
			this.btnSelFontLogo.Click += new System.EventHandler(this.btnSelFontLogo_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.DimGray;
			this.label7.Location = new System.Drawing.Point(430, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(161, 12);
			this.label7.TabIndex = 26;
			this.label7.Text = "160*22사이즈 넘을 경우 보정";
			// 
			// pbxLogo
			// 
			this.pbxLogo.BackColor = System.Drawing.Color.Gainsboro;
			this.pbxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbxLogo.Location = new System.Drawing.Point(111, 19);
			this.pbxLogo.Name = "pbxLogo";
			this.pbxLogo.Size = new System.Drawing.Size(229, 22);
			this.pbxLogo.TabIndex = 25;
			this.pbxLogo.TabStop = false;
			// 
			// txtLogoStr
			// 
			this.txtLogoStr.Location = new System.Drawing.Point(111, 46);
			this.txtLogoStr.Name = "txtLogoStr";
			this.txtLogoStr.Size = new System.Drawing.Size(229, 21);
			this.txtLogoStr.TabIndex = 23;
			// 
			// btnSelLogo
			// 
			this.btnSelLogo.Location = new System.Drawing.Point(346, 18);
			this.btnSelLogo.Name = "btnSelLogo";
			this.btnSelLogo.Size = new System.Drawing.Size(81, 23);
			this.btnSelLogo.TabIndex = 22;
			this.btnSelLogo.Text = "이미지선택";
			this.btnSelLogo.UseVisualStyleBackColor = true;
			this.btnSelLogo.Click += new System.EventHandler(this.btnSelLogo_Click);
			// 
			// rbLogo1
			// 
			this.rbLogo1.AutoSize = true;
			this.rbLogo1.Location = new System.Drawing.Point(23, 22);
			this.rbLogo1.Name = "rbLogo1";
			this.rbLogo1.Size = new System.Drawing.Size(87, 16);
			this.rbLogo1.TabIndex = 19;
			this.rbLogo1.TabStop = true;
			this.rbLogo1.Text = "이미지 방식";
			this.rbLogo1.UseVisualStyleBackColor = true;
			this.rbLogo1.CheckedChanged += new System.EventHandler(this.rbLogo1_CheckedChanged);
			// 
			// rbLogo2
			// 
			this.rbLogo2.AutoSize = true;
			this.rbLogo2.Location = new System.Drawing.Point(23, 48);
			this.rbLogo2.Name = "rbLogo2";
			this.rbLogo2.Size = new System.Drawing.Size(87, 16);
			this.rbLogo2.TabIndex = 20;
			this.rbLogo2.TabStop = true;
			this.rbLogo2.Text = "텍스트 방식";
			this.rbLogo2.UseVisualStyleBackColor = true;
			this.rbLogo2.CheckedChanged += new System.EventHandler(this.rbLogo2_CheckedChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.cboRptSort);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.label15);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.cboDrainType);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.cboBiz);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.cboEnd);
			this.tabPage1.Controls.Add(this.cboStart);
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(620, 310);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "출력범위 설정";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// cboRptSort
			// 
			this.cboRptSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRptSort.FormattingEnabled = true;
			this.cboRptSort.Items.AddRange(new object[] {
            "보고서번호"});
			this.cboRptSort.Location = new System.Drawing.Point(521, 12);
			this.cboRptSort.Name = "cboRptSort";
			this.cboRptSort.Size = new System.Drawing.Size(86, 20);
			this.cboRptSort.TabIndex = 25;
			this.cboRptSort.SelectionChangeCommitted += new System.EventHandler(this.cboRptSort_SelectionChangeCommitted);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label16.Location = new System.Drawing.Point(458, 17);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(61, 12);
			this.label16.TabIndex = 24;
			this.label16.Text = "출력순서 :";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label15.Location = new System.Drawing.Point(313, 17);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(61, 12);
			this.label15.TabIndex = 23;
			this.label15.Text = "배수방식 :";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label14.Location = new System.Drawing.Point(24, 42);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(77, 12);
			this.label14.TabIndex = 22;
			this.label14.Text = "보고서 범위 :";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label13.Location = new System.Drawing.Point(12, 17);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(89, 12);
			this.label13.TabIndex = 21;
			this.label13.Text = "사업정보 선택 :";
			// 
			// cboDrainType
			// 
			this.cboDrainType.FormattingEnabled = true;
			this.cboDrainType.Items.AddRange(new object[] {
            "전체",
            "오수",
            "우수",
            "합류"});
			this.cboDrainType.Location = new System.Drawing.Point(377, 13);
			this.cboDrainType.Name = "cboDrainType";
			this.cboDrainType.Size = new System.Drawing.Size(68, 20);
			this.cboDrainType.TabIndex = 0;
			this.cboDrainType.SelectionChangeCommitted += new System.EventHandler(this.cboDrainType_SelectionChangeCommitted);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label2.ForeColor = System.Drawing.Color.MediumBlue;
			this.label2.Location = new System.Drawing.Point(533, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "까지";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label1.ForeColor = System.Drawing.Color.MediumBlue;
			this.label1.Location = new System.Drawing.Point(300, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "부터";
			// 
			// cboEnd
			// 
			this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
			this.cboEnd.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboEnd.FormattingEnabled = true;
			this.cboEnd.ItemHeight = 12;
			this.cboEnd.Location = new System.Drawing.Point(336, 39);
			this.cboEnd.Name = "cboEnd";
			this.cboEnd.Size = new System.Drawing.Size(190, 20);
			this.cboEnd.TabIndex = 1;
			// 
			// cboStart
			// 
			this.cboStart.BackColor = System.Drawing.Color.LightYellow;
			this.cboStart.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboStart.FormattingEnabled = true;
			this.cboStart.ItemHeight = 12;
			this.cboStart.Location = new System.Drawing.Point(104, 39);
			this.cboStart.Name = "cboStart";
			this.cboStart.Size = new System.Drawing.Size(190, 20);
			this.cboStart.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
			this.panel1.Location = new System.Drawing.Point(7, 70);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(606, 221);
			this.panel1.TabIndex = 1;
			// 
			// tab보고서
			// 
			this.tab보고서.Controls.Add(this.tabPage1);
			this.tab보고서.Controls.Add(this.tabPage2);
			this.tab보고서.Location = new System.Drawing.Point(8, 117);
			this.tab보고서.Name = "tab보고서";
			this.tab보고서.SelectedIndex = 0;
			this.tab보고서.Size = new System.Drawing.Size(628, 336);
			this.tab보고서.TabIndex = 1;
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
			this.groupBox9.Location = new System.Drawing.Point(10, 29);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(490, 81);
			this.groupBox9.TabIndex = 23;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "출력물 형태";
			// 
			// nmJpegQuality
			// 
			this.nmJpegQuality.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nmJpegQuality.Location = new System.Drawing.Point(378, 48);
			this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nmJpegQuality.Name = "nmJpegQuality";
			this.nmJpegQuality.Size = new System.Drawing.Size(46, 20);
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
			this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point(318, 51);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(57, 14);
			this.label11.TabIndex = 7;
			this.label11.Text = "Jpeg 화질";
			// 
			// nmImgScale
			// 
			this.nmImgScale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nmImgScale.Location = new System.Drawing.Point(240, 48);
			this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.nmImgScale.Name = "nmImgScale";
			this.nmImgScale.Size = new System.Drawing.Size(46, 20);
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
			this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(289, 51);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(25, 14);
			this.label10.TabIndex = 5;
			this.label10.Text = "(%)";
			// 
			// label8
			// 
			this.label8.AutoEllipsis = true;
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(170, 52);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(67, 14);
			this.label8.TabIndex = 4;
			this.label8.Text = "이미지크기";
			// 
			// label6
			// 
			this.label6.AutoEllipsis = true;
			this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(338, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "(파일포맷 선택)";
			// 
			// cboImgType
			// 
			this.cboImgType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboImgType.FormattingEnabled = true;
			this.cboImgType.Location = new System.Drawing.Point(240, 19);
			this.cboImgType.Name = "cboImgType";
			this.cboImgType.Size = new System.Drawing.Size(92, 22);
			this.cboImgType.TabIndex = 2;
			// 
			// rbTypeImg
			// 
			this.rbTypeImg.AutoSize = true;
			this.rbTypeImg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbTypeImg.Location = new System.Drawing.Point(143, 21);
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
			this.rbTypePrinter.Checked = true;
			this.rbTypePrinter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbTypePrinter.Location = new System.Drawing.Point(17, 22);
			this.rbTypePrinter.Name = "rbTypePrinter";
			this.rbTypePrinter.Size = new System.Drawing.Size(94, 18);
			this.rbTypePrinter.TabIndex = 0;
			this.rbTypePrinter.TabStop = true;
			this.rbTypePrinter.Text = "프린터 출력";
			this.rbTypePrinter.UseVisualStyleBackColor = true;
			// 
			// chkPrintCover
			// 
			this.chkPrintCover.AutoSize = true;
			this.chkPrintCover.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.chkPrintCover.Location = new System.Drawing.Point(24, 216);
			this.chkPrintCover.Name = "chkPrintCover";
			this.chkPrintCover.Size = new System.Drawing.Size(125, 16);
			this.chkPrintCover.TabIndex = 31;
			this.chkPrintCover.Text = "보고서 표지 출력";
			this.chkPrintCover.UseVisualStyleBackColor = true;
			this.chkPrintCover.CheckedChanged += new System.EventHandler(this.chkPrintCover_CheckedChanged);
			// 
			// gbPrintCover
			// 
			this.gbPrintCover.Controls.Add(this.chkPeriod);
			this.gbPrintCover.Controls.Add(this.chkCustomer);
			this.gbPrintCover.Controls.Add(this.chkBizName);
			this.gbPrintCover.Controls.Add(this.chkBizCode);
			this.gbPrintCover.Location = new System.Drawing.Point(10, 216);
			this.gbPrintCover.Name = "gbPrintCover";
			this.gbPrintCover.Size = new System.Drawing.Size(280, 82);
			this.gbPrintCover.TabIndex = 37;
			this.gbPrintCover.TabStop = false;
			// 
			// chkPeriod
			// 
			this.chkPeriod.Location = new System.Drawing.Point(123, 51);
			this.chkPeriod.Name = "chkPeriod";
			this.chkPeriod.Size = new System.Drawing.Size(141, 16);
			this.chkPeriod.TabIndex = 5;
			this.chkPeriod.Text = "공사기간(사업기간)";
			this.chkPeriod.UseVisualStyleBackColor = true;
			// 
			// chkCustomer
			// 
			this.chkCustomer.Location = new System.Drawing.Point(28, 51);
			this.chkCustomer.Name = "chkCustomer";
			this.chkCustomer.Size = new System.Drawing.Size(79, 16);
			this.chkCustomer.TabIndex = 2;
			this.chkCustomer.Text = "발주처";
			this.chkCustomer.UseVisualStyleBackColor = true;
			// 
			// chkBizName
			// 
			this.chkBizName.Location = new System.Drawing.Point(123, 27);
			this.chkBizName.Name = "chkBizName";
			this.chkBizName.Size = new System.Drawing.Size(79, 16);
			this.chkBizName.TabIndex = 1;
			this.chkBizName.Text = "사업명";
			this.chkBizName.UseVisualStyleBackColor = true;
			// 
			// chkBizCode
			// 
			this.chkBizCode.Location = new System.Drawing.Point(28, 27);
			this.chkBizCode.Name = "chkBizCode";
			this.chkBizCode.Size = new System.Drawing.Size(79, 16);
			this.chkBizCode.TabIndex = 0;
			this.chkBizCode.Text = "사업코드";
			this.chkBizCode.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.lblFontCoverTitle);
			this.groupBox8.Controls.Add(this.btnSelFontCoverTitle);
			this.groupBox8.Controls.Add(this.label9);
			this.groupBox8.Controls.Add(this.label12);
			this.groupBox8.Controls.Add(this.txtCoverTitle);
			this.groupBox8.Location = new System.Drawing.Point(299, 192);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox8.Size = new System.Drawing.Size(311, 94);
			this.groupBox8.TabIndex = 36;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "표지 제목";
			// 
			// lblFontCoverTitle
			// 
			this.lblFontCoverTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFontCoverTitle.Location = new System.Drawing.Point(88, 55);
			this.lblFontCoverTitle.Name = "lblFontCoverTitle";
			this.lblFontCoverTitle.Size = new System.Drawing.Size(127, 21);
			this.lblFontCoverTitle.TabIndex = 23;
			this.lblFontCoverTitle.Text = "label6";
			this.lblFontCoverTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSelFontCoverTitle
			// 
			this.btnSelFontCoverTitle.Location = new System.Drawing.Point(223, 54);
			this.btnSelFontCoverTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnSelFontCoverTitle.Name = "btnSelFontCoverTitle";
			this.btnSelFontCoverTitle.Size = new System.Drawing.Size(66, 23);
			this.btnSelFontCoverTitle.TabIndex = 22;
			this.btnSelFontCoverTitle.Text = "폰트선택";
			this.btnSelFontCoverTitle.UseVisualStyleBackColor = true;
			this.btnSelFontCoverTitle.Click += new System.EventHandler(this.btnSelFontCoverTitle_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(19, 60);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(57, 12);
			this.label9.TabIndex = 21;
			this.label9.Text = "제목 폰트";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(19, 30);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(57, 15);
			this.label12.TabIndex = 19;
			this.label12.Text = "표지 제목";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCoverTitle
			// 
			this.txtCoverTitle.Location = new System.Drawing.Point(88, 25);
			this.txtCoverTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtCoverTitle.Name = "txtCoverTitle";
			this.txtCoverTitle.Size = new System.Drawing.Size(201, 21);
			this.txtCoverTitle.TabIndex = 18;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnSelFontFore);
			this.groupBox7.Controls.Add(this.lblFontFore);
			this.groupBox7.Location = new System.Drawing.Point(299, 13);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(311, 61);
			this.groupBox7.TabIndex = 35;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "페이지 기본 폰트";
			// 
			// btnSelFontFore
			// 
			this.btnSelFontFore.Location = new System.Drawing.Point(154, 23);
			this.btnSelFontFore.Name = "btnSelFontFore";
			this.btnSelFontFore.Size = new System.Drawing.Size(66, 23);
			this.btnSelFontFore.TabIndex = 22;
			this.btnSelFontFore.Text = "폰트선택";
			this.btnSelFontFore.UseVisualStyleBackColor = true;
			this.btnSelFontFore.Click += new System.EventHandler(this.btnSelFontFore_Click);
			// 
			// lblFontFore
			// 
			this.lblFontFore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFontFore.Location = new System.Drawing.Point(19, 25);
			this.lblFontFore.Name = "lblFontFore";
			this.lblFontFore.Size = new System.Drawing.Size(127, 20);
			this.lblFontFore.TabIndex = 21;
			this.lblFontFore.Text = "label6";
			this.lblFontFore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.cboPicCnt);
			this.groupBox3.Location = new System.Drawing.Point(10, 146);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(280, 61);
			this.groupBox3.TabIndex = 34;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "페이지당 출력 사진 개수";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(116, 29);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 12);
			this.label3.TabIndex = 16;
			this.label3.Text = "장씩 출력";
			// 
			// cboPicCnt
			// 
			this.cboPicCnt.BackColor = System.Drawing.Color.Gold;
			this.cboPicCnt.FormattingEnabled = true;
			this.cboPicCnt.Items.AddRange(new object[] {
            "6",
            "8",
            "10"});
			this.cboPicCnt.Location = new System.Drawing.Point(22, 25);
			this.cboPicCnt.Name = "cboPicCnt";
			this.cboPicCnt.Size = new System.Drawing.Size(85, 20);
			this.cboPicCnt.TabIndex = 15;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.lblFontTitle);
			this.groupBox5.Controls.Add(this.btnSelFontTitle);
			this.groupBox5.Controls.Add(this.txtTitle);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Location = new System.Drawing.Point(299, 85);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(311, 94);
			this.groupBox5.TabIndex = 33;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "문서 제목";
			// 
			// lblFontTitle
			// 
			this.lblFontTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFontTitle.Location = new System.Drawing.Point(87, 55);
			this.lblFontTitle.Name = "lblFontTitle";
			this.lblFontTitle.Size = new System.Drawing.Size(127, 20);
			this.lblFontTitle.TabIndex = 20;
			this.lblFontTitle.Text = "label6";
			this.lblFontTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSelFontTitle
			// 
			this.btnSelFontTitle.Location = new System.Drawing.Point(222, 53);
			this.btnSelFontTitle.Name = "btnSelFontTitle";
			this.btnSelFontTitle.Size = new System.Drawing.Size(66, 23);
			this.btnSelFontTitle.TabIndex = 19;
			this.btnSelFontTitle.Text = "폰트선택";
			this.btnSelFontTitle.UseVisualStyleBackColor = true;
			this.btnSelFontTitle.Click += new System.EventHandler(this.btnSelFontTitle_Click);
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(87, 26);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(202, 21);
			this.txtTitle.TabIndex = 18;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(19, 31);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 12);
			this.label5.TabIndex = 17;
			this.label5.Text = "문서 제목";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(19, 59);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 12);
			this.label4.TabIndex = 16;
			this.label4.Text = "제목 폰트";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.pictureBox3);
			this.groupBox4.Controls.Add(this.pictureBox2);
			this.groupBox4.Controls.Add(this.pictureBox1);
			this.groupBox4.Controls.Add(this.rbType3);
			this.groupBox4.Controls.Add(this.rbType2);
			this.groupBox4.Controls.Add(this.rbType1);
			this.groupBox4.Location = new System.Drawing.Point(10, 13);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(280, 124);
			this.groupBox4.TabIndex = 32;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "출력 형식";
			// 
			// pictureBox3
			// 
			this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(198, 47);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(54, 60);
			this.pictureBox3.TabIndex = 7;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(113, 47);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(54, 60);
			this.pictureBox2.TabIndex = 6;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(26, 47);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(54, 60);
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// rbType3
			// 
			this.rbType3.AutoSize = true;
			this.rbType3.Location = new System.Drawing.Point(186, 23);
			this.rbType3.Name = "rbType3";
			this.rbType3.Size = new System.Drawing.Size(75, 16);
			this.rbType3.TabIndex = 4;
			this.rbType3.Text = "가운데 관";
			this.rbType3.UseVisualStyleBackColor = true;
			// 
			// rbType2
			// 
			this.rbType2.AutoSize = true;
			this.rbType2.Location = new System.Drawing.Point(107, 23);
			this.rbType2.Name = "rbType2";
			this.rbType2.Size = new System.Drawing.Size(63, 16);
			this.rbType2.TabIndex = 1;
			this.rbType2.Text = "우측 관";
			this.rbType2.UseVisualStyleBackColor = true;
			// 
			// rbType1
			// 
			this.rbType1.AutoSize = true;
			this.rbType1.Checked = true;
			this.rbType1.Location = new System.Drawing.Point(21, 23);
			this.rbType1.Name = "rbType1";
			this.rbType1.Size = new System.Drawing.Size(63, 16);
			this.rbType1.TabIndex = 0;
			this.rbType1.TabStop = true;
			this.rbType1.Text = "좌측 관";
			this.rbType1.UseVisualStyleBackColor = true;
			// 
			// cboBiz
			// 
			this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
			this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboBiz.FormattingEnabled = true;
			this.cboBiz.ItemHeight = 15;
			this.cboBiz.Location = new System.Drawing.Point(104, 13);
			this.cboBiz.MaxColCnt = 7;
			this.cboBiz.MaxDropDownItems = 10;
			this.cboBiz.Name = "cboBiz";
			this.cboBiz.Size = new System.Drawing.Size(190, 21);
			this.cboBiz.TabIndex = 20;
			this.cboBiz.SelectionChangeCommitted += new System.EventHandler(this.cboBiz_SelectionChangeCommitted);
			// 
			// FrmPrintCom
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(644, 460);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.btnPrintPage);
			this.Controls.Add(this.btnSetupPage);
			this.Controls.Add(this.tab보고서);
			this.Controls.Add(this.btnPreviewPage);
			this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmPrintCom";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "종합 보고서";
			this.Load += new System.EventHandler(this.FrmPrintCom_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tab보고서.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).EndInit();
			this.gbPrintCover.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


	}
}
