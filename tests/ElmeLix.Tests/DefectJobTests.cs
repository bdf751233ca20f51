using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The ground of the defect and AutoFinder jobs: a copy of the project template holding business B1 with
    /// report R1 is the program's project, the main window is shown without its Load with a session of demo
    /// (the capture buttons need one), and the session is closed afterwards.
    /// </summary>
    public abstract class DefectJobBase : IDisposable
    {
        protected readonly ProjectFile m_project = new ProjectFile();

        protected DefectJobBase()
        {
            m_project.Open();
            m_project.AddBiz("B1", "하수관거 정비", "서울시");
            m_project.AddReport("B1", "R1", "합류", 30f, 30f);
        }

        public void Dispose()
        {
            NetClient.Instance.Dispose();
            m_project.Dispose();
        }

        /// <summary>FrmWork on B1 as FrmBiz opens it; R1 is selected, so its defects are bound.</summary>
        protected static FrmWork OpenWork(FrmMain main)
        {
            FrmWork work = new FrmWork(main);
            work.FKCode = "B1";
            work.FKTitle = "B1";
            work.MdiParent = main;
            work.Show();
            return work;
        }

        /// <summary>The drop of files on a grid as the file manager makes it; returns the effect DragEnter chose.</summary>
        protected static DragDropEffects Drop(DataGridView grid, params string[] files)
        {
            return Drop(grid, new DataObject(DataFormats.FileDrop, files));
        }

        /// <summary>A drop of data on a grid (DragEnter, then DragDrop); returns the effect DragEnter chose.</summary>
        protected static DragDropEffects Drop(DataGridView grid, IDataObject data)
        {
            DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            foreach (string ev in new[] { "OnDragEnter", "OnDragDrop" })
                typeof(System.Windows.Forms.Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
            return e.Effect;
        }
    }

    /// <summary>
    /// The defect jobs as a user runs them from the main window: FrmWork (an MDI child of FrmMain, as FrmBiz
    /// opens it) shows R1's defects, and the capture window, the preview and the file dialogs are answered from
    /// a timer.
    /// </summary>
    [Collection("Project database")]
    public class DefectJobTests : DefectJobBase
    {
        /// <summary>
        /// 이상정보캡쳐 on FrmWork opens FrmDefect for the selected report; 이미지 캡쳐 takes two image
        /// files from the file dialog and adds one defect each (352×240 JPEG, time 00:00:00, the defaults), which
        /// FrmWork's grid writes into the project file; the dialog's folder is kept as Document/ImgPath; 저장하기
        /// then saves the grid again without doubling the rows.
        /// </summary>
        [Fact]
        public void CaptureWindowAddsDefectsFromImageFiles()
        {
            string a = m_project.Image("a.jpg", 640, 480), b = m_project.Image("b.bmp", 320, 200);
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                FrmWork work = OpenWork(main);
                dialogs.FileName = "\"" + a + "\" \"" + b + "\"";
                System.Windows.Forms.Timer ticker = null;
                dialogs.OnFormLater = f =>
                {
                    Assert.Equal("R1", Field<ToolStripTextBox>((FrmDefect)f, "txtCategory1").Text);
                    Field<Button>(f, "btnImgCapture").PerformClick();
                    Field<ToolStripButton>(f, "tsbSave").PerformClick();
                    ticker = Field<System.Windows.Forms.Timer>(f, "m_ticker");
                    ticker.Start();     // running, as ▶ leaves it while a video plays (no video plays here)
                    Field<Button>(f, "btnExit").PerformClick();
                };
                Field<ToolStripButton>(work, "tsbUpdate2").PerformClick();
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                Assert.False(ticker.Enabled, "the play timer still ticks after 종료");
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
        /// Capture files dropped from the file manager (DataFormats.FileDrop) onto the defect grid of FrmWork,
        /// of FrmRptDetails (보고서조회및수정) and of FrmDefect become defects; the time comes from a capture file name
        /// (video_HHMMSS) or is 00:00:00; a file that is no BMP/JPG/GIF is passed over.
        /// </summary>
        [Fact]
        public void DefectGridsTakeDroppedCaptureFiles()
        {
            string cap = m_project.Image("관로1_010203.jpg", 352, 240), capBmp = m_project.Image("관로1_000010.bmp", 352, 240);
            string gif = m_project.Image("맨홀.gif", 100, 80), txt = Path.Combine(m_project.ImgDir, "memo.txt");
            File.WriteAllText(txt, "memo");
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                FrmWork work = OpenWork(main);
                Assert.Equal(DragDropEffects.Move, Drop(Field<XDataGrid>(work, "m_dgvDefect"), cap, txt));

                dialogs.OnFormLater = f =>
                {
                    Drop(Field<XDataGrid>(f, "m_dgvDefect"), f is FrmDefect ? gif : capBmp);
                    if (f is FrmDefect) Field<Button>(f, "btnExit").PerformClick(); else f.Close();
                };
                Field<ToolStripButton>(work, "tsbUpdate2").PerformClick();    // FrmDefect
                Field<ToolStripButton>(work, "tsbUpdate").PerformClick();     // FrmRptDetails
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                work.Close();
            }
            Assert.Equal(new[] { "00:00:00", "00:00:10", "01:02:03" }, m_project.Defects("R1").Rows.Cast<DataRow>().Select(r => (string)r["이상그림위치"]));
        }

        /// <summary>
        /// In each defect grid, 역주행 makes 거리 negative and 순주행 positive; 이상항목 and 등급 set 비고 from the
        /// 구조적내부결함 or 운영적내부결함 table (empty when neither has the pair). FrmWork's grid writes the edit into the
        /// file; FrmDefect gives its next capture the direction last chosen.
        /// </summary>
        [Fact]
        public void DefectEditsSetDistanceSignAndRemark()
        {
            m_project.Image("관로1_000005.jpg", 352, 240);
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                FrmWork work = OpenWork(main);
                XDataGrid grid = Field<XDataGrid>(work, "m_dgvDefect");
                Drop(grid, Path.Combine(m_project.ImgDir, "관로1_000005.jpg"));
                Edit(grid, "거리", 3.5f, "주행방향", "역주행(끝->시작)", "이상항목", "관변형", "등급", "B");
                Assert.Equal(-3.5f, grid.Rows[0].Cells["거리"].Value);
                Assert.Equal("구조적내부결함(등급점수:20)", grid.Rows[0].Cells["비고"].Value);

                dialogs.OnFormLater = f =>
                {
                    XDataGrid g = Field<XDataGrid>(f, "m_dgvDefect");
                    if (f is FrmDefect)
                    {
                        Edit(g, "이상항목", "토사퇴적", "등급", "C", "주행방향", "순주행(시작->끝)");
                        Assert.Equal(3.5f, g.Rows[0].Cells["거리"].Value);
                        Assert.Equal("운영적내부결함(등급점수:3)", g.Rows[0].Cells["비고"].Value);
                        Edit(g, "주행방향", "역주행(끝->시작)");
                        Drop(g, m_project.Image("관로1_000009.jpg", 352, 240));
                        Assert.Equal("역주행(끝->시작)", g.Rows[1].Cells["주행방향"].Value);
                        g.CurrentCell = g.Rows[1].Cells["거리"];       // the user goes to the new row, saves and ends
                        Field<ToolStripButton>(f, "tsbSave").PerformClick();
                        Field<Button>(f, "btnExit").PerformClick();
                    }
                    else
                    {
                        Edit(g, "이상항목", "기타");
                        Assert.Equal("", g.Rows[0].Cells["비고"].Value);
                        Edit(g, "이상항목", "관파손및크랙", "거리", 7f);
                        Assert.Equal(-7f, g.Rows[0].Cells["거리"].Value);
                        Assert.Equal("구조적내부결함(등급점수:15)", g.Rows[0].Cells["비고"].Value);   // 관파손및크랙, 등급 C from FrmDefect
                        g.CurrentCell = g.Rows[1].Cells["거리"];
                        f.Close();
                    }
                };
                Field<ToolStripButton>(work, "tsbUpdate2").PerformClick();
                grid.CurrentCell = grid.Rows[0].Cells["비고"];     // clicked: its editor opens
                Field<ToolStripButton>(work, "tsbUpdate").PerformClick();
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                work.Close();
            }
            DataRow saved = m_project.Defects("R1").Rows[0];
            Assert.Equal(new object[] { -7f, "역주행(끝->시작)", "C", "관파손및크랙", "구조적내부결함(등급점수:15)" },
                new object[] { saved["거리"], saved["주행방향"], saved["등급"], saved["이상항목"], saved["비고"] });
        }

        /// <summary>
        /// The Delete key on FrmWork's defect grid deletes the selected defect, and autosave deletes it from the
        /// file. (삭제 on the toolbar and the context menu sends the same key through Win32.SendMessage, which Mono
        /// does not deliver.)
        /// </summary>
        [Fact]
        public void DeleteKeyDeletesADefect()
        {
            string cap = m_project.Image("관로1_000005.jpg", 352, 240), cap2 = m_project.Image("관로1_000006.jpg", 352, 240);
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                FrmWork work = OpenWork(main);
                XDataGrid grid = Field<XDataGrid>(work, "m_dgvDefect");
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
        /// A click on a defect's 이상그림 in FrmWork's grid opens FrmPreview; a line drawn on it, 따로 저장
        /// writes the picture as a JPEG file, and OK puts it back into the defect, which autosave writes into the file.
        /// </summary>
        [Fact]
        public void DefectImageIsDrawnOnSavedAsJpegAndWrittenBack()
        {
            string cap = m_project.Image("관로1_000005.jpg", 352, 240), jpg = Path.Combine(m_project.ImgDir, "out.jpg");
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                FrmWork work = OpenWork(main);
                XDataGrid grid = Field<XDataGrid>(work, "m_dgvDefect");
                Drop(grid, cap);
                dialogs.FileName = jpg;
                dialogs.OnFormLater = f =>
                {
                    Field<Button>((FrmPreview)f, "btnDrawLine").PerformClick();
                    PictureBox pbx = Field<PictureBox>(f, "pbxImage");
                    foreach (string ev in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(System.Windows.Forms.Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(pbx, new object[] { new MouseEventArgs(MouseButtons.Left, 1, ev == "OnMouseDown" ? 10 : 300, 100, 0) });
                    Field<Button>(f, "btnSave").PerformClick();
                    Field<Button>(f, "btnOK").PerformClick();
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
        /// Without a video (DirectShow cannot open one here): 영상 캡쳐 needs a session; with one, Space
        /// (the capture key) adds a defect with a blank 352×240 frame at the player position 00:00:00, and 재캡쳐
        /// replaces the picture and time of the selected defect.
        /// </summary>
        [Fact]
        public void VideoCaptureWithoutAVideoTakesABlankFrame()
        {
            string cap = m_project.Image("관로1_000005.jpg", 352, 240);
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                FrmWork work = OpenWork(main);
                dialogs.OnFormLater = f =>
                {
                    XDataGrid g = Field<XDataGrid>(f, "m_dgvDefect");
                    NetClient.Instance.Dispose();
                    Field<Button>(f, "btnCapture").PerformClick();
                    Assert.Equal(new[] { "서버와의 연결이 끊겼습니다." }, dialogs.Seen);
                    Assert.Equal(0, g.Rows.Count);
                    dialogs.Seen.Clear();

                    SignIn(main, "demo", "demo1234");
                    typeof(Form).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(Keys.Space) });
                    Drop(g, cap);
                    g.ClearSelection();
                    g.Rows[1].Selected = true;
                    Field<Button>(f, "btnRecapture").PerformClick();
                    Field<Button>(f, "btnExit").PerformClick();
                };
                Field<ToolStripButton>(work, "tsbUpdate2").PerformClick();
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
        /// Up to the video: the link (이상그림위치) of a defect whose report has no video file, in FrmWork's,
        /// FrmRptDetails' and FrmDefect's grid, says the file is missing and offers to pick another; declined,
        /// nothing opens.
        /// </summary>
        [Fact]
        public void DefectLinkWithoutTheVideoOffersAnotherFile()
        {
            string cap = m_project.Image("관로1_000005.jpg", 352, 240);
            string[] expected = { "파일이 존재하지 않습니다.", "폴더위치를 변경하시겠습니까?" };
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                FrmWork work = OpenWork(main);
                XDataGrid grid = Field<XDataGrid>(work, "m_dgvDefect");
                Drop(grid, cap);
                dialogs.Answer = text => DialogResult.No;
                ClickLink(grid);
                Assert.Equal(expected, dialogs.Seen);
                dialogs.OnFormLater = f =>
                {
                    dialogs.Seen.Clear();
                    ClickLink(Field<XDataGrid>(f, "m_dgvDefect"));
                    Assert.Equal(expected, dialogs.Seen);
                    dialogs.Seen.Clear();
                    if (f is FrmDefect) Field<Button>(f, "btnExit").PerformClick(); else f.Close();
                };
                Field<ToolStripButton>(work, "tsbUpdate2").PerformClick();
                Field<ToolStripButton>(work, "tsbUpdate").PerformClick();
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

        // sets cells of the last row as the user does (each raises CellValueChanged)
        private static void Edit(DataGridView grid, params object[] colValues)
        {
            DataGridViewRow row = grid.Rows[0];
            for (int i = 0; i < colValues.Length; i += 2)
                row.Cells[(string)colValues[i]].Value = colValues[i + 1];
        }
    }}
