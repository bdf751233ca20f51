/*
 * Shows and edits one inspection report row of the parent's report DataTable, together with the
 * defect rows linked to it, in a fixed dialog opened from a FrmWork parent. The constructor takes
 * over the parent's report table. On Load the lookup combos are bound, the typing limits are set,
 * the business and report fields are filled from the row matched by PKCode, and a defect grid is
 * built over the parent's defect source. Edits stay in the controls until UpdateRpt copies them
 * back into the row, which happens on save or close. Image files dropped on the defect grid become
 * new defect rows holding a resized JPEG. The address combos cascade from province to district to
 * neighbourhood and remember the last choice in static fields shared by every instance.
 */
namespace ElmeLix.GUI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    using fenriza.daolib.core;
    using ElmeLix.Common;
    using ElmeLix.Data;
    using ElmeLix.Control;

    using ElmeLix.Apps;
    using ElmeLix.Net;

    /// <summary>
    /// Callers set FKCode (business code), PKCode (report number) and formMode before the form is
    /// shown, because Load reads them at once. A PKCode with no matching row in the report table
    /// throws when FillControls reads the first element of the empty match array.
    /// </summary>
    public class FrmRptDetails : Form
    {
        /// <summary>
        /// Last chosen address parts are kept static, so each new opening of this form starts from
        /// the previous selection. Each field is written by its combo's SelectedIndexChanged
        /// handler and read back in SetDatasource.
        /// </summary>
        private static string m_oldSIGU = string.Empty;
        private static string m_oldGUGUN = string.Empty;
        private static string m_oldDONG = string.Empty;

        /// <summary>
        /// Decides whether FillControls copies the report row into the controls (Edit) or leaves
        /// the controls as they are (Add). AddRpt switches it to Add.
        /// </summary>
        private Common.FormMode m_formMode;
        /// <summary>
        /// Business code used to look up the business header in FillControls.
        /// </summary>
        private string m_FKCode = string.Empty;
        /// <summary>
        /// Report number of the row on screen. UpdateRpt finds the row by this value before
        /// overwriting it, then sets it to the possibly renamed number.
        /// </summary>
        private string m_PKCode = string.Empty;
        /// <summary>
        /// Supplies the report and defect grids, and the MDI parent used to find and open sibling
        /// forms.
        /// </summary>
        private FrmWork m_parent;
        /// <summary>
        /// Same DataTable that backs the parent's report grid, so rows added or edited here show up
        /// there without any copying.
        /// </summary>
        private DataTable m_dtRpt;

        /// <summary>
        /// Built at load time in InitDgvDefect and placed in panel1. It is bound to the parent's
        /// defect data source, with FKCode set to the current report number.
        /// </summary>
        private ElmeLix.Control.XDataGrid m_dgvDefect;
        #region "윈폼 디자이너"

        private System.ComponentModel.IContainer components;
        private Label lbl_PKColNameBiz;
        private TextBox txtPKColNameBiz;
        private Label lbl_bizname;
        private TextBox txt사업명;
        private Label lbl_PKColNameRpt;
        private TextBox txt시공자;
        private Label lbl_builder;
        private Label lbl_surveyobject;
        private TextBox txt조사자;
        private Label lbl_pipenum;
        private Label lbl_surveyor;
        /// <summary>
        /// Public, unlike the other controls, so code outside this form can read or set 관로번호.
        /// </summary>
        public TextBox txt관로번호;
        private DateTimePicker dtp조사일자;
        private Label lbl_mapnum;
        private Label lbl_surveydate;
        private TextBox txt도엽번호;
        private ComboBox cbo조사목적;
        private Button btnSave;
        private ComboBox cbo배수방식;
        private TextBox txt배수분구;
        private Label lbl_draindivision;
        private TextBox txt배수구역;
        private Label lbl_draindistrict;
        private TextBox txt처리구역;
        private Label lbl_workdistrict;
        private Label lbl_drainmethod;
        private Label lbl_sigungu;
        private Label lbl_dongli;
        private TextBox txt지번;
        private Label lbl_areacode;
        private Label label5;
        private Label lbl_lessrundistance;
        private Label lbl_runthewhole;
        private Label lbl_rundistance;
        private Label lbl_totaldistance;
        private TextBox txt나머지주소;
        private Label lbl_cdnum;
        private TextBox txt미주행비고2;
        private TextBox txt_endstartlesshole;
        private TextBox txt미주행비고;
        private ComboBox cbo미주행사유;
        private Label lbl_lessrunreason;
        private Label lbl_lessrunpos;
        private Label lbl_lesshole;
        private TextBox txt_startendlesshole;
        private Label lbl_remark;
        private Label lbl_endstartlesshole;
        private Label lbl_startendlesshole;
        private TextBox txt맨홀번호2;
        private ComboBox cbo맨홀형태2;
        private ComboBox cbo맨홀뚜껑2;
        private ComboBox cbo맨홀인버트2;
        private ComboBox cbo맨홀유향2;
        private TextBox txt맨홀번호;
        private ComboBox cbo맨홀형태;
        private ComboBox cbo맨홀뚜껑;
        private ComboBox cbo맨홀인버트;
        private ComboBox cbo맨홀유향;
        private Label lbl_holedir;
        private Label lbl_holeinvert;
        private Label lbl_holedepth;
        private Label lbl_holeheight;
        private Label lbl_holeel;
        private Label lbl_holecap;
        private Label lbl_holetype;
        private Label lbl_holenum;
        private Label lbl_endhole;
        private Label lbl_starthole;
        private Label label47;
        private ComboBox cbo미주행사유2;
        private TextBox txt_runthewhole;
        /// <summary>
        /// These numeric boxes are loaded through TextForDBNull and read back as floats through
        /// Single. The designer limits them to two decimals between -100000 and 100000.
        /// </summary>
        private XTextBox.NumericTextBox txt맨홀EL;
        private XTextBox.NumericTextBox txt_lessrundistance;
        private XTextBox.NumericTextBox txt총주행거리;
        private XTextBox.NumericTextBox txt연장;
        private XTextBox.NumericTextBox txt미주행발생지점2;
        private XTextBox.NumericTextBox txt미주행발생지점;
        private XTextBox.NumericTextBox txt맨홀깊이2;
        private XTextBox.NumericTextBox txt맨홀관저고2;
        private XTextBox.NumericTextBox txt맨홀EL2;
        private XTextBox.NumericTextBox txt맨홀깊이;
        private XTextBox.NumericTextBox txt맨홀관저고;
        /// <summary>
        /// Hosts the defect grid added in InitDgvDefect.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Preview of the selected defect's stored picture, refreshed by
        /// m_dgvDefect_SelectionChanged.
        /// </summary>
        private PictureBox pbxCap;
        private Button btnCapture;
        private Button btnClose;
        private TextBox txt_bizperiod;
        private Label lbl_bizperiod;
        private TextBox txt발주처;
        private Label lbl_customer;
        private Label lbl_biz;
        private Label lbl_rpt;
        private Label label46;
        private Button btnAdd;
        private Button btnHelper;
        /// <summary>
        /// Report-number combo bound to m_dtRpt. Its SelectedValue is passed as FKCode to
        /// FrmDefect, and its text is written back as the report number.
        /// </summary>
        private MultiComboBox cboPKColNameRpt;
        private Label lbl_pipetype;
        private Label lbl_pipestandard;
        private ComboBox cbo형태;
        private Label lbl_pipeshape;
        private Label lbl_drainsystem;
        private ComboBox cbo배수체계;
        private Button btnViewSample;

        private ComboBox cbo시도;
        private ComboBox cbo구군;
        private ComboBox cbo동;
        private ComboBox cbo관종;
        private ComboBox cbo규격;
        private Label label1;
        private Label label2;
        private Label lbl_gradient;
        #endregion


        /// <summary>
        /// Write-only; only FillControls reads the value.
        /// </summary>
        public ElmeLix.Common.FormMode formMode
        {
            set { m_formMode = value; }
        }

        public string FKCode
        {
            get { return m_FKCode; }
            set { m_FKCode = value; }
        }

        public string PKCode
        {
            get { return m_PKCode; }
            set { m_PKCode = value; }
        }

        public DataTable DtRpt
        {
            get { return m_dtRpt; }
        }

        /// <summary>
        /// The parent's report grid must be bound to a DataView. Its underlying table is taken so
        /// this form edits the same rows the grid shows, and the cast throws if the source is
        /// anything else.
        /// </summary>
        public FrmRptDetails(FrmWork parent)
        {
            m_parent = parent;
            m_dtRpt = ((DataView)parent.DgvRpt.DataSource).Table;


            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Order matters. The combos get their lists before FillControls sets their Text, because a
        /// DropDownList combo only takes text that matches an item. The defect grid is built last,
        /// once PKCode is final.
        /// </summary>
        private void FrmRptDetails_Load(object sender, System.EventArgs e)
        {
            SetDatasource();
            InitControls();
            FillControls();
            InitDgvDefect();
        }


        /// <summary>
        /// Each lookup combo is bound to the XmlData table of the same name and displays the column
        /// of that name.
        /// </summary>
        private void SetDatasource()
        {

            this.cbo조사목적.DataSource = XmlData.Instance.DicData["조사목적"];
            this.cbo조사목적.DisplayMember = "조사목적";

            this.cbo배수방식.DataSource = XmlData.Instance.DicData["배수방식"];
            this.cbo배수방식.DisplayMember = "배수방식";

            this.cbo관종.DataSource = XmlData.Instance.DicData["관종"];
            this.cbo관종.DisplayMember = "관종";

            this.cbo규격.DataSource = XmlData.Instance.DicData["규격"];
            this.cbo규격.DisplayMember = "규격";

            this.cbo형태.DataSource = XmlData.Instance.DicData["형태"];
            this.cbo형태.DisplayMember = "형태";

            this.cbo배수체계.DataSource = XmlData.Instance.DicData["배수체계"];
            this.cbo배수체계.DisplayMember = "배수체계";

            this.cbo맨홀형태.DataSource = XmlData.Instance.DicData["맨홀형태"];
            this.cbo맨홀형태.DisplayMember = "맨홀형태";

            this.cbo맨홀뚜껑.DataSource = XmlData.Instance.DicData["맨홀뚜껑"];
            this.cbo맨홀뚜껑.DisplayMember = "맨홀뚜껑";

            this.cbo맨홀인버트.DataSource = XmlData.Instance.DicData["맨홀인버트"];
            this.cbo맨홀인버트.DisplayMember = "맨홀인버트";

            this.cbo맨홀유향.DataSource = XmlData.Instance.DicData["맨홀유향"];
            this.cbo맨홀유향.DisplayMember = "맨홀유향";

            this.cbo맨홀형태2.DataSource = XmlData.Instance.DicData["맨홀형태2"];
            this.cbo맨홀형태2.DisplayMember = "맨홀형태2";

            this.cbo맨홀뚜껑2.DataSource = XmlData.Instance.DicData["맨홀뚜껑2"];
            this.cbo맨홀뚜껑2.DisplayMember = "맨홀뚜껑2";

            this.cbo맨홀인버트2.DataSource = XmlData.Instance.DicData["맨홀인버트2"];
            this.cbo맨홀인버트2.DisplayMember = "맨홀인버트2";

            this.cbo맨홀유향2.DataSource = XmlData.Instance.DicData["맨홀유향2"];
            this.cbo맨홀유향2.DisplayMember = "맨홀유향2";

            this.cbo미주행사유.DataSource = XmlData.Instance.DicData["미주행사유"];
            this.cbo미주행사유.DisplayMember = "미주행사유";

            this.cbo미주행사유2.DataSource = XmlData.Instance.DicData["미주행사유2"];
            this.cbo미주행사유2.DisplayMember = "미주행사유2";


            // Province names come from ZIPSIDO, sorted ascending, and are added as plain items.
            // The cascade handlers fill the district and neighbourhood combos the same way.
            DataRow[] rows = XmlData.Instance.DicData["ZIPSIDO"].Select("","SIDO ASC");
            foreach (DataRow row in rows)
            {
                this.cbo시도.Items.Add(row["SIDO"].ToString());
            }

            // Restoring the province first fires cbo시군구_SelectedIndexChanged, which fills the
            // district list so the district text can match an item. The same chain then fills the
            // neighbourhood list. Reordering these three lines leaves the later combos without a
            // selection.
            if (m_oldSIGU != null && m_oldSIGU.Length > 0) this.cbo시도.Text = m_oldSIGU;
            if (m_oldGUGUN != null && m_oldGUGUN.Length > 0) this.cbo구군.Text = m_oldGUGUN;
            if (m_oldDONG != null && m_oldDONG.Length > 0) this.cbo동.Text = m_oldDONG;
        }


        /// <summary>
        /// MaxLength limits only what the user types. Values loaded by FillControls are not cut to
        /// these lengths.
        /// </summary>
        private void InitControls()
        {
            this.txt관로번호.MaxLength = 30;
            this.txt도엽번호.MaxLength = 15;
            this.txt조사자.MaxLength = 20;
            this.txt시공자.MaxLength = 20;
            this.txt처리구역.MaxLength = 25;
            this.txt배수구역.MaxLength = 25;
            this.txt배수분구.MaxLength = 25;
            this.txt나머지주소.MaxLength = 15;
            this.txt지번.MaxLength = 10;

            this.txt맨홀번호.MaxLength = 15;
            this.txt맨홀번호2.MaxLength = 15;
            this.txt미주행비고.MaxLength = 50;
            this.txt미주행비고2.MaxLength = 50;
        }
        /// <summary>
        /// Public so AddRpt and the report combo handler can refresh the form after they change
        /// PKCode or the mode. The report combo is rebound on every call, so its list includes rows
        /// added by AddRpt.
        /// </summary>
        public void FillControls()
        {
            //========================================================
            //기본정보 Part
            //========================================================

            var gw = OleGate.Instance(Constant.Provider, Constant.DataSource);
            // Apostrophes in the business code are doubled. An unknown code leaves dtBiz empty,
            // and the Rows[0] reads below then throw.
            DataTable dtBiz = gw.ExecuteQueryTable("사업정보", "*", "WHERE 사업코드='" + m_FKCode.Replace("'", "''") + "'", 0, "");

            txtPKColNameBiz.Text = dtBiz.Rows[0]["사업코드"].ToString();
            this.txt사업명.Text = dtBiz.Rows[0]["사업명"].ToString();
            this.txt발주처.Text = dtBiz.Rows[0]["발주처"].ToString();
            // Both dates are cast directly to DateTime, so a null in either column throws. The
            // result reads "start ~ end" in the machine's short date format.
            this.txt_bizperiod.Text = ((DateTime)dtBiz.Rows[0]["사업시작일"]).ToShortDateString() + " ~ " + ((DateTime)dtBiz.Rows[0]["사업완료일"]).ToShortDateString();

            //========================================================
            //보고서 정보 Part
            //========================================================
            cboPKColNameRpt.DataSource = m_dtRpt;
            cboPKColNameRpt.DisplayMember = "보고서번호";
            cboPKColNameRpt.ValueMember = "보고서번호";

            //fkey로 읽어들인 데이타에서 주키에 해당하는 데이터만 select한다.
            DataRow[] rows = this.m_dtRpt.Select("보고서번호='" + m_PKCode + "'");
            // Only the first matching row is used. When nothing matches, reading rows[0] throws.
            cboPKColNameRpt.Text = rows[0]["보고서번호"].ToString();

            switch (m_formMode)
            {
                // Add mode leaves every report field as it was. The previously shown report's
                // values stay on screen and are what UpdateRpt later writes into the new row.
                case FormMode.Add:
                    {
                        break;
                    }
                case FormMode.Edit:
                    {
                        this.txt관로번호.Text = rows[0]["관로번호"].ToString();
                        this.txt도엽번호.Text = rows[0]["도엽번호"].ToString();
                        this.cbo조사목적.Text = rows[0]["조사목적"].ToString();
                        // A DateTime value is shown in short date form; any other value, such as a
                        // string, is passed through as is.
                        dtp조사일자.Text = rows[0]["조사일자"] is DateTime ? ((DateTime)rows[0]["조사일자"]).ToShortDateString() : rows[0]["조사일자"].ToString();
                        // The surveyor box shows the name from NetClient rather than the stored
                        // 조사자 value.
                        this.txt조사자.Text = NetClient.Instance.GetSurveryorName();
                        this.txt시공자.Text = rows[0]["시공자"].ToString();
                        this.txt처리구역.Text = rows[0]["처리구역"].ToString();
                        this.txt배수구역.Text = rows[0]["배수구역"].ToString();
                        this.txt배수분구.Text = rows[0]["배수분구"].ToString();
                        this.cbo배수방식.Text = rows[0]["배수방식"].ToString();
                        // Address columns do not match the control names. 시군구 feeds the province
                        // combo, 읍면동리 the district combo, 비고 the neighbourhood combo and CD번호 the
                        // remaining-address box. UpdateRpt writes them back with the same mapping,
                        // so both places must change together.
                        this.cbo시도.Text = rows[0]["시군구"].ToString();
                        this.cbo구군.Text = rows[0]["읍면동리"].ToString();
                        this.cbo동.Text = rows[0]["비고"].ToString();
                        this.txt나머지주소.Text = rows[0]["CD번호"].ToString();
                        this.txt지번.Text = rows[0]["지번"].ToString();
                        this.cbo관종.Text = rows[0]["관종"].ToString();
                        this.cbo규격.Text = rows[0]["규격"].ToString();
                        this.cbo형태.Text = rows[0]["형태"].ToString();
                        this.cbo배수체계.Text = rows[0]["배수체계"].ToString();
                        this.txt맨홀번호.Text = rows[0]["맨홀번호"].ToString();
                        this.txt맨홀번호2.Text = rows[0]["맨홀번호2"].ToString();
                        this.cbo맨홀형태.Text = rows[0]["맨홀형태"].ToString();
                        this.cbo맨홀형태2.Text = rows[0]["맨홀형태2"].ToString();
                        this.cbo맨홀뚜껑.Text = rows[0]["맨홀뚜껑"].ToString();
                        this.cbo맨홀뚜껑2.Text = rows[0]["맨홀뚜껑2"].ToString();
                        // Numeric columns go through TextForDBNull rather than ToString, so a
                        // database null is handed to the numeric box unchanged.
                        this.txt맨홀EL.TextForDBNull = rows[0]["맨홀EL"];
                        this.txt맨홀EL2.TextForDBNull = rows[0]["맨홀EL2"];
                        this.txt맨홀관저고.TextForDBNull = rows[0]["맨홀관저고"];
                        this.txt맨홀관저고2.TextForDBNull = rows[0]["맨홀관저고2"];
                        this.txt맨홀깊이.TextForDBNull = rows[0]["맨홀깊이"];
                        this.txt맨홀깊이2.TextForDBNull = rows[0]["맨홀깊이2"];
                        this.cbo맨홀유향.Text = rows[0]["맨홀유향"].ToString();
                        this.cbo맨홀유향2.Text = rows[0]["맨홀유향2"].ToString();
                        this.cbo맨홀인버트.Text = rows[0]["맨홀인버트"].ToString();
                        this.cbo맨홀인버트2.Text = rows[0]["맨홀인버트2"].ToString();
                        this.txt연장.TextForDBNull = rows[0]["연장"];
                        this.txt총주행거리.TextForDBNull = rows[0]["총주행거리"];
                        this.txt미주행발생지점.TextForDBNull = rows[0]["미주행발생지점"];
                        this.txt미주행발생지점2.TextForDBNull = rows[0]["미주행발생지점2"];
                        this.cbo미주행사유.Text = rows[0]["미주행사유"].ToString();
                        this.cbo미주행사유2.Text = rows[0]["미주행사유2"].ToString();
                        this.txt미주행비고.Text = rows[0]["미주행비고"].ToString();
                        this.txt미주행비고2.Text = rows[0]["미주행비고2"].ToString();


                        // Exact float equality decides completion. 연장 30.5 with 총주행거리 30.5 gives
                        // 완주 and an unrun distance of 0, while 30.5 against 28 gives 미완주 and 2.5.
                        if (txt총주행거리.Single == txt연장.Single)
                        {
                            this.txt_runthewhole.Text = "완주";
                            this.EnableOption(false);
                        }
                        else
                        {
                            this.txt_runthewhole.Text = "미완주";
                            this.EnableOption(true);
                        }
                        this.txt_lessrundistance.Text = Convert.ToString(txt연장.Single - txt총주행거리.Single);

                        // Both direction labels are built from the trimmed manhole numbers. Start
                        // 12 and end 13 give "#12 -> #13" and "#13 -> #12"; the Leave handlers
                        // rebuild them the same way.
                        this.txt_startendlesshole.Text = "#" + txt맨홀번호.Text.Trim() + " -> " + "#" + txt맨홀번호2.Text.Trim();
                        this.txt_endstartlesshole.Text = "#" + txt맨홀번호2.Text.Trim() + " -> " + "#" + txt맨홀번호.Text.Trim();

                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Checks only the report number and 관로번호. The first empty one gets a message and the
        /// focus, and returning false stops the save.
        /// </summary>
        private bool CheckValidRpt()
        {
            if (cboPKColNameRpt.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("비어 있는 항목이 있습니다.", "확인");
                this.cboPKColNameRpt.Focus();
                return false;
            }

            if (this.txt관로번호.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("비어 있는 항목이 있습니다.", "확인");
                this.txt관로번호.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// The column positions below follow the grid's column order from the 이상정보 column list.
        /// Reordering that list shifts which column is hidden, tinted, read-only, filled or turned
        /// into links.
        /// </summary>
        public void InitDgvDefect()
        {
            try
            {
                m_dgvDefect = new ElmeLix.Control.XDataGrid("이상정보", DBHelper.dicColsString["이상정보"], "", 1, "",false, true, true, XDataGrid.DataSourceType.OLE);
                m_dgvDefect.AddUserControlColumns();
                // Column 9 becomes a link column; clicks on it reach m_dgvDefect_LinkClicked with
                // the column and row indexes.
                m_dgvDefect.ChangeToLinkColumn(9, null);

                m_dgvDefect.SetColVisible(1, false);
                m_dgvDefect.SetColBgColor(3, Color.LightYellow);
                m_dgvDefect.SetColReadOnly(5, true);//이상영상
                m_dgvDefect.SetColReadOnly(6, true);//이상항목
                m_dgvDefect.SetColFill(7);


                m_dgvDefect.AutoSave = false;


                //===============================================
                // 델리게이트 등록시키기
                //===============================================
                m_dgvDefect.cellValueChangedEvent += new ElmeLix.Control.CellValueChangedHandler(m_dgvFalut_CellValueChanged);
                m_dgvDefect.SelectionChanged +=new EventHandler(m_dgvDefect_SelectionChanged);
                m_dgvDefect.linkClickedEvent += new ElmeLix.Control.LinkClickedEventHandler2(m_dgvDefect_LinkClicked);

                // Drops are accepted so that files, or items from the finder list, can become
                // defect rows through AddCapFile.
                this.m_dgvDefect.AllowDrop = true;

                this.m_dgvDefect.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvDefect_DragEnter);
                this.m_dgvDefect.DragOver += new System.Windows.Forms.DragEventHandler(this.m_dgvDefect_DragOver);
                this.m_dgvDefect.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dgvDefect_DragDrop);
                this.panel1.Controls.Add(m_dgvDefect);
                // Sharing the parent's defect data source means rows added here, including dropped
                // captures, also appear in the parent's grid. AddRpt and the report combo handler
                // repeat both steps whenever the report changes.
                m_dgvDefect.DataSource = m_parent.DgvDefect.DataSource;
                m_dgvDefect.FKCode = m_PKCode;
            }
            catch (Exception e)
            {
                // Any setup failure is shown with its stack trace, and the form stays open with
                // the defect grid missing or only partly set up.
                MessageBox.Show(e.Message + ":" + e.StackTrace);
            }
        }


        /// <summary>
        /// Creates a report row numbered sReportNo, selects it in the parent grid and shows it in
        /// Add mode. If the table already has rows, the survey, area, address and pipe columns are
        /// copied from the last row in table order, which need not be the row on screen. 관로번호,
        /// 도엽번호, 비고, CD번호 and the manhole and distance values are not copied.
        /// </summary>
        public void AddRpt(string sReportNo)
        {
            try
            {
                //--------------------------------------------------------
                //m_dtRpt에 데이터 행 추가
                //--------------------------------------------------------
                DataRow drRpt = this.m_dtRpt.NewRow();
                drRpt["보고서번호"] = sReportNo;

                //복사 기능 추가(시작) --------------------------------------
                if (this.m_dtRpt.Rows.Count > 0)
                {
                    DataRow rptLast = this.m_dtRpt.Rows[this.m_dtRpt.Rows.Count - 1];

                    drRpt["조사목적"] = rptLast["조사목적"];
                    drRpt["조사일자"] = rptLast["조사일자"];
                    // The surveyor comes from NetClient, not from the copied row.
                    drRpt["조사자"] = NetClient.Instance.GetSurveryorName();
                    drRpt["시공자"] = rptLast["시공자"];
                    drRpt["처리구역"] = rptLast["처리구역"];
                    drRpt["배수구역"] = rptLast["배수구역"];
                    drRpt["배수분구"] = rptLast["배수분구"];
                    drRpt["배수방식"] = rptLast["배수방식"];
                    drRpt["시군구"] = rptLast["시군구"];
                    drRpt["읍면동리"] = rptLast["읍면동리"];
                    drRpt["지번"] = rptLast["지번"];
                    drRpt["관종"] = rptLast["관종"];
                    drRpt["규격"] = rptLast["규격"];
                    drRpt["형태"] = rptLast["형태"];
                    drRpt["배수체계"] = rptLast["배수체계"];
                }
                //복사 기능 추가(끝) --------------------------------------

                this.m_dtRpt.Rows.Add(drRpt);
                drRpt.EndEdit();

                // Parent grid rows are matched on cell 1, so that column must hold the report
                // number. Exactly the rows with this number end up selected.
                foreach (DataGridViewRow row in m_parent.DgvRpt.Rows)
                {
                    if (row.Cells[1].Value.ToString() == sReportNo)
                    {
                        row.Selected = true;
                    }
                    else
                    {
                        row.Selected = false;
                    }
                }

                // In Add mode, FillControls below refreshes only the business header and the
                // report combo. The copied values sit in the row, but the controls keep what they
                // showed, and a later UpdateRpt writes the controls over the row.
                m_formMode = FormMode.Add;
                m_PKCode = sReportNo;
                m_dgvDefect.DataSource = m_parent.DgvDefect.DataSource;
                m_dgvDefect.FKCode = m_PKCode;
                FillControls();
                // Focus goes to 관로번호, one of the two fields CheckValidRpt requires.
                txt관로번호.Focus();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Finds the row by the report number held before editing, so a renamed report is still
        /// found. It then overwrites every editable column from the controls between BeginEdit and
        /// EndEdit, so the row changes as a single edit.
        /// </summary>
        private void UpdateRpt()
        {
            try
            {
                //fkey로 읽어들인 데이타에서 주키에 해당하는 데이터만 select한다.
                DataRow[] rows = this.m_dtRpt.Select("보고서번호='" + m_PKCode + "'");

                rows[0].BeginEdit();
                rows[0]["보고서번호"] = cboPKColNameRpt.Text.Trim();
                rows[0]["관로번호"] = this.txt관로번호.Text.Trim();
                rows[0]["도엽번호"] = this.txt도엽번호.Text.Trim();
                rows[0]["조사목적"] = this.cbo조사목적.Text.Trim();
                rows[0]["조사일자"] = dtp조사일자.Text.Trim();
                // The stored surveyor is the NetClient user name, not the text in the read-only
                // surveyor box.
                rows[0]["조사자"] = NetClient.Instance.UserName;
                rows[0]["시공자"] = this.txt시공자.Text.Trim();
                rows[0]["처리구역"] = this.txt처리구역.Text.Trim();
                rows[0]["배수구역"] = this.txt배수구역.Text.Trim();
                rows[0]["배수분구"] = this.txt배수분구.Text.Trim();
                rows[0]["배수방식"] = this.cbo배수방식.Text.Trim();
                rows[0]["시군구"] = this.cbo시도.Text.Trim();
                rows[0]["읍면동리"] = this.cbo구군.Text.Trim();
                rows[0]["비고"] = this.cbo동.Text.Trim();
                rows[0]["CD번호"] = this.txt나머지주소.Text.Trim();
                rows[0]["지번"] = this.txt지번.Text.Trim();
                rows[0]["관종"] = this.cbo관종.Text.Trim();
                rows[0]["규격"] = this.cbo규격.Text.Trim();
                rows[0]["형태"] = this.cbo형태.Text.Trim();
                rows[0]["배수체계"] = this.cbo배수체계.Text.Trim();
                rows[0]["맨홀번호"] = this.txt맨홀번호.Text.Trim();
                rows[0]["맨홀번호2"] = this.txt맨홀번호2.Text.Trim();
                rows[0]["맨홀형태"] = this.cbo맨홀형태.Text.Trim();
                rows[0]["맨홀형태2"] = this.cbo맨홀형태2.Text.Trim();
                rows[0]["맨홀뚜껑"] = this.cbo맨홀뚜껑.Text.Trim();
                rows[0]["맨홀뚜껑2"] = this.cbo맨홀뚜껑2.Text.Trim();
                // Numeric columns always receive the float held by each box's Single property.
                rows[0]["맨홀EL"] = this.txt맨홀EL.Single;
                rows[0]["맨홀EL2"] = this.txt맨홀EL2.Single;
                rows[0]["맨홀관저고"] = this.txt맨홀관저고.Single;
                rows[0]["맨홀관저고2"] = this.txt맨홀관저고2.Single;
                rows[0]["맨홀깊이"] = this.txt맨홀깊이.Single;
                rows[0]["맨홀깊이2"] = this.txt맨홀깊이2.Single;
                rows[0]["맨홀유향"] = this.cbo맨홀유향.Text.Trim();
                rows[0]["맨홀유향2"] = this.cbo맨홀유향2.Text.Trim();
                rows[0]["맨홀인버트"] = this.cbo맨홀인버트.Text.Trim();
                rows[0]["맨홀인버트2"] = this.cbo맨홀인버트2.Text.Trim();
                rows[0]["연장"] = this.txt연장.Single;
                rows[0]["총주행거리"] = this.txt총주행거리.Single;
                rows[0]["미주행발생지점"] = this.txt미주행발생지점.Single;
                rows[0]["미주행발생지점2"] = this.txt미주행발생지점2.Single;
                rows[0]["미주행사유"] = this.cbo미주행사유.Text.Trim();
                rows[0]["미주행사유2"] = this.cbo미주행사유2.Text.Trim();
                // Apostrophes in this remark are replaced with backticks before it is stored; the
                // second remark is stored as typed, apart from trimming.
                rows[0]["미주행비고"] = this.txt미주행비고.Text.Trim().Replace("'", "`"); ;
                rows[0]["미주행비고2"] = this.txt미주행비고2.Text.Trim();
                rows[0].EndEdit();

                // PKCode follows the new number, so later lookups such as the video link use the
                // renamed report.
                m_PKCode = cboPKColNameRpt.Text.Trim();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }





        /// <summary>
        /// Turns one image file into a new defect row. Only the BMP, JPG and GIF extensions,
        /// compared in upper case, pass; other files return silently. The image is stretched to
        /// 352×240 whatever its aspect ratio and re-encoded as JPEG in memory.
        /// </summary>
        private void AddCapFile(string sFilePath)
        {
            String sExt = Utility.GetFileExtFromFileName(sFilePath).ToUpper();
            if (sExt != "BMP" && sExt != "JPG" && sExt != "GIF") return;

            MemoryStream ms = null;
            try
            {
                Bitmap src = new Bitmap(sFilePath);
                Bitmap dest = new Bitmap(src, 352, 240);

                ms = new MemoryStream();
                dest.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);

                src.Dispose();
                dest.Dispose();

                // The row is created on the table under the grid's DataView, so the grid must
                // still be bound to a DataView at this point.
                DataRow drDefect = ((DataView)m_dgvDefect.DataSource).Table.NewRow();
                // A fresh GUID string keys each captured defect, so dropping the same file twice
                // gives two rows.
                drDefect["이상번호"] = System.Guid.NewGuid().ToString();
                // Fixed defaults are set by column position. The direction text matches the value
                // m_dgvFalut_CellValueChanged treats as forward travel.
                drDefect[2] = "순주행(시작->끝)";
                drDefect[4] = "B";
                drDefect[5] = "기타";
                drDefect[6] = "없음";
                drDefect[8] = ms.GetBuffer();

                // When Utility finds no capture time for the file, the row gets 00:00:00.
                string sCaptureTime = Utility.GetTimeFromCapFile(sFilePath);
                if (sCaptureTime != null)
                {
                    drDefect[9] = sCaptureTime;
                }
                else
                {
                    drDefect[9] = "00:00:00";
                }
                ((DataView)m_dgvDefect.DataSource).Table.Rows.Add(drDefect);

                ms.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Closes the stream whether or not an exception came before the close in the try
                // block; closing a MemoryStream twice is harmless.
                if (ms != null) ms.Close();
                ms = null;
            }

        }

        private void EnableOption(bool bEnable)
        {
        }



        //===============================================================================
        //   이곳에 Handling method를 기술하시오
        //===============================================================================
        #region
        private void m_dgvDefect_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only a ListView selection or a file drop is accepted; anything else keeps the
            // default None effect. Move is chosen when allowed, and holding Ctrl (KeyState bit 8)
            // switches to Copy when the source allows it. DragDrop handles both effects the same
            // way.
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)) || e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if((e.AllowedEffect & DragDropEffects.Move) != 0)
                {
                    e.Effect = DragDropEffects.Move;
                }
                if((e.AllowedEffect & DragDropEffects.Copy) != 0 && (e.KeyState & 8) !=0) //CTRL
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }
        /// <summary>
        /// Repeats the DragEnter rules on every move, so the cursor changes when Ctrl is pressed or
        /// released mid-drag. Both handlers must stay identical.
        /// </summary>
        private void m_dgvDefect_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)) || e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if ((e.AllowedEffect & DragDropEffects.Move) != 0)
                {
                    e.Effect = DragDropEffects.Move;
                }
                if ((e.AllowedEffect & DragDropEffects.Copy) != 0 && (e.KeyState & 8) != 0)
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        private void m_dgvDefect_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // ListView items carry only names. The first subitem is joined to the folder chosen in
            // the open FrmAutoFinder child, and the drop is ignored when that form is not open.
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                FrmAutoFinder fAuto = Utility.FindMdiChild(m_parent.MdiParent, "FrmAutoFinder") as FrmAutoFinder;
                if (fAuto == null) return;

                ListView.SelectedListViewItemCollection lvItems = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

                List<string> lstItem = new List<string>();
                foreach (ListViewItem item in lvItems)
                {
                    lstItem.Add(item.SubItems[0].Text);
                }
                // Names are sorted as text before rows are added, so "cap10.jpg" comes before
                // "cap9.jpg".
                lstItem.Sort();

                for (int i = 0; i < lstItem.Count; i++)
                {
                    AddCapFile(fAuto.SelectedFolderPath + "\\" + lstItem[i]);
                }

            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])(e.Data.GetData(DataFormats.FileDrop));
                // Dropped paths are sorted the same way before AddCapFile runs on each one, and
                // AddCapFile skips files that are not images.
                Array.Sort(fileNames);

                for (int i = 0; i < fileNames.Length; i++)
                {
                    AddCapFile(fileNames[i]);
                }
            }
        }

        /// <summary>
        /// Saves only when both required fields are filled. The dialog result is Cancel even after
        /// a successful save.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (!CheckValidRpt())
            {
                return;
            }
            this.UpdateRpt();
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes the controls back without the required-field check.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.UpdateRpt();
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Single.CompareTo gives 1 when 총주행거리 exceeds 연장, 0 when they are equal and -1 when it is
        /// smaller. With 연장 50 and 총주행거리 42.5 the result is -1, giving 미완주 and an unrun distance of
        /// 7.5. With 총주행거리 60, a warning is shown, the completion text stays as it was and the
        /// unrun distance becomes -10.
        /// </summary>
        private void txt연장_Leave(object sender, System.EventArgs e)
        {
            switch(txt총주행거리.Single.CompareTo(txt연장.Single))
            {
                case 1:
                    {
                        MessageBox.Show("[연장]값은 [총주행거리]값보다 커야합니다");
                        break;
                    }
                case 0:
                    {
                        this.txt_runthewhole.Text = "완주";
                        this.EnableOption(false);
                        break;
                    }
                default:
                    {
                        this.txt_runthewhole.Text = "미완주";
                        this.EnableOption(true);
                        break;
                    }
            }

            this.txt_lessrundistance.Text = Convert.ToString(txt연장.Single - txt총주행거리.Single);
        }

        /// <summary>
        /// Same check as txt연장_Leave, run when the driven distance loses focus, so the status
        /// follows whichever of the two boxes was edited last.
        /// </summary>
        private void txt총주행거리_Leave(object sender, System.EventArgs e)
        {
            switch(txt총주행거리.Single.CompareTo(txt연장.Single))
            {
                case 1:
                    {
                        MessageBox.Show("[연장]값은 [총주행거리]값보다 커야합니다");
                        break;
                    }
                case 0:
                    {
                        this.txt_runthewhole.Text = "완주";
                        this.EnableOption(false);
                        break;
                    }
                default:
                    {
                        this.txt_runthewhole.Text = "미완주";
                        this.EnableOption(true);
                        break;
                    }
            }

            this.txt_lessrundistance.Text = Convert.ToString(txt연장.Single - txt총주행거리.Single);
        }

        /// <summary>
        /// Rebuilds both direction labels after either manhole number box is left, so they show the
        /// latest pair.
        /// </summary>
        private void txt시작맨홀번호_Leave(object sender, System.EventArgs e)
        {
            this.txt_startendlesshole.Text = "#" + this.txt맨홀번호.Text.Trim() + " -> " + "#" + this.txt맨홀번호2.Text.Trim();
            this.txt_endstartlesshole.Text = "#" + this.txt맨홀번호2.Text.Trim() + " -> " + "#" + this.txt맨홀번호.Text.Trim();
        }
        private void txt끝맨홀번호_Leave(object sender, System.EventArgs e)
        {
            this.txt_startendlesshole.Text = "#" + this.txt맨홀번호.Text.Trim() + " -> " + "#" + this.txt맨홀번호2.Text.Trim();
            this.txt_endstartlesshole.Text = "#" + this.txt맨홀번호2.Text.Trim() + " -> " + "#" + this.txt맨홀번호.Text.Trim();
        }

        /// <summary>
        /// Shows the stored picture of the first selected defect row, or the noimage bitmap from
        /// the application folder when the cell holds no bytes. The old image is disposed only
        /// after the new one has been assigned, so the picture box is never left holding a disposed
        /// image.
        /// </summary>
        private void m_dgvDefect_SelectionChanged(object sender, EventArgs e)
        {
            if (this.m_dgvDefect.SelectedRows.Count < 1) return;
            Image imgOld = pbxCap.Image;
            Byte[] buffer = this.m_dgvDefect.SelectedRows[0].Cells["이상그림"].Value as Byte[];
            if (buffer != null)
            {
                // The MemoryStream is left open, since an Image created from a stream needs that
                // stream for as long as the image is used.
                this.pbxCap.Image = Image.FromStream(new MemoryStream(buffer));
            }
            else
            {
                this.pbxCap.Image = Image.FromFile(Constant.AppPath + "/Image/noimage.bmp");
            }
            if (imgOld != null) imgOld.Dispose();
        }

        /// <summary>
        /// Opens FrmDefect modally over the same defect view, keyed by the report combo's
        /// SelectedValue. It throws when no report is selected.
        /// </summary>
        private void btnCapture_Click(object sender, System.EventArgs e)
        {
            FrmDefect fDefect = new FrmDefect(this, (DataView)m_dgvDefect.DataSource);
            fDefect.FKCode = this.cboPKColNameRpt.SelectedValue.ToString();
            fDefect.ShowDialog();
            fDefect.Dispose();
        }

        private void btnAutoFinder_Click(object sender, System.EventArgs e)
        {
            Form formAuto = new FrmAutoFinder();
            formAuto.MdiParent = m_parent.MdiParent;
            formAuto.Show();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            FrmRptNew fRptNew = new FrmRptNew(this);
            fRptNew.ShowDialog();
            fRptNew.Dispose();
        }

        //===============================================
        ///<summary>
        /// 데이터가 변화시 호출됨(행번호, 열번호는 0부터 시작)
        ///</summary>
        //===============================================
        private void m_dgvFalut_CellValueChanged(int nCol, int nRow)
        {
            // A change to direction or distance forces the distance sign to match the direction:
            // forward travel keeps it positive, reverse travel negative. A forward row holding
            // -3.2 becomes 3.2, a reverse row holding 4 becomes -4, and zero is left alone.
            if (m_dgvDefect.Columns[nCol].Name == "주행방향" || m_dgvDefect.Columns[nCol].Name == "거리")
            {
                if ((m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString() == "순주행(시작->끝)" && Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value) < 0)
                   || (m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString() == "역주행(끝->시작)" && Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value) > 0))
                {
                    m_dgvDefect.Rows[nRow].Cells["거리"].Value = -Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value);//거리부호바꿨으니
                }
            }
            else if (m_dgvDefect.Columns[nCol].Name == "등급" || m_dgvDefect.Columns[nCol].Name == "이상항목")
            {
                //등급점수 조회후 비고업데이트 
                m_dgvDefect.Rows[nRow].Cells["비고"].Value = "";
                // The grade remark is looked up in the structural table first. Only when that
                // table has no row for this item and grade is the operational table tried; with no
                // match in either, 비고 stays empty.
                DataTable dtLookup1 = XmlData.Instance.ExecuteQueryTable("구조적내부결함");
                DataRow[] rows1 = dtLookup1.Select("이상항목='" + m_dgvDefect.Rows[nRow].Cells["이상항목"].Value.ToString() + "' AND " + "등급='" + m_dgvDefect.Rows[nRow].Cells["등급"].Value.ToString() + "'");
                if (rows1.Length > 0)
                {
                    m_dgvDefect.Rows[nRow].Cells["비고"].Value = "구조적내부결함(등급점수:" + rows1[0]["등급점수"].ToString() + ")";
                    return;
                }

                DataTable dtLookup2 = XmlData.Instance.ExecuteQueryTable("운영적내부결함");
                DataRow[] rows2 = dtLookup2.Select("이상항목='" + m_dgvDefect.Rows[nRow].Cells["이상항목"].Value.ToString() + "' AND " + "등급='" + m_dgvDefect.Rows[nRow].Cells["등급"].Value.ToString() + "'");
                if (rows2.Length > 0)
                {
                    m_dgvDefect.Rows[nRow].Cells["비고"].Value = "운영적내부결함(등급점수:" + rows2[0]["등급점수"].ToString() + ")";
                }
            }
        }

        /// <summary>
        /// Before opening a defect, checks that the report's video file stored in 보고서정보 exists. If
        /// it does not, the user may pick another file; the chosen path is written to the database
        /// and the defect opens. Declining either prompt stops here.
        /// </summary>
        private void m_dgvDefect_LinkClicked(int nCol, int nRow)
        {
            var gw = OleMgr.Instance;
            string sMediaPath = gw.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호='" + m_PKCode.Replace("'", "''") + "'");
            if(!File.Exists(sMediaPath))
            {
                MessageBox.Show("파일이 존재하지 않습니다.");
                if (MessageBox.Show("폴더위치를 변경하시겠습니까?", "확인", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Title = "Open Media File...";
                    ofd.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
                    ofd.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        gw.UpdateRow(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일='" + ofd.FileName.Replace("'", "''") + "'", "보고서번호='" + m_PKCode.Replace("'", "''") + "'");
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            FrmDefect fDefect = new FrmDefect(this, (DataView)m_dgvDefect.DataSource);
            fDefect.FKCode = this.cboPKColNameRpt.SelectedValue.ToString();
            // nRow indexes the DataView, so it must be the row's position in the grid's current
            // view order.
            fDefect.PKCode = ((DataView)m_dgvDefect.DataSource)[nRow]["이상번호"].ToString();
            fDefect.ShowDialog();
            fDefect.Dispose();
        }

        /// <summary>
        /// Switching reports moves the parent grid's selection to the same number, then reloads the
        /// controls. In Edit mode, edits not yet written by UpdateRpt are replaced by the newly
        /// selected row.
        /// </summary>
        private void cbo보고서번호_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            XDataGrid dgvRpt = m_parent.DgvRpt;
            string sSelectedPKValue = cboPKColNameRpt.SelectedValue.ToString();

            //multiselect true일경우 이전선택된 row를 모두 unselect해줌
            foreach (DataGridViewRow r in dgvRpt.SelectedRows)
            {
                r.Selected = false;
            }
            
            //두개의 dgv가 깜박이지 않고 같은 row가 선택되도록 하기 위해선 아래의 코드 선언이 맨뒤에 있어야 한다.
            for (int i = 0; i < dgvRpt.Rows.Count; i++)
            {
                // Rows are matched at the parent grid's key column position, so every row holding
                // that number gets selected.
                if (dgvRpt[dgvRpt.PKColumnPos, i].Value.ToString() == sSelectedPKValue)
                {                            
                    dgvRpt.Rows[i].Selected = true;
                }
            }

           
            m_PKCode = sSelectedPKValue;
            FillControls();
            m_dgvDefect.DataSource = m_parent.DgvDefect.DataSource;
            m_dgvDefect.FKCode = m_PKCode;
        }
        #endregion


        #region "User Code Region"
        private void btnHelper_Click(object sender, System.EventArgs e)
        {
            Utility.NavagateURL("http://www.help.example/help/RptDetail.html");
        }

        private void btnViewSample_Click(object sender, System.EventArgs e)
        {
            FrmRptSample fRptSample = new FrmRptSample();
            fRptSample.ShowDialog();
        }

        /// <summary>
        /// On a province change, remembers the choice in the static field and refills the district
        /// list from ZIPGUGUN, sorted by name. The list is cleared first, so no district from
        /// another province stays listed.
        /// </summary>
        private void cbo시군구_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_oldSIGU = this.cbo시도.Text;

            DataRow[] rows = XmlData.Instance.DicData["ZIPGUGUN"].Select("SIDO='" + this.cbo시도.Text + "'", "GUGUN ASC");
            this.cbo구군.Items.Clear();
            foreach (DataRow row in rows)
            {
                this.cbo구군.Items.Add(row["GUGUN"].ToString());
            }
        }

        /// <summary>
        /// On a district change, remembers the choice and refills the neighbourhoods from ZIPDONG,
        /// filtered by both province and district.
        /// </summary>
        private void cbo읍면동리_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_oldGUGUN = this.cbo구군.Text;

            DataRow[] rows = XmlData.Instance.DicData["ZIPDONG"].Select("SIDO='" + this.cbo시도.Text + "'" + " AND GUGUN='" + this.cbo구군.Text + "'", "DONG ASC");
            this.cbo동.Items.Clear();
            foreach (DataRow row in rows)
            {
                this.cbo동.Items.Add(row["DONG"].ToString());
            }
        }

        /// <summary>
        /// Only records the neighbourhood so the next opening of the form can restore it.
        /// </summary>
        private void cbo비고_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_oldDONG = this.cbo동.Text;
        }
        #endregion


        /// <summary>
        /// 사용되는 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal. base.Dispose then
            // releases the form and its child controls, including the defect grid added to panel1.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRptDetails));
            this.lbl_PKColNameBiz = new System.Windows.Forms.Label();
            this.txtPKColNameBiz = new System.Windows.Forms.TextBox();
            this.lbl_bizname = new System.Windows.Forms.Label();
            this.txt사업명 = new System.Windows.Forms.TextBox();
            this.lbl_PKColNameRpt = new System.Windows.Forms.Label();
            this.txt시공자 = new System.Windows.Forms.TextBox();
            this.lbl_builder = new System.Windows.Forms.Label();
            this.lbl_surveyobject = new System.Windows.Forms.Label();
            this.txt조사자 = new System.Windows.Forms.TextBox();
            this.lbl_pipenum = new System.Windows.Forms.Label();
            this.lbl_surveyor = new System.Windows.Forms.Label();
            this.txt관로번호 = new System.Windows.Forms.TextBox();
            this.dtp조사일자 = new System.Windows.Forms.DateTimePicker();
            this.lbl_mapnum = new System.Windows.Forms.Label();
            this.lbl_surveydate = new System.Windows.Forms.Label();
            this.txt도엽번호 = new System.Windows.Forms.TextBox();
            this.cbo조사목적 = new System.Windows.Forms.ComboBox();
            this.cbo배수방식 = new System.Windows.Forms.ComboBox();
            this.txt배수분구 = new System.Windows.Forms.TextBox();
            this.lbl_draindivision = new System.Windows.Forms.Label();
            this.txt배수구역 = new System.Windows.Forms.TextBox();
            this.lbl_draindistrict = new System.Windows.Forms.Label();
            this.txt처리구역 = new System.Windows.Forms.TextBox();
            this.lbl_workdistrict = new System.Windows.Forms.Label();
            this.lbl_drainmethod = new System.Windows.Forms.Label();
            this.lbl_sigungu = new System.Windows.Forms.Label();
            this.lbl_dongli = new System.Windows.Forms.Label();
            this.txt지번 = new System.Windows.Forms.TextBox();
            this.lbl_areacode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_lessrundistance = new System.Windows.Forms.Label();
            this.lbl_runthewhole = new System.Windows.Forms.Label();
            this.lbl_rundistance = new System.Windows.Forms.Label();
            this.lbl_totaldistance = new System.Windows.Forms.Label();
            this.txt나머지주소 = new System.Windows.Forms.TextBox();
            this.lbl_cdnum = new System.Windows.Forms.Label();
            this.txt미주행비고2 = new System.Windows.Forms.TextBox();
            this.txt_endstartlesshole = new System.Windows.Forms.TextBox();
            this.txt미주행비고 = new System.Windows.Forms.TextBox();
            this.cbo미주행사유 = new System.Windows.Forms.ComboBox();
            this.lbl_lessrunreason = new System.Windows.Forms.Label();
            this.lbl_lessrunpos = new System.Windows.Forms.Label();
            this.lbl_lesshole = new System.Windows.Forms.Label();
            this.txt_startendlesshole = new System.Windows.Forms.TextBox();
            this.lbl_remark = new System.Windows.Forms.Label();
            this.lbl_endstartlesshole = new System.Windows.Forms.Label();
            this.lbl_startendlesshole = new System.Windows.Forms.Label();
            this.txt맨홀번호2 = new System.Windows.Forms.TextBox();
            this.cbo맨홀형태2 = new System.Windows.Forms.ComboBox();
            this.cbo맨홀뚜껑2 = new System.Windows.Forms.ComboBox();
            this.cbo맨홀인버트2 = new System.Windows.Forms.ComboBox();
            this.cbo맨홀유향2 = new System.Windows.Forms.ComboBox();
            this.txt맨홀번호 = new System.Windows.Forms.TextBox();
            this.cbo맨홀형태 = new System.Windows.Forms.ComboBox();
            this.cbo맨홀뚜껑 = new System.Windows.Forms.ComboBox();
            this.cbo맨홀인버트 = new System.Windows.Forms.ComboBox();
            this.cbo맨홀유향 = new System.Windows.Forms.ComboBox();
            this.lbl_holedir = new System.Windows.Forms.Label();
            this.lbl_holeinvert = new System.Windows.Forms.Label();
            this.lbl_holedepth = new System.Windows.Forms.Label();
            this.lbl_holeheight = new System.Windows.Forms.Label();
            this.lbl_holeel = new System.Windows.Forms.Label();
            this.lbl_holecap = new System.Windows.Forms.Label();
            this.lbl_holetype = new System.Windows.Forms.Label();
            this.lbl_holenum = new System.Windows.Forms.Label();
            this.lbl_endhole = new System.Windows.Forms.Label();
            this.lbl_starthole = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txt_runthewhole = new System.Windows.Forms.TextBox();
            this.cbo미주행사유2 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_bizperiod = new System.Windows.Forms.TextBox();
            this.lbl_bizperiod = new System.Windows.Forms.Label();
            this.txt발주처 = new System.Windows.Forms.TextBox();
            this.lbl_customer = new System.Windows.Forms.Label();
            this.lbl_biz = new System.Windows.Forms.Label();
            this.lbl_rpt = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.btnHelper = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCapture = new System.Windows.Forms.Button();
            this.pbxCap = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbl_pipetype = new System.Windows.Forms.Label();
            this.lbl_pipestandard = new System.Windows.Forms.Label();
            this.cbo형태 = new System.Windows.Forms.ComboBox();
            this.lbl_pipeshape = new System.Windows.Forms.Label();
            this.lbl_drainsystem = new System.Windows.Forms.Label();
            this.cbo배수체계 = new System.Windows.Forms.ComboBox();
            this.btnViewSample = new System.Windows.Forms.Button();
            this.cbo시도 = new System.Windows.Forms.ComboBox();
            this.cbo구군 = new System.Windows.Forms.ComboBox();
            this.cbo동 = new System.Windows.Forms.ComboBox();
            this.cbo관종 = new System.Windows.Forms.ComboBox();
            this.cbo규격 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_gradient = new System.Windows.Forms.Label();
            this.cboPKColNameRpt = new ElmeLix.Control.MultiComboBox();
            this.txt맨홀EL = new XTextBox.NumericTextBox();
            this.txt_lessrundistance = new XTextBox.NumericTextBox();
            this.txt총주행거리 = new XTextBox.NumericTextBox();
            this.txt연장 = new XTextBox.NumericTextBox();
            this.txt미주행발생지점2 = new XTextBox.NumericTextBox();
            this.txt미주행발생지점 = new XTextBox.NumericTextBox();
            this.txt맨홀깊이2 = new XTextBox.NumericTextBox();
            this.txt맨홀관저고2 = new XTextBox.NumericTextBox();
            this.txt맨홀EL2 = new XTextBox.NumericTextBox();
            this.txt맨홀깊이 = new XTextBox.NumericTextBox();
            this.txt맨홀관저고 = new XTextBox.NumericTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCap)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_PKColNameBiz
            // 
            this.lbl_PKColNameBiz.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_PKColNameBiz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_PKColNameBiz.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_PKColNameBiz.Location = new System.Drawing.Point(12, 89);
            this.lbl_PKColNameBiz.Name = "lbl_PKColNameBiz";
            this.lbl_PKColNameBiz.Size = new System.Drawing.Size(56, 20);
            this.lbl_PKColNameBiz.TabIndex = 60;
            this.lbl_PKColNameBiz.Text = "사업코드";
            this.lbl_PKColNameBiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPKColNameBiz
            // 
            this.txtPKColNameBiz.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPKColNameBiz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPKColNameBiz.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtPKColNameBiz.Location = new System.Drawing.Point(67, 89);
            this.txtPKColNameBiz.Name = "txtPKColNameBiz";
            this.txtPKColNameBiz.ReadOnly = true;
            this.txtPKColNameBiz.Size = new System.Drawing.Size(175, 20);
            this.txtPKColNameBiz.TabIndex = 55;
            // 
            // lbl_bizname
            // 
            this.lbl_bizname.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_bizname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_bizname.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizname.Location = new System.Drawing.Point(12, 108);
            this.lbl_bizname.Name = "lbl_bizname";
            this.lbl_bizname.Size = new System.Drawing.Size(56, 20);
            this.lbl_bizname.TabIndex = 61;
            this.lbl_bizname.Text = "사업명";
            this.lbl_bizname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt사업명
            // 
            this.txt사업명.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt사업명.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt사업명.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt사업명.Location = new System.Drawing.Point(67, 108);
            this.txt사업명.Multiline = true;
            this.txt사업명.Name = "txt사업명";
            this.txt사업명.ReadOnly = true;
            this.txt사업명.Size = new System.Drawing.Size(175, 20);
            this.txt사업명.TabIndex = 56;
            // 
            // lbl_PKColNameRpt
            // 
            this.lbl_PKColNameRpt.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_PKColNameRpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_PKColNameRpt.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_PKColNameRpt.Location = new System.Drawing.Point(249, 32);
            this.lbl_PKColNameRpt.Name = "lbl_PKColNameRpt";
            this.lbl_PKColNameRpt.Size = new System.Drawing.Size(63, 20);
            this.lbl_PKColNameRpt.TabIndex = 65;
            this.lbl_PKColNameRpt.Text = "보고서번호";
            this.lbl_PKColNameRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt시공자
            // 
            this.txt시공자.BackColor = System.Drawing.SystemColors.Window;
            this.txt시공자.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt시공자.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt시공자.Location = new System.Drawing.Point(477, 70);
            this.txt시공자.Name = "txt시공자";
            this.txt시공자.Size = new System.Drawing.Size(112, 20);
            this.txt시공자.TabIndex = 6;
            // 
            // lbl_builder
            // 
            this.lbl_builder.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_builder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_builder.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_builder.Location = new System.Drawing.Point(422, 70);
            this.lbl_builder.Name = "lbl_builder";
            this.lbl_builder.Size = new System.Drawing.Size(56, 20);
            this.lbl_builder.TabIndex = 71;
            this.lbl_builder.Text = "시공자";
            this.lbl_builder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_surveyobject
            // 
            this.lbl_surveyobject.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_surveyobject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_surveyobject.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_surveyobject.Location = new System.Drawing.Point(422, 51);
            this.lbl_surveyobject.Name = "lbl_surveyobject";
            this.lbl_surveyobject.Size = new System.Drawing.Size(56, 20);
            this.lbl_surveyobject.TabIndex = 68;
            this.lbl_surveyobject.Text = "조사목적";
            this.lbl_surveyobject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt조사자
            // 
            this.txt조사자.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt조사자.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt조사자.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt조사자.Location = new System.Drawing.Point(311, 70);
            this.txt조사자.Name = "txt조사자";
            this.txt조사자.ReadOnly = true;
            this.txt조사자.Size = new System.Drawing.Size(112, 20);
            this.txt조사자.TabIndex = 5;
            // 
            // lbl_pipenum
            // 
            this.lbl_pipenum.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_pipenum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pipenum.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_pipenum.Location = new System.Drawing.Point(498, 32);
            this.lbl_pipenum.Name = "lbl_pipenum";
            this.lbl_pipenum.Size = new System.Drawing.Size(63, 20);
            this.lbl_pipenum.TabIndex = 66;
            this.lbl_pipenum.Text = "관로번호";
            this.lbl_pipenum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_surveyor
            // 
            this.lbl_surveyor.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_surveyor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_surveyor.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_surveyor.Location = new System.Drawing.Point(249, 70);
            this.lbl_surveyor.Name = "lbl_surveyor";
            this.lbl_surveyor.Size = new System.Drawing.Size(63, 20);
            this.lbl_surveyor.TabIndex = 70;
            this.lbl_surveyor.Text = "조사자";
            this.lbl_surveyor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt관로번호
            // 
            this.txt관로번호.BackColor = System.Drawing.Color.LightYellow;
            this.txt관로번호.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt관로번호.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt관로번호.Location = new System.Drawing.Point(560, 32);
            this.txt관로번호.Name = "txt관로번호";
            this.txt관로번호.Size = new System.Drawing.Size(197, 20);
            this.txt관로번호.TabIndex = 1;
            // 
            // dtp조사일자
            // 
            this.dtp조사일자.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dtp조사일자.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp조사일자.Location = new System.Drawing.Point(643, 51);
            this.dtp조사일자.Name = "dtp조사일자";
            this.dtp조사일자.Size = new System.Drawing.Size(114, 20);
            this.dtp조사일자.TabIndex = 4;
            // 
            // lbl_mapnum
            // 
            this.lbl_mapnum.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_mapnum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_mapnum.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_mapnum.Location = new System.Drawing.Point(249, 51);
            this.lbl_mapnum.Name = "lbl_mapnum";
            this.lbl_mapnum.Size = new System.Drawing.Size(63, 20);
            this.lbl_mapnum.TabIndex = 67;
            this.lbl_mapnum.Text = "매설년수";
            this.lbl_mapnum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_surveydate
            // 
            this.lbl_surveydate.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_surveydate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_surveydate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_surveydate.Location = new System.Drawing.Point(588, 51);
            this.lbl_surveydate.Name = "lbl_surveydate";
            this.lbl_surveydate.Size = new System.Drawing.Size(56, 20);
            this.lbl_surveydate.TabIndex = 69;
            this.lbl_surveydate.Text = "조사일자";
            this.lbl_surveydate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt도엽번호
            // 
            this.txt도엽번호.BackColor = System.Drawing.SystemColors.Window;
            this.txt도엽번호.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt도엽번호.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt도엽번호.Location = new System.Drawing.Point(311, 51);
            this.txt도엽번호.Name = "txt도엽번호";
            this.txt도엽번호.Size = new System.Drawing.Size(112, 20);
            this.txt도엽번호.TabIndex = 2;
            // 
            // cbo조사목적
            // 
            this.cbo조사목적.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo조사목적.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo조사목적.FormattingEnabled = true;
            this.cbo조사목적.Location = new System.Drawing.Point(477, 51);
            this.cbo조사목적.Name = "cbo조사목적";
            this.cbo조사목적.Size = new System.Drawing.Size(112, 20);
            this.cbo조사목적.TabIndex = 3;
            // 
            // cbo배수방식
            // 
            this.cbo배수방식.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo배수방식.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo배수방식.FormattingEnabled = true;
            this.cbo배수방식.Location = new System.Drawing.Point(643, 89);
            this.cbo배수방식.Name = "cbo배수방식";
            this.cbo배수방식.Size = new System.Drawing.Size(114, 20);
            this.cbo배수방식.TabIndex = 10;
            // 
            // txt배수분구
            // 
            this.txt배수분구.BackColor = System.Drawing.SystemColors.Window;
            this.txt배수분구.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt배수분구.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt배수분구.Location = new System.Drawing.Point(477, 89);
            this.txt배수분구.Name = "txt배수분구";
            this.txt배수분구.Size = new System.Drawing.Size(112, 20);
            this.txt배수분구.TabIndex = 9;
            // 
            // lbl_draindivision
            // 
            this.lbl_draindivision.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_draindivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_draindivision.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_draindivision.Location = new System.Drawing.Point(422, 89);
            this.lbl_draindivision.Name = "lbl_draindivision";
            this.lbl_draindivision.Size = new System.Drawing.Size(56, 20);
            this.lbl_draindivision.TabIndex = 74;
            this.lbl_draindivision.Text = "배수분구";
            this.lbl_draindivision.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt배수구역
            // 
            this.txt배수구역.BackColor = System.Drawing.SystemColors.Window;
            this.txt배수구역.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt배수구역.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt배수구역.Location = new System.Drawing.Point(311, 89);
            this.txt배수구역.Name = "txt배수구역";
            this.txt배수구역.Size = new System.Drawing.Size(112, 20);
            this.txt배수구역.TabIndex = 8;
            // 
            // lbl_draindistrict
            // 
            this.lbl_draindistrict.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_draindistrict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_draindistrict.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_draindistrict.Location = new System.Drawing.Point(249, 89);
            this.lbl_draindistrict.Name = "lbl_draindistrict";
            this.lbl_draindistrict.Size = new System.Drawing.Size(63, 20);
            this.lbl_draindistrict.TabIndex = 73;
            this.lbl_draindistrict.Text = "배수구역";
            this.lbl_draindistrict.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt처리구역
            // 
            this.txt처리구역.BackColor = System.Drawing.SystemColors.Window;
            this.txt처리구역.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt처리구역.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt처리구역.Location = new System.Drawing.Point(643, 70);
            this.txt처리구역.Name = "txt처리구역";
            this.txt처리구역.Size = new System.Drawing.Size(114, 20);
            this.txt처리구역.TabIndex = 7;
            // 
            // lbl_workdistrict
            // 
            this.lbl_workdistrict.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_workdistrict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_workdistrict.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_workdistrict.Location = new System.Drawing.Point(588, 70);
            this.lbl_workdistrict.Name = "lbl_workdistrict";
            this.lbl_workdistrict.Size = new System.Drawing.Size(56, 20);
            this.lbl_workdistrict.TabIndex = 72;
            this.lbl_workdistrict.Text = "처리구역";
            this.lbl_workdistrict.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_drainmethod
            // 
            this.lbl_drainmethod.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_drainmethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_drainmethod.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_drainmethod.Location = new System.Drawing.Point(588, 89);
            this.lbl_drainmethod.Name = "lbl_drainmethod";
            this.lbl_drainmethod.Size = new System.Drawing.Size(56, 20);
            this.lbl_drainmethod.TabIndex = 75;
            this.lbl_drainmethod.Text = "배수방식";
            this.lbl_drainmethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_sigungu
            // 
            this.lbl_sigungu.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_sigungu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_sigungu.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_sigungu.Location = new System.Drawing.Point(249, 108);
            this.lbl_sigungu.Name = "lbl_sigungu";
            this.lbl_sigungu.Size = new System.Drawing.Size(63, 20);
            this.lbl_sigungu.TabIndex = 76;
            this.lbl_sigungu.Text = "시/도";
            this.lbl_sigungu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_dongli
            // 
            this.lbl_dongli.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_dongli.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_dongli.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_dongli.Location = new System.Drawing.Point(422, 108);
            this.lbl_dongli.Name = "lbl_dongli";
            this.lbl_dongli.Size = new System.Drawing.Size(56, 20);
            this.lbl_dongli.TabIndex = 77;
            this.lbl_dongli.Text = "구/군";
            this.lbl_dongli.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt지번
            // 
            this.txt지번.BackColor = System.Drawing.SystemColors.Window;
            this.txt지번.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt지번.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt지번.Location = new System.Drawing.Point(507, 127);
            this.txt지번.Name = "txt지번";
            this.txt지번.Size = new System.Drawing.Size(130, 20);
            this.txt지번.TabIndex = 13;
            // 
            // lbl_areacode
            // 
            this.lbl_areacode.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_areacode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_areacode.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_areacode.Location = new System.Drawing.Point(452, 127);
            this.lbl_areacode.Name = "lbl_areacode";
            this.lbl_areacode.Size = new System.Drawing.Size(56, 20);
            this.lbl_areacode.TabIndex = 78;
            this.lbl_areacode.Text = "지번";
            this.lbl_areacode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(12, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 20);
            this.label5.TabIndex = 84;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_lessrundistance
            // 
            this.lbl_lessrundistance.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_lessrundistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_lessrundistance.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_lessrundistance.Location = new System.Drawing.Point(460, 249);
            this.lbl_lessrundistance.Name = "lbl_lessrundistance";
            this.lbl_lessrundistance.Size = new System.Drawing.Size(68, 20);
            this.lbl_lessrundistance.TabIndex = 98;
            this.lbl_lessrundistance.Text = "미주행거리";
            this.lbl_lessrundistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_runthewhole
            // 
            this.lbl_runthewhole.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_runthewhole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_runthewhole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_runthewhole.Location = new System.Drawing.Point(310, 249);
            this.lbl_runthewhole.Name = "lbl_runthewhole";
            this.lbl_runthewhole.Size = new System.Drawing.Size(68, 20);
            this.lbl_runthewhole.TabIndex = 97;
            this.lbl_runthewhole.Text = "완주여부";
            this.lbl_runthewhole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_rundistance
            // 
            this.lbl_rundistance.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_rundistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_rundistance.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_rundistance.Location = new System.Drawing.Point(160, 249);
            this.lbl_rundistance.Name = "lbl_rundistance";
            this.lbl_rundistance.Size = new System.Drawing.Size(68, 20);
            this.lbl_rundistance.TabIndex = 96;
            this.lbl_rundistance.Text = "총주행거리";
            this.lbl_rundistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_totaldistance
            // 
            this.lbl_totaldistance.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_totaldistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_totaldistance.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_totaldistance.Location = new System.Drawing.Point(12, 249);
            this.lbl_totaldistance.Name = "lbl_totaldistance";
            this.lbl_totaldistance.Size = new System.Drawing.Size(68, 20);
            this.lbl_totaldistance.TabIndex = 95;
            this.lbl_totaldistance.Text = "연장";
            this.lbl_totaldistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt나머지주소
            // 
            this.txt나머지주소.BackColor = System.Drawing.SystemColors.Window;
            this.txt나머지주소.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt나머지주소.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt나머지주소.Location = new System.Drawing.Point(311, 127);
            this.txt나머지주소.Name = "txt나머지주소";
            this.txt나머지주소.Size = new System.Drawing.Size(142, 20);
            this.txt나머지주소.TabIndex = 48;
            this.txt나머지주소.Text = "Bunji as Addr";
            // 
            // lbl_cdnum
            // 
            this.lbl_cdnum.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_cdnum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_cdnum.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_cdnum.Location = new System.Drawing.Point(249, 127);
            this.lbl_cdnum.Name = "lbl_cdnum";
            this.lbl_cdnum.Size = new System.Drawing.Size(63, 20);
            this.lbl_cdnum.TabIndex = 108;
            this.lbl_cdnum.Text = "나머지주소";
            this.lbl_cdnum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt미주행비고2
            // 
            this.txt미주행비고2.BackColor = System.Drawing.SystemColors.Window;
            this.txt미주행비고2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt미주행비고2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt미주행비고2.Location = new System.Drawing.Point(498, 314);
            this.txt미주행비고2.Name = "txt미주행비고2";
            this.txt미주행비고2.Size = new System.Drawing.Size(259, 20);
            this.txt미주행비고2.TabIndex = 46;
            // 
            // txt_endstartlesshole
            // 
            this.txt_endstartlesshole.BackColor = System.Drawing.SystemColors.Window;
            this.txt_endstartlesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_endstartlesshole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_endstartlesshole.Location = new System.Drawing.Point(67, 314);
            this.txt_endstartlesshole.Name = "txt_endstartlesshole";
            this.txt_endstartlesshole.Size = new System.Drawing.Size(200, 20);
            this.txt_endstartlesshole.TabIndex = 43;
            // 
            // txt미주행비고
            // 
            this.txt미주행비고.BackColor = System.Drawing.SystemColors.Window;
            this.txt미주행비고.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt미주행비고.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt미주행비고.Location = new System.Drawing.Point(432, 295);
            this.txt미주행비고.Name = "txt미주행비고";
            this.txt미주행비고.Size = new System.Drawing.Size(325, 20);
            this.txt미주행비고.TabIndex = 42;
            // 
            // cbo미주행사유
            // 
            this.cbo미주행사유.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo미주행사유.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo미주행사유.FormattingEnabled = true;
            this.cbo미주행사유.Location = new System.Drawing.Point(335, 295);
            this.cbo미주행사유.Name = "cbo미주행사유";
            this.cbo미주행사유.Size = new System.Drawing.Size(98, 20);
            this.cbo미주행사유.TabIndex = 41;
            // 
            // lbl_lessrunreason
            // 
            this.lbl_lessrunreason.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_lessrunreason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_lessrunreason.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_lessrunreason.Location = new System.Drawing.Point(335, 276);
            this.lbl_lessrunreason.Name = "lbl_lessrunreason";
            this.lbl_lessrunreason.Size = new System.Drawing.Size(98, 20);
            this.lbl_lessrunreason.TabIndex = 103;
            this.lbl_lessrunreason.Text = "미주행사유";
            this.lbl_lessrunreason.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_lessrunpos
            // 
            this.lbl_lessrunpos.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_lessrunpos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_lessrunpos.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_lessrunpos.Location = new System.Drawing.Point(266, 276);
            this.lbl_lessrunpos.Name = "lbl_lessrunpos";
            this.lbl_lessrunpos.Size = new System.Drawing.Size(70, 20);
            this.lbl_lessrunpos.TabIndex = 102;
            this.lbl_lessrunpos.Text = "발생지점(m)";
            this.lbl_lessrunpos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_lesshole
            // 
            this.lbl_lesshole.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_lesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_lesshole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_lesshole.Location = new System.Drawing.Point(67, 276);
            this.lbl_lesshole.Name = "lbl_lesshole";
            this.lbl_lesshole.Size = new System.Drawing.Size(200, 20);
            this.lbl_lesshole.TabIndex = 101;
            this.lbl_lesshole.Text = "미주행방향 맨홀(#)";
            this.lbl_lesshole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_startendlesshole
            // 
            this.txt_startendlesshole.BackColor = System.Drawing.SystemColors.Window;
            this.txt_startendlesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_startendlesshole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_startendlesshole.Location = new System.Drawing.Point(67, 295);
            this.txt_startendlesshole.Name = "txt_startendlesshole";
            this.txt_startendlesshole.Size = new System.Drawing.Size(200, 20);
            this.txt_startendlesshole.TabIndex = 39;
            // 
            // lbl_remark
            // 
            this.lbl_remark.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_remark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_remark.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_remark.Location = new System.Drawing.Point(588, 108);
            this.lbl_remark.Name = "lbl_remark";
            this.lbl_remark.Size = new System.Drawing.Size(56, 20);
            this.lbl_remark.TabIndex = 107;
            this.lbl_remark.Text = "면/동";
            this.lbl_remark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_endstartlesshole
            // 
            this.lbl_endstartlesshole.BackColor = System.Drawing.Color.LightSkyBlue;
            this.lbl_endstartlesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_endstartlesshole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_endstartlesshole.Location = new System.Drawing.Point(12, 314);
            this.lbl_endstartlesshole.Name = "lbl_endstartlesshole";
            this.lbl_endstartlesshole.Size = new System.Drawing.Size(56, 20);
            this.lbl_endstartlesshole.TabIndex = 106;
            this.lbl_endstartlesshole.Text = "끝->시작";
            this.lbl_endstartlesshole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_startendlesshole
            // 
            this.lbl_startendlesshole.BackColor = System.Drawing.Color.LightSkyBlue;
            this.lbl_startendlesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_startendlesshole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_startendlesshole.Location = new System.Drawing.Point(12, 295);
            this.lbl_startendlesshole.Name = "lbl_startendlesshole";
            this.lbl_startendlesshole.Size = new System.Drawing.Size(56, 20);
            this.lbl_startendlesshole.TabIndex = 105;
            this.lbl_startendlesshole.Text = "시작->끝";
            this.lbl_startendlesshole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt맨홀번호2
            // 
            this.txt맨홀번호2.BackColor = System.Drawing.SystemColors.Window;
            this.txt맨홀번호2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt맨홀번호2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt맨홀번호2.Location = new System.Drawing.Point(67, 230);
            this.txt맨홀번호2.Name = "txt맨홀번호2";
            this.txt맨홀번호2.Size = new System.Drawing.Size(170, 20);
            this.txt맨홀번호2.TabIndex = 26;
            this.txt맨홀번호2.Leave += new System.EventHandler(this.txt끝맨홀번호_Leave);
            // 
            // cbo맨홀형태2
            // 
            this.cbo맨홀형태2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo맨홀형태2.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo맨홀형태2.FormattingEnabled = true;
            this.cbo맨홀형태2.Location = new System.Drawing.Point(236, 230);
            this.cbo맨홀형태2.Name = "cbo맨홀형태2";
            this.cbo맨홀형태2.Size = new System.Drawing.Size(91, 20);
            this.cbo맨홀형태2.TabIndex = 27;
            // 
            // cbo맨홀뚜껑2
            // 
            this.cbo맨홀뚜껑2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo맨홀뚜껑2.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo맨홀뚜껑2.FormattingEnabled = true;
            this.cbo맨홀뚜껑2.Location = new System.Drawing.Point(326, 230);
            this.cbo맨홀뚜껑2.Name = "cbo맨홀뚜껑2";
            this.cbo맨홀뚜껑2.Size = new System.Drawing.Size(91, 20);
            this.cbo맨홀뚜껑2.TabIndex = 28;
            // 
            // cbo맨홀인버트2
            // 
            this.cbo맨홀인버트2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo맨홀인버트2.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo맨홀인버트2.FormattingEnabled = true;
            this.cbo맨홀인버트2.Location = new System.Drawing.Point(623, 230);
            this.cbo맨홀인버트2.Name = "cbo맨홀인버트2";
            this.cbo맨홀인버트2.Size = new System.Drawing.Size(68, 20);
            this.cbo맨홀인버트2.TabIndex = 32;
            // 
            // cbo맨홀유향2
            // 
            this.cbo맨홀유향2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo맨홀유향2.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo맨홀유향2.FormattingEnabled = true;
            this.cbo맨홀유향2.Location = new System.Drawing.Point(690, 230);
            this.cbo맨홀유향2.Name = "cbo맨홀유향2";
            this.cbo맨홀유향2.Size = new System.Drawing.Size(67, 20);
            this.cbo맨홀유향2.TabIndex = 33;
            // 
            // txt맨홀번호
            // 
            this.txt맨홀번호.BackColor = System.Drawing.SystemColors.Window;
            this.txt맨홀번호.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt맨홀번호.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt맨홀번호.Location = new System.Drawing.Point(67, 211);
            this.txt맨홀번호.Name = "txt맨홀번호";
            this.txt맨홀번호.Size = new System.Drawing.Size(170, 20);
            this.txt맨홀번호.TabIndex = 18;
            this.txt맨홀번호.Leave += new System.EventHandler(this.txt시작맨홀번호_Leave);
            // 
            // cbo맨홀형태
            // 
            this.cbo맨홀형태.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo맨홀형태.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo맨홀형태.FormattingEnabled = true;
            this.cbo맨홀형태.Location = new System.Drawing.Point(236, 211);
            this.cbo맨홀형태.Name = "cbo맨홀형태";
            this.cbo맨홀형태.Size = new System.Drawing.Size(91, 20);
            this.cbo맨홀형태.TabIndex = 19;
            // 
            // cbo맨홀뚜껑
            // 
            this.cbo맨홀뚜껑.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo맨홀뚜껑.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo맨홀뚜껑.FormattingEnabled = true;
            this.cbo맨홀뚜껑.Location = new System.Drawing.Point(326, 211);
            this.cbo맨홀뚜껑.Name = "cbo맨홀뚜껑";
            this.cbo맨홀뚜껑.Size = new System.Drawing.Size(91, 20);
            this.cbo맨홀뚜껑.TabIndex = 20;
            // 
            // cbo맨홀인버트
            // 
            this.cbo맨홀인버트.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo맨홀인버트.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo맨홀인버트.FormattingEnabled = true;
            this.cbo맨홀인버트.Location = new System.Drawing.Point(623, 211);
            this.cbo맨홀인버트.Name = "cbo맨홀인버트";
            this.cbo맨홀인버트.Size = new System.Drawing.Size(68, 20);
            this.cbo맨홀인버트.TabIndex = 24;
            // 
            // cbo맨홀유향
            // 
            this.cbo맨홀유향.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo맨홀유향.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo맨홀유향.FormattingEnabled = true;
            this.cbo맨홀유향.Location = new System.Drawing.Point(690, 211);
            this.cbo맨홀유향.Name = "cbo맨홀유향";
            this.cbo맨홀유향.Size = new System.Drawing.Size(67, 20);
            this.cbo맨홀유향.TabIndex = 25;
            // 
            // lbl_holedir
            // 
            this.lbl_holedir.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_holedir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_holedir.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_holedir.Location = new System.Drawing.Point(690, 192);
            this.lbl_holedir.Name = "lbl_holedir";
            this.lbl_holedir.Size = new System.Drawing.Size(67, 20);
            this.lbl_holedir.TabIndex = 92;
            this.lbl_holedir.Text = "맨홀유향";
            this.lbl_holedir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_holeinvert
            // 
            this.lbl_holeinvert.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_holeinvert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_holeinvert.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_holeinvert.Location = new System.Drawing.Point(623, 192);
            this.lbl_holeinvert.Name = "lbl_holeinvert";
            this.lbl_holeinvert.Size = new System.Drawing.Size(68, 20);
            this.lbl_holeinvert.TabIndex = 91;
            this.lbl_holeinvert.Text = "맨홀인버트";
            this.lbl_holeinvert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_holedepth
            // 
            this.lbl_holedepth.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_holedepth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_holedepth.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_holedepth.Location = new System.Drawing.Point(554, 192);
            this.lbl_holedepth.Name = "lbl_holedepth";
            this.lbl_holedepth.Size = new System.Drawing.Size(70, 20);
            this.lbl_holedepth.TabIndex = 90;
            this.lbl_holedepth.Text = "맨홀깊이(m)";
            this.lbl_holedepth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_holeheight
            // 
            this.lbl_holeheight.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_holeheight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_holeheight.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_holeheight.Location = new System.Drawing.Point(485, 192);
            this.lbl_holeheight.Name = "lbl_holeheight";
            this.lbl_holeheight.Size = new System.Drawing.Size(70, 20);
            this.lbl_holeheight.TabIndex = 89;
            this.lbl_holeheight.Text = "관저고(m)";
            this.lbl_holeheight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_holeel
            // 
            this.lbl_holeel.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_holeel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_holeel.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_holeel.Location = new System.Drawing.Point(416, 192);
            this.lbl_holeel.Name = "lbl_holeel";
            this.lbl_holeel.Size = new System.Drawing.Size(70, 20);
            this.lbl_holeel.TabIndex = 88;
            this.lbl_holeel.Text = "맨홀E.L(m)";
            this.lbl_holeel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_holecap
            // 
            this.lbl_holecap.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_holecap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_holecap.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_holecap.Location = new System.Drawing.Point(326, 192);
            this.lbl_holecap.Name = "lbl_holecap";
            this.lbl_holecap.Size = new System.Drawing.Size(91, 20);
            this.lbl_holecap.TabIndex = 87;
            this.lbl_holecap.Text = "맨홀뚜껑";
            this.lbl_holecap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_holetype
            // 
            this.lbl_holetype.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_holetype.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_holetype.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_holetype.Location = new System.Drawing.Point(236, 192);
            this.lbl_holetype.Name = "lbl_holetype";
            this.lbl_holetype.Size = new System.Drawing.Size(91, 20);
            this.lbl_holetype.TabIndex = 86;
            this.lbl_holetype.Text = "맨홀형태";
            this.lbl_holetype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_holenum
            // 
            this.lbl_holenum.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_holenum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_holenum.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_holenum.Location = new System.Drawing.Point(67, 192);
            this.lbl_holenum.Name = "lbl_holenum";
            this.lbl_holenum.Size = new System.Drawing.Size(170, 20);
            this.lbl_holenum.TabIndex = 85;
            this.lbl_holenum.Text = "맨홀번호";
            this.lbl_holenum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_endhole
            // 
            this.lbl_endhole.BackColor = System.Drawing.Color.LightSkyBlue;
            this.lbl_endhole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_endhole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_endhole.Location = new System.Drawing.Point(12, 230);
            this.lbl_endhole.Name = "lbl_endhole";
            this.lbl_endhole.Size = new System.Drawing.Size(56, 20);
            this.lbl_endhole.TabIndex = 94;
            this.lbl_endhole.Text = "끝맨홀";
            this.lbl_endhole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_starthole
            // 
            this.lbl_starthole.BackColor = System.Drawing.Color.LightSkyBlue;
            this.lbl_starthole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_starthole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_starthole.Location = new System.Drawing.Point(12, 211);
            this.lbl_starthole.Name = "lbl_starthole";
            this.lbl_starthole.Size = new System.Drawing.Size(56, 20);
            this.lbl_starthole.TabIndex = 93;
            this.lbl_starthole.Text = "시작맨홀";
            this.lbl_starthole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.Gainsboro;
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label47.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label47.Location = new System.Drawing.Point(12, 276);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(56, 20);
            this.label47.TabIndex = 100;
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_runthewhole
            // 
            this.txt_runthewhole.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_runthewhole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_runthewhole.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_runthewhole.Location = new System.Drawing.Point(377, 249);
            this.txt_runthewhole.Name = "txt_runthewhole";
            this.txt_runthewhole.ReadOnly = true;
            this.txt_runthewhole.Size = new System.Drawing.Size(84, 20);
            this.txt_runthewhole.TabIndex = 36;
            // 
            // cbo미주행사유2
            // 
            this.cbo미주행사유2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo미주행사유2.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo미주행사유2.FormattingEnabled = true;
            this.cbo미주행사유2.Location = new System.Drawing.Point(335, 314);
            this.cbo미주행사유2.Name = "cbo미주행사유2";
            this.cbo미주행사유2.Size = new System.Drawing.Size(98, 20);
            this.cbo미주행사유2.TabIndex = 45;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Location = new System.Drawing.Point(223, 346);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(534, 181);
            this.panel1.TabIndex = 54;
            // 
            // txt_bizperiod
            // 
            this.txt_bizperiod.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_bizperiod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_bizperiod.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_bizperiod.Location = new System.Drawing.Point(67, 146);
            this.txt_bizperiod.Name = "txt_bizperiod";
            this.txt_bizperiod.ReadOnly = true;
            this.txt_bizperiod.Size = new System.Drawing.Size(175, 20);
            this.txt_bizperiod.TabIndex = 58;
            // 
            // lbl_bizperiod
            // 
            this.lbl_bizperiod.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_bizperiod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_bizperiod.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizperiod.Location = new System.Drawing.Point(12, 146);
            this.lbl_bizperiod.Name = "lbl_bizperiod";
            this.lbl_bizperiod.Size = new System.Drawing.Size(56, 20);
            this.lbl_bizperiod.TabIndex = 63;
            this.lbl_bizperiod.Text = "사업기간";
            this.lbl_bizperiod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt발주처
            // 
            this.txt발주처.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt발주처.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt발주처.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt발주처.Location = new System.Drawing.Point(67, 127);
            this.txt발주처.Name = "txt발주처";
            this.txt발주처.ReadOnly = true;
            this.txt발주처.Size = new System.Drawing.Size(175, 20);
            this.txt발주처.TabIndex = 57;
            // 
            // lbl_customer
            // 
            this.lbl_customer.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_customer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_customer.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_customer.Location = new System.Drawing.Point(12, 127);
            this.lbl_customer.Name = "lbl_customer";
            this.lbl_customer.Size = new System.Drawing.Size(56, 20);
            this.lbl_customer.TabIndex = 62;
            this.lbl_customer.Text = "발주처";
            this.lbl_customer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_biz
            // 
            this.lbl_biz.BackColor = System.Drawing.Color.Silver;
            this.lbl_biz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_biz.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_biz.Location = new System.Drawing.Point(12, 70);
            this.lbl_biz.Name = "lbl_biz";
            this.lbl_biz.Size = new System.Drawing.Size(230, 20);
            this.lbl_biz.TabIndex = 59;
            this.lbl_biz.Text = "사업 정보";
            this.lbl_biz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_rpt
            // 
            this.lbl_rpt.BackColor = System.Drawing.Color.Silver;
            this.lbl_rpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_rpt.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_rpt.Location = new System.Drawing.Point(249, 13);
            this.lbl_rpt.Name = "lbl_rpt";
            this.lbl_rpt.Size = new System.Drawing.Size(508, 20);
            this.lbl_rpt.TabIndex = 64;
            this.lbl_rpt.Text = "보고서 정보";
            this.lbl_rpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.Silver;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label46.Location = new System.Drawing.Point(12, 173);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(745, 20);
            this.label46.TabIndex = 83;
            this.label46.Text = "관로 정보";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnHelper
            // 
            this.btnHelper.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.btnHelper.Location = new System.Drawing.Point(12, 42);
            this.btnHelper.Name = "btnHelper";
            this.btnHelper.Size = new System.Drawing.Size(114, 24);
            this.btnHelper.TabIndex = 51;
            this.btnHelper.Text = "   도움말";
            this.btnHelper.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHelper.UseVisualStyleBackColor = true;
            this.btnHelper.Click += new System.EventHandler(this.btnHelper_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Sienna;
            this.btnAdd.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = global::ElmeLix.Properties.Resources.ico_newdata;
            this.btnAdd.Location = new System.Drawing.Point(12, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(114, 28);
            this.btnAdd.TabIndex = 50;
            this.btnAdd.Text = " 보고서 추가";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.BackColor = System.Drawing.Color.Brown;
            this.btnCapture.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCapture.ForeColor = System.Drawing.Color.White;
            this.btnCapture.Image = global::ElmeLix.Properties.Resources.avi_capture;
            this.btnCapture.Location = new System.Drawing.Point(11, 501);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(206, 28);
            this.btnCapture.TabIndex = 53;
            this.btnCapture.Text = "     이상정보 캡쳐";
            this.btnCapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCapture.UseVisualStyleBackColor = false;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // pbxCap
            // 
            this.pbxCap.BackColor = System.Drawing.Color.Black;
            this.pbxCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxCap.Location = new System.Drawing.Point(12, 346);
            this.pbxCap.Name = "pbxCap";
            this.pbxCap.Size = new System.Drawing.Size(205, 146);
            this.pbxCap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxCap.TabIndex = 0;
            this.pbxCap.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClose.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.btnClose.Location = new System.Drawing.Point(181, 51);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 24);
            this.btnClose.TabIndex = 52;
            this.btnClose.Text = " 창닫기";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Sienna;
            this.btnSave.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Image = global::ElmeLix.Properties.Resources.ico_savedata;
            this.btnSave.Location = new System.Drawing.Point(128, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(114, 28);
            this.btnSave.TabIndex = 49;
            this.btnSave.Text = "저장 및 닫기";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbl_pipetype
            // 
            this.lbl_pipetype.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_pipetype.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pipetype.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_pipetype.Location = new System.Drawing.Point(249, 146);
            this.lbl_pipetype.Name = "lbl_pipetype";
            this.lbl_pipetype.Size = new System.Drawing.Size(63, 20);
            this.lbl_pipetype.TabIndex = 79;
            this.lbl_pipetype.Text = "관종";
            this.lbl_pipetype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pipestandard
            // 
            this.lbl_pipestandard.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_pipestandard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pipestandard.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_pipestandard.Location = new System.Drawing.Point(440, 146);
            this.lbl_pipestandard.Name = "lbl_pipestandard";
            this.lbl_pipestandard.Size = new System.Drawing.Size(54, 20);
            this.lbl_pipestandard.TabIndex = 80;
            this.lbl_pipestandard.Text = "규격";
            this.lbl_pipestandard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbo형태
            // 
            this.cbo형태.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo형태.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo형태.FormattingEnabled = true;
            this.cbo형태.Location = new System.Drawing.Point(627, 146);
            this.cbo형태.Name = "cbo형태";
            this.cbo형태.Size = new System.Drawing.Size(130, 20);
            this.cbo형태.TabIndex = 16;
            // 
            // lbl_pipeshape
            // 
            this.lbl_pipeshape.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_pipeshape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_pipeshape.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_pipeshape.Location = new System.Drawing.Point(573, 146);
            this.lbl_pipeshape.Name = "lbl_pipeshape";
            this.lbl_pipeshape.Size = new System.Drawing.Size(56, 20);
            this.lbl_pipeshape.TabIndex = 81;
            this.lbl_pipeshape.Text = "형태";
            this.lbl_pipeshape.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_drainsystem
            // 
            this.lbl_drainsystem.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_drainsystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_drainsystem.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_drainsystem.Location = new System.Drawing.Point(636, 127);
            this.lbl_drainsystem.Name = "lbl_drainsystem";
            this.lbl_drainsystem.Size = new System.Drawing.Size(56, 20);
            this.lbl_drainsystem.TabIndex = 82;
            this.lbl_drainsystem.Text = "배수체계";
            this.lbl_drainsystem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbo배수체계
            // 
            this.cbo배수체계.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo배수체계.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo배수체계.FormattingEnabled = true;
            this.cbo배수체계.Location = new System.Drawing.Point(691, 127);
            this.cbo배수체계.Name = "cbo배수체계";
            this.cbo배수체계.Size = new System.Drawing.Size(66, 20);
            this.cbo배수체계.TabIndex = 17;
            // 
            // btnViewSample
            // 
            this.btnViewSample.Image = global::ElmeLix.Properties.Resources.ico_doc;
            this.btnViewSample.Location = new System.Drawing.Point(128, 42);
            this.btnViewSample.Name = "btnViewSample";
            this.btnViewSample.Size = new System.Drawing.Size(114, 24);
            this.btnViewSample.TabIndex = 109;
            this.btnViewSample.Text = " 작성 예제";
            this.btnViewSample.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnViewSample.UseVisualStyleBackColor = true;
            this.btnViewSample.Click += new System.EventHandler(this.btnViewSample_Click);
            // 
            // cbo시도
            // 
            this.cbo시도.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo시도.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo시도.FormattingEnabled = true;
            this.cbo시도.Location = new System.Drawing.Point(311, 108);
            this.cbo시도.Name = "cbo시도";
            this.cbo시도.Size = new System.Drawing.Size(112, 20);
            this.cbo시도.TabIndex = 111;
            this.cbo시도.SelectedIndexChanged += new System.EventHandler(this.cbo시군구_SelectedIndexChanged);
            // 
            // cbo구군
            // 
            this.cbo구군.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo구군.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo구군.FormattingEnabled = true;
            this.cbo구군.Location = new System.Drawing.Point(477, 108);
            this.cbo구군.Name = "cbo구군";
            this.cbo구군.Size = new System.Drawing.Size(112, 20);
            this.cbo구군.TabIndex = 116;
            this.cbo구군.SelectedIndexChanged += new System.EventHandler(this.cbo읍면동리_SelectedIndexChanged);
            // 
            // cbo동
            // 
            this.cbo동.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo동.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo동.FormattingEnabled = true;
            this.cbo동.Location = new System.Drawing.Point(643, 108);
            this.cbo동.Name = "cbo동";
            this.cbo동.Size = new System.Drawing.Size(114, 20);
            this.cbo동.TabIndex = 113;
            this.cbo동.SelectedIndexChanged += new System.EventHandler(this.cbo비고_SelectedIndexChanged);
            // 
            // cbo관종
            // 
            this.cbo관종.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo관종.FormattingEnabled = true;
            this.cbo관종.Location = new System.Drawing.Point(312, 146);
            this.cbo관종.Name = "cbo관종";
            this.cbo관종.Size = new System.Drawing.Size(128, 20);
            this.cbo관종.TabIndex = 114;
            // 
            // cbo규격
            // 
            this.cbo규격.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo규격.FormattingEnabled = true;
            this.cbo규격.Location = new System.Drawing.Point(494, 146);
            this.cbo규격.Name = "cbo규격";
            this.cbo규격.Size = new System.Drawing.Size(79, 20);
            this.cbo규격.TabIndex = 115;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(432, 276);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(325, 20);
            this.label1.TabIndex = 117;
            this.label1.Text = "미주행사유에 대한 설명";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(432, 314);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 118;
            this.label2.Text = "비고";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_gradient
            // 
            this.lbl_gradient.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_gradient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_gradient.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_gradient.Location = new System.Drawing.Point(610, 249);
            this.lbl_gradient.Name = "lbl_gradient";
            this.lbl_gradient.Size = new System.Drawing.Size(147, 20);
            this.lbl_gradient.TabIndex = 99;
            this.lbl_gradient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboPKColNameRpt
            // 
            this.cboPKColNameRpt.BackColor = System.Drawing.Color.LightYellow;
            this.cboPKColNameRpt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboPKColNameRpt.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboPKColNameRpt.FormattingEnabled = true;
            this.cboPKColNameRpt.ItemHeight = 14;
            this.cboPKColNameRpt.Location = new System.Drawing.Point(311, 32);
            this.cboPKColNameRpt.MaxColCnt = 7;
            this.cboPKColNameRpt.MaxDropDownItems = 10;
            this.cboPKColNameRpt.Name = "cboPKColNameRpt";
            this.cboPKColNameRpt.Size = new System.Drawing.Size(188, 20);
            this.cboPKColNameRpt.TabIndex = 0;
            this.cboPKColNameRpt.SelectionChangeCommitted += new System.EventHandler(this.cbo보고서번호_SelectionChangeCommitted);
            // 
            // txt맨홀EL
            // 
            this.txt맨홀EL.AllowNegative = true;
            this.txt맨홀EL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt맨홀EL.DigitsInGroup = 0;
            this.txt맨홀EL.Flags = 0;
            this.txt맨홀EL.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt맨홀EL.Location = new System.Drawing.Point(416, 211);
            this.txt맨홀EL.MaxDecimalPlaces = 2;
            this.txt맨홀EL.MaxWholeDigits = 10;
            this.txt맨홀EL.Name = "txt맨홀EL";
            this.txt맨홀EL.Prefix = "";
            this.txt맨홀EL.RangeMax = 100000D;
            this.txt맨홀EL.RangeMin = -100000D;
            this.txt맨홀EL.Single = 0F;
            this.txt맨홀EL.Size = new System.Drawing.Size(70, 20);
            this.txt맨홀EL.TabIndex = 21;
            this.txt맨홀EL.Text = "0";
            this.txt맨홀EL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_lessrundistance
            // 
            this.txt_lessrundistance.AllowNegative = true;
            this.txt_lessrundistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_lessrundistance.DigitsInGroup = 0;
            this.txt_lessrundistance.Flags = 0;
            this.txt_lessrundistance.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_lessrundistance.Location = new System.Drawing.Point(527, 249);
            this.txt_lessrundistance.MaxDecimalPlaces = 2;
            this.txt_lessrundistance.MaxWholeDigits = 10;
            this.txt_lessrundistance.Name = "txt_lessrundistance";
            this.txt_lessrundistance.Prefix = "";
            this.txt_lessrundistance.RangeMax = 100000D;
            this.txt_lessrundistance.RangeMin = -100000D;
            this.txt_lessrundistance.Single = 0F;
            this.txt_lessrundistance.Size = new System.Drawing.Size(84, 20);
            this.txt_lessrundistance.TabIndex = 37;
            this.txt_lessrundistance.Text = "0";
            this.txt_lessrundistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt총주행거리
            // 
            this.txt총주행거리.AllowNegative = true;
            this.txt총주행거리.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt총주행거리.DigitsInGroup = 0;
            this.txt총주행거리.Flags = 0;
            this.txt총주행거리.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt총주행거리.Location = new System.Drawing.Point(227, 249);
            this.txt총주행거리.MaxDecimalPlaces = 2;
            this.txt총주행거리.MaxWholeDigits = 10;
            this.txt총주행거리.Name = "txt총주행거리";
            this.txt총주행거리.Prefix = "";
            this.txt총주행거리.RangeMax = 100000D;
            this.txt총주행거리.RangeMin = -100000D;
            this.txt총주행거리.Single = 0F;
            this.txt총주행거리.Size = new System.Drawing.Size(84, 20);
            this.txt총주행거리.TabIndex = 35;
            this.txt총주행거리.Text = "0";
            this.txt총주행거리.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt총주행거리.Leave += new System.EventHandler(this.txt총주행거리_Leave);
            // 
            // txt연장
            // 
            this.txt연장.AllowNegative = true;
            this.txt연장.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt연장.DigitsInGroup = 0;
            this.txt연장.Flags = 0;
            this.txt연장.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt연장.Location = new System.Drawing.Point(77, 249);
            this.txt연장.MaxDecimalPlaces = 2;
            this.txt연장.MaxWholeDigits = 10;
            this.txt연장.Name = "txt연장";
            this.txt연장.Prefix = "";
            this.txt연장.RangeMax = 100000D;
            this.txt연장.RangeMin = -100000D;
            this.txt연장.Single = 0F;
            this.txt연장.Size = new System.Drawing.Size(84, 20);
            this.txt연장.TabIndex = 34;
            this.txt연장.Text = "0";
            this.txt연장.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt연장.Leave += new System.EventHandler(this.txt연장_Leave);
            // 
            // txt미주행발생지점2
            // 
            this.txt미주행발생지점2.AllowNegative = true;
            this.txt미주행발생지점2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt미주행발생지점2.DigitsInGroup = 0;
            this.txt미주행발생지점2.Flags = 0;
            this.txt미주행발생지점2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt미주행발생지점2.Location = new System.Drawing.Point(266, 314);
            this.txt미주행발생지점2.MaxDecimalPlaces = 2;
            this.txt미주행발생지점2.MaxWholeDigits = 10;
            this.txt미주행발생지점2.Name = "txt미주행발생지점2";
            this.txt미주행발생지점2.Prefix = "";
            this.txt미주행발생지점2.RangeMax = 100000D;
            this.txt미주행발생지점2.RangeMin = -100000D;
            this.txt미주행발생지점2.Single = 0F;
            this.txt미주행발생지점2.Size = new System.Drawing.Size(70, 20);
            this.txt미주행발생지점2.TabIndex = 44;
            this.txt미주행발생지점2.Text = "0";
            this.txt미주행발생지점2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt미주행발생지점
            // 
            this.txt미주행발생지점.AllowNegative = true;
            this.txt미주행발생지점.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt미주행발생지점.DigitsInGroup = 0;
            this.txt미주행발생지점.Flags = 0;
            this.txt미주행발생지점.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt미주행발생지점.Location = new System.Drawing.Point(266, 295);
            this.txt미주행발생지점.MaxDecimalPlaces = 2;
            this.txt미주행발생지점.MaxWholeDigits = 10;
            this.txt미주행발생지점.Name = "txt미주행발생지점";
            this.txt미주행발생지점.Prefix = "";
            this.txt미주행발생지점.RangeMax = 100000D;
            this.txt미주행발생지점.RangeMin = -100000D;
            this.txt미주행발생지점.Single = 0F;
            this.txt미주행발생지점.Size = new System.Drawing.Size(70, 20);
            this.txt미주행발생지점.TabIndex = 40;
            this.txt미주행발생지점.Text = "0";
            this.txt미주행발생지점.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt맨홀깊이2
            // 
            this.txt맨홀깊이2.AllowNegative = true;
            this.txt맨홀깊이2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt맨홀깊이2.DigitsInGroup = 0;
            this.txt맨홀깊이2.Flags = 0;
            this.txt맨홀깊이2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt맨홀깊이2.Location = new System.Drawing.Point(554, 230);
            this.txt맨홀깊이2.MaxDecimalPlaces = 2;
            this.txt맨홀깊이2.MaxWholeDigits = 10;
            this.txt맨홀깊이2.Name = "txt맨홀깊이2";
            this.txt맨홀깊이2.Prefix = "";
            this.txt맨홀깊이2.RangeMax = 100000D;
            this.txt맨홀깊이2.RangeMin = -100000D;
            this.txt맨홀깊이2.Single = 0F;
            this.txt맨홀깊이2.Size = new System.Drawing.Size(70, 20);
            this.txt맨홀깊이2.TabIndex = 31;
            this.txt맨홀깊이2.Text = "0";
            this.txt맨홀깊이2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt맨홀관저고2
            // 
            this.txt맨홀관저고2.AllowNegative = true;
            this.txt맨홀관저고2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt맨홀관저고2.DigitsInGroup = 0;
            this.txt맨홀관저고2.Flags = 0;
            this.txt맨홀관저고2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt맨홀관저고2.Location = new System.Drawing.Point(485, 230);
            this.txt맨홀관저고2.MaxDecimalPlaces = 2;
            this.txt맨홀관저고2.MaxWholeDigits = 10;
            this.txt맨홀관저고2.Name = "txt맨홀관저고2";
            this.txt맨홀관저고2.Prefix = "";
            this.txt맨홀관저고2.RangeMax = 100000D;
            this.txt맨홀관저고2.RangeMin = -100000D;
            this.txt맨홀관저고2.Single = 0F;
            this.txt맨홀관저고2.Size = new System.Drawing.Size(70, 20);
            this.txt맨홀관저고2.TabIndex = 30;
            this.txt맨홀관저고2.Text = "0";
            this.txt맨홀관저고2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt맨홀EL2
            // 
            this.txt맨홀EL2.AllowNegative = true;
            this.txt맨홀EL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt맨홀EL2.DigitsInGroup = 0;
            this.txt맨홀EL2.Flags = 0;
            this.txt맨홀EL2.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt맨홀EL2.Location = new System.Drawing.Point(416, 230);
            this.txt맨홀EL2.MaxDecimalPlaces = 2;
            this.txt맨홀EL2.MaxWholeDigits = 10;
            this.txt맨홀EL2.Name = "txt맨홀EL2";
            this.txt맨홀EL2.Prefix = "";
            this.txt맨홀EL2.RangeMax = 100000D;
            this.txt맨홀EL2.RangeMin = -100000D;
            this.txt맨홀EL2.Single = 0F;
            this.txt맨홀EL2.Size = new System.Drawing.Size(70, 20);
            this.txt맨홀EL2.TabIndex = 29;
            this.txt맨홀EL2.Text = "0";
            this.txt맨홀EL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt맨홀깊이
            // 
            this.txt맨홀깊이.AllowNegative = true;
            this.txt맨홀깊이.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt맨홀깊이.DigitsInGroup = 0;
            this.txt맨홀깊이.Flags = 0;
            this.txt맨홀깊이.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt맨홀깊이.Location = new System.Drawing.Point(554, 211);
            this.txt맨홀깊이.MaxDecimalPlaces = 2;
            this.txt맨홀깊이.MaxWholeDigits = 10;
            this.txt맨홀깊이.Name = "txt맨홀깊이";
            this.txt맨홀깊이.Prefix = "";
            this.txt맨홀깊이.RangeMax = 100000D;
            this.txt맨홀깊이.RangeMin = -100000D;
            this.txt맨홀깊이.Single = 0F;
            this.txt맨홀깊이.Size = new System.Drawing.Size(70, 20);
            this.txt맨홀깊이.TabIndex = 23;
            this.txt맨홀깊이.Text = "0";
            this.txt맨홀깊이.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt맨홀관저고
            // 
            this.txt맨홀관저고.AllowNegative = true;
            this.txt맨홀관저고.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt맨홀관저고.DigitsInGroup = 0;
            this.txt맨홀관저고.Flags = 0;
            this.txt맨홀관저고.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt맨홀관저고.Location = new System.Drawing.Point(485, 211);
            this.txt맨홀관저고.MaxDecimalPlaces = 2;
            this.txt맨홀관저고.MaxWholeDigits = 10;
            this.txt맨홀관저고.Name = "txt맨홀관저고";
            this.txt맨홀관저고.Prefix = "";
            this.txt맨홀관저고.RangeMax = 100000D;
            this.txt맨홀관저고.RangeMin = -100000D;
            this.txt맨홀관저고.Single = 0F;
            this.txt맨홀관저고.Size = new System.Drawing.Size(70, 20);
            this.txt맨홀관저고.TabIndex = 22;
            this.txt맨홀관저고.Text = "0";
            this.txt맨홀관저고.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FrmRptDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(769, 539);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbo규격);
            this.Controls.Add(this.cbo관종);
            this.Controls.Add(this.cbo동);
            this.Controls.Add(this.cbo구군);
            this.Controls.Add(this.cbo시도);
            this.Controls.Add(this.btnViewSample);
            this.Controls.Add(this.cbo배수체계);
            this.Controls.Add(this.lbl_drainsystem);
            this.Controls.Add(this.cbo형태);
            this.Controls.Add(this.lbl_pipeshape);
            this.Controls.Add(this.lbl_pipestandard);
            this.Controls.Add(this.lbl_pipetype);
            this.Controls.Add(this.btnHelper);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.lbl_rpt);
            this.Controls.Add(this.lbl_biz);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.pbxCap);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txt사업명);
            this.Controls.Add(this.lbl_PKColNameRpt);
            this.Controls.Add(this.lbl_bizname);
            this.Controls.Add(this.cbo조사목적);
            this.Controls.Add(this.txtPKColNameBiz);
            this.Controls.Add(this.lbl_workdistrict);
            this.Controls.Add(this.txt_bizperiod);
            this.Controls.Add(this.txt도엽번호);
            this.Controls.Add(this.lbl_PKColNameBiz);
            this.Controls.Add(this.lbl_bizperiod);
            this.Controls.Add(this.txt배수구역);
            this.Controls.Add(this.txt발주처);
            this.Controls.Add(this.lbl_surveydate);
            this.Controls.Add(this.lbl_customer);
            this.Controls.Add(this.lbl_mapnum);
            this.Controls.Add(this.lbl_draindistrict);
            this.Controls.Add(this.dtp조사일자);
            this.Controls.Add(this.txt시공자);
            this.Controls.Add(this.lbl_draindivision);
            this.Controls.Add(this.txt관로번호);
            this.Controls.Add(this.txt_lessrundistance);
            this.Controls.Add(this.lbl_surveyor);
            this.Controls.Add(this.txt처리구역);
            this.Controls.Add(this.txt배수분구);
            this.Controls.Add(this.lbl_pipenum);
            this.Controls.Add(this.txt총주행거리);
            this.Controls.Add(this.txt조사자);
            this.Controls.Add(this.lbl_drainmethod);
            this.Controls.Add(this.lbl_builder);
            this.Controls.Add(this.lbl_surveyobject);
            this.Controls.Add(this.cbo배수방식);
            this.Controls.Add(this.txt연장);
            this.Controls.Add(this.lbl_sigungu);
            this.Controls.Add(this.txt미주행발생지점2);
            this.Controls.Add(this.lbl_dongli);
            this.Controls.Add(this.txt미주행발생지점);
            this.Controls.Add(this.txt지번);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbl_areacode);
            this.Controls.Add(this.txt맨홀깊이2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txt맨홀관저고2);
            this.Controls.Add(this.lbl_holedir);
            this.Controls.Add(this.txt맨홀EL2);
            this.Controls.Add(this.lbl_lesshole);
            this.Controls.Add(this.txt맨홀깊이);
            this.Controls.Add(this.txt_startendlesshole);
            this.Controls.Add(this.txt맨홀관저고);
            this.Controls.Add(this.lbl_lessrunpos);
            this.Controls.Add(this.txt맨홀EL);
            this.Controls.Add(this.lbl_remark);
            this.Controls.Add(this.txt_runthewhole);
            this.Controls.Add(this.lbl_lessrunreason);
            this.Controls.Add(this.cbo미주행사유2);
            this.Controls.Add(this.lbl_endstartlesshole);
            this.Controls.Add(this.lbl_starthole);
            this.Controls.Add(this.lbl_endhole);
            this.Controls.Add(this.lbl_startendlesshole);
            this.Controls.Add(this.lbl_holenum);
            this.Controls.Add(this.txt맨홀번호2);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.cbo미주행사유);
            this.Controls.Add(this.lbl_holetype);
            this.Controls.Add(this.cbo맨홀형태2);
            this.Controls.Add(this.lbl_holecap);
            this.Controls.Add(this.txt미주행비고);
            this.Controls.Add(this.lbl_holeel);
            this.Controls.Add(this.cbo맨홀뚜껑2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_endstartlesshole);
            this.Controls.Add(this.lbl_holeheight);
            this.Controls.Add(this.txt미주행비고2);
            this.Controls.Add(this.lbl_holedepth);
            this.Controls.Add(this.cbo맨홀인버트2);
            this.Controls.Add(this.lbl_gradient);
            this.Controls.Add(this.lbl_holeinvert);
            this.Controls.Add(this.cbo맨홀유향2);
            this.Controls.Add(this.lbl_cdnum);
            this.Controls.Add(this.lbl_lessrundistance);
            this.Controls.Add(this.txt맨홀번호);
            this.Controls.Add(this.cbo맨홀유향);
            this.Controls.Add(this.txt나머지주소);
            this.Controls.Add(this.cbo맨홀인버트);
            this.Controls.Add(this.cbo맨홀형태);
            this.Controls.Add(this.lbl_runthewhole);
            this.Controls.Add(this.lbl_totaldistance);
            this.Controls.Add(this.lbl_rundistance);
            this.Controls.Add(this.cbo맨홀뚜껑);
            this.Controls.Add(this.cboPKColNameRpt);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmRptDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "보고서 정보";
            this.Load += new System.EventHandler(this.FrmRptDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxCap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
