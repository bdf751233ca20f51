/*
 * Plays a video file through a DirectShow filter graph inside a picture box on the parent form,
 * and grabs its decoded RGB24 frames. Init or InitMP4 builds the graph, fixes the grabber's media
 * type and reads back the frame size, stride and stop time; the playback methods then drive the
 * graph. When StartGrab registers this object, the grabber calls BufferCB for every frame, and
 * BufferCB may save a JPEG thumbnail. A thumbnail is saved on request through PCActive, or
 * automatically when two frame corners stop changing against a kept reference frame. Final
 * releases the graph and the locked reference bitmap, so every Init needs a matching Final.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Diagnostics;

using XDShow;


namespace ElmeLix.Core
{
    public class DShow24 : ISampleGrabberCB
    {
        #region Member Field

		/// <summary>
		/// Graph event message sent to the parent form by SetNotifyWindow. It sits one above WM_APP
		/// (0x8000) so it cannot clash with system messages.
		/// </summary>
		public const int WM_GRAPHNOTIFY = 0x08000 + 1;
        /// <summary>
        /// Window styles for the video window, which makes it a clipped child of the picture box it
        /// is drawn into.
        /// </summary>
        public const int WS_CHILD = 0x40000000;
        public const int WS_CLIPCHILDREN = 0x2000000;
        public const int WS_CLIPSIBLINGS = 0x4000000;
        public const string AviFileFilters = "Video Files (avi qt mov mpg mpeg m1v)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v|All Files (*.*)|*.*";

        private Form m_pParent;

        private int m_nAviWidth;
        private int m_nAviHeight;
        /// <summary>
        /// Bytes per frame row, both in the grabber buffer and in the bitmaps; GetMediaType derives
        /// it.
        /// </summary>
        private int m_nStride;
        private int m_nAviSize;

        private PlayState m_playState = PlayState.Init;
        private AviType m_aviType;

        private IGraphBuilder m_GB;
        private ISampleGrabber m_SG;
        private IMediaControl m_MC;
        private IMediaSeeking m_MS;
        private IMediaPosition m_MP;
        private IMediaEventEx m_ME;
        private IVideoWindow m_VW;
        private IBasicVideo2 m_BV;
        private IBasicAudio m_BA;
        private long m_lStopPos;

        public string m_strStopTime;

        private int m_nBrightDeg;
        private bool m_bGray;

        /// <summary>
        /// Locked pixel data of m_bmOld. It stays locked from Init until Final and is the reference
        /// that GetSubCnt compares each checked frame against.
        /// </summary>
        private BitmapData m_bmDataOld;
        private Bitmap m_bmOld = null;

        /// <summary>
        /// Sample time in seconds before which the automatic corner check in BufferCB is not run
        /// again. It is set either to the last checked time or pushed ahead by CapGapTime after a
        /// save.
        /// </summary>
        private double m_nOldTime = 0;

        private bool m_bACMode = false;
        private bool m_bACActive = false; 

        /// <summary>
        /// One-shot request for a thumbnail of the next frame; BufferCB clears it under lock(this)
        /// once it has acted on it.
        /// </summary>
        private bool m_bPCActive = false;
        private string m_strSavePath = "";

        private string m_sFilePath = "";
        private string m_strFilePureName = "";

        /// <summary>
        /// Field defaults for the auto-capture tuning; the constructor overwrites all seven from
        /// the AVI section of the configuration.
        /// </summary>
        private double m_nCapBeginTime = 5;
        private double m_nCapGapTime = 2;
        private double m_nAsysGapTime = 0.5f;
        private int m_nColorBoundry = 20;
        private int m_nPixelBoundry = 1;
        private int m_nSearchWidth = 30;
        private int m_nSearchHeight = 30;
        public enum AviType
        {
            None, AudioVideo, VideoOnly, AudioOnly
        }
        public enum PlayState
        {
            Init, Stopped, Paused, Running
        }

        public string SavePath
        {
            get { return m_strSavePath; }
            set { m_strSavePath = value; }
        }
        public string FilePath
        {
            get { return m_sFilePath; }
            set { m_sFilePath = value; }
        }
        public string FilePureName
        {
            get { return m_strFilePureName; }
            set { m_strFilePureName = value; }
        }

        public int AviWidth
        {
            get { return m_nAviWidth; }
        }
        public int AviHeight
        {
            get { return m_nAviHeight; }
        }
        public string StopTime
        {
            get { return m_strStopTime; }
        }
        public PlayState PlayStateProperty
        {
            get { return m_playState; }
        }

        public int BrightDeg
        {
            set { m_nBrightDeg = value; }
            get { return m_nBrightDeg; }
        }

        public bool IsGray
        {
            set { m_bGray = value; }
            get { return m_bGray; }
        }

        public double CapBeginTime
        {
            set { m_nCapBeginTime = value; }
            get { return m_nCapBeginTime; }
        }
        public double CapGapTime
        {
            set { m_nCapGapTime = value; }
            get { return m_nCapGapTime; }
        }
        public double AsysGapTime
        {
            set { m_nAsysGapTime = value; }
            get { return m_nAsysGapTime; }
        }
        public int ColorBoundry
        {
            set { m_nColorBoundry = value; }
            get { return m_nColorBoundry; }
        }
        public int PixelBoundry
        {
            set { m_nPixelBoundry = value; }
            get { return m_nPixelBoundry; }
        }
        public int SearchWidth
        {
            set { m_nSearchWidth = value; }
            get { return m_nSearchWidth; }
        }
        public int SearchHeight
        {
            set { m_nSearchHeight = value; }
            get { return m_nSearchHeight; }
        }
        public bool ACMode
        {
            get { return m_bACMode; }
       }
        public bool ACActive
        {
            set { m_bACActive = value; }
            get { return m_bACActive; }
        }
        public bool PCActive
        {
            set { m_bPCActive = value; }
        }
        #endregion

        /// <summary>
        /// With bACMode set, automatic capture starts active. Otherwise ACActive stays false until
        /// its setter is called.
        /// </summary>
        public DShow24(Form m_pParent,bool bACMode)
        {
            this.m_pParent = m_pParent;

            m_bACMode = bACMode;
            if (bACMode)
            {
                m_bACActive = true;
            }

            m_nCapBeginTime = Data.XmlData.Instance.GetConfigDouble("AVI", "CapBeginTime");
            m_nCapGapTime = Data.XmlData.Instance.GetConfigDouble("AVI", "CapGapTime");
            m_nAsysGapTime = Data.XmlData.Instance.GetConfigDouble("AVI", "AsysGapTime");
            m_nColorBoundry = Data.XmlData.Instance.GetConfigInt32("AVI", "ColorBoundry");
            m_nPixelBoundry = Data.XmlData.Instance.GetConfigInt32("AVI", "PixelBoundry");
            m_nSearchWidth = Data.XmlData.Instance.GetConfigInt32("AVI", "SearchWidth");
            m_nSearchHeight = Data.XmlData.Instance.GetConfigInt32("AVI", "SearchHeight");


        }


        #region AVI文件播放

        /// <summary>
        /// Builds a graph for any file type the system can render. The sample grabber is added and
        /// given its RGB24 type before RenderFile, so the automatic graph building has to route
        /// video through it. The order is fixed: SetMediaType before RenderFile, GetMediaType after
        /// it, and the window setup last, once the interfaces exist.
        /// </summary>
        public void Init(string sFilePath)
        {
            //初始状态
            m_sFilePath = sFilePath;
            Type comtype = null;
            object comobj = null;

            // Get DirectShow interfaces
            comtype = Type.GetTypeFromCLSID(Clsid.FilterGraph);
            // GetTypeFromCLSID returns null when the COM class is not registered, so this is the
            // only point where a missing DirectShow install is detected.
            if (comtype == null)
                throw new NotSupportedException("DirectX (8.1 or higher) not installed?");
            comobj = Activator.CreateInstance(comtype);
            m_GB = (IGraphBuilder)comobj; comobj = null;

            // Get the SampleGrabber interface
            comtype = Type.GetTypeFromCLSID(Clsid.SampleGrabber);
            if (comtype == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comobj = Activator.CreateInstance(comtype);
            m_SG = (ISampleGrabber)comobj; comobj = null;

            int hr;

            IBaseFilter sgf = (IBaseFilter)m_SG;
            hr = m_GB.AddFilter(sgf, "Sample Grabber");
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            // Every one of these interfaces is exposed by the same graph object. The first four
            // use hard casts and throw if missing, while the video and audio ones use "as" and may
            // be null; CheckAviType relies on that.
            m_MC = (IMediaControl)m_GB;
            m_MS = (IMediaSeeking)m_GB;
            m_MP = (IMediaPosition)m_GB;
            m_ME = (IMediaEventEx)m_GB;
            m_VW = (m_GB as IVideoWindow);
            m_BV = (m_GB as IBasicVideo2);
            m_BA = (m_GB as IBasicAudio);

            SetMediaType();

            hr = m_GB.RenderFile(m_sFilePath, null);
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            // Only after RenderFile is the grabber's input pin connected, so only then can the
            // real frame width, height and image size be read.
            GetMediaType();

            // Buffering samples is what lets GetBmpFromBuffer read the latest frame later. Turning
            // one-shot off keeps the graph running after the first frame instead of stopping.
            hr = m_SG.SetBufferSamples(true);
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            hr = m_SG.SetOneShot(false);
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            ConfigAviWindow();

            GetStopTimeString();

            if (comobj != null)
                Marshal.ReleaseComObject(comobj);
            comobj = null;

            // The reference frame for corner comparison starts as a blank bitmap. Because
            // m_nOldTime is reset to 0, the first corner check compares against it.
            m_bmOld = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format24bppRgb);
            m_bmDataOld = m_bmOld.LockBits(new Rectangle(0, 0, m_nAviWidth, m_nAviHeight),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            m_nOldTime = 0;
        }

        /// <summary>
        /// Builds the video path by hand: async file source, then splitter, video decoder, sample
        /// grabber and video renderer, each connected pin to pin. It then calls RenderFile, runs
        /// the same type, window and bitmap setup as Init, and applies the same ordering rules.
        /// </summary>
        public void InitMP4(string sFilePath)     
        {
            //初始状态
            m_sFilePath = sFilePath;
            Type comtype = null;
            object comobj = null;

            // Create the Filter Graph
            comtype = Type.GetTypeFromCLSID(Clsid.FilterGraph);
            if (comtype == null)
                throw new NotSupportedException("DirectX (8.1 or higher) not installed?");
            comobj = Activator.CreateInstance(comtype);
            m_GB = (IGraphBuilder)comobj; comobj = null;

            // Get the SampleGrabber interface
            comtype = Type.GetTypeFromCLSID(Clsid.SampleGrabber);
            if (comtype == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comobj = Activator.CreateInstance(comtype);
            m_SG = (ISampleGrabber)comobj; comobj = null;

            int hr;

            IBaseFilter sgf = (IBaseFilter)m_SG;
            hr = m_GB.AddFilter(sgf, "Sample Grabber");
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            IBaseFilter m_Source = null;
            IBaseFilter m_Splitter = null;
            IBaseFilter m_VideoDecoder = null;
            IBaseFilter m_VideoRenderer = null;

            // 加载过滤器源
            IFileSourceFilter m_FileFile = null;
            IPin m_OutVideoPin = null;
            IPin m_VideoRenderInPin = null;

            #region 在图表中添加过滤器

            // 加载异步源文件过滤器
            comtype = Type.GetTypeFromCLSID(Clsid.AsyncReader);
            if (comtype == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comobj = Activator.CreateInstance(comtype);
            m_Source = (IBaseFilter)comobj; comobj = null;
            {
                m_FileFile = (IFileSourceFilter)m_Source;
                // Opening the file on the source filter gives it an output pin to connect to the
                // splitter.
                m_FileFile.Load(sFilePath, null);
                hr = m_GB.AddFilter(m_Source, "File Source (Async.)");
            }
            // 加载解析过滤器
            comtype = Type.GetTypeFromCLSID(Clsid.LAVSplitter);
            if (comtype == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comobj = Activator.CreateInstance(comtype);
            m_Splitter = (IBaseFilter)comobj; comobj = null;
            hr = m_GB.AddFilter(m_Splitter, "LAV Splitter");
            if (hr < 0) Marshal.ThrowExceptionForHR(hr);

            // 加载视频解码过滤器
            comtype = Type.GetTypeFromCLSID(Clsid.LAVVideo);
            if (comtype == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comobj = Activator.CreateInstance(comtype);
            m_VideoDecoder = (IBaseFilter)comobj; comobj = null;
            hr = m_GB.AddFilter(m_VideoDecoder, "LAV Video Decoder");
            if (hr < 0) Marshal.ThrowExceptionForHR(hr);

            // 加载视频渲染过滤器
            comtype = Type.GetTypeFromCLSID(Clsid.VideoRenderer);
            if (comtype == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comobj = Activator.CreateInstance(comtype);
            m_VideoRenderer = (IBaseFilter)comobj; comobj = null;
            hr = m_GB.AddFilter(m_VideoRenderer, "Video Renderer");
            if (hr < 0) Marshal.ThrowExceptionForHR(hr);

            #endregion
            #region 查引脚和连接过滤器

            {
                // FindPin2 takes the first pin with the wanted direction. The source has one
                // output, and the splitter's input is its first input pin.
                FindPin2(m_Source, PinDirection.Output, out m_OutVideoPin);
                FindPin2(m_Splitter, PinDirection.Input, out m_VideoRenderInPin);
                hr = m_GB.Connect(m_OutVideoPin, m_VideoRenderInPin);
                if (hr < 0) Marshal.ThrowExceptionForHR(hr);

                // Query Video Pin
                hr = m_Splitter.FindPin("Video", out m_OutVideoPin);
                if (hr < 0) Marshal.ThrowExceptionForHR(hr);

                FindPin2(m_VideoDecoder, PinDirection.Input, out m_VideoRenderInPin);
                hr = m_GB.Connect(m_OutVideoPin, m_VideoRenderInPin);
                if (hr < 0) Marshal.ThrowExceptionForHR(hr);

                FindPin2(m_VideoDecoder, PinDirection.Output, out m_OutVideoPin);

                // Casting the grabber to IBaseFilter lets it sit in the chain like any other
                // filter. Frames reaching the renderer have passed through it, so BufferCB sees
                // every displayed frame.
                FindPin2(sgf, PinDirection.Input, out m_VideoRenderInPin);
                hr = m_GB.Connect(m_OutVideoPin, m_VideoRenderInPin);
                if (hr < 0) Marshal.ThrowExceptionForHR(hr);

                FindPin2(sgf, PinDirection.Output, out m_OutVideoPin);

                FindPin2(m_VideoRenderer, PinDirection.Input, out m_VideoRenderInPin);
                hr = m_GB.Connect(m_OutVideoPin, m_VideoRenderInPin);
                if (hr < 0) Marshal.ThrowExceptionForHR(hr);
            }

            #endregion


            m_MC = (IMediaControl)m_GB;
            m_MS = (IMediaSeeking)m_GB;
            m_MP = (IMediaPosition)m_GB;
            m_ME = (IMediaEventEx)m_GB;
            m_VW = (m_GB as IVideoWindow);
            m_BV = (m_GB as IBasicVideo2);
            m_BA = (m_GB as IBasicAudio);

            SetMediaType();

            hr = m_GB.RenderFile(m_sFilePath, null);
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            GetMediaType();

            hr = m_SG.SetBufferSamples(true);
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            hr = m_SG.SetOneShot(false);
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            ConfigAviWindow();

            GetStopTimeString();

            if (comobj != null)
                Marshal.ReleaseComObject(comobj);
            comobj = null;

            m_bmOld = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format24bppRgb);
            m_bmDataOld = m_bmOld.LockBits(new Rectangle(0, 0, m_nAviWidth, m_nAviHeight),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            m_nOldTime = 0;
        }
        /// <summary>
        /// Walks the filter's pins one at a time and returns the first whose direction matches
        /// _dir. If no pin matches, ppin is null and the next Connect call gets a null pin.
        /// </summary>
        public void FindPin2(IBaseFilter filter, PinDirection _dir, out IPin ppin)
        {
            IEnumPins iEnum;
            IPin[] pin = new IPin[1];
            int cnt;
            filter.EnumPins(out iEnum);
            // Next returns 0 (S_OK) only while a pin was fetched, so the loop ends when the
            // enumerator runs out.
            while (iEnum.Next(1, pin, out cnt) == 0)
            {
                PinDirection dir;
                pin[0].QueryDirection(out dir);
                if (dir == _dir)
                {
                    ppin = pin[0];
                    iEnum = null;
                    return;
                }
            }
            ppin = null;
            iEnum = null;
        }

        /// <summary>
        /// Tears the graph down in dependency order. Playback is stopped first, then graph events
        /// stop reaching the parent, then the video window is hidden and detached from the picture
        /// box before the graph is released. Any COM error is shown in a message box instead of
        /// being thrown. The reference bitmap is still unlocked and disposed afterwards, because
        /// that step sits outside the try.
        /// </summary>
        public void Final()
        {
            try
            {
                Stop();

                if (m_MC != null)
                {
                    m_MC.StopWhenReady();
                    m_MC = null;
                }
                m_playState = PlayState.Stopped;

                if (m_ME != null)
                {
                    // Passing a zero window handle cancels event notifications, so the parent form
                    // gets no WM_GRAPHNOTIFY for a graph that is being released.
                    m_ME.SetNotifyWindow(IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero);
                    m_ME = null;
                }

                if (m_VW != null)
                {
                    m_VW.put_Visible(0);
                    // Detaching the owner before release keeps the video window from staying a
                    // child of the picture box.
                    m_VW.put_Owner(IntPtr.Zero);
                    m_VW = null;
                }

                m_MC = null;
                m_MS = null;
                m_MP = null;
                m_ME = null;
                m_VW = null;
                m_BV = null;
                m_BA = null;

                if (m_GB != null)
                    Marshal.ReleaseComObject(m_GB);
                m_GB = null;

                if (m_SG != null)
                    Marshal.ReleaseComObject(m_SG);
                m_SG = null;

                // Reset to Init so the playback methods, which check the interfaces and state, do
                // nothing until the next Init.
                m_playState = PlayState.Init;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " : Clear Intefaces failed");
            }
            if (m_bmOld != null)
            {
                // Matches the LockBits done in Init; a bitmap must be unlocked before Dispose.
                m_bmOld.UnlockBits(m_bmDataOld);
                m_bmOld.Dispose(); 
            }
            m_bmOld = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Restricts the grabber to uncompressed 24-bit RGB video. The graph must then insert a
        /// colour converter if needed, and every buffer the grabber sees is in that layout.
        /// </summary>
        private void SetMediaType()
        {
            int hr;

            // Set the media type to Video/RBG24
            AMMediaType media = new AMMediaType();
            media.majorType = MediaType.Video;
            media.subType = MediaSubType.RGB24;
            media.formatType = FormatType.VideoInfo;
            hr = m_SG.SetMediaType(media);
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            DsUtils.FreeAMMediaType(media);
            media = null;
        }

        /// <summary>
        /// Reads the format actually agreed on the grabber's input pin. It requires a VideoInfo
        /// header and throws on anything else.
        /// </summary>
        private void GetMediaType()
        {
            int hr;

            AMMediaType media = new AMMediaType();

            // Grab the size info
            hr = m_SG.GetConnectedMediaType(media);
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                return;
            }

            if (media.formatType != FormatType.VideoInfo || media.formatPtr == IntPtr.Zero)
                throw new NotSupportedException("Unknown Grabber Media Format");

            VideoInfoHeader header = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));

            m_nAviWidth = header.BmiHeader.Width;
            m_nAviHeight = header.BmiHeader.Height;
            m_nAviSize = header.BmiHeader.ImageSize;
            // Stride is the image size divided by the row count. For example, a 640x480 RGB24
            // frame has an ImageSize of 921600, which gives 1920 bytes per row.
            m_nStride = m_nAviSize / header.BmiHeader.Height;

            // The format block is freed and its pointer cleared before FreeAMMediaType, so the
            // helper does not free the same block a second time.
            Marshal.FreeCoTaskMem(media.formatPtr); media.formatPtr = IntPtr.Zero;

            DsUtils.FreeAMMediaType(media);
            media = null;
        }

        /// <summary>
        /// Must run after the graph is built, since it uses the event and window interfaces. Video
        /// is drawn as a child window filling the picture box of whichever of the two form types
        /// the parent is; a parent of any other type fails its cast. If the file is judged to have
        /// no video, the audio branch throws.
        /// </summary>
        public void ConfigAviWindow()
        {
            CheckAviType();

            // From here on, graph events are posted to the parent as WM_GRAPHNOTIFY, and the
            // parent is expected to answer them by calling OnGraphNotify.
            m_ME.SetNotifyWindow(m_pParent.Handle, WM_GRAPHNOTIFY, IntPtr.Zero);

            if (m_aviType == AviType.AudioVideo || m_aviType == AviType.VideoOnly)
            {
                // -1 is the COM TRUE value, so the window appears on its own when the graph
                // changes state.
                m_VW.put_AutoShow(-1);
                m_VW.put_WindowStyle(WS_CHILD | WS_CLIPCHILDREN | WS_CLIPSIBLINGS);


                if (m_pParent is GUI.FrmDefect)
                {
                    m_VW.put_Owner(((GUI.FrmDefect)m_pParent).pbxAvi.Handle);
                    m_VW.SetWindowPosition(0, 0, ((GUI.FrmDefect)m_pParent).pbxAvi.Width, ((GUI.FrmDefect)m_pParent).pbxAvi.Height);
                }
                else
                {
                    m_VW.put_Owner(((GUI.FrmAutoFinder)m_pParent).pbxAvi.Handle);
                    m_VW.SetWindowPosition(0, 0, ((GUI.FrmAutoFinder)m_pParent).pbxAvi.Width, ((GUI.FrmAutoFinder)m_pParent).pbxAvi.Height);
                }
            }
            else
            {
                GetAudioWindowSize();
            }
        }

        /// <summary>
        /// Sets the type in two steps. It first assumes audio only, or none when there is no audio
        /// interface. It then accepts video only if the video interfaces exist and get_Visible
        /// succeeds. A failing get_Visible is treated as no video and throws, so this method never
        /// returns with None or AudioOnly.
        /// </summary>
        private void CheckAviType()
        {
            if (m_BA == null)
                m_aviType = AviType.None;
            else
                m_aviType = AviType.AudioOnly;

            if (m_VW == null || m_BV == null)
                throw new ArgumentException("Invalid media type");

            int hr;

            hr = m_VW.get_Visible(out int nVisible);
            if (hr < 0)
                throw new ArgumentException("Invalid media type");

            if (m_BA == null)
                m_aviType = AviType.VideoOnly;
            else
                m_aviType = AviType.AudioVideo;
        }

        /// <summary>
        /// Asks the video interface for the native size and overwrites the stored width and height.
        /// Sizes under 16 pixels in either direction, or a non-zero result, throw. The multiplier
        /// and divider arguments are not used by the code.
        /// </summary>
        private void GetVideoWindowSize(int multiplier, int divider)
        {
            if (m_BV == null)
                throw new ArgumentException("Invalid media type");

            int hr;

            hr = m_BV.GetVideoSize(out this.m_nAviWidth, out this.m_nAviHeight);
            if (hr != 0 || this.m_nAviWidth < 16 || this.m_nAviHeight < 16)
                throw new ArgumentException("Invalid media type");
        }

        /// <summary>
        /// Always throws, so a file without a video stream cannot finish Init.
        /// </summary>
        private bool GetAudioWindowSize()
        {
            throw new ArgumentException("Invalid media type");
        }

        #endregion

        #region Event

        /// <summary>
        /// Drains every pending graph event without waiting (timeout 0), freeing each event's
        /// parameters. When playback completes or is aborted, it calls the parent form's stop
        /// handler so the form and this object return to the stopped state. Once Final has cleared
        /// m_ME, it returns at once.
        /// </summary>
        public void OnGraphNotify()
        {
            int p1, p2;
            DsEvCode evCode;
            while (m_ME != null && m_ME.GetEvent(out evCode, out p1, out p2, 0) == 0)
            {
                m_ME.FreeEventParams(evCode, p1, p2);
                if (evCode == DsEvCode.UserAbort || evCode == DsEvCode.ErrorAbort || evCode == DsEvCode.Complete)
                {
                    if (m_pParent is GUI.FrmDefect)
                    {

                        ((GUI.FrmDefect)m_pParent).btnStop_Click(null, null);
                    }
                    else
                    {
                        ((GUI.FrmAutoFinder)m_pParent).btnStop_Click(null, null);
                    }
                }
            }
        }

        #endregion

        #region ISampleGrabberCB

        /// <summary>
        /// Registers this object with the grabber. Mode 1 selects BufferCB, which gets a raw
        /// buffer, rather than SampleCB, so BufferCB runs once per frame on the graph's streaming
        /// thread.
        /// </summary>
        public void StartGrab()
        {
            if (m_SG == null)
                return;

            m_SG.SetCallback(this, 1);
        }
        void StopGrab()
        {
            m_SG.SetCallback(null, 0);
        }

        int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
        {
            Trace.WriteLine("!!CB: ISampleGrabberCB.SampleCB");
            return 0;
        }

        /// <summary>
        /// Copies the grabber's last buffered frame into a new top-down bitmap, with brightness
        /// applied. It uses the two-call pattern: the first call with a zero pointer asks for the
        /// size, and the second fills the allocated block. It returns null when the graph is not
        /// built or the second call fails; the caller owns and must dispose the bitmap.
        /// </summary>
        public Bitmap GetBmpFromBuffer()
        {
            if (!IsValid())
                return null;

            int hr;
            int nBuffer = 0;

            IntPtr ipBuffer = IntPtr.Zero;
            try
            {
                hr = m_SG.GetCurrentBuffer(ref nBuffer, IntPtr.Zero);
                if (hr >= 0)
                    ipBuffer = Marshal.AllocHGlobal(nBuffer);

                hr = m_SG.GetCurrentBuffer(ref nBuffer, ipBuffer);
                if (hr >= 0)
                {
                    Bitmap bitmap = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format24bppRgb);
                    BitmapData bmData = bitmap.LockBits(new Rectangle(0, 0, m_nAviWidth, m_nAviHeight),
                        ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

                    // The pointers are handled as 32-bit ints, so this copy assumes a 32-bit
                    // process.
                    int nBufferNew = (int)ipBuffer;
                    // RGB24 buffers store rows bottom-up while a GDI+ bitmap is top-down. Writing
                    // starts at the last bitmap row and moves up, which flips the image. With a
                    // height of 3, source rows 0, 1 and 2 land in bitmap rows 2, 1 and 0.
                    int bufferNew = (int)(bmData.Scan0) + m_nStride * (m_nAviHeight - 1);
                    for (int i = 0; i < m_nAviHeight; i++)
                    {
                        Apps.Win32.memcpy(bufferNew, nBufferNew, m_nStride);

                        bufferNew -= m_nStride;
                        nBufferNew += m_nStride;
                    }

                    if (m_nBrightDeg != 0)
                        ToBrightness(bmData, m_nBrightDeg);

                    bitmap.UnlockBits(bmData);

                    return bitmap;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // FreeHGlobal is also run when allocation never happened, with a zero pointer.
                Marshal.FreeHGlobal(ipBuffer);
            }

            return null;
        }

        /// <summary>
        /// Runs on the streaming thread for each frame. It flips the frame into a bitmap and, while
        /// auto-capture is active, runs the corner check. If a save was chosen or PCActive
        /// requested one, it writes a 352x240 JPEG named after the current position. Buffers with a
        /// null pointer are skipped.
        /// </summary>
        int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
        {
            bool bSaveImg = false;
            //时间判断
            if (pBuffer == IntPtr.Zero)
                return 0;

            Bitmap bmp = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format24bppRgb);
            BitmapData bmBaiduData = bmp.LockBits(new Rectangle(0, 0, m_nAviWidth, m_nAviHeight), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int ipBufferNew = (int)pBuffer;
            IntPtr pixelData = bmBaiduData.Scan0;
            int ipNewScan0 = (int)(pixelData) + m_nStride * (m_nAviHeight - 1);
            for (int i = 0; i < m_nAviHeight; i++)
            {
                Apps.Win32.memcpy(ipNewScan0, (int)ipBufferNew, m_nStride);

                ipNewScan0 -= m_nStride; ipBufferNew += m_nStride;
            }
            // The check runs only past CapBeginTime seconds and at least AsysGapTime after
            // m_nOldTime. After a save, m_nOldTime is set ahead by CapGapTime. With gap 2 and
            // check spacing 0.5, a save at time 10 means the next check comes only after 12.5.
            // Without a save, checks are spaced by at least 0.5.
            if (m_bACActive &&
                SampleTime > m_nCapBeginTime && SampleTime - m_nOldTime > m_nAsysGapTime)
            {
                // The frame is saved when fewer than PixelBoundry corner pixels changed by
                // ColorBoundry or more, meaning the corners held still since the last check.
                if(GetSubCnt(bmBaiduData, m_nSearchWidth, m_nSearchHeight, m_nColorBoundry)<m_nPixelBoundry)
                {
                    bSaveImg = true;
                    m_nOldTime = SampleTime + m_nCapGapTime;
                }
                else
                {
                    m_nOldTime = SampleTime;
                }
            }
            // Brightness is changed after the corner check, so the comparison and the reference
            // frame use unadjusted pixels.
            if (m_nBrightDeg != 0)
                ToBrightness(bmBaiduData, m_nBrightDeg);

           
         
            bmp.UnlockBits(bmBaiduData);

            // The lock keeps a PCActive request made on another thread from mixing with this
            // read-and-clear of the flag.
            lock (this)
            {
               if (m_bPCActive || bSaveImg)
                {
                    #region 生成截屏图片

                    m_bPCActive = false;
                    bSaveImg = false;
                    Bitmap bmpThumb = new Bitmap(bmp, 352, 240);
                    // The position comes in 100-nanosecond units, 10,000,000 per second. Then 3725
                    // seconds gives hour 1, minute 2 and second 5, and the name suffix "010205".
                    long lCurTimeSec = GetCurPos() / 10000000;
                    int nCurHour = (int)(lCurTimeSec / 3600);
                    int nCurMin = (int)((lCurTimeSec % 3600) / 60);
                    int nCurSec = (int)(lCurTimeSec % 60);
                    StringBuilder strTime = new StringBuilder();
                    strTime.Append(string.Format("{0, 2:00}", nCurHour));
                    strTime.Append(string.Format("{0, 2:00}", nCurMin));
                    strTime.Append(string.Format("{0, 2:00}", nCurSec));

                    string strFileName = m_strSavePath + "\\" + m_strFilePureName + "_" + strTime.ToString() + ".jpg";

                    // An existing file with the same second stamp is kept. No second thumbnail for
                    // that second is saved or added to the list. The list update casts the parent
                    // to the auto-finder form.
                    if(System.IO.File.Exists(strFileName)==false)
                    {
                        bmpThumb.Save(strFileName, ImageFormat.Jpeg);

                        System.IO.FileInfo info = new System.IO.FileInfo(strFileName);
                        ((GUI.FrmAutoFinder)m_pParent).AddCapImgToList(info);
                    }

                    bmpThumb.Dispose(); bmpThumb = null;
                    #endregion
                }
            }


            bmp.Dispose(); bmp = null;

            return 0;
        }

        #endregion

        /// <summary>
        /// Positions are in 100-nanosecond units. It returns 0 before Init or after Final, when the
        /// seeking interface is null.
        /// </summary>
        public long GetCurPos()
        {
            if (m_MS == null)
                return 0;

            long lPos = 0;
            m_MS.GetCurrentPosition(out lPos);
            return lPos;
        }
        public long GetStopPos()
        {
            if (m_MS == null)
                return 0;

            long lPos = 0;
            m_MS.GetStopPosition(out lPos);
            return lPos;
        }
        /// <summary>
        /// Seeks only the current position; the stop position is left unchanged by passing
        /// NoPositioning.
        /// </summary>
        public void SetCurPos(long _lPos)
        {
            if (m_MS == null)
                return;

            DsOptInt64 lPos = new DsOptInt64(_lPos);
            m_MS.SetPositions(lPos, SeekingFlags.AbsolutePositioning,
                null, SeekingFlags.NoPositioning);
        }

        public void Play()
        {
            if (m_MC == null || m_MS == null)
                return;

            // A second Play while running does nothing. The state only changes when Run succeeds.
            if (m_playState == PlayState.Running)
                return;

            int hr = m_MC.Run();
            if (hr >= 0)
                m_playState = PlayState.Running;
        }
        /// <summary>
        /// Toggles between paused and running. From Init or Stopped it does nothing, so Play must
        /// start playback first.
        /// </summary>
        public void Pause()
        {
            if (m_MC == null)
                return;

            if (m_playState == PlayState.Paused)
            {
                if (m_MC.Run() == 0)
                    m_playState = PlayState.Running;
            }
            else if (m_playState == PlayState.Running)
            {
                if (m_MC.Pause() == 0)
                    m_playState = PlayState.Paused;
            }
        }

        /// <summary>
        /// Acts only while paused or running. It stops the graph and then rewinds to the start, so
        /// the next Play begins at zero.
        /// </summary>
        public void Stop()
        {
            if (m_MC == null || m_MS == null)
                return;

            if (m_playState != PlayState.Paused && m_playState != PlayState.Running)
                return;

            int hr = m_MC.Stop();
            if (hr >= 0)
                m_playState = PlayState.Stopped;

            DsOptInt64 pos = new DsOptInt64(0);
            hr = m_MS.SetPositions(pos, SeekingFlags.AbsolutePositioning, null, SeekingFlags.NoPositioning);
        }

        /// <summary>
        /// Steps back secStep seconds. If that lands at or before zero, playback stops and rewinds
        /// instead of seeking.
        /// </summary>
        public void Reward( long secStep)
        {
            if (m_MP == null)
                return;

            long lTargetPos = GetCurPos() - secStep * 10000000;

            if (lTargetPos <= 0)
            {
                Stop();
                return;
            }

            SetCurPos(lTargetPos);
        }
        /// <summary>
        /// Steps ahead secStep seconds. If the target reaches the stop position, playback stops and
        /// rewinds to the start.
        /// </summary>
        public void Forward(long secStep)
        {
            if (m_MP == null)
                return;

            long lTargetPos = GetCurPos() + secStep * 10000000;
            if ( lTargetPos >= GetStopPos())
            {
                Stop();
                return;
            }


            SetCurPos(lTargetPos);
        }

        /// <summary>
        /// Adds rateAdjust to the current rate and applies the result only when it stays within 0
        /// to 2. From 1.0, an adjustment of +0.5 gives 1.5, which is applied; from 1.8 it would
        /// give 2.3, which is ignored.
        /// </summary>
        public void ModifyRate(double rateAdjust)
        {
            if (m_MP == null || rateAdjust == 0)
                return;

            double rate;
            int hr = m_MP.get_Rate(out rate);
            if (hr < 0)
                return;

            rate += rateAdjust;
            if ( rate < 0 || rate > 2 )
                return;

            hr = m_MP.put_Rate(rate);
        }
        public void SetRate(double newRate)
        {
            if (m_MP == null)
                return;

            m_MP.put_Rate(newRate);
        }
        /// <summary>
        /// Returns 1.0, normal speed, when there is no graph or the rate cannot be read.
        /// </summary>
        public double GetCurRate()
        {
            double curRate;
            if (m_MP != null)
            {
                int hr = m_MP.get_Rate(out curRate);
                if (hr < 0)
                    curRate = 1.0;
            }
            else
                curRate = 1.0;

            return curRate;
        }
        public bool IsValid()
        {
            return (m_GB != null && m_SG != null);
        }

        /// <summary>
        /// Turns the stream's stop position into "hh:mm:ss" and keeps the raw value in m_lStopPos.
        /// A stop position of 3725 seconds gives "01:02:05".
        /// </summary>
        public void GetStopTimeString()
        {
            m_lStopPos = GetStopPos();
            long lStopPosSec = m_lStopPos / 10000000;
            int nHour = (int)(lStopPosSec / 3600);
            int nMin = (int)((lStopPosSec % 3600) / 60);
            int nSec = (int)(lStopPosSec % 60);
            StringBuilder strTime = new StringBuilder();
            strTime.Append(string.Format("{0, 2:00}", nHour));
            strTime.Append(":");
            strTime.Append(string.Format("{0, 2:00}", nMin));
            strTime.Append(":");
            strTime.Append(string.Format("{0, 2:00}", nSec));
            m_strStopTime = strTime.ToString();
        }

        #region 图像 变换

        /// <summary>
        /// Replaces each pixel's three bytes with one weighted sum of them (0.299, 0.587, 0.114).
        /// The jump skips padding bytes at the end of each row.
        /// </summary>
        private unsafe void ToGray(BitmapData bmData)
        {
            byte* point = (byte*)((void*)bmData.Scan0);
            int jump = bmData.Stride - bmData.Width * 3;
            byte rr, gg, bb;


            for (int i = 0; i < bmData.Height; i++)
            {
                for (int j = 0; j < bmData.Width; j++)
                {
                    rr = *point;
                    gg = *(point + 1);
                    bb = *(point + 2);
                    *point = *(point + 1) = *(point + 2) = (byte)(0.299*rr + 0.587*gg + 0.114*bb);
                    point += 3;
                }
                point += jump;
            }
        }
        public static void ToGrayAndBinary(Bitmap bitmap, int nBinary)
        {
        }
        /// <summary>
        /// Adds nDegree to every channel byte and clamps to 0..255. With +10, 250 becomes 255; with
        /// -10, 5 becomes 0. Ints are used so the sum can overflow a byte before the clamp.
        /// </summary>
        private unsafe void ToBrightness(BitmapData bmData, int nDegree)
        {

            byte* point = (byte*)((void*)bmData.Scan0);

            int jump = bmData.Stride - bmData.Width * 3;
            int rr, gg, bb;
            for (int i = 0; i < bmData.Height; i++)
            {
                for (int j = 0; j < bmData.Width; j++)
                {
                    rr = *point + nDegree;
                    gg = *(point + 1) + nDegree;
                    bb = *(point + 2) + nDegree;
                    if (rr > 255)
                        rr = 255;
                    else if (rr < 0)
                        rr = 0;
                    *point = (byte)rr;
                    if (gg > 255)
                        gg = 255;
                    else if (gg < 0)
                        gg = 0;
                    *(point + 1) = (byte)gg;
                    if (bb > 255)
                        bb = 255;
                    else if (bb < 0)
                        bb = 0;
                    *(point + 2) = (byte)bb;

                    point += 3;
                }
                point += jump;
            }
        }
        /// <summary>
        /// Compares two corner blocks of nWidth by nHeight pixels, top-left and bottom-right in
        /// memory order, against the reference frame. It counts the pixels whose mean absolute
        /// channel difference is at least nSubValBoundry and returns the larger of the two counts.
        /// It also copies the compared pixels into the reference, so the next check is measured
        /// against this frame.
        /// </summary>
        private unsafe int GetSubCnt(BitmapData bmData, int nWidth, int nHeight, int nSubValBoundry)
        {
            int nSubCnt1 = 0;
            int nSubCnt2 = 0;

            byte nDataAll = 0;

            byte* _pOldData;
            byte* _pData;

            byte nData1, nData2, nData3;

            for (int i = 0; i < nHeight; i++)
            {
                // Both buffers are addressed with m_nStride, so the reference bitmap and the frame
                // bitmap must have the same row layout.
                _pOldData = (byte*)((int)(void*)m_bmDataOld.Scan0 + m_nStride * i);
                _pData = (byte*)((int)(void*)bmData.Scan0 + m_nStride * i);
                for (int j = 0; j < nWidth; j++)
                {
                    nData1 = (byte)Math.Abs(*(_pData) - *(_pOldData));
                    nData2 = (byte)Math.Abs(*(_pData + 1) - *(_pOldData + 1));
                    nData3 = (byte)Math.Abs(*(_pData + 2) - *(_pOldData + 2));

                    // The mean of the three channel differences is used. Differences of 30, 10 and
                    // 20 average to 20, which counts when the threshold is 20.
                    nDataAll = (byte)((nData1 + nData2 + nData3) / 3);

                    *(_pOldData) = *(_pData);
                    *(_pOldData + 1) = *(_pData + 1);
                    *(_pOldData + 2) = *(_pData + 2);

                    if (nDataAll >= nSubValBoundry)
                    {
                        nSubCnt1++;
                    }
                    _pOldData += 3;
                    _pData += 3;
                }
            }
            // The second block covers the last nHeight rows and the last nWidth pixels of each
            // row. In memory order, after the bottom-up flip into the bitmap, these are the
            // bottom-right corner of the image.
            int nHeight2 = m_nAviHeight - nHeight;
            for (int i = nHeight2; i < m_nAviHeight; i++)
            {

                _pOldData = (byte*)((int)(void*)m_bmDataOld.Scan0 + m_nStride * i + (m_nAviWidth - nWidth) * 3);
                _pData = (byte*)((int)(void*)bmData.Scan0 + m_nStride * i + (m_nAviWidth - nWidth) * 3);
                for (int j = 0; j < nWidth; j++)
                {

                    nData1 = (byte)Math.Abs(*(_pData) - *(_pOldData));
                    nData2 = (byte)Math.Abs(*(_pData + 1) - *(_pOldData + 1));
                    nData3 = (byte)Math.Abs(*(_pData + 2) - *(_pOldData + 2));

                    nDataAll = (byte)((nData1 + nData2 + nData3) / 3);
                    *(_pOldData) = *(_pData);
                    *(_pOldData + 1) = *(_pData + 1);
                    *(_pOldData + 2) = *(_pData + 2);

                    if (nDataAll >= nSubValBoundry)
                    {
                        nSubCnt2++;
                    }
                    _pOldData += 3;
                    _pData += 3;
                }
            }
            if (nSubCnt1 < nSubCnt2)
            {
                return nSubCnt2;
            }
            else
            {
                return nSubCnt1;
            }
          
        }

        #endregion


    }
}
