using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.GUI;
using fenriza.daolib.core;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The grid and the dialogs around it on a copy of the project template, bound as FrmWork binds its grids:
    /// the program's Constant.Provider/DataSource point at the copy, so the grids' autosave writes into it.
    /// </summary>
    [Collection("Project database")]
    public class GridTests : IDisposable
    {
        private const string Provider = ProjectFile.Provider;
        private readonly ProjectFile m_project = new ProjectFile();

        public GridTests()
        {
            m_project.Open();
            XmlData.Instance.LoadXml();
        }

        public void Dispose()
        {
            m_project.Dispose();
        }

        private OleGate Gate
        {
            get { return m_project.Gate; }
        }

        /// <summary>
        /// The defect grid as FrmWork.InitDgvDefect builds it and BindDgvDefect fills it: a cell edited in the grid is
        /// in the file once the row is left (autosave, OnRowChanged → OleGate.SaveDataRow), and the 등급 and 주행방향
        /// columns are combos listing their code tables.
        /// </summary>
        [Fact]
        public void DefectGridSavesAnEditedRowAndListsCodesInItsCombos()
        {
            m_project.AddBiz("B1", "하수관거 정비", "서울시");
            m_project.AddReport("B1", "R1", "합류", 50f, 42.5f);
            DataTable defect = Gate.ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], "WHERE 보고서번호='R1'", DBHelper.PKColPosDefect, "R1");
            foreach (object[] v in new object[][] { new object[] { "D1", 1.5, "A" }, new object[] { "D2", 7.0, "B" } })
            {
                DataRow d = defect.NewRow();
                d["이상번호"] = v[0];
                d["거리"] = v[1];
                d["등급"] = v[2];
                defect.Rows.Add(d);
            }
            Gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], "WHERE 보고서번호='R1'", defect);

            using (Form host = new Form())
            {
                XDataGrid grid = new XDataGrid("이상정보", DBHelper.dicColsString["이상정보"], "", 1, "", false, true, true, XDataGrid.DataSourceType.OLE);
                grid.AddUserControlColumns();
                grid.ChangeToLinkColumn(9, null);
                grid.SetColVisible(1, false);
                grid.SetColReadOnly(5, true);
                grid.SetColReadOnly(6, true);
                grid.SetColFill(7);
                host.Controls.Add(grid);
                host.Show();

                string where = "WHERE 보고서번호='R1' ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC";
                grid.DataSource = Gate.ExecuteQueryTable(grid.TableName, grid.ColumnNames, where, grid.PKColumnPos, "R1").DefaultView;
                grid.FKCode = "R1";

                foreach (string sCombo in new[] { "등급", "주행방향" })
                {
                    DataGridViewComboBoxColumn col = Assert.IsType<DataGridViewComboBoxColumn>(grid.Columns[sCombo]);
                    Assert.Same(XmlData.Instance.ExecuteQueryTable(sCombo), col.DataSource);
                    Assert.Equal(sCombo, col.ValueMember);
                }
                Assert.Equal("C", ((DataTable)((DataGridViewComboBoxColumn)grid.Columns["등급"]).DataSource).Rows[2]["등급"]);

                // the user types into 비고 and picks 등급 C of the first defect, then moves to the second row
                grid.CurrentCell = grid["비고", 0];
                grid.BeginEdit(false);
                grid.EditingControl.Text = "이음부 누수";
                grid.EndEdit();
                grid.CurrentCell = grid["등급", 0];
                grid.BeginEdit(false);
                ((ComboBox)grid.EditingControl).SelectedIndex = 2;
                grid.EndEdit();
                Assert.Equal(0, Gate.GetDataCount("이상정보", "WHERE 등급='C'"));     // not yet: the row is still being edited
                grid.CurrentCell = grid["비고", 1];

                string sSource = m_project.FileName.Replace('/', '\\');
                Assert.Equal("이음부 누수", OleMgr.Instance.GetColumnValue(Provider, sSource, "이상정보", "비고", "이상번호='D1'"));
                Assert.Equal("C", OleMgr.Instance.GetColumnValue(Provider, sSource, "이상정보", "등급", "이상번호='D1'"));
                Assert.Equal("B", OleMgr.Instance.GetColumnValue(Provider, sSource, "이상정보", "등급", "이상번호='D2'"));
            }
        }

        /// <summary>
        /// FrmPreview as XDataGrid.ShowPopupImage opens it: with the line tool chosen, a drag on the picture draws
        /// a line from the press point to the release point in the pen colour, and the preview reports Modified.
        /// </summary>
        [Fact]
        public void PreviewDrawsALineAndReportsModified()
        {
            Bitmap bmp = new Bitmap(352, 240);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);

            using (FrmPreview preview = new FrmPreview(true))
            {
                preview.ImageSource = bmp;
                preview.Show();
                Assert.False(preview.Modified);

                Ctl<Button>(preview, "btnDrawRectangle").PerformClick();
                Ctl<Button>(preview, "btnDrawLine").PerformClick();
                PictureBox pbx = Ctl<PictureBox>(preview, "pbxImage");
                foreach (object[] ev in new object[][] { new object[] { "OnMouseDown", 20, 20 }, new object[] { "OnMouseMove", 70, 70 },
                    new object[] { "OnMouseUp", 120, 120 } })
                {
                    typeof(System.Windows.Forms.Control).GetMethod((string)ev[0], BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(pbx, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)ev[1], (int)ev[2], 0) });
                }

                Assert.True(preview.Modified);
                Bitmap shown = (Bitmap)preview.ImageSource;
                Assert.Equal(Color.Aqua.ToArgb(), shown.GetPixel(70, 70).ToArgb());    // on the diagonal: a line, not a rectangle
                Assert.Equal(Color.White.ToArgb(), shown.GetPixel(120, 20).ToArgb());
            }
        }

        /// <summary>
        /// FrmBizDetails in Add mode on the table of a 사업정보 grid: OK with no code shows a message and adds
        /// nothing; with a code it adds the row, which the grid's autosave writes into the file.
        /// </summary>
        [Fact]
        public void BizDetailsAddsARowAndRefusesAnEmptyCode()
        {
            using (Form host = new Form())
            {
                XDataGrid grid = new XDataGrid("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "", false, true, true, XDataGrid.DataSourceType.OLE);
                grid.AddUserControlColumns();
                host.Controls.Add(grid);
                host.Show();
                grid.DataSource = Gate.ExecuteQueryTable(grid.TableName, grid.ColumnNames, "", grid.PKColumnPos, "").DefaultView;
                DataTable dt = ((DataView)grid.DataSource).Table;

                using (FrmBizDetails frm = new FrmBizDetails(dt))
                {
                    frm.formMode = FormMode.Add;
                    frm.Show();
                    Assert.Equal("사업정보 추가", frm.Text);

                    string sMessage = null;
                    Timer timer = new Timer();
                    timer.Interval = 100;
                    timer.Tick += delegate
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box == null) return;
                        timer.Stop();
                        sMessage = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    };
                    timer.Start();
                    Ctl<Button>(frm, "btnOK").PerformClick();
                    timer.Dispose();
                    Assert.Equal("확인: 비어 있는 항목이 있습니다.", sMessage);
                    Assert.Equal(0, dt.Rows.Count);
                    Assert.False(frm.IsDisposed);

                    Ctl<TextBox>(frm, "txtPKColNameBiz").Text = " B7 ";
                    Ctl<TextBox>(frm, "txt사업명").Text = "우수관 조사";
                    Ctl<DateTimePicker>(frm, "dtp사업시작일").Value = new DateTime(2024, 5, 2);
                    Ctl<Button>(frm, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }

                // Enter in the code box, so that focus never leaves it, with a code that exists: refused.
                using (FrmBizDetails frm = new FrmBizDetails(dt))
                using (DialogAnswerer dialogs = new DialogAnswerer())
                {
                    frm.formMode = FormMode.Add;
                    frm.Show();
                    Ctl<TextBox>(frm, "txtPKColNameBiz").Text = "B7";
                    typeof(FrmBizDetails).GetMethod("FrmBizDetails_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frm, new object[] { frm, new KeyPressEventArgs('\r') });
                    Assert.Equal(new[] { "동일한 사업코드가 존재합니다." }, dialogs.Seen);
                }
                Assert.Equal(1, dt.Rows.Count);
                DataRow saved = Gate.ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "WHERE 사업코드='B7'", DBHelper.PKColPosBiz, "").Rows[0];
                Assert.Equal("우수관 조사", saved["사업명"]);
                Assert.Equal(new DateTime(2024, 5, 2), saved["사업시작일"]);
            }
        }
    }
}
