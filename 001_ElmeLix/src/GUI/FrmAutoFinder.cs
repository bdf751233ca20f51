/*
 * Browses drives and folders in a tree, lists the image files of the selected folder as
 * thumbnails, and lists its video files in a list box that also serves as a play queue. Selecting
 * a tree node refills both lists: videos synchronously through SetAviFile, images on a background
 * thread whose LoadThumb marshals each item back to the UI thread through AddCapImgToList.
 * Playback goes through m_DShow24, which always opens item 0 of lbxAvi; stopping removes that
 * entry and opens the next one. While a video plays, a 500 ms timer mirrors the position into
 * lblTime and trackNow. Positions are converted to and from seconds by a factor of 10,000,000, and
 * the file buttons, context menus and shortcuts share one set of copy, move and delete helpers.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Text;

using ElmeLix.Apps;
using ElmeLix.Data;
using ElmeLix.Core;

namespace ElmeLix.GUI
{
    public partial class FrmAutoFinder : System.Windows.Forms.Form
    {
        #region Form Variable

        //AVI Rendering용
        private DShow24 m_DShow24;
        /// <summary>
        /// Drives the 500 ms refresh of lblTime, trackNow and lblRate; it is created in
        /// FrmAutoFinder_Load, started by btnPlay_Click or by a resume in btnPause_Click, and
        /// stopped by pause or stop.
        /// </summary>
        private System.Windows.Forms.Timer m_ticker;

        /// <summary>
        /// The thread running LoadThumb for the folder selected last; SetTVFile replaces it on
        /// every folder change.
        /// </summary>
        private Thread m_thLoadThumb;
        /// <summary>
        /// Shared between the UI thread and the loader: set true before a loader starts, checked by
        /// LoadThumb before each file, and cleared only by the loader that is still registered when
        /// it ends.
        /// </summary>
        private bool m_bRun = false;
        /// <summary>
        /// Holds the Graphics of the most recent thumbnail bitmap; it is reassigned on every
        /// AddCapImgToList call.
        /// </summary>
        private Graphics m_grp = null;

        /// <summary>
        /// Drive icons come first, one per drive; the last two images added are used as the normal
        /// and selected image of every subfolder node.
        /// </summary>
        private ImageList imglstTree = new ImageList();
        /// <summary>
        /// 100x68 thumbnails for the large-icon view, kept index-aligned with imglstSmall and with
        /// the items of lstFile.
        /// </summary>
        private ImageList imglstLarge = new ImageList();
        public ImageList imglstSmall = new ImageList();

        /// <summary>
        /// Supplies shell icons for drives, folders and files through GetIcon.
        /// </summary>
        private GetSystemImgList sysimg = new GetSystemImgList();


        /// <summary>
        /// Right-click menu for lbxAvi; ctxMenu2 below serves lstFile.
        /// </summary>
        private ContextMenu ctxMenu;
        private MenuItem miAddAvi;
        private MenuItem miDelAvi;
        private ContextMenu ctxMenu2;
        private MenuItem miCopyFile;
        private MenuItem miMoveFile;
        private MenuItem miDelFile;
        /// <summary>
        /// Orders FileInfo entries by Name with string.Compare, so thumbnails appear in name order.
        /// </summary>
        private Comparison<System.IO.FileInfo> comparison =
            delegate(System.IO.FileInfo a, System.IO.FileInfo b)
            {
                return string.Compare(a.Name, b.Name);
            };

        #endregion Form Variable

        #region Form Function

        //속성
        public string SelectedFolderPath                                                //선택한 TreeView의 선택Node경로
        {
            get
            {
                // Needs a selected node; the result is the node path built from node texts, e.g.
                // "C:\Videos".
                return this.tvFolder.SelectedNode.FullPath;
            }
        }

        //생성자
        public FrmAutoFinder()
        {
            // m_DShow24 exists before any control is created, so the tree selection made during
            // Load can hand it a SavePath.
            m_DShow24 = new DShow24(this, true);
            InitializeComponent();
        }

        #endregion Form Function

        #region Event

        //로드
        private void FrmAutoFinder_Load(object sender, System.EventArgs e)
        {
            // InitControls must run before InitTVDrive, because selecting the system drive there
            // fires AfterSelect, which starts filling lstFile and its image lists.
            InitControls();                                                             //컨트롤 설정
            InitTVDrive();                                                              //드라이브 TreeView 설정
            InitContextMenu();

            this.lbxAvi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbxAvi_MouseUp);
            this.lstFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstFile_MouseUp);

            // The timer is only created here; nothing ticks until playback starts.
            m_ticker = new System.Windows.Forms.Timer();
            m_ticker.Interval = 500;
            m_ticker.Tick += new System.EventHandler(this.ticker_Tick);
        }

        private void InitControls()
        {
            imglstTree.ImageSize = new System.Drawing.Size(16, 16);                     //TreeView 이미지 설정
            // The 100x68 size and 24-bit depth match the bitmap AddCapImgToList draws, so
            // thumbnails are stored without rescaling.
            imglstLarge.ImageSize = new System.Drawing.Size(100, 68);                   //ListView 이미지 설정
            imglstLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            imglstSmall.ImageSize = new System.Drawing.Size(16, 16);

            tvFolder.ImageList = imglstTree;                                            //TreeView 미리보기 이미지리스트
            this.lstFile.LargeImageList = imglstLarge;                                  //ListView 미리보기 이미지리스트
            this.lstFile.SmallImageList = imglstSmall;
            this.lstFile.View = View.LargeIcon;

            // Index 0 maps to LargeIcon in cboViewMode_SelectedIndexChanged, the same view set
            // just above.
            cboViewMode.SelectedIndex = 0;                                              //갭쳐파일영역 기본 이미지타입
        }

        private void InitContextMenu()
        {
            //컨텍스트메뉴1
            this.ctxMenu = new ContextMenu();
            this.miAddAvi = new MenuItem();
            // Each menu item copies its button caption and calls the same helper as that button,
            // so both entry points stay consistent.
            this.miAddAvi.Text = this.btnAddAvi.Text;
            this.miAddAvi.Click += new System.EventHandler(this.miAddAvi_Click);
            this.ctxMenu.MenuItems.Add(this.miAddAvi);

            this.miDelAvi = new MenuItem();
            this.miDelAvi.Text = this.btnDelAvi.Text;
            this.miDelAvi.Click += new System.EventHandler(this.miDelAvi_Click);
            this.ctxMenu.MenuItems.Add(this.miDelAvi);

            //컨텍스트메뉴2
            this.ctxMenu2 = new ContextMenu();
            this.miCopyFile = new MenuItem();
            this.miCopyFile.Text = this.btnCopyFile.Text;
            this.miCopyFile.Click += new System.EventHandler(this.miCopyFile_Click);
            this.ctxMenu2.MenuItems.Add(this.miCopyFile);

            this.miMoveFile = new MenuItem();
            this.miMoveFile.Text = this.btnMoveFile.Text;
            this.miMoveFile.Click += new System.EventHandler(this.miMoveFile_Click);
            this.ctxMenu2.MenuItems.Add(this.miMoveFile);

            this.miDelFile = new MenuItem();
            this.miDelFile.Text = this.btnDelFile.Text;
            this.miDelFile.Click += new System.EventHandler(this.miDelFile_Click);
            this.ctxMenu2.MenuItems.Add(this.miDelFile);
        }

        //Drive TreeView 초기설정
        private void InitTVDrive()
        {
            // The icon list is rebuilt from scratch, so drive image indexes start at 0.
            imglstTree.Images.Clear();
            string[] sDrives = null;
            string sVolName = string.Empty;
            sDrives = Directory.GetLogicalDrives();
            int nIndex = 0;

            //저장된 드라이브 목록 읽어오기
            foreach (string sDrive in sDrives)
            {
                // Each drive adds exactly one icon, so the last index in imglstTree is that
                // drive's image.
                imglstTree.Images.Add(sysimg.GetIcon(sDrive, true, false));             //Tv_Image에서 드라이브 Image추출 및 이미지리스트 추가
                // Node text drops trailing separators, so "C:\" becomes "C:", and child paths read
                // "C:\Folder"; later code appends "\\" itself whenever it needs a directory path.
                nIndex = this.tvFolder.Nodes.Add(new TreeNode(sDrive.TrimEnd('\\', '/'), imglstTree.Images.Count - 1, imglstTree.Images.Count - 1));

                if (HasSubFoder(sDrive.TrimEnd('\\', '/')) == true)                        //하위폴더를 하나라도 가지고 있으면
                {
                    // A placeholder child that gives the node an expand sign; tvFolder_AfterExpand
                    // removes it before listing the real subfolders.
                    this.tvFolder.Nodes[nIndex].Nodes.Add("XXX");                       //Node하나생성
                }
            }

            //기본드라이버 이미지선택 및 '+' 하위만 생성
            // Off Windows there is no C:; the root "/" (node text "") takes its place.
            string sSysDrive = (Path.DirectorySeparatorChar == '\\') ? "C:\\" : "/";
            // The system root is "C:\" on Windows and "/" elsewhere; on other systems the trimmed
            // root is the empty string, which is the node text it is matched against below.
            System.IO.DirectoryInfo directInfo = new System.IO.DirectoryInfo(sSysDrive);
            foreach (System.IO.DirectoryInfo dirInfo in directInfo.GetDirectories("*"))
            {
                imglstTree.Images.Add(sysimg.GetIcon(dirInfo.FullName, true, false));
                // Two icons per subfolder of the system root; only the final pair matters, since
                // SetTVSubFolder always uses the last two indexes.
                imglstTree.Images.Add(sysimg.GetIcon(dirInfo.FullName, true, true));
            }

            //드라이브 Node 자동호출(클릭)
            for (int i = 0; i < tvFolder.Nodes.Count; i++)
            {
                // Matches the root with separators trimmed ("C:" on Windows). Selecting the node
                // fires AfterSelect, which fills the file lists, and Expand fires AfterExpand,
                // which loads the subfolders.
                if (this.tvFolder.Nodes[i].Text == sSysDrive.TrimEnd('\\', '/'))
                {
                    this.tvFolder.SelectedNode = this.tvFolder.Nodes[i];
                    this.tvFolder.SelectedNode.Expand();
                }
            }
        }

        //하위폴더 유/무
        private bool HasSubFoder(string sFolderPath)
        {
            // The separator turns "C:" into the root "C:\"; a bare drive letter would otherwise
            // refer to that drive's current directory.
            sFolderPath += "\\";                                                    //'C:' -> 'C:\'
            try
            {
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(sFolderPath);
                if (dirInfo.GetDirectories("*").Length > 0)                         //하위폴더 갯수가 0보다크면
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any failure, such as a denied folder or a drive without media, counts as no
                // subfolders, so the node just gets no expand sign.
                return false;
            }
        }

        //하위폴더 추출
        private void SetTVSubFolder(TreeNode tnSel)
        {
            string sFolderPath = tnSel.FullPath + "\\";
            int nIndex;

            DirectoryInfo dirInfo = new DirectoryInfo(sFolderPath);
            try
            {
                foreach (DirectoryInfo subdirInfo in dirInfo.GetDirectories())      //하위 폴더
                {
                    // Every subfolder node uses the second-to-last icon normally and the last icon
                    // when selected.
                    nIndex = tnSel.Nodes.Add(new TreeNode(subdirInfo.Name, imglstTree.Images.Count - 2, imglstTree.Images.Count - 1));

                    // Each new child probes its own subfolders so that only folders which contain
                    // folders get a placeholder; this costs one directory listing per child.
                    if (HasSubFoder(tnSel.Nodes[nIndex].FullPath) == true)          //하위폴더에 하위폴더가 있으면 '+' Node생성
                    {
                        tnSel.Nodes[nIndex].Nodes.Add("XXX");
                    }
                }
            }
            catch (Exception ex)
            {
                // On an error the message is shown, and children added before the failure stay in
                // the tree.
                MessageBox.Show(ex.Message);
            }
        }

        //ListView에 하위 파일 추출
        private void SetTVFile(string sFolderPath)
        {
            this.lstFile.Items.Clear();
            // Both image lists are cleared together with the items, so indexes restart at zero and
            // stay aligned with lstFile.
            this.imglstLarge.Images.Clear();
            this.imglstSmall.Images.Clear();
            // A loader that is still running is aborted and forgotten before the new one starts,
            // so only one thread adds items at a time.
            if (this.m_bRun)
            {
                if (this.m_thLoadThumb != null)
                {
                    if (this.m_thLoadThumb.IsAlive)
                    {
                        this.m_thLoadThumb.Abort();
                    }
                    this.m_thLoadThumb = null;
                }
            }
            this.m_thLoadThumb = new Thread(this.LoadThumb);
            // As a background thread the loader does not keep the process alive after the form
            // closes.
            this.m_thLoadThumb.IsBackground = true;
            this.m_bRun = true;
            this.m_thLoadThumb.Start(sFolderPath);
        }

        private void LoadThumb(object param)
        {
            try
            {
                string strExtension = string.Empty;

                DirectoryInfo dirInfo = new System.IO.DirectoryInfo((string)param + "\\");
                System.IO.FileInfo[] fileInfos = dirInfo.GetFiles("*.*");

                // Sorting happens before filtering, so the image files appear in name order.
                Array.Sort<System.IO.FileInfo>(fileInfos, comparison);

                // The loop ends early once m_bRun is cleared.
                for (int i = 0; i < fileInfos.Length && this.m_bRun; i++)
                {
                    strExtension = fileInfos[i].Extension.ToUpper();
                    // The extension is upper-cased, so ".jpg" and ".Jpg" both match; all other
                    // file types are skipped.
                    if (strExtension.ToUpper() == ".JPG" || strExtension.ToUpper() == ".BMP" || strExtension.ToUpper() == ".GIF")
                    {
                        AddCapImgToList(fileInfos[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Only the thread still registered as the loader resets the shared state, so a
                // replaced loader cannot clear the field or flag that belongs to its successor.
                if (this.m_thLoadThumb == Thread.CurrentThread)
                {
                    this.m_thLoadThumb = null;
                    this.m_bRun = false;
                }
            }
        }

        public void AddCapImgToList(FileInfo fileInfo)
        {
            if (this.InvokeRequired)
            {
                // The loader thread reaches this branch; Invoke reruns the method on the UI thread
                // and blocks the loader until the item has been added.
                this.Invoke(new AddCapImgToListHandler(AddCapImgToList), new object[] { fileInfo });
            }
            else
            {
                Bitmap bm = new Bitmap(100, 68);
                this.m_grp = Graphics.FromImage(bm);
                this.m_grp.Clear(Color.Gainsboro);
                Image img = Image.FromFile(fileInfo.FullName);

                float w = 0.0f;
                float h = 0.0f;

                h = 68f;
                // The height is fixed at 68 and the width follows the aspect ratio. A 640x480
                // image gives w = 68 × 1.333 ≈ 90.7, drawn from x ≈ 4.7 so it is centred; a
                // 1920x1080 image gives w ≈ 120.9 and x ≈ -10.4, so both sides are cut off by the
                // 100-pixel bitmap.
                w = h * ((float)img.Width / (float)img.Height);

                this.m_grp.DrawImage(img, new RectangleF((100.0f - w) / 2.0f, 0, w, h));
                // A clone is stored because bm is disposed further down.
                this.imglstLarge.Images.Add((Image)bm.Clone());
                this.imglstSmall.Images.Add(sysimg.GetIcon(fileInfo.FullName, true, false));
                // Each call adds exactly one image to each list, so this index is both the image
                // index and the index of the item added next, as long as both lists and lstFile
                // are always cleared together.
                int nIndex = this.imglstSmall.Images.Count - 1;

                this.lstFile.Items.Add(fileInfo.Name, nIndex);
                // Subitems follow the column order: size in bytes, extension, last write time,
                // attributes.
                this.lstFile.Items[nIndex].SubItems.Add(fileInfo.Length.ToString());
                this.lstFile.Items[nIndex].SubItems.Add(fileInfo.Extension);
                this.lstFile.Items[nIndex].SubItems.Add(fileInfo.LastWriteTime.ToString());
                this.lstFile.Items[nIndex].SubItems.Add(fileInfo.Attributes.ToString());
                if (img != null)
                {
                    img.Dispose();
                    img = null;
                }
                if (bm != null)
                {
                    bm.Dispose();
                    bm = null;
                }
                // Scrolls the newest thumbnail into view as the loader progresses.
                this.lstFile.EnsureVisible(this.lstFile.Items.Count - 1);
            }
        }

        //ListBox에 AVI파일 추출
        private void SetAviFile(string sFolderPath)
        {
            lbxAvi.Items.Clear();   //초기화

            sFolderPath += "\\";     //경로보정
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(sFolderPath);
            string sExtension = string.Empty;
            try
            {
                foreach (System.IO.FileInfo filInfo in dirInfo.GetFiles("*.*"))
                {
                    sExtension = filInfo.Extension.ToUpper();
                    // Extensions are matched case-insensitively; matching files are listed by full
                    // path and all other files are ignored.
                    if (sExtension.ToUpper() == ".AVI"  || sExtension.ToUpper() == ".MPG"
                     || sExtension.ToUpper() == ".MPEG" || sExtension.ToUpper() == ".ASF"
                     || sExtension.ToUpper() == ".WMV"  || sExtension.ToUpper() == ".WMA"
                     || sExtension.ToUpper() == ".WMF"  || sExtension.ToUpper() == ".MOV"
                     || sExtension.ToUpper() == ".WMA")
                    {
                        lbxAvi.Items.Add(filInfo.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Parses "HH:MM:SS" into position units, e.g. "00:01:30" gives 90 s and 900,000,000. Zero
        /// or negative results become 0, and results beyond the stop position become -1. The string
        /// needs at least three numeric parts, otherwise indexing or Convert throws.
        /// </summary>
        private long GetPosByTime(string strTime)
        {
            string[] split = strTime.Split(':');

            long posTime = (System.Convert.ToInt32(split[0]) * 3600 + 
                            System.Convert.ToInt32(split[1])  * 60 +
                            System.Convert.ToInt32(split[2])) * 10000000L;

            long posFinal = m_DShow24.GetStopPos();

            if (posTime <= 0)
            {
                posTime = 0;
            }
            else if (posTime > posFinal)
            {
                posTime = -1;
            }

            return posTime;
        }

        private void OpenAVI(string sFilePath, string strTime)
        {
            this.Text = "Video Capture - " + sFilePath;
            try
            {
                m_DShow24.FilePath = sFilePath;
                // The file name without folder and extension is given to m_DShow24 for naming
                // capture files.
                m_DShow24.FilePureName = Utility.GetPureNameFromFileName(
                                         Utility.GetFileNameFromPath(sFilePath));//캡쳐 파일 이름 생성용(확장자 제외 파일명)
                m_DShow24.Init(sFilePath);

                trackNow.Minimum = 0;
                // The trackbar runs in seconds: a stop position of 1,200,000,000 gives Maximum
                // 120, matching ticker_Tick, which sets Value in seconds.
                trackNow.Maximum = (int)(m_DShow24.GetStopPos() / 10000000);
                trackNow.Value   = 0;

                m_DShow24.SetCurPos(0);
                // Playback starts through the Play button handler, so the grab, the timer and the
                // locked video panel are set up the same way as for a manual start.
                btnPlay_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // If any step throws, the message is shown and Final is called on m_DShow24.
                m_DShow24.Final();
            }
        }

        private void AVICapture()
        {
            if (m_DShow24.IsValid() == false)
            {
                return;
            }

        }
        
        //Avi파일 추가        
        private void AddAvi()
        {
            OpenFileDialog ofdFile = new OpenFileDialog();
            ofdFile.Title = "Open Media File...";
            // The dialog opens in the folder stored under Document/AVIPath; after a selection, the
            // folder of the first sorted file is saved back there.
            ofdFile.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
            ofdFile.Filter = "Video Files (avi qt mov mpg mpeg m1v)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v|All Files (*.*)|*.*";
            ofdFile.Multiselect = true;
            if (ofdFile.ShowDialog() == DialogResult.OK)
            {
                string[] strFiles = ofdFile.FileNames;
                // Sorting makes strFiles[0] the alphabetically first path.
                System.Array.Sort(strFiles);
                string strAVIPath = Utility.GetFolderFromPath(strFiles[0]);
                XmlData.Instance.SaveConfigString("Document", "AVIPath", strAVIPath);

                foreach (string strFile in strFiles)
                {
                    // FindString returns the first entry that starts with the path,
                    // case-insensitively; the file is added only when no entry does.
                    if (this.lbxAvi.FindString(strFile) == -1)
                    {
                        this.lbxAvi.Items.Add(strFile);
                    }
                }

                // Opens item 0 of lbxAvi, the head of the queue, which may be an entry that was
                // already listed before this call.
                OpenAVI(this.lbxAvi.Items[0].ToString(), null);
            }
        }

        //Avi파일 삭제
        private void DelAvi()
        {
            ListBox.SelectedIndexCollection sCol = this.lbxAvi.SelectedIndices;

            // Going backwards means each removal shifts only entries after it, so the lower
            // selected indexes stay valid.
            for (int i = sCol.Count - 1; i > -1; i--)
            {
                this.lbxAvi.Items.RemoveAt(sCol[i]);
            }
        }

        //파일 모두 선택
        private void SelAllFile()
        {
            foreach (ListViewItem lvwItem in lstFile.Items)
            {
                lvwItem.Selected = true;
            }
        }

        //파일 복사
        private void CopyFile()
        {
            if (this.lstFile.SelectedItems.Count < 1)
            { return; }

            FolderBrowserDialog fbdFile = new FolderBrowserDialog();
            fbdFile.Description = "복사 할 폴더를 선택하세요";
            fbdFile.ShowNewFolderButton = true;
            if (fbdFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    int nItemCount = this.lstFile.SelectedItems.Count;
                    
                    foreach (ListViewItem lstItem in this.lstFile.SelectedItems)
                    {
                        // The source path is the selected tree folder plus the name column; an
                        // existing file at the destination is overwritten. The first failure ends
                        // the loop, and files copied before it stay copied.
                        File.Copy(this.tvFolder.SelectedNode.FullPath + "\\" + lstItem.SubItems[0].Text, fbdFile.SelectedPath + "\\" + lstItem.SubItems[0].Text, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }       

        //파일 이동
        private void MoveFile()
        {
            if (this.lstFile.SelectedItems.Count < 1)
            { return; }

            FolderBrowserDialog fbdFile = new FolderBrowserDialog();
            fbdFile.ShowNewFolderButton = true;
            fbdFile.Description = "이동 할 폴더를 선택하세요";
            if (fbdFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    int nItemcount = this.lstFile.SelectedItems.Count;
                    foreach (ListViewItem lstItem in this.lstFile.SelectedItems)
                    {
                        // File.Move throws when the destination already holds a file of that name;
                        // files moved before that stay moved and their items stay removed.
                        File.Move(this.tvFolder.SelectedNode.FullPath + "\\" + lstItem.SubItems[0].Text, fbdFile.SelectedPath + "\\" + lstItem.SubItems[0].Text);
                        lstItem.Remove();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        //파일 제거
        private void DelFile()
        {            
            if (this.lstFile.SelectedItems.Count < 1)
            { return; }

            int nItemCount = this.lstFile.SelectedItems.Count;
            
            try
            {
                foreach (ListViewItem lstItem in this.lstFile.SelectedItems)
                {
                    // Each file is deleted and its item removed one at a time; if a delete throws,
                    // the remaining selected items stay in the list.
                    File.Delete(this.tvFolder.SelectedNode.FullPath + "\\" + lstItem.SubItems[0].Text);
                    lstItem.Remove();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }       
        
        ////Windows App Event 강제 Catch        
        protected override void WndProc(ref Message msg)
        {
            switch (msg.Msg)
            {
                // Messages with this code go to m_DShow24.OnGraphNotify; every message, this one
                // included, then goes on to the base handler.
                case 0x8001:
                    m_DShow24.OnGraphNotify();
                    break;
            }
            base.WndProc(ref msg);
        }

        //TreeView Node 선택 후 이벤트        
        private void tvFolder_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.m_DShow24 != null)
            {
                // The selected folder becomes m_DShow24's SavePath before both lists are refilled
                // from that folder.
                this.m_DShow24.SavePath = e.Node.FullPath;
            }
            SetTVFile(e.Node.FullPath);                                             //ListView Item 추출 이벤트 호출
            SetAviFile(e.Node.FullPath);                                            //ListBox Item 추출 이벤트 호출
        }

        //Node 확장할 때 이벤트        
        private void tvFolder_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Removes all children, placeholder included, and then lists the real subfolders, so
            // each expansion reflects what is currently on disk.
            while (e.Node.FirstNode != null)
            {
                e.Node.Nodes[0].Remove();
            }

            SetTVSubFolder(e.Node);                         //선택한 Node에 하위폴더 추출하기
        }

        //Node 축소할 때 이벤트        
        private void tvFolder_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Collapsing throws away the loaded children and restores the placeholder only when
            // the folder still has subfolders, so the next expansion reloads them.
            while (e.Node.FirstNode != null)
            {
                e.Node.Nodes[0].Remove();
            }

            if (HasSubFoder(e.Node.FullPath) == true)       //선택된 Node에 하위폴더 확인
            {
                e.Node.Nodes.Add("XXX");
            }

            // Selecting the collapsed node fires AfterSelect when the selection changes, which
            // reloads both lists for that folder.
            this.tvFolder.SelectedNode = e.Node;
        }

        //리스트뷰아이템 더블클릭할 때
        private void lstFile_DoubleClick(object sender, System.EventArgs e)
        {
            // An item whose second column is empty is treated as a folder: the tree node is
            // expanded and its child with the same name is selected. Any other item is opened with
            // the "open" verb via Win32.ShellExecute. All exceptions, including having no selected
            // item, are swallowed.
            string sFileName = this.lstFile.SelectedItems[0].SubItems[0].Text;
            string sFileExtension = this.lstFile.SelectedItems[0].SubItems[1].Text;

            try
            {
                //폴더를 선택했다면
                if (sFileExtension.Equals(""))
                {
                    //선택된 노드의 자식노드를 모두 그린다.
                    this.tvFolder.SelectedNode.Expand();
                    //선택한 노드의 자식노드 중 Text에 선택된 리스트뷰(FileName)항목의 값과 일치된 것을 반환
                    TreeNode nodeTemp = this.FindNode(sFileName);
                    if (nodeTemp != null)
                    {
                        //자식 노드 중 Text값이 일치된 노드를 선택한 것으로 변경
                        this.tvFolder.SelectedNode = nodeTemp;
                        nodeTemp.Expand();
                    }
                }
                //파일을 선택했다면
                else
                {
                    Win32.ShellExecute(0, "open", this.tvFolder.SelectedNode.FullPath + "\\" + sFileName, null, null, 1);
                }
            }
            catch
            {
            }
        }

        //TreeNode 특정 노드 반환
        private TreeNode FindNode(string strFolder)
        {
            // Searches only the direct children of the selected node, following NextNode and
            // comparing Text exactly and case-sensitively; it returns null when the node has no
            // children.
            TreeNode nodTemp = this.tvFolder.SelectedNode.FirstNode;
            TreeNode nodSelected = null;

            if (nodTemp != null)
            {
                while (true)
                {
                    if (nodTemp.Text.Equals(strFolder) == true)
                    {
                        nodSelected = nodTemp;
                        break;
                    }
                    else
                    {
                        nodTemp = nodTemp.NextNode;
                    }
                }
            }
            return nodSelected;
        }

        //Tick 이벤트
        public void ticker_Tick(object sender, System.EventArgs e)
        {
            long sec = 0;
            int h, m, s;

            // Example: GetCurPos 37,230,000,000 gives 3723 s, so h = 1, m = 2, s = 3, and the
            // label reads "01:02:03 / " followed by StopTime.
            sec = m_DShow24.GetCurPos() / 10000000;
            h = (int)(sec / 3600);
            m = (int)(sec % 3600 / 60);
            s = (int)(sec % 60);
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0, 2:00}", h));
            sb.Append(":");
            sb.Append(string.Format("{0, 2:00}", m));
            sb.Append(":");
            sb.Append(string.Format("{0, 2:00}", s));
            sb.Append(" / ");
            sb.Append(m_DShow24.StopTime);

            lblTime.Text = sb.ToString();
            // The value is in seconds, within the range set in OpenAVI.
            trackNow.Value = (int)sec;
            // The rate is shown with one decimal, e.g. 1.5 becomes "x1.5".
            lblRate.Text = "x" + String.Format("{0:0.0}", m_DShow24.GetCurRate());
        }

        //Trackbar 조정
        private void trackNow_Scroll(object sender, System.EventArgs e)
        {
            // Converts trackbar seconds back into position units: a Value of 90 seeks to
            // 900,000,000.
            m_DShow24.SetCurPos(trackNow.Value * 10000000L);
        }

        //파일보기타입 변경
        private void cboViewMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The indexes follow the item order of cboViewMode: preview, details, list.
            switch (cboViewMode.SelectedIndex)
            {
                case 0:                 //미리보기
                    lstFile.View = View.LargeIcon;
                    break;
                case 1:                 //자세히보기
                    lstFile.View = View.Details;
                    break;
                case 2:                 //간단히보기
                    lstFile.View = View.List;
                    break;
            }
        }
        
        //listView1에서 드래그
        private void lstFile_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag data is the SelectedItems collection of lstFile, offered for both copy and
            // move.
            DoDragDrop(lstFile.SelectedItems, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void btnAddAvi_Click(object sender, System.EventArgs e) { AddAvi(); }
        private void btnDelAvi_Click(object sender, System.EventArgs e) { DelAvi(); }

        private void btnStartAC_Click(object sender, System.EventArgs e)                //주기캡쳐 기능 Click
        {
            // Flips ACActive on m_DShow24 between on and off.
            if (m_DShow24.ACActive == true)
            {
                m_DShow24.ACActive = false;
            }
            else
            {
                m_DShow24.ACActive = true;
            }
        }

        /// <summary>
        /// Sets the PCActive flag on m_DShow24; the grab callback saves the next frame as a capture
        /// file.
        /// </summary>
        private void btnCapture_Click(object sender, System.EventArgs e) { m_DShow24.StartGrab(); m_DShow24.PCActive = true; }

        private void btnExit_Click(object sender, System.EventArgs e) { this.Close(); }

        private void btnPlay_Click(object sender, System.EventArgs e)
        {
            // Starts the grab, then playback, then the position timer. Disabling pnlAvi also
            // blocks the lbxAvi context menu, whose MouseUp handler checks pnlAvi.Enabled.
            m_DShow24.StartGrab();
            m_DShow24.Play();
            m_ticker.Start();

            pnlAvi.Enabled = false;
        }

        #region 재생스레드함수
        /// <summary>
        /// listbox에 목록이 존재한다면 첫 영상을 열어 재생
        /// </summary>
        private void FindNextAvi()
        {
            // Opens the head of the queue; with an empty list a message is shown instead.
            if (lbxAvi.Items.Count > 0)
            {
                OpenAVI(lbxAvi.Items[0].ToString(), null);
            }
            else
            {
                MessageBox.Show("재생 할 목록이 없습니다.");
            }
        }
        #endregion 재생스레드함수

        private void btnPause_Click(object sender, System.EventArgs e)
        {
            m_DShow24.Pause();
            // After Pause, the state is read back: Running means playback resumed, so the timer
            // and the panel lock are restored; any other state stops the timer and unlocks the
            // panel.
            if (m_DShow24.PlayStateProperty == DShow24.PlayState.Running)
            {
                m_ticker.Start();
                pnlAvi.Enabled = false;
            }
            else
            {
                m_ticker.Stop();
                pnlAvi.Enabled = true;
            }
        }

        public void btnStop_Click(object sender, System.EventArgs e)
        {
            // The timer stops first, so no tick reads the position while the graph is being
            // released.
            m_ticker.Stop();
            trackNow.Value = 0;
            m_DShow24.Stop();
            m_DShow24.Final();
            // DoEvents processes pending window messages, including those routed through WndProc,
            // before the queue advances.
            Application.DoEvents();

            pnlAvi.Enabled = true;

            if (lbxAvi.Items.Count > 0)
            {
                // Removes the head entry, the one OpenAVI opened, so FindNextAvi opens the next
                // file or reports an empty list.
                lbxAvi.Items.RemoveAt(0);
            }

            FindNextAvi();
        }

        private void btnReward_Click(object sender, System.EventArgs e) { m_DShow24.Reward(2); }
        private void btnFoward_Click(object sender, System.EventArgs e) { m_DShow24.Forward(2); }

        #region 폼종료
        private void FrmAutoFinder_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing always stops playback and releases m_DShow24, even when nothing is playing.
            m_DShow24.Stop();
            m_DShow24.Final();
        }
        #endregion 폼종료

        private void btnConfigAVI_Click(object sender, EventArgs e)
        {
        }

        #endregion Event

        #region 버튼

        private void btnCopyFile_Click(object sender, EventArgs e) { CopyFile(); }
        private void btnMoveFile_Click(object sender, EventArgs e) { MoveFile(); }
        private void btnDelFile_Click(object sender, EventArgs e) { DelFile(); }

        #endregion 버튼

        #region 마우스 이벤트

        //Keyboard 이벤트
        private void lstFile_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyData is compared exactly, so Ctrl+Shift+A and similar combinations do not match.
            if (e.KeyData == (Keys.Control | Keys.A))
            {
                SelAllFile();
            }
            else if (e.KeyData == (Keys.Control | Keys.C))
            {
                CopyFile();
            }
            else if (e.KeyData == (Keys.Control | Keys.X))
            {
                MoveFile();
            }
            else if (e.KeyData == Keys.Delete)
            {
                DelFile();
            }
        }
        
        //중앙영역 Avi관리 패널의 ListBox
        private void lbxAvi_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && pnlAvi.Enabled == true)
            {
                // Cursor.Position is in screen coordinates; it is converted to lbxAvi client
                // coordinates because Show places the menu relative to the control.
                Point point = this.lbxAvi.PointToClient(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
                this.ctxMenu.Show(this.lbxAvi, point);
            }
        }

        //우측영역 캡쳐파일 ListView
        private void lstFile_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && pnlFile.Enabled == true)
            {
                // Same conversion as for lbxAvi, so the file menu opens at the pointer.
                Point point = this.lstFile.PointToClient(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
                this.ctxMenu2.Show(this.lstFile, point);
            }
        }


        private void miAddAvi_Click(object sender, System.EventArgs e) { AddAvi(); }
        private void miDelAvi_Click(object sender, System.EventArgs e) { DelAvi(); }
        private void miCopyFile_Click(object sender, System.EventArgs e) { CopyFile(); }
        private void miMoveFile_Click(object sender, System.EventArgs e) { MoveFile(); }
        private void miDelFile_Click(object sender, System.EventArgs e) { DelFile(); }
        #endregion 마우스 이벤트

    }
}//namespace ElmeLix.GUI
