using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The defect jobs as a user runs them from the main window: a copy of the project template holds business
    /// B1 with report R1; FrmWork (an MDI child of FrmMain, as FrmBiz opens it) shows R1's defects, and the capture
    /// window, the preview and the file dialogs are answered from a timer. The capture buttons need a session, so
    /// the tests that press them log in through the stand-in server.
    /// </summary>
    [Collection("Project database")]
    public class DefectJobTests : IDisposable
    {
        private readonly DefectProject m_project = new DefectProject();

        public void Dispose()
        {
            m_project.Dispose();
        }

        /// <summary>
        /// J34, J39, J45: 이상정보캡쳐 on FrmWork opens FrmDefect for the selected report; 이미지 캡쳐 takes two image
        /// files from the file dialog and adds one defect each (352×240 JPEG, time 00:00:00, the defaults), which
        /// FrmWork's grid writes into the project file; the dialog's folder is kept as Document/ImgPath; 저장하기
        /// then saves the grid again without doubling the rows.
        /// </summary>
        [Fact]
        public void CaptureWindowAddsDefectsFromImageFiles()
        {
            string a = m_project.Image("a.jpg", 640, 480), b = m_project.Image("b.bmp", 320, 200);
            using (FrmMain main = m_project.LoggedInMain())
            using (DefectDialogs dialogs = new DefectDialogs())
            {
                FrmWork work = m_project.OpenWork(main);
                dialogs.OnForm = f =>
                {
                    if (f is FrmDefect)
                    {
                        Assert.Equal("R1", Find<ToolStripTextBox>(f, "txtCategory1").Text);
                        Find<Button>(f, "btnImgCapture").PerformClick();
                        Find<ToolStripButton>(f, "tsbSave").PerformClick();
                        Find<Button>(f, "btnExit").PerformClick();
                    }
                    else
                        DefectDialogs.AnswerFileDialog(f, "\"" + a + "\" \"" + b + "\"");
                };
                Find<ToolStripButton>(work, "tsbUpdate2").PerformClick();
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                work.Close();
            }

            DataTable rows = m_project.Defects("R1");
            Assert.Equal(2, rows.Rows.Count);
            foreach (DataRow r in rows.Rows)
            {
                Assert.Equal(new object[] { "R1", "순주행(시작->끝)", "B", "기타", "없음", "00:00:00" },
                    new object[] { r["보고서번호"], r["주행방향"], r["등급"], r["이상항목"], r["사분면"], r["이상그림위치"] });
                using (Image img = Image.FromStream(new MemoryStream((byte[])r["이상그림"])))
                {
                    Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                    Assert.Equal(new Size(352, 240), img.Size);
                }
            }
            Assert.Equal(m_project.ImgDir, XmlData.Instance.GetConfigString("Document", "ImgPath"));
        }

        /// <summary>
        /// J40: capture files dropped from the file manager (DataFormats.FileDrop) onto the defect grid of FrmWork,
        /// of FrmRptDetails (보고서조회및수정) and of FrmDefect become defects; the time comes from a capture file name
        /// (video_HHMMSS) or is 00:00:00; a file that is no BMP/JPG/GIF is passed over.
        /// </summary>
        [Fact]
        public void DefectGridsTakeDroppedCaptureFiles()
        {
            string cap = m_project.Image("관로1_010203.jpg", 352, 240), capBmp = m_project.Image("관로1_000010.bmp", 352, 240);
            string gif = m_project.Image("맨홀.gif", 100, 80), txt = Path.Combine(m_project.ImgDir, "memo.txt");
            File.WriteAllText(txt, "memo");
            using (FrmMain main = m_project.LoggedInMain())
            using (DefectDialogs dialogs = new DefectDialogs())
            {
                FrmWork work = m_project.OpenWork(main);
                Assert.Equal(DragDropEffects.Move, Drop(Find<XDataGrid>(work, "m_dgvDefect"), cap, txt));

                dialogs.OnForm = f =>
                {
                    Drop(Find<XDataGrid>(f, "m_dgvDefect"), f is FrmDefect ? gif : capBmp);
                    if (f is FrmDefect) Find<Button>(f, "btnExit").PerformClick(); else f.Close();
                };
                Find<ToolStripButton>(work, "tsbUpdate2").PerformClick();    // FrmDefect
                Find<ToolStripButton>(work, "tsbUpdate").PerformClick();     // FrmRptDetails
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                work.Close();
            }
            Assert.Equal(new[] { "00:00:00", "00:00:10", "01:02:03" }, m_project.Defects("R1").Rows.Cast<DataRow>().Select(r => (string)r["이상그림위치"]));
        }

        /// <summary>
        /// J43: in each defect grid, 역주행 makes 거리 negative and 순주행 positive; 이상항목 and 등급 set 비고 from the
        /// 구조적내부결함 or 운영적내부결함 table (empty when neither has the pair). FrmWork's grid writes the edit into the
        /// file; FrmDefect gives its next capture the direction last chosen.
        /// </summary>
        [Fact]
        public void DefectEditsSetDistanceSignAndRemark()
        {
            m_project.Image("관로1_000005.jpg", 352, 240);
            using (FrmMain main = m_project.LoggedInMain())
            using (DefectDialogs dialogs = new DefectDialogs())
            {
                FrmWork work = m_project.OpenWork(main);
                XDataGrid grid = Find<XDataGrid>(work, "m_dgvDefect");
                Drop(grid, Path.Combine(m_project.ImgDir, "관로1_000005.jpg"));
                Edit(grid, "거리", 3.5f, "주행방향", "역주행(끝->시작)", "이상항목", "균열", "등급", "B");
                Assert.Equal(-3.5f, grid.Rows[0].Cells["거리"].Value);
                Assert.Equal("구조적내부결함(등급점수:20)", grid.Rows[0].Cells["비고"].Value);

                dialogs.OnForm = f =>
                {
                    XDataGrid g = Find<XDataGrid>(f, "m_dgvDefect");
                    if (f is FrmDefect)
                    {
                        Edit(g, "이상항목", "토사퇴적", "등급", "C", "주행방향", "순주행(시작->끝)");
                        Assert.Equal(3.5f, g.Rows[0].Cells["거리"].Value);
                        Assert.Equal("운영적내부결함(등급점수:3)", g.Rows[0].Cells["비고"].Value);
                        Edit(g, "주행방향", "역주행(끝->시작)");
                        Drop(g, m_project.Image("관로1_000009.jpg", 352, 240));
                        Assert.Equal("역주행(끝->시작)", g.Rows[1].Cells["주행방향"].Value);
                        g.CurrentCell = g.Rows[1].Cells["거리"];       // the user goes to the new row, saves and ends
                        Find<ToolStripButton>(f, "tsbSave").PerformClick();
                        Find<Button>(f, "btnExit").PerformClick();
                    }
                    else
                    {
                        Edit(g, "이상항목", "기타");
                        Assert.Equal("", g.Rows[0].Cells["비고"].Value);
                        Edit(g, "이상항목", "파손", "거리", 7f);
                        Assert.Equal(-7f, g.Rows[0].Cells["거리"].Value);
                        Assert.Equal("구조적내부결함(등급점수:15)", g.Rows[0].Cells["비고"].Value);   // 파손, 등급 C from FrmDefect
                        g.CurrentCell = g.Rows[1].Cells["거리"];
                        f.Close();
                    }
                };
                Find<ToolStripButton>(work, "tsbUpdate2").PerformClick();
                Find<ToolStripButton>(work, "tsbUpdate").PerformClick();
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                work.Close();
            }
            DataRow saved = m_project.Defects("R1").Rows[0];
            Assert.Equal(new object[] { -7f, "역주행(끝->시작)", "C", "파손", "구조적내부결함(등급점수:15)" },
                new object[] { saved["거리"], saved["주행방향"], saved["등급"], saved["이상항목"], saved["비고"] });
        }

        /// <summary>
        /// J44: the Delete key on FrmWork's defect grid deletes the selected defect, and autosave deletes it from the
        /// file. (삭제 on the toolbar and the context menu sends the same key through Win32.SendMessage, which Mono
        /// does not deliver.)
        /// </summary>
        [Fact]
        public void DeleteKeyDeletesADefect()
        {
            string cap = m_project.Image("관로1_000005.jpg", 352, 240), cap2 = m_project.Image("관로1_000006.jpg", 352, 240);
            using (FrmMain main = m_project.LoggedInMain())
            using (DefectDialogs dialogs = new DefectDialogs())
            {
                FrmWork work = m_project.OpenWork(main);
                XDataGrid grid = Find<XDataGrid>(work, "m_dgvDefect");
                Drop(grid, cap, cap2);
                grid.CurrentCell = grid.Rows[0].Cells["거리"];
                grid.Rows[0].Selected = true;
                typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                work.Close();
            }
            Assert.Equal(new[] { "00:00:06" }, m_project.Defects("R1").Rows.Cast<DataRow>().Select(r => (string)r["이상그림위치"]));
        }

        /// <summary>
        /// J48, J49: a click on a defect's 이상그림 in FrmWork's grid opens FrmPreview; a line drawn on it, 따로 저장
        /// writes the picture as a JPEG file, and OK puts it back into the defect, which autosave writes into the file.
        /// </summary>
        [Fact]
        public void DefectImageIsDrawnOnSavedAsJpegAndWrittenBack()
        {
            string cap = m_project.Image("관로1_000005.jpg", 352, 240), jpg = Path.Combine(m_project.ImgDir, "out.jpg");
            using (FrmMain main = m_project.LoggedInMain())
            using (DefectDialogs dialogs = new DefectDialogs())
            {
                FrmWork work = m_project.OpenWork(main);
                XDataGrid grid = Find<XDataGrid>(work, "m_dgvDefect");
                Drop(grid, cap);
                dialogs.OnForm = f =>
                {
                    if (f is FrmPreview)
                    {
                        Find<Button>(f, "btnDrawLine").PerformClick();
                        PictureBox pbx = Find<PictureBox>(f, "pbxImage");
                        foreach (string ev in new[] { "OnMouseDown", "OnMouseUp" })
                            typeof(System.Windows.Forms.Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(pbx, new object[] { new MouseEventArgs(MouseButtons.Left, 1, ev == "OnMouseDown" ? 10 : 300, 100, 0) });
                        Find<Button>(f, "btnSave").PerformClick();
                        Find<Button>(f, "btnOK").PerformClick();
                    }
                    else
                        DefectDialogs.AnswerFileDialog(f, jpg);
                };
                int col = grid.Columns["이상그림"].Index;
                Rectangle cell = grid.GetCellDisplayRectangle(col, 0, false);
                typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid,
                    new object[] { new DataGridViewCellMouseEventArgs(col, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0)) });
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                work.Close();
            }
            using (Bitmap saved = (Bitmap)Image.FromStream(new MemoryStream(File.ReadAllBytes(jpg))))
            {
                Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
                Assert.True(saved.GetPixel(150, 100).G > 220);      // the line (Aqua) across the steel-blue picture
            }
            byte[] bytes = (byte[])m_project.Defects("R1").Rows[0]["이상그림"];
            using (Bitmap back = (Bitmap)Image.FromStream(new MemoryStream(bytes)))
            {
                Assert.Equal(ImageFormat.Bmp, back.RawFormat);
                Assert.Equal(Color.Aqua.ToArgb(), back.GetPixel(150, 100).ToArgb());
            }
        }

        /// <summary>
        /// J37, J38 without a video (DirectShow cannot open one here): 영상 캡쳐 needs a session; with one, Space
        /// (the capture key) adds a defect with a blank 352×240 frame at the player position 00:00:00, and 재캡쳐
        /// replaces the picture and time of the selected defect.
        /// </summary>
        [Fact]
        public void VideoCaptureWithoutAVideoTakesABlankFrame()
        {
            string cap = m_project.Image("관로1_000005.jpg", 352, 240);
            using (FrmMain main = m_project.LoggedInMain())
            using (DefectDialogs dialogs = new DefectDialogs())
            {
                FrmWork work = m_project.OpenWork(main);
                dialogs.OnForm = f =>
                {
                    XDataGrid g = Find<XDataGrid>(f, "m_dgvDefect");
                    NetClient.Instance.Dispose();
                    Find<Button>(f, "btnCapture").PerformClick();
                    Assert.Equal(new[] { "서버와의 연결이 끊겼습니다." }, dialogs.Seen);
                    Assert.Equal(0, g.Rows.Count);
                    dialogs.Seen.Clear();

                    m_project.Login();
                    typeof(Form).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(Keys.Space) });
                    Drop(g, cap);
                    g.ClearSelection();
                    g.Rows[1].Selected = true;
                    Find<Button>(f, "btnRecapture").PerformClick();
                    Find<Button>(f, "btnExit").PerformClick();
                };
                Find<ToolStripButton>(work, "tsbUpdate2").PerformClick();
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                work.Close();
            }
            DataTable rows = m_project.Defects("R1");
            Assert.Equal(new[] { "00:00:00", "00:00:00" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["이상그림위치"]));
            foreach (DataRow r in rows.Rows)
                using (Bitmap img = (Bitmap)Image.FromStream(new MemoryStream((byte[])r["이상그림"])))
                {
                    Assert.Equal(new Size(352, 240), img.Size);
                    Assert.True(img.GetPixel(176, 120).B < 60);     // no longer the steel-blue capture
                }
        }

        /// <summary>
        /// J42 up to the video: the link (이상그림위치) of a defect whose report has no video file, in FrmWork's,
        /// FrmRptDetails' and FrmDefect's grid, says the file is missing and offers to pick another; declined,
        /// nothing opens.
        /// </summary>
        [Fact]
        public void DefectLinkWithoutTheVideoOffersAnotherFile()
        {
            string cap = m_project.Image("관로1_000005.jpg", 352, 240);
            string[] expected = { "파일이 존재하지 않습니다.", "폴더위치를 변경하시겠습니까?" };
            using (FrmMain main = m_project.LoggedInMain())
            using (DefectDialogs dialogs = new DefectDialogs())
            {
                FrmWork work = m_project.OpenWork(main);
                XDataGrid grid = Find<XDataGrid>(work, "m_dgvDefect");
                Drop(grid, cap);
                ClickLink(grid);
                Assert.Equal(expected, dialogs.Seen);
                dialogs.OnForm = f =>
                {
                    dialogs.Seen.Clear();
                    ClickLink(Find<XDataGrid>(f, "m_dgvDefect"));
                    Assert.Equal(expected, dialogs.Seen);
                    dialogs.Seen.Clear();
                    if (f is FrmDefect) Find<Button>(f, "btnExit").PerformClick(); else f.Close();
                };
                Find<ToolStripButton>(work, "tsbUpdate2").PerformClick();
                Find<ToolStripButton>(work, "tsbUpdate").PerformClick();
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                Assert.Equal(new[] { "FrmMain", "FrmWork" }, Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).Where(n => n.StartsWith("Frm")).Except(new[] { "FrmNotice" }));
                work.Close();
            }
        }

        private static void ClickLink(XDataGrid grid)
        {
            grid.Rows[0].Selected = true;
            typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid,
                new object[] { new DataGridViewCellMouseEventArgs(9, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        /// <summary>The drop of files on a grid as the file manager makes it; returns the effect DragEnter chose.</summary>
        internal static DragDropEffects Drop(DataGridView grid, params string[] files)
        {
            return Drop(grid, new DataObject(DataFormats.FileDrop, files));
        }

        /// <summary>A drop of data on a grid (DragEnter, then DragDrop); returns the effect DragEnter chose.</summary>
        internal static DragDropEffects Drop(DataGridView grid, IDataObject data)
        {
            DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            foreach (string ev in new[] { "OnDragEnter", "OnDragDrop" })
                typeof(System.Windows.Forms.Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
            return e.Effect;
        }

        // sets cells of the last row as the user does (each raises CellValueChanged)
        private static void Edit(DataGridView grid, params object[] colValues)
        {
            DataGridViewRow row = grid.Rows[0];
            for (int i = 0; i < colValues.Length; i += 2)
                row.Cells[(string)colValues[i]].Value = colValues[i + 1];
        }

        private static T Find<T>(System.Windows.Forms.Control parent, string name) where T : class
        {
            object o = parent.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(parent);
            return (T)o;
        }
    }

    /// <summary>
    /// A copy of the project template as Constant.DataSource with business B1 and report R1, a folder of capture
    /// images, and the Document settings restored afterwards.
    /// </summary>
    internal sealed class DefectProject : IDisposable
    {
        public const string Provider = "Microsoft.ACE.OLEDB.12.0";
        public readonly string File;
        public readonly string ImgDir;
        private readonly string m_sOldProvider = Constant.Provider;
        private readonly string m_sOldDataSource = Constant.DataSource;
        private readonly string m_sOldImgPath, m_sOldAviPath;

        public DefectProject()
        {
            File = Path.Combine(Path.GetTempPath(), "cyvibex_" + Guid.NewGuid().ToString("N") + ".mdb");
            System.IO.File.Copy(Path.Combine(Constant.DBFolder, "cyvibex.mdb.org"), File);
            ImgDir = Path.Combine(Path.GetTempPath(), "elmelix_cap_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ImgDir);
            foreach (IDictionary dic in new IDictionary[] { DBHelper.dicTables, DBHelper.dicColsString, DBHelper.dicColsString2,
                DBHelper.dicColsString3, DBHelper.dicCountQuery, DBHelper.dicSelectQuery, DBHelper.dicSelectQueryAll,
                DBHelper.dicInsertQuery, DBHelper.dicUpdateQuery, DBHelper.dicDeleteQuery })
                dic.Clear();
            DBHelper.LoadSQLColumnsType(Provider, File, new string[] { "사업정보", "보고서정보", "이상정보" });
            OleGate.ResetInstance();
            Constant.Provider = Provider;
            Constant.DataSource = File;
            XmlData.Instance.LoadXml();
            m_sOldImgPath = XmlData.Instance.GetConfigString("Document", "ImgPath");
            m_sOldAviPath = XmlData.Instance.GetConfigString("Document", "AVIPath");

            DataTable biz = Gate.ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", DBHelper.PKColPosBiz, "");
            biz.Rows.Add("B1", "하수관거 정비", "서울시", new DateTime(2024, 3, 1), new DateTime(2024, 12, 31));
            Gate.SaveData("사업정보", DBHelper.dicColsString["사업정보"], "", biz);
            DataTable rpt = Gate.ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], "WHERE 사업코드='B1'", DBHelper.PKColPosRpt, "B1");
            DataRow r = rpt.NewRow();
            r["보고서번호"] = "R1";
            r["조사일자"] = new DateTime(2024, 3, 5);
            rpt.Rows.Add(r);
            Gate.SaveData("보고서정보", DBHelper.dicColsString["보고서정보"], "WHERE 사업코드='B1'", rpt);
        }

        public void Dispose()
        {
            if (NetClient.Instance.IsConnected) NetClient.Instance.Dispose();
            XmlData.Instance.SaveConfigString("Document", "ImgPath", m_sOldImgPath);
            XmlData.Instance.SaveConfigString("Document", "AVIPath", m_sOldAviPath);
            OleGate.ResetInstance();
            Constant.Provider = m_sOldProvider;
            Constant.DataSource = m_sOldDataSource;
            System.IO.File.Delete(File);
            Directory.Delete(ImgDir, true);
        }

        public static OleGate Gate
        {
            get { return OleGate.Instance(Constant.Provider, Constant.DataSource); }
        }

        public DataTable Defects(string sRpt)
        {
            OleGate.ResetInstance();
            return Gate.ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], "WHERE 보고서번호='" + sRpt + "' ORDER BY [이상그림위치]", DBHelper.PKColPosDefect, sRpt);
        }

        /// <summary>An image file of the given size in ImgDir (format from the extension).</summary>
        public string Image(string sName, int w, int h)
        {
            string path = Path.Combine(ImgDir, sName);
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.SteelBlue);
                bmp.Save(path, sName.EndsWith(".bmp") ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// The main window with a session of the demo member. Its Load (which reads the project file setting and
        /// asks for the login) is left out: the project is this copy and the session is made here.
        /// </summary>
        public FrmMain LoggedInMain()
        {
            Constant.ServerIP = "127.0.0.1";
            Constant.ShowBiz = false;
            FrmMain main = new FrmMain();
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "FrmMain_Load");
            main.Show();
            Login();
            return main;
        }

        /// <summary>A session of the demo member through the stand-in server.</summary>
        public void Login()
        {
            NetClient.Instance.Connect(Constant.ServerIP, Constant.ServerPort, "demo", "demo1234");
            Pump(() => NetClient.Instance.IsConnected);
        }

        /// <summary>FrmWork on B1 as FrmBiz opens it; R1 is selected, so its defects are bound.</summary>
        public FrmWork OpenWork(FrmMain main)
        {
            FrmWork work = new FrmWork(main);
            work.FKCode = "B1";
            work.FKTitle = "B1";
            work.MdiParent = main;
            work.Show();
            return work;
        }

        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Closes every message box (its text is recorded) and hands each other new modal form once to OnForm (a failure
    /// there is recorded too, and the form closed).
    /// </summary>
    internal sealed class DefectDialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public Action<Form> OnForm;
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> m_handled = new HashSet<Form>();

        public DefectDialogs()
        {
            m_timer.Interval = 100;
            m_timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (OnForm != null && f.Modal && f.Visible && m_handled.Add(f))
                    {
                        // posted, so that a dialog the answer opens is answered by the next tick
                        Form form = f;
                        f.BeginInvoke(new MethodInvoker(delegate
                        {
                            try { OnForm(form); }
                            catch (Exception ex) { Seen.Add(form.GetType().Name + ": " + ex); form.Close(); }
                        }));
                    }
                }
            };
            m_timer.Start();
        }

        /// <summary>
        /// Mono's file dialog (a DialogForm of an OpenFileDialog or SaveFileDialog): types sFileName into its
        /// name box and presses 열기/저장. Several files are typed as "a" "b".
        /// </summary>
        public static void AnswerFileDialog(Form f, string sFileName)
        {
            FileDialog dialog = (FileDialog)Field(f, "owner");
            ((ComboBox)Field(dialog, "fileNameComboBox")).Text = sFileName;
            ((Button)Field(dialog, "openSaveButton")).PerformClick();
        }

        /// <summary>Mono's folder dialog: picks sFolder and presses OK.</summary>
        public static void AnswerFolderDialog(Form f, string sFolder)
        {
            FolderBrowserDialog dialog = (FolderBrowserDialog)Field(f, "owner");
            dialog.SelectedPath = sFolder;
            ((Button)Field(dialog, "okButton")).PerformClick();
        }

        private static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
