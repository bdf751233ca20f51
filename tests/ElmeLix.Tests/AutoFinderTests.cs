using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Control;
using ElmeLix.Core;
using ElmeLix.GUI;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    /// <summary>
    /// AutoFinder (오토파인더) as the main window opens it, browsing a folder of capture images and videos and
    /// handling the capture files. Its video half (DShow24) needs DirectShow, which Mono lacks: nothing here opens a
    /// video.
    /// </summary>
    [Collection("Project database")]
    public class AutoFinderTests : DefectJobBase
    {
        /// <summary>
        /// AutoFinder opens on the file system root (the drive tree's stand-in for C: off Windows); the user
        /// opens the folders down to the capture folder and selects it: the capture images (JPG, BMP, GIF) appear
        /// as thumbnails in name order, the videos in the video list, and the folder becomes DShow24's SavePath.
        /// </summary>
        [Fact]
        public void BrowsesAFolderOfCapturesAndVideos()
        {
            m_project.Image("관로1_000012.jpg", 352, 240);
            m_project.Image("관로1_000003.bmp", 352, 240);
            m_project.Image("관로2_000001.gif", 352, 240);
            File.WriteAllText(Path.Combine(m_project.ImgDir, "관로1.avi"), "");
            File.WriteAllText(Path.Combine(m_project.ImgDir, "memo.txt"), "");
            using (FrmMain main = SignedInMain())
            {
                FrmAutoFinder finder = OpenAt(main, m_project.ImgDir);
                ListView lst = Field<ListView>(finder, "lstFile");
                Assert.Equal(new[] { "관로1_000003.bmp", "관로1_000012.jpg", "관로2_000001.gif" }, lst.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { Path.Combine(m_project.ImgDir, "관로1.avi") }, Field<ListBox>(finder, "lbxAvi").Items.Cast<string>());
                Assert.Equal(new Size(100, 68), lst.LargeImageList.Images[2].Size);    // the thumbnail the list paints
                Assert.Equal(m_project.ImgDir, Path.GetFullPath(Field<DShow24>(finder, "m_DShow24").SavePath));
                finder.Close();
            }
        }

        /// <summary>
        /// 캡쳐복사 copies the selected capture files into the folder chosen in the folder dialog,
        /// 캡쳐이동 moves them there (they leave the list), and the Delete key deletes the selected file.
        /// </summary>
        [Fact]
        public void CopiesMovesAndDeletesCaptureFiles()
        {
            string target = Path.Combine(m_project.ImgDir, "보관");
            Directory.CreateDirectory(target);
            foreach (string name in new[] { "a_000001.jpg", "b_000002.jpg", "c_000003.jpg" })
                m_project.Image(name, 352, 240);
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                dialogs.Setup = dlg => ((FolderBrowserDialog)dlg).SelectedPath = target;
                FrmAutoFinder finder = OpenAt(main, m_project.ImgDir);
                ListView lst = Field<ListView>(finder, "lstFile");

                lst.Items[0].Selected = lst.Items[1].Selected = true;
                Field<Button>(finder, "btnCopyFile").PerformClick();
                lst.SelectedItems.Clear();
                lst.Items[2].Selected = true;
                Field<Button>(finder, "btnMoveFile").PerformClick();
                Assert.Equal(new[] { "a_000001.jpg", "b_000002.jpg" }, lst.Items.Cast<ListViewItem>().Select(i => i.Text));
                lst.Items[0].Selected = true;
                typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(lst, new object[] { new KeyEventArgs(Keys.Delete) });

                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                finder.Close();
            }
            Assert.Equal(new[] { "b_000002.jpg" }, Directory.GetFiles(m_project.ImgDir).Select(Path.GetFileName));
            Assert.Equal(new[] { "a_000001.jpg", "b_000002.jpg", "c_000003.jpg" }, Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(n => n));
        }

        /// <summary>
        /// Capture files selected in AutoFinder's list and dragged onto FrmWork's defect grid
        /// (lstFile_ItemDrag drags the list's selection; the grid finds the folder in the open AutoFinder) become
        /// defects of the selected report, with the time from each file name.
        /// </summary>
        [Fact]
        public void CapturesDraggedFromTheListBecomeDefects()
        {
            m_project.Image("관로1_000102.jpg", 352, 240);
            m_project.Image("관로1_001500.jpg", 352, 240);
            using (FrmMain main = SignedInMain())
            using (DialogAnswerer dialogs = new DialogAnswerer())
            {
                FrmWork work = OpenWork(main);
                FrmAutoFinder finder = OpenAt(main, m_project.ImgDir);
                ListView lst = Field<ListView>(finder, "lstFile");
                lst.Items[0].Selected = lst.Items[1].Selected = true;
                Assert.Equal(DragDropEffects.Move, Drop(Field<XDataGrid>(work, "m_dgvDefect"), new DataObject(lst.SelectedItems)));
                Assert.True(dialogs.Seen.Count == 0, string.Join("\n", dialogs.Seen));
                finder.Close();
                work.Close();
            }
            Assert.Equal(new[] { "00:01:02", "00:15:00" }, m_project.Defects("R1").Rows.Cast<DataRow>().Select(r => (string)r["이상그림위치"]));
        }

        /// <summary>Opens AutoFinder from the main window and clicks through the folder tree down to sFolder.</summary>
        internal static FrmAutoFinder OpenAt(FrmMain main, string sFolder)
        {
            main.ShowAutoFinder();
            FrmAutoFinder finder = main.MdiChildren.OfType<FrmAutoFinder>().Last();
            TreeView tv = Field<TreeView>(finder, "tvFolder");
            TreeNode node = tv.Nodes.Cast<TreeNode>().Single(n => n.Text == "");
            Assert.Same(node, tv.SelectedNode);
            foreach (string part in sFolder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == part);
            }
            tv.SelectedNode = node;
            // the thumbnail loader ends by aborting itself (so m_bRun stays set): wait for the thread to end
            Pump(() => Field<System.Threading.Thread>(finder, "m_thLoadThumb") == null || !Field<System.Threading.Thread>(finder, "m_thLoadThumb").IsAlive);
            return finder;
        }
    }
}
