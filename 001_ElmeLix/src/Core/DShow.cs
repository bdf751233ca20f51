/*
 * Plays a video file through a DirectShow filter graph inside a parent form, provides play, pause,
 * stop, seek and rate control, and takes decoded frames from a Sample Grabber that is forced to
 * 32-bit RGB. Init lets RenderFile build the graph. InitMP4 connects an async source, the LAV
 * splitter, the LAV video decoder, the grabber and a video renderer by hand. Both then read the
 * frame size, attach the video window and event notification, and lock a reference bitmap. In
 * normal mode the grabber keeps the last sample, which GetBmpFromBuffer copies on request. In
 * auto-capture mode BufferCB receives every frame, compares two corner regions with earlier
 * pixels, and saves a JPEG when the scene is nearly still or when PCActive asks for one. Final
 * stops playback and releases the COM objects and the reference bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using XDShow;
using ElmeLix.GUI;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Data;
using ElmeLix.Apps;

namespace ElmeLix.Core
{
	/// <summary>
	/// Implements ISampleGrabberCB so the grabber can pass each frame to BufferCB when this object
	/// is installed as its callback.
	/// </summary>
	public class DShow:ISampleGrabberCB
	{
        //消息
        public const int WM_GRAPHNOTIFY = 0x8000 + 1; 

        //窗口
        public const int WS_CHILD = 0x40000000; //窗口是子窗口.不能设置WS_POPUP风格
        /// <summary>
        /// ConfigAviWindow ORs these three styles for the video window: 0x40000000 | 0x2000000 |
        /// 0x4000000 = 0x46000000.
        /// </summary>
        public const int WS_CLIPCHILDREN = 0x2000000; //CLIPCHILDREN和CLIPSIBLINGS一起用.用户重画自己时不覆盖子窗口
        public const int WS_CLIPSIBLINGS = 0x4000000; //在兄弟窗口之间剪裁子窗口区域

        //文件
        public const string AviFileFilters = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";

		// 自定义数据
		private Form	m_pParent = null;									// 父窗口
        private string m_strSavePath = "";	//视频捕图保存路径
        private string m_sFilePath = "";	//视频完整路
		private string	m_strFilePureName = "";	//视频名称
		private int			m_nAviWidth = 0;										// 视频宽
		private int			m_nAviHeight = 0;									// 视频高
		/// <summary>
		/// Bytes per source row, computed in GetMediaType as ImageSize / Height. For a 640×480
		/// RGB32 frame with ImageSize 1228800 this is 2560, which is width × 4. It is the row step
		/// for both the bottom-up copy and GetSubCnt.
		/// </summary>
		private int			m_nStride = 0;											// 实际宽
		private int			m_nAviSize = 0;											// 视频尺寸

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

		// 视频播放类型
		public enum AviType
		{
			None = 0,
            AudioVideo = 1,
            VideoOnly = 2,
            AudioOnly = 3
		}
        /// <summary>
        /// Recomputed by CheckAviType each time ConfigAviWindow runs.
        /// </summary>
        private AviType m_aviType = AviType.AudioVideo;

        //视频播放状态
        public enum PlayState
        {
            Init = 0,
            Stopped,
            Paused,
            Running
        }
        /// <summary>
        /// Play, Pause and Stop change this only when their IMediaControl call succeeds. Final sets
        /// it to Stopped and then back to Init.
        /// </summary>
        private PlayState m_playState = PlayState.Init;

        public string StopTime
        {
            get { return m_strStopTime; }
        }

        public PlayState PlayStateProperty
        {
            get { return m_playState; }
        }

		// 接口指针
		private IGraphBuilder			m_GB = null;						// Filter Graph Manager接口
		private ISampleGrabber		m_SG = null;					// Sample Grayber接口
		private IMediaControl			m_MC = null;						// Media Control接口
		private IMediaSeeking			m_MS = null;						// Media Seek接口
		private IMediaPosition		m_MP = null;						// Media Position接口
		private IMediaEventEx			m_ME = null;					// Media Event接口
        private IVideoWindow m_VW = null;							// 窗口操作接口
        private IBasicVideo2 m_BV = null;							// 视频操作接口
        private IBasicAudio m_BA = null;							// 音频操作接口

        /// <summary>
        /// Filled by GetStopTimeString as "hh:mm:ss" from the graph's stop position.
        /// </summary>
        public string m_strStopTime;
        private long m_lStopPos = 0;
        /// <summary>
        /// When nonzero, added to every colour channel of each frame copied by GetBmpFromBuffer or
        /// BufferCB. Negative values darken, and results clamp to 0..255.
        /// </summary>
        private int m_nBrightDeg = 0;
        public int BrightDeg
        {
            get { return m_nBrightDeg;}
            set { m_nBrightDeg = value;}
        }
        private bool m_bGray = false;
        public bool IsGray
        {
            get { return m_bGray; }
            set { m_bGray = value; }
        }

        /////////////自动检波相关变量///////////		 
        private double m_nCapBeginTime = 5;
        /// <summary>
        /// Media time in seconds before which BufferCB performs no still-scene test. The
        /// constructor replaces this initial value from configuration.
        /// </summary>
        public double CapBeginTime
        {
            get { return m_nCapBeginTime; }
            set { m_nCapBeginTime = value; }
        }
        /// <summary>
        /// After an auto-capture, m_nOldTime is moved this many seconds past the frame time, which
        /// delays the next test.
        /// </summary>
        private double m_nCapGapTime = 2;
        public double CapGapTime
        {
            get { return m_nCapGapTime; }
            set { m_nCapGapTime = value; }
        }
        /// <summary>
        /// Minimum gap in sample seconds between two still-scene tests.
        /// </summary>
        private double m_nAsysGapTime = 0.5;
        public double AsysGapTime
        {
            get { return m_nAsysGapTime; }
            set { m_nAsysGapTime = value; }
        }
        /// <summary>
        /// A pixel counts as changed when the average of its three absolute channel differences
        /// reaches this value (0..255).
        /// </summary>
        private int m_nColorBoundry = 20;
        public int ColorBoundry
        {
            get { return m_nColorBoundry; }
            set { m_nColorBoundry = value; }
        }
        /// <summary>
        /// A frame counts as still when the smaller changed-pixel count of the two regions is below
        /// this value. With 1, at least one region must have no changed pixel.
        /// </summary>
        private int m_nPixelBoundry = 1;
        public int PixelBoundry
        {
            get { return m_nPixelBoundry; }
            set { m_nPixelBoundry = value; }
        }
        /// <summary>
        /// Width and height in pixels of each of the two corner regions compared by GetSubCnt. Both
        /// must not exceed the frame size.
        /// </summary>
        private int m_nSearchWidth =30;
        public int SearchWidth
        {
            get { return m_nSearchWidth; } 
            set { m_nSearchWidth = value; }
        }
        private int m_nSearchHeight = 30;
        public int SearchHeight
        {
            get { return m_nSearchHeight; }
            set { m_nSearchHeight = value; }
        }

        /// <summary>
        /// Reference frame with the connected size. It stays locked from Init or InitMP4 until
        /// Final. GetSubCnt reads its two regions and overwrites them with the current pixels.
        /// </summary>
        private Bitmap m_bmOld;
        private BitmapData m_bmDataOld;
        /// <summary>
        /// Sample time of the last test, or, after a capture, the time that the next test must wait
        /// past.
        /// </summary>
        private double m_nOldTime;
        /// <summary>
        /// Fixed at construction. It selects per-frame callbacks (true) or sample buffering (false)
        /// when the graph is built.
        /// </summary>
        private bool m_bACMode = false;
        public bool ACMode
        {
            get { return m_bACMode; }
        }
        /// <summary>
        /// Gates the still-scene test in BufferCB. It starts true in auto-capture mode.
        /// </summary>
        private bool m_bACActive = false;
        public bool ACActive
        {
            get { return m_bACActive; }
            set { m_bACActive = value; }
        }
        /// <summary>
        /// Requests one capture from the next frame BufferCB handles; BufferCB clears it when used.
        /// It has an effect only while the callback is installed, either in auto-capture mode or
        /// after StartGrab.
        /// </summary>
        private bool m_bPCActive = false;
        public bool PCActive
        {
            set { m_bPCActive = value; }
        }

		//// 构造函数
        public DShow(Form m_pParent, bool bACMode)
		{
			// 初始化
			this.m_pParent = m_pParent;
            this.m_bACMode = bACMode;
            if (bACMode)
            {
                m_bACActive = true;
            }
            // These configuration reads from the "AVI" section overwrite the field initialisers
            // for the capture settings.
            this.CapBeginTime = XmlData.Instance.GetConfigDouble("AVI", "CapBeginTime");
            this.CapGapTime = XmlData.Instance.GetConfigDouble("AVI", "CapGapTime");
            this.AsysGapTime = XmlData.Instance.GetConfigDouble("AVI", "AsysGapTime");
            this.ColorBoundry = XmlData.Instance.GetConfigInt32("AVI", "ColorBoundry");
            this.PixelBoundry = XmlData.Instance.GetConfigInt32("AVI", "PixelBoundry");
            this.SearchWidth = XmlData.Instance.GetConfigInt32("AVI", "SearchWidth");
            this.SearchHeight = XmlData.Instance.GetConfigInt32("AVI", "SearchHeight");
		}

		//// 打开视频
        public void Init(string sFilePath)
        {
            m_sFilePath = sFilePath;

            ////////// 创建对象 ///////////
            Type comType = null;
            // After each cast the object is held through its interface field and comObj is
            // cleared, so the release near the end of the method does not release the graph or the
            // grabber.
            object comObj = null;

            // 创建Filter Graph Manager接口
            comType = Type.GetTypeFromCLSID(Clsid.FilterGraph);
            if (comType == null)
                throw new NotSupportedException("DirectX (8.1 or higher) not installed?");
            comObj = Activator.CreateInstance(comType);
            m_GB = (IGraphBuilder)comObj;
            comObj = null;

            // 创建Sample Grabber接口
            comType = Type.GetTypeFromCLSID(Clsid.SampleGrabber);
            if (comType == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comObj = Activator.CreateInstance(comType);
            this.m_SG = (ISampleGrabber)comObj;
            comObj = null;

            ////////// 串联对象 ///////////

            // 将Sample Grabber接口添加入Graph
            int hr = 0;
            IBaseFilter bfSG = (IBaseFilter)m_SG;
            // The grabber is added, and then limited to RGB32 video by SetMediaType, before
            // RenderFile builds the rest of the graph. RenderFile can then route the video stream
            // through it with the pixel layout that the frame copies expect.
            hr = this.m_GB.AddFilter(bfSG, "Sample Grabber");
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // 设置Sample Grayber媒体类型
            SetMediaType();

            // 由Graph Manager渲染视频
            hr = m_GB.RenderFile(m_sFilePath, null);
            // GetMediaType is called only after this point because it needs the grabber's input
            // pin to be connected.
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // 获取视频信息
            GetMediaType();

            ////////// 创建其他接口 ///////////
            // 获取Media Control接口
            m_MC = (IMediaControl)this.m_GB;
            // 获取Media Seeking接口
            m_MS = (IMediaSeeking)this.m_GB;
            // 获取Media Positon接口
            m_MP = (IMediaPosition)this.m_GB;
            // 获取事件接口
            m_ME = (IMediaEventEx)this.m_GB;
            // 获取窗口操作接口
            m_VW = this.m_GB as IVideoWindow;
            // 获取视频操作接口
            m_BV = this.m_GB as IBasicVideo2;
            // 获取音频操作接口
            m_BA = this.m_GB as IBasicAudio;


            // With buffering off and this object installed with callback type 1, the grabber calls
            // BufferCB with each frame. Otherwise it keeps the latest sample for GetBmpFromBuffer
            // and no callback is set.
            if (m_bACMode)
            {
                hr = m_SG.SetBufferSamples(false);
            }
            else
            {
                hr = m_SG.SetBufferSamples(true);
            }

            // With one-shot off, the graph keeps running after the first sample reaches the
            // grabber.
            hr = m_SG.SetOneShot(false);
            
            if (m_bACMode)
            {
                hr = m_SG.SetCallback((this as ISampleGrabberCB), 1);
            }
            else
            {
                hr = m_SG.SetCallback(null, 0);
            }

            // Needs m_ME, m_VW and m_BV from the casts above. It throws ArgumentException when the
            // graph has no usable video window.
            ConfigAviWindow();

            // Reads the stop position now so StopTime is filled once the graph is built.
            GetStopTimeString();

            // 释放接口
            if (comObj != null)
                Marshal.ReleaseComObject(comObj);
            comObj = null;
            // The locked reference frame gives GetSubCnt direct access through m_bmDataOld without
            // locking it again for each frame.
            m_bmOld = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format32bppRgb);
            m_bmDataOld = m_bmOld.LockBits(new Rectangle(0, 0, m_nAviWidth, m_nAviHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            // With m_nOldTime at 0, the first test runs once SampleTime exceeds both CapBeginTime
            // and AsysGapTime.
            m_nOldTime = 0;
        }

        /// <summary>
        /// Returns false when the filter graph or the LAV video decoder class cannot be resolved
        /// from its CLSID. It creates no object, so it only checks that the types resolve.
        /// </summary>
        public bool CheckMP4Codec()
        {
            ////////// 创建对象 ///////////
            Type comType = null;
            // 创建Filter Graph Manager接口
            comType = Type.GetTypeFromCLSID(Clsid.FilterGraph);
            if (comType == null)
            {
                return false;
            }
            comType = Type.GetTypeFromCLSID(Clsid.LAVVideo);
            if (comType == null)
            {
                return false;
            }
            comType = null;
            return true;
        }
        //// 打开视频
        public void InitMP4(string sFilePath)
        {
            // Reaches the same state as Init, but the chain is connected explicitly: async file
            // source, LAV splitter "Video" pin, LAV video decoder, Sample Grabber, Video Renderer.
            // No filter is connected to any other splitter output here.
            m_sFilePath = sFilePath;

            ////////// 创建对象 ///////////
            Type comType = null;
            object comObj = null;

            // 创建Filter Graph Manager接口
            comType = Type.GetTypeFromCLSID(Clsid.FilterGraph);
            if (comType == null)
                throw new NotSupportedException("DirectX (8.1 or higher) not installed?");
            comObj = Activator.CreateInstance(comType);
            m_GB = (IGraphBuilder)comObj;
            comObj = null;


            // 创建Sample Grabber接口
            comType = Type.GetTypeFromCLSID(Clsid.SampleGrabber);
            if (comType == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comObj = Activator.CreateInstance(comType);
            this.m_SG = (ISampleGrabber)comObj;
            comObj = null;

            ////////// 串联对象 ///////////

            // 将Sample Grabber接口添加入Graph
            int hr = 0;
            IBaseFilter bfSG = (IBaseFilter)m_SG;
            hr = this.m_GB.AddFilter(bfSG, "Sample Grabber");
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            IBaseFilter 异步源过滤器 = null;
            IBaseFilter LAV开发包过滤器 = null;
            IBaseFilter LAV视频解码器 = null;
            IBaseFilter 视频显示器 = null;
            IFileSourceFilter 异步源过滤器指向文件接口 = null;

            // 设置Sample Grayber媒体类型
            SetMediaType();

            // 异步源过滤器
            IPin pOut源过滤器输出引脚 = null;
            IPin p分解解码器输入引脚 = null;
            comType = Type.GetTypeFromCLSID(Clsid.AsyncReader);
            if (comType == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comObj = Activator.CreateInstance(comType);
            异步源过滤器 = (IBaseFilter)comObj;
            // The file is loaded into the async reader before it is connected, so its "Output" pin
            // has a stream to offer the splitter.
            异步源过滤器指向文件接口 = (IFileSourceFilter)异步源过滤器;
            异步源过滤器指向文件接口.Load(sFilePath, null);
            comObj = null;
            hr = this.m_GB.AddFilter(异步源过滤器, "File Source (Async.)");
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // LAV分解解码器
            comType = Type.GetTypeFromCLSID(Clsid.LAVSplitter);
            if (comType == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comObj = Activator.CreateInstance(comType);
            LAV开发包过滤器 = (IBaseFilter)comObj;
            comObj = null;
            hr = this.m_GB.AddFilter(LAV开发包过滤器, "LAV Splitter");
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // LAV视频解码器
            IPin pOutLAV开发包过滤器视频输出引脚 = null;
            IPin pInLAV视频解码器视频输入引脚 = null;
            IPin pOutLAV视频解码器视频输出引脚 = null;
            IPin pInSampleGrabber示例采集器输入引脚 = null;
            IPin pOutSampleGrabber示例采集器输出引脚 = null;
            IPin pInVideoRenderer视频显示器输入引脚 = null;

            comType = Type.GetTypeFromCLSID(Clsid.LAVVideo);
            if (comType == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comObj = Activator.CreateInstance(comType);
            LAV视频解码器 = (IBaseFilter)comObj;
            comObj = null;
            hr = this.m_GB.AddFilter(LAV视频解码器, "LAV Video Decoder");

            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);


            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // Video Renderer视频显示器
            comType = Type.GetTypeFromCLSID(Clsid.VideoRenderer);
            if (comType == null)
                throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
            comObj = Activator.CreateInstance(comType);
            视频显示器 = (IBaseFilter)comObj;
            comObj = null;
            hr = this.m_GB.AddFilter(视频显示器, "Video Renderer");
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // 异步源输出到LAV开发包输入
            hr = 异步源过滤器.FindPin("Output", out pOut源过滤器输出引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            hr = LAV开发包过滤器.FindPin("Input", out p分解解码器输入引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // IGraphBuilder.Connect may place intermediate filters between the two pins when they
            // cannot connect directly.
            hr = this.m_GB.Connect(pOut源过滤器输出引脚, p分解解码器输入引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // LAV开发包视频输出到LAV视频解码器输入
            hr = LAV开发包过滤器.FindPin("Video", out pOutLAV开发包过滤器视频输出引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            hr = FindPin2(LAV视频解码器, PinDirection.Input, out pInLAV视频解码器视频输入引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            hr = this.m_GB.Connect(pOutLAV开发包过滤器视频输出引脚, pInLAV视频解码器视频输入引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // LAV视频解码器输出到Sample Grabber示例采集器输入
            hr = FindPin2(LAV视频解码器, PinDirection.Output, out pOutLAV视频解码器视频输出引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);
            hr = FindPin2((IBaseFilter)bfSG, PinDirection.Input, out pInSampleGrabber示例采集器输入引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);
            // This connection negotiates the RGB32 type set by SetMediaType, and GetMediaType
            // below reads the result.
            hr = this.m_GB.Connect(pOutLAV视频解码器视频输出引脚, pInSampleGrabber示例采集器输入引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            // Sample Grabber示例采集器输出到Video Renderer视频显示器
            hr = FindPin2((IBaseFilter)bfSG, PinDirection.Output, out pOutSampleGrabber示例采集器输出引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);
            hr = FindPin2(视频显示器, PinDirection.Input, out pInVideoRenderer视频显示器输入引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);
            hr = this.m_GB.Connect(pOutSampleGrabber示例采集器输出引脚, pInVideoRenderer视频显示器输入引脚);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            ////////// 创建其他接口 ///////////
            // 获取视频信息
            GetMediaType();
            // 获取Media Control接口
            m_MC = (IMediaControl)this.m_GB;
            // 获取Media Seeking接口
            m_MS = (IMediaSeeking)this.m_GB;
            // 获取Media Positon接口
            m_MP = (IMediaPosition)this.m_GB;
            // 获取事件接口
            m_ME = (IMediaEventEx)this.m_GB;
            // 获取窗口操作接口
            m_VW = this.m_GB as IVideoWindow;
            // 获取视频操作接口
            m_BV = this.m_GB as IBasicVideo2;
            // 获取音频操作接口
            m_BA = this.m_GB as IBasicAudio;

            if (m_bACMode)
            {
                hr = m_SG.SetBufferSamples(false);
            }
            else
            {
                hr = m_SG.SetBufferSamples(true);
            }

            hr = m_SG.SetOneShot(false);

            if (m_bACMode)
            {
                hr = m_SG.SetCallback((this as ISampleGrabberCB), 1);
            }
            else
            {
                hr = m_SG.SetCallback(null, 0);
            }

            ConfigAviWindow();

            GetStopTimeString();

            // 释放接口
            if (comObj != null)
                Marshal.ReleaseComObject(comObj);
            comObj = null;
            m_bmOld = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format32bppRgb);
            m_bmDataOld = m_bmOld.LockBits(new Rectangle(0, 0, m_nAviWidth, m_nAviHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            m_nOldTime = 0;
        }

        /// <summary>
        /// Enumerates the filter's pins one at a time. It returns 0 with the first pin whose
        /// direction matches, or -1 with a null pin when none matches. The enumerator is released
        /// on both paths.
        /// </summary>
        public int FindPin2(IBaseFilter filter, PinDirection _dir, out IPin ppin)
        {
            IEnumPins pEnum = null;
            IPin[] pPin = new IPin[1];
            int fetched = 0;

            filter.EnumPins(out pEnum);
            pEnum.Reset();

            // Next returns 0 only while it fetched the requested single pin. A nonzero result at
            // the end of the list ends the loop.
            while (pEnum.Next(1, pPin, out fetched) == 0)
            {
                if (pPin[0] != null)
                {
                    PinDirection dir;
                    pPin[0].QueryDirection(out dir);
                    if (dir == _dir)
                    {
                        ppin = pPin[0];
                        Marshal.ReleaseComObject(pEnum);
                        pPin[0] = null;
                        return 0;
                    }
                }
            }
            ppin = null;
            Marshal.ReleaseComObject(pEnum);
            pPin[0] = null;
            return -1;
        }

		//// 退出
		public void Final()
		{
			try
			{
				// 停止播放
				this.Stop();

				// 停止状态切换线程
                if (m_MC != null)
                {
                    m_MC.StopWhenReady();
                    m_MC = null;
                }

				// 关闭状态切换线程
				m_playState = PlayState.Stopped;


				// 关闭Media Event接口
                if (m_ME != null)
                {
                    // A zero window handle stops the graph from posting WM_GRAPHNOTIFY to the
                    // parent form.
                    m_ME.SetNotifyWindow(IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero);
                    m_ME = null;
                }
                
				// 关闭窗口操作接口
                if (m_VW != null)
                {
                    // The video window is hidden and its owner cleared before the graph is
                    // released, so it no longer sits under the form's picture box.
                    m_VW.put_Visible(DsHlp.OAFALSE);
                    m_VW.put_Owner(IntPtr.Zero);
                }
                m_VW = null;

				// 释放自定义对象指针
				m_MC	= null;
				m_MS	= null;
				m_MP	= null;
				m_ME		= null;
                m_VW = null;
                m_BV = null;
                m_BA = null;

				// 释放Graph Manager接口
				if (m_GB != null)
					Marshal.ReleaseComObject(m_GB); 
                m_GB = null;

				// 释放Sample Grayber接口
				if (m_SG != null)
					Marshal.ReleaseComObject(m_SG);
                m_SG = null;

				// Reached only when every step above succeeds. If one throws, a message box
				// reports it and the state stays as set before the failure.
				m_playState	= PlayState.Init;
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message + " : Clear Intefaces failed");
			}

            // Runs after the try block, so the reference bitmap is unlocked and disposed even when
            // the COM cleanup failed.
            if (m_bmOld != null)
            {
                m_bmOld.UnlockBits(m_bmDataOld);
                m_bmOld.Dispose();
            }
            m_bmOld = null;

            GC.Collect();
		}

		//// 设置Sample Grayber媒体类型
		private void SetMediaType()
		{
            AMMediaType media;
			int hr = 0;

            // Only the major type, subtype and format type are set. The frame size is left to
            // negotiation, so any size that can be delivered as RGB32 is accepted.
            media = new AMMediaType();
            media.majorType = MediaType.Video;
            media.subType = MediaSubType.RGB32;
            media.formatType = FormatType.VideoInfo;
            hr = m_SG.SetMediaType(media);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);
            DsUtils.FreeAMMediaType(media);
			media = null;
		}

		private void GetMediaType()
		{
			// 获取视频信息
            AMMediaType media = new AMMediaType();
			// Reads the negotiated type of the connected grabber pin. It throws unless the format
			// is a VIDEOINFOHEADER with a format block.
			int hr = m_SG.GetConnectedMediaType(media);
			if(hr < 0)
				Marshal.ThrowExceptionForHR(hr);
            if ((media.formatType != FormatType.VideoInfo) || (media.formatPtr == IntPtr.Zero))
            {
                throw new NotSupportedException("Unknown Grabber Media Format");
            }

			VideoInfoHeader videoHeader = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
			this.m_nAviWidth = videoHeader.BmiHeader.Width;
			this.m_nAviHeight = videoHeader.BmiHeader.Height;
			this.m_nAviSize = videoHeader.BmiHeader.ImageSize;
			// For example, ImageSize 1228800 and Height 480 give a stride of 2560 bytes per row.
			this.m_nStride = videoHeader.BmiHeader.ImageSize / videoHeader.BmiHeader.Height;
            // The format block is freed and its pointer zeroed before FreeAMMediaType, so the
            // block is not freed a second time.
            Marshal.FreeCoTaskMem(media.formatPtr); 
            media.formatPtr = IntPtr.Zero;
            DsUtils.FreeAMMediaType(media);
			media = null;
		}

		//// 窗口
		public void ConfigAviWindow()
		{
			// 设置视频类型
			this.CheckAviType();

            // Graph events arrive at the parent form as WM_GRAPHNOTIFY messages; OnGraphNotify
            // drains them.
            m_ME.SetNotifyWindow(m_pParent.Handle, WM_GRAPHNOTIFY, IntPtr.Zero);

			// 判断是否有窗口
			if(this.m_aviType == AviType.AudioVideo || this.m_aviType == AviType.VideoOnly)
			{
				// 设置窗口形式
                this.m_VW.put_AutoShow(DsHlp.OATRUE);
                this.m_VW.put_WindowStyle(WS_CHILD | WS_CLIPCHILDREN | WS_CLIPSIBLINGS);
                // Any parent that is not an FrmDefect is cast to FrmAutoFinder, and the cast
                // throws for other form types. In both cases the video fills the form's pbxAvi
                // control.
                if (m_pParent is FrmDefect)
                {
                    // 设置窗口父类
                    this.m_VW.put_Owner(((FrmDefect)m_pParent).pbxAvi.Handle);

                    // 设置窗口位置
                    this.m_VW.SetWindowPosition(0, 0, ((FrmDefect)m_pParent).pbxAvi.Width, ((FrmDefect)m_pParent).pbxAvi.Height);
                }
                else
                {
                    // 设置窗口父类
                    this.m_VW.put_Owner(((FrmAutoFinder)m_pParent).pbxAvi.Handle);

                    // 设置窗口位置
                    this.m_VW.SetWindowPosition(0, 0, ((FrmAutoFinder)m_pParent).pbxAvi.Width, ((FrmAutoFinder)m_pParent).pbxAvi.Height);
                }
			}

			// 否则是纯音频
			else
				this.GetAudioWindowSize();	
		}

		// 检查视频类型
		private void CheckAviType()
		{
            // 检查音频能否播放
            if (m_BA == null)
            {
                // 否则音频不能播放
                this.m_aviType = AviType.None;
            }
            else
            {
                // 否则存在音频
                this.m_aviType = AviType.AudioOnly;
            }

            // 如果窗口或视频接口不存在，则退出
            if ((this.m_VW == null) || (m_BV == null))
                throw new ArgumentException("Invalid media type");

            // 检查视频能否播放
            int hr = 0;
            // get_Visible fails when the graph has no video renderer, and that case is rejected as
            // an invalid media type.
            int visible = 0;
            hr = this.m_VW.get_Visible(out visible);

            // 如果Get方法没有错误，则表示视频存在
            if (hr < 0)
                throw new ArgumentException("Invalid media type");

            // 检查音频能否播放
            if (m_BA == null)
            {
                // 否则存在视频，但没有音频
                this.m_aviType = AviType.VideoOnly;
                // Every path that returns normally sets VideoOnly or AudioVideo, so the None and
                // AudioOnly values set above do not survive.
                return;
            }

            // 否则都存在
            this.m_aviType = AviType.AudioVideo;
		}
		
		// 获取视频窗口大小
		private void GetVideoWindowSize(int multiplier, int divider)
		{
            // Overwrites the stored width and height from IBasicVideo2. It throws on a nonzero
            // result or on either dimension below 16 pixels.
            if (m_BV == null)
                throw new ArgumentException("Invalid media type");

            // 获取视频图像的尺寸
            int hr = this.m_BV.GetVideoSize(out m_nAviWidth, out m_nAviHeight);
            if ((hr != 0) || (m_nAviWidth < 16) || (m_nAviHeight < 16))
                throw new ArgumentException("Invalid media type");
		}

		// 获取音频窗口大小
		private bool GetAudioWindowSize()
		{
            // Every call throws, so audio-only media is rejected with the same exception as other
            // unsupported media.
            throw new ArgumentException("Invalid media type");
		}

        //// 响应消息
        public void OnGraphNotify()
        {
            // Empties the event queue with a zero timeout and frees each event's parameters. On
            // completion, error abort or user abort it calls the parent's btnStop_Click. m_ME is
            // checked on each pass, so the loop ends once Final has cleared it.
            DsEvCode code;
            int p1, p2;

            // 循环获取事件
            while (m_ME != null && (this.m_ME.GetEvent(out code, out p1, out p2, 0) == 0))
            {
                m_ME.FreeEventParams(code, p1, p2);

                // 判断是否播放完成
                if (code == DsEvCode.Complete || code == DsEvCode.ErrorAbort || code == DsEvCode.UserAbort)
                {

                    if (m_pParent is FrmDefect)
                    {
                        ((FrmDefect)m_pParent).btnStop_Click(null, null);
                    }
                    else
                    {
                        ((FrmAutoFinder)m_pParent).btnStop_Click(null, null);
                    }
                }
            }
        }

        //// 设置回调 抓图
        public void StartGrab()
        {
            if (m_SG == null)
                return;
            // Installs this object with callback type 1, so BufferCB receives frames even outside
            // auto-capture mode. Without a graph it does nothing.
            m_SG.SetCallback(this, 1);
        }
        private void StopGrab()
        {
            // Removes the callback, which ends calls to BufferCB.
            m_SG.SetCallback(null, 0);
        }

        //ISampleGrabberCB.SampleCB
        //DirectShow会在采集到一帧视频后调用SampleCB函数，通知应用程序
        int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
        {
            // Writes a trace line and returns 0. This class installs itself with callback type 1,
            // which makes the grabber call BufferCB instead.
            Trace.WriteLine("!!CB: ISampleGrabberCB.SampleCB");
            return 0;
        }

        //从缓冲区获取当前帧图像
        public Bitmap GetBmpFromBuffer()
        {
            // Returns null without a graph. It calls GetCurrentBuffer twice: first with a null
            // pointer to learn the size in bytes, then with an allocated buffer of that size to
            // receive the pixels.
            if (!this.IsValid()) return null;

            int hr;
            int size = 0;
            IntPtr unmanagedData = IntPtr.Zero;
            try
            {
                //第一次调用获取图像数据长度未size
                hr = m_SG.GetCurrentBuffer(ref size, IntPtr.Zero);
                if (hr >= 0)
                    unmanagedData = Marshal.AllocHGlobal(size);
                //第二调用获取图像数据
                hr = m_SG.GetCurrentBuffer(ref size, unmanagedData);
                if (hr >= 0)
                {
                    //根据BITMAP格式图像创建Bitmap对象
                    Bitmap pBitmap = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format32bppRgb);
                    // The destination bitmap has the connected size and is 32 bits per pixel,
                    // which matches the RGB32 type set on the grabber.
                    BitmapData bmData = pBitmap.LockBits(
                        new Rectangle(0, 0, m_nAviWidth, m_nAviHeight),
                        ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
                    //因为DirectX的图像在内存中倒置的，所以转换图像在内存中存贮方式
                    int iData = unmanagedData.ToInt32();
                    //这里的m_nStride就是GetConnectedMediaType中得到原始的m_nStride
                    int scan0 = bmData.Scan0.ToInt32() + m_nStride * (m_nAviHeight - 1);
                    // Rows arrive bottom-up, so source row 0 goes to the last bitmap row. For
                    // 640×480 with a stride of 2560, the first copy lands at Scan0 + 2560×479 =
                    // Scan0 + 1226240. Each step then moves the destination back and the source
                    // forward by 2560. The destination moves by m_nStride rather than
                    // bmData.Stride, so this relies on both being equal.
                    for (int i = 0; i < m_nAviHeight; i++)
                    {
                        Win32.memcpy(scan0, iData, m_nStride);
                        scan0 -= m_nStride;
                        iData += m_nStride;
                    }
                    // Brightness is applied while the bits are still locked, and the caller owns
                    // the returned bitmap.
                    if (m_nBrightDeg != 0)
                    {
                        this.ToBrightness(bmData, this.m_nBrightDeg);
                    }
                    pBitmap.UnlockBits(bmData);
                    return pBitmap;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Frees the unmanaged buffer on every path. The method returns null when the
                // second GetCurrentBuffer call fails.
                Marshal.FreeHGlobal(unmanagedData);
            }
            return null;
        }

        //ISampleGrabberCB.BufferCB
        //DirectShow在一帧视频数据按BITMAP格式准备好以后，会调用BufferCB函数。
        int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
        {
            // Builds a top-down bitmap from the frame in the same way as GetBmpFromBuffer, then
            // runs the still-scene test, brightness and optional capture. A null buffer is
            // ignored.
            bool bAutoCap = false;
            if (pBuffer == IntPtr.Zero)
                return 0;

            Bitmap pBitmap = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format32bppRgb);
            BitmapData bmData = pBitmap.LockBits(
                new Rectangle(0, 0, m_nAviWidth, m_nAviHeight),
                ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            //因为DirectX的图像在内存中倒置的，所以转换图像在内存中存贮方式
            int iData = pBuffer.ToInt32();
            int scan0 = bmData.Scan0.ToInt32() + m_nStride * (m_nAviHeight - 1);
            for (int i = 0; i < m_nAviHeight; i++)
            {
                Win32.memcpy(scan0, iData, m_nStride);
                scan0 -= m_nStride;
                iData += m_nStride;
            }

            // 自动检波：画面在检测区域内几乎不变时抓图
            if (m_bACActive && SampleTime > m_nCapBeginTime && SampleTime - m_nOldTime > m_nAsysGapTime)
            {
                // Example with CapBeginTime 5, AsysGapTime 0.5 and CapGapTime 2: at SampleTime 6.0
                // with m_nOldTime 0 the test runs. If the frame is still, a capture follows and
                // m_nOldTime becomes 8.0, so the next test needs SampleTime above 8.5. If not,
                // m_nOldTime becomes 6.0 and the next test comes after 6.5. The test sees pixels
                // before brightness is applied.
                if (GetSubCnt(bmData, m_nSearchWidth, m_nSearchHeight, m_nColorBoundry) < m_nPixelBoundry)
                {
                    bAutoCap = true;
                    m_nOldTime = SampleTime + m_nCapGapTime;
                }
                else
                {
                    m_nOldTime = SampleTime;
                }
            }

            // Brightness comes after the comparison, so the reference frame keeps unadjusted
            // pixels.
            if (m_nBrightDeg != 0)
            {
                this.ToBrightness(bmData, this.m_nBrightDeg);
            }
            pBitmap.UnlockBits(bmData);

            lock (this)
            {
                // Serves either a manual request from PCActive or an auto-capture, and clears the
                // request so one request saves one image.
                if (m_bPCActive || bAutoCap)
                {
                    m_bPCActive = false;
                    bAutoCap = false;
                    // The saved image is scaled to 352×240 whatever the source aspect ratio.
                    Bitmap bmCap = new Bitmap(pBitmap, 352, 240);
                    // The name uses the graph's current position, not SampleTime. Position 3725 s
                    // gives h=1, m=2, s=5, which becomes "010205" and the file
                    // "<SavePath>\<FilePureName>_010205.jpg". "{0, 2:00}" pads each part to two
                    // digits.
                    long totalSec = GetCurPos() / 10000000;
                    int h = (int)(totalSec / 3600);
                    int m = (int)((totalSec % 3600) / 60);
                    int s = (int)(totalSec % 60);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(string.Format("{0, 2:00}", h));
                    sb.Append(string.Format("{0, 2:00}", m));
                    sb.Append(string.Format("{0, 2:00}", s));
                    string strCapFile = m_strSavePath + "\\" + m_strFilePureName + "_" + sb.ToString() + ".jpg";
                    // A second capture in the same second finds the file already there. It is
                    // neither overwritten nor added to the list.
                    if (!File.Exists(strCapFile))
                    {
                        // After saving, the file is passed to the parent's AddCapImgToList, which
                        // requires the parent to be an FrmAutoFinder.
                        bmCap.Save(strCapFile, ImageFormat.Jpeg);
                        FileInfo capFileInfo = new FileInfo(strCapFile);
                        ((FrmAutoFinder)m_pParent).AddCapImgToList(capFileInfo);
                    }
                    bmCap.Dispose();
                    bmCap = null;
                }
            }

            pBitmap.Dispose();
            pBitmap = null;
            return 0;
        }

        // 获取当前位置
        public long GetCurPos()
        {
            // Returns the position in 100-nanosecond units (10,000,000 per second), or 0 without a
            // graph.
            if (m_MS == null)
                return 0;

            // 获取当前时间
            long position = 0;
            this.m_MS.GetCurrentPosition(out position);

            return position;
        }

        /// <summary>
        /// Same units as GetCurPos. Forward and GetStopTimeString use it as the end of the media.
        /// </summary>
        public long GetStopPos()
        {
            if (m_MS == null)
                return 0;

            // 获取当前时间
            long position = 0;
            this.m_MS.GetStopPosition(out position);

            return position;
        }
		//// 设置当前位置
		public void SetCurPos(long _lPos)
		{
			if(m_MS == null)
				return;

            // Seeks the current position to an absolute time and leaves the stop position
            // unchanged.
            DsOptInt64 pos = new DsOptInt64(_lPos);
            m_MS.SetPositions(pos, SeekingFlags.AbsolutePositioning, null, SeekingFlags.NoPositioning);
		}

		//// 播放
		public void Play()
		{
				if(this.m_MC == null || this.m_MS == null)
					return;

				// Does nothing if already running. Any success code, including an asynchronous
				// state change, marks the state as Running.
				if(this.m_playState == PlayState.Running)
					return;

				// 切换输出状态
				int hr = this.m_MC.Run();
				if(hr >= 0)
					this.m_playState = PlayState.Running;
		}
		
		//// 暂停
		public void Pause()
		{
				if(this.m_MC == null)
					return;

				// Toggles between paused and running, but only an exact 0 result updates the
				// state. From Init or Stopped it does nothing.
				if(this.m_playState == PlayState.Paused)
				{
					if(this.m_MC.Run() == 0)
						this.m_playState = PlayState.Running;
				}

				else if(this.m_playState == PlayState.Running)
				{
					if(this.m_MC.Pause()== 0)
						this.m_playState = PlayState.Paused;
				}            
		}

		//// 停止
		public void Stop()
		{
				if(this.m_MC == null || this.m_MS == null)
					return;

				// Acts only from Paused or Running. After stopping it seeks back to 0, even if the
				// Stop call failed.
				if(this.m_playState != PlayState.Paused && this.m_playState != PlayState.Running)
					return;

				// 切换输出状态
				int hr = this.m_MC.Stop();
				if(hr >= 0)
					this.m_playState = PlayState.Stopped;

				// 回到开始位置
				DsOptInt64 pos = new DsOptInt64(0);
				hr = this.m_MS.SetPositions(pos, SeekingFlags.AbsolutePositioning, null, SeekingFlags.NoPositioning);
		}

		//// 快退
		public void Reward(long secStep)
		{
			if(this.m_MP == null)
				return;

			// Steps are in seconds, so 5 becomes 50,000,000 units. At 3 s, a 5 s step gives -2 s,
			// which is at or below 0, so the method calls Stop, and Stop rewinds to the start.
			long position = this.GetCurPos() - secStep * 10000000;
			if(position <= 0)
			{
				this.Stop();
				return;
			}
			this.SetCurPos(position);
		}

		//// 快进
		public void Forward(long secStep)
		{
			if(this.m_MP == null)
				return;

			// A target at or beyond the stop position calls Stop, which returns playback to the
			// start rather than the end.
			long position = this.GetCurPos() + secStep * 10000000;
			if(position >= this.GetStopPos())
			{
				this.Stop();
				return;
			}
			this.SetCurPos(position);
		}

		//// 改变比率
		public void ModifyRate(double rateAdjust)
		{
			if(this.m_MP == null || rateAdjust == 0)
				return;

			double rateCurrent;
			int hr = this.m_MP.get_Rate(out rateCurrent);
			if(hr < 0)
				return;

			// The new rate must stay within 0..2 inclusive. From 1.0, +0.5 gives 1.5 and is
			// applied; from 1.5, +0.75 gives 2.25 and is dropped without change.
			rateCurrent = rateCurrent + rateAdjust;
			if(rateCurrent < 0 || rateCurrent > 2)
				return;

			hr = this.m_MP.put_Rate(rateCurrent);
		}

        //// 设置播放倍速
        public void SetRate(double newRate)
        {
            if (this.m_MP == null)
                return;

            // Unlike ModifyRate, no range check is made before the rate is set.
            this.m_MP.put_Rate(newRate);
        }

        //// 获取播放倍速
        public double GetCurRate()
        {
            // Falls back to 1 when there is no graph or the rate query fails.
            double rateCurrent;
            if (m_MP != null)
            {
                int hr = this.m_MP.get_Rate(out rateCurrent);
                if (hr < 0)
                {
                    rateCurrent = 1;
                }
            }
            else
            {
                rateCurrent = 1;
            }
            return rateCurrent;
        }

        //// 检测接口是否有效
        public bool IsValid()
        {
            // Both the graph and the grabber must exist for GetBmpFromBuffer to read a frame.
            return this.m_GB != null && this.m_SG != null;
        }

        //获取结束时间字符串
        public void GetStopTimeString()
        {
            m_lStopPos = GetStopPos();
            // Example: a stop position of 50,250,000,000 units is 5025 s, which gives 1 h, 23 m
            // and 45 s, stored as "01:23:45". Hours above 99 print in full.
            long totalSec = m_lStopPos / 10000000;
            int h = (int)(totalSec / 3600);
            int m = (int)((totalSec % 3600) / 60);
            int s = (int)(totalSec % 60);
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0, 2:00}", h));
            sb.Append(":");
            sb.Append(string.Format("{0, 2:00}", m));
            sb.Append(":");
            sb.Append(string.Format("{0, 2:00}", s));
            m_strStopTime = sb.ToString();
        }

        //将图像转换成灰度图像
        //使用公式：Gray = R*0.299 + G*0.587 + B*0.114
        private unsafe void ToGray(BitmapData bmData)
        {
            byte* p = (byte*)bmData.Scan0;
            // Walks the data as 3 bytes per pixel, so it expects a 24-bit locked bitmap. offset
            // skips the padding at the end of each row.
            int offset = bmData.Stride - bmData.Width * 3;
            byte red, green, blue; 
            for (int i = 0; i < bmData.Height; ++i)
            {
                for (int j = 0; j < bmData.Width; ++j)
                {
                    red = *p;
                    green = *(p + 1);
                    blue = *(p + 2);
                    *p = *(p + 1) = *(p + 2) = (byte)(0.299 * red + 0.587 * green + 0.114 * blue);
                    p += 3;
                }
                p += offset;
            }
        }

        // 处理后的图像到图片框
        // 灰度化，二值化
        public static void ToGrayAndBinary(Bitmap bitmap, int nBinary)	// 传入灰度化且已二值化图像
        {
            
        }

        //将图像进行提亮
        private unsafe void ToBrightness(BitmapData bmData, int nDegree)
        {
            byte* p = (byte*)bmData.Scan0;
            // For 32-bit rows, Stride equals Width × 4, so offset is 0. The fourth byte of each
            // pixel is left untouched.
            int offset = bmData.Stride - bmData.Width * 4;
            int red, green, blue; 
            for (int i = 0; i < bmData.Height; ++i)
            {
                for (int j = 0; j < bmData.Width; ++j)
                {
                    // Each channel is clamped after the shift. With nDegree 40, a value of 230
                    // becomes 270 and is clamped to 255. With -40, a value of 20 becomes -20 and
                    // is clamped to 0.
                    red = *p + nDegree;
                    green = *(p+1) + nDegree;
                    blue = *(p+2) + nDegree;

                    if (red > 255)
                    {
                        red = 255;
                    }
                    else if (red < 0)
                    {
                        red = 0;
                    }
                    *p = (byte)red;

                    if (green > 255)
                    {
                        green = 255;
                    }
                    else if (green < 0)
                    {
                        green = 0;
                    }
                    *(p + 1) = (byte)green;

                    if (blue > 255)
                    {
                        blue = 255;
                    }
                    else if (blue < 0)
                    {
                        blue = 0;
                    }
                    *(p + 2) = (byte)blue;
                    p += 4;
                }
                p += offset;
            }
        }

        //计算图象变化的点
        private unsafe int GetSubCnt(BitmapData bmData, int nWidth, int nHeight, int nSubValBoundry)
        {
            // Compares two regions of the current frame with the reference frame: the top-left
            // nWidth×nHeight block and the bottom-right one. Each current pixel is copied into the
            // reference, and the smaller changed-pixel count is returned. Both sizes must not
            // exceed the frame, or the pointers leave the buffers.
            int nCnt = 0;
            int nCnt1 = 0;
            byte nSubValAve = 0;
            byte* pBitsOld;
            byte* pBits;
            byte nSubR, nSubG, nSubB;
            for (int i = 0; i < nHeight; i++)
            {
                // Both bitmaps are stepped by m_nStride per row, so both are taken to have the
                // source row length.
                pBitsOld = (byte*)(void*)this.m_bmDataOld.Scan0 + this.m_nStride * i;
                pBits = (byte*)(void*)bmData.Scan0 + this.m_nStride * i;
                for (int j = 0; j < nWidth; j++)
                {
                    nSubB = (byte)(Math.Abs(*pBits - *pBitsOld));
                    nSubG = (byte)(Math.Abs(*(pBits+1) - *(pBitsOld+1)));
                    nSubR = (byte)(Math.Abs(*(pBits + 2) - *(pBitsOld + 2)));
                    // Example: differences of 30, 20 and 13 average 63/3 = 21. With a boundary of
                    // 20 the pixel counts as changed.
                    nSubValAve = (byte)((nSubR + nSubG + nSubB) / 3);
                    *pBitsOld = *pBits;
                    *(pBitsOld+1) = *(pBits + 1);
                    *(pBitsOld + 2) = *(pBits + 2);

                    if (nSubValAve >= nSubValBoundry)
                    {
                        nCnt++;
                    }
                    pBitsOld += 4;
                    pBits += 4;
                }
            }
            // For a 640×480 frame with 30×30 regions, rows 450..479 are read, starting (640−30)×4
            // = 2440 bytes into each row.
            for (int i = m_nAviHeight - nHeight; i < m_nAviHeight; i++)
            {
                pBitsOld = (byte*)(void*)this.m_bmDataOld.Scan0 + this.m_nStride * i + (m_nAviWidth - nWidth) * 4;
                pBits = (byte*)(void*)bmData.Scan0 + this.m_nStride * i + (m_nAviWidth - nWidth) * 4;
                for (int j = 0; j < nWidth; j++)
                {
                    nSubB = (byte)(Math.Abs(*pBits - *pBitsOld));
                    nSubG = (byte)(Math.Abs(*(pBits + 1) - *(pBitsOld + 1)));
                    nSubR = (byte)(Math.Abs(*(pBits + 2) - *(pBitsOld + 2)));
                    nSubValAve = (byte)((nSubR+nSubG+nSubB) / 3);
                    *pBitsOld = *pBits;
                    *(pBitsOld + 1) = *(pBits + 1);
                    *(pBitsOld + 2) = *(pBits + 2);

                    if (nSubValAve >= nSubValBoundry)
                    {
                        nCnt1++;
                    }
                    pBitsOld += 4;
                    pBits += 4;
                }
            }

            // Returning the smaller count means the frame counts as still when either corner
            // region is quiet.
            if (nCnt >= nCnt1)
            {
                return nCnt1;
            }
            else
            {
                return nCnt;
            }
        }
	}
}
