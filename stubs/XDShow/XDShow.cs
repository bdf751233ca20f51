// Stand-in for the DirectShow COM interop library the video players (Core/DShow.cs, Core/DShow24.cs)
// were built against: only the interfaces, structures, enums and GUID constants they use, declared as
// COM interop from the DirectShow IDL (vtable order; every slot before the last method used is
// declared) with the Windows SDK IIDs and CLSIDs. Playback and frame grabbing need the DirectShow
// COM objects of Windows and cannot run under Mono.
using System;
using System.Runtime.InteropServices;

namespace XDShow
{
    // ----------------------------------------------------------------- filters and pins

    public enum PinDirection
    {
        Input = 0,
        Output = 1
    }

    /// <summary>
    /// Stops at QueryDirection, so QueryAccept, EnumMediaTypes and the later IPin methods are
    /// absent; QueryPinInfo takes a raw pointer, not a PIN_INFO structure.
    /// </summary>
    [ComImport, Guid("56a86891-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPin
    {
        [PreserveSig] int Connect([In] IPin pReceivePin, [In] AMMediaType pmt);
        [PreserveSig] int ReceiveConnection([In] IPin pReceivePin, [In] AMMediaType pmt);
        [PreserveSig] int Disconnect();
        [PreserveSig] int ConnectedTo(out IPin ppPin);
        [PreserveSig] int ConnectionMediaType([Out] AMMediaType pmt);
        [PreserveSig] int QueryPinInfo(IntPtr pInfo);
        [PreserveSig] int QueryDirection(out PinDirection pPinDir);
    }

    /// <summary>
    /// Clone, which the DirectShow IEnumPins declares after Reset, is absent.
    /// </summary>
    [ComImport, Guid("56a86892-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumPins
    {
        [PreserveSig] int Next([In] int cPins, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IPin[] ppPins, out int pcFetched);
        [PreserveSig] int Skip([In] int cPins);
        [PreserveSig] int Reset();
    }

    /// <summary>
    /// Stops at FindPin, without QueryFilterInfo, JoinFilterGraph or QueryVendorInfo; GetState
    /// gives the filter state as an int, not FILTER_STATE.
    /// </summary>
    [ComImport, Guid("56a86895-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBaseFilter
    {
        // IPersist
        [PreserveSig] int GetClassID(out Guid pClassID);
        // IMediaFilter
        [PreserveSig] int Stop();
        [PreserveSig] int Pause();
        [PreserveSig] int Run(long tStart);
        [PreserveSig] int GetState(int dwMilliSecsTimeout, out int filtState);
        [PreserveSig] int SetSyncSource(IntPtr pClock);
        [PreserveSig] int GetSyncSource(out IntPtr pClock);
        // IBaseFilter
        [PreserveSig] int EnumPins(out IEnumPins ppEnum);
        [PreserveSig] int FindPin([In, MarshalAs(UnmanagedType.LPWStr)] string Id, out IPin ppPin);
    }

    [ComImport, Guid("56a868a6-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileSourceFilter
    {
        [PreserveSig] int Load([In, MarshalAs(UnmanagedType.LPWStr)] string pszFileName, [In] AMMediaType pmt);
    }

    /// <summary>
    /// Stops at RenderFile, without AddSourceFilter, SetLogFile, Abort or ShouldOperationContinue;
    /// EnumFilters yields a raw pointer, not an IEnumFilters.
    /// </summary>
    [ComImport, Guid("56a868a9-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGraphBuilder
    {
        // IFilterGraph
        [PreserveSig] int AddFilter([In] IBaseFilter pFilter, [In, MarshalAs(UnmanagedType.LPWStr)] string pName);
        [PreserveSig] int RemoveFilter([In] IBaseFilter pFilter);
        [PreserveSig] int EnumFilters(out IntPtr ppEnum);
        [PreserveSig] int FindFilterByName([In, MarshalAs(UnmanagedType.LPWStr)] string pName, out IBaseFilter ppFilter);
        [PreserveSig] int ConnectDirect([In] IPin ppinOut, [In] IPin ppinIn, [In] AMMediaType pmt);
        [PreserveSig] int Reconnect([In] IPin ppin);
        [PreserveSig] int Disconnect([In] IPin ppin);
        [PreserveSig] int SetDefaultSyncSource();
        // IGraphBuilder
        [PreserveSig] int Connect([In] IPin ppinOut, [In] IPin ppinIn);
        [PreserveSig] int Render([In] IPin ppinOut);
        [PreserveSig] int RenderFile([In, MarshalAs(UnmanagedType.LPWStr)] string lpcwstrFile, [In, MarshalAs(UnmanagedType.LPWStr)] string lpcwstrPlayList);
    }

    // ----------------------------------------------------------------- sample grabber

    [ComImport, Guid("56a8689a-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaSample
    {
    }

    /// <summary>
    /// SampleCB gets an IMediaSample that declares no methods here, so GetPointer, GetSize and the
    /// other sample methods cannot be called on it.
    /// </summary>
    [ComImport, Guid("0579154a-2b53-4994-b0d0-e773148eff85"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISampleGrabberCB
    {
        [PreserveSig] int SampleCB(double SampleTime, IMediaSample pSample);
        [PreserveSig] int BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen);
    }

    [ComImport, Guid("6b652fff-11fe-4fce-92ad-0266b5d7c78f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISampleGrabber
    {
        [PreserveSig] int SetOneShot([In, MarshalAs(UnmanagedType.Bool)] bool OneShot);
        [PreserveSig] int SetMediaType([In] AMMediaType pmt);
        [PreserveSig] int GetConnectedMediaType([Out] AMMediaType pmt);
        [PreserveSig] int SetBufferSamples([In, MarshalAs(UnmanagedType.Bool)] bool BufferThem);
        [PreserveSig] int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer);
        [PreserveSig] int GetCurrentSample(out IMediaSample ppSample);
        [PreserveSig] int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback);
    }

    // ----------------------------------------------------------------- graph control (control.odl)

    [ComImport, Guid("56a868b1-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMediaControl
    {
        [PreserveSig] int Run();
        [PreserveSig] int Pause();
        [PreserveSig] int Stop();
        [PreserveSig] int GetState(int msTimeout, out int pfs);
        [PreserveSig] int RenderFile([In, MarshalAs(UnmanagedType.BStr)] string strFilename);
        [PreserveSig] int AddSourceFilter([In, MarshalAs(UnmanagedType.BStr)] string strFilename, [MarshalAs(UnmanagedType.IDispatch)] out object ppUnk);
        [PreserveSig] int get_FilterCollection([MarshalAs(UnmanagedType.IDispatch)] out object ppUnk);
        [PreserveSig] int get_RegFilterCollection([MarshalAs(UnmanagedType.IDispatch)] out object ppUnk);
        [PreserveSig] int StopWhenReady();
    }

    /// <summary>
    /// Only two AM_SEEKING flags are named; RelativePositioning, SeekToKeyFrame, ReturnTime and the
    /// rest have no member here.
    /// </summary>
    [Flags]
    public enum SeekingFlags
    {
        NoPositioning = 0x00,
        AbsolutePositioning = 0x01
    }

    /// <summary>A LONGLONG passed by pointer; null stands for a null pointer.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DsOptInt64
    {
        public long Value;

        public DsOptInt64(long Value)
        {
            this.Value = Value;
        }
    }

    /// <summary>
    /// Stops at SetPositions, without GetPositions, GetAvailable, SetRate, GetRate or GetPreroll.
    /// </summary>
    [ComImport, Guid("36b73880-c2c8-11cf-8b46-00805f6cef60"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaSeeking
    {
        [PreserveSig] int GetCapabilities(out int pCapabilities);
        [PreserveSig] int CheckCapabilities(ref int pCapabilities);
        [PreserveSig] int IsFormatSupported([In] ref Guid pFormat);
        [PreserveSig] int QueryPreferredFormat(out Guid pFormat);
        [PreserveSig] int GetTimeFormat(out Guid pFormat);
        [PreserveSig] int IsUsingTimeFormat([In] ref Guid pFormat);
        [PreserveSig] int SetTimeFormat([In] ref Guid pFormat);
        [PreserveSig] int GetDuration(out long pDuration);
        [PreserveSig] int GetStopPosition(out long pStop);
        [PreserveSig] int GetCurrentPosition(out long pCurrent);
        [PreserveSig] int ConvertTimeFormat(out long pTarget, [In] ref Guid pTargetFormat, long Source, [In] ref Guid pSourceFormat);
        [PreserveSig] int SetPositions([In, Out] DsOptInt64 pCurrent, SeekingFlags dwCurrentFlags, [In, Out] DsOptInt64 pStop, SeekingFlags dwStopFlags);
    }

    /// <summary>
    /// Stops at get_Rate, without CanSeekForward and CanSeekBackward.
    /// </summary>
    [ComImport, Guid("56a868b2-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMediaPosition
    {
        [PreserveSig] int get_Duration(out double pLength);
        [PreserveSig] int put_CurrentPosition(double llTime);
        [PreserveSig] int get_CurrentPosition(out double pllTime);
        [PreserveSig] int get_StopTime(out double pllTime);
        [PreserveSig] int put_StopTime(double llTime);
        [PreserveSig] int get_PrerollTime(out double pllTime);
        [PreserveSig] int put_PrerollTime(double llTime);
        [PreserveSig] int put_Rate(double dRate);
        [PreserveSig] int get_Rate(out double pdRate);
    }

    /// <summary>Graph events (EC_ codes of evcode.h).</summary>
    public enum DsEvCode
    {
        /// <summary>
        /// Only three event codes are named; any other code GetEvent returns arrives as an unnamed
        /// DsEvCode value.
        /// </summary>
        Complete = 0x01,
        UserAbort = 0x02,
        ErrorAbort = 0x03
    }

    /// <summary>
    /// SetNotifyFlags and GetNotifyFlags, which follow SetNotifyWindow in IMediaEventEx, are not
    /// declared.
    /// </summary>
    [ComImport, Guid("56a868c0-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMediaEventEx
    {
        // IMediaEvent
        [PreserveSig] int GetEventHandle(out IntPtr hEvent);
        [PreserveSig] int GetEvent(out DsEvCode lEventCode, out int lParam1, out int lParam2, int msTimeout);
        [PreserveSig] int WaitForCompletion(int msTimeout, out int pEvCode);
        [PreserveSig] int CancelDefaultHandling(int lEvCode);
        [PreserveSig] int RestoreDefaultHandling(int lEvCode);
        [PreserveSig] int FreeEventParams(DsEvCode lEvCode, int lParam1, int lParam2);
        // IMediaEventEx
        [PreserveSig] int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData);
    }

    /// <summary>OLE Automation booleans as IVideoWindow takes them.</summary>
    public static class DsHlp
    {
        public const int OATRUE = -1;
        public const int OAFALSE = 0;
    }

    /// <summary>
    /// Stops at SetWindowPosition, without GetWindowPosition, the ideal-size methods,
    /// GetRestorePosition, HideCursor or IsCursorHidden.
    /// </summary>
    [ComImport, Guid("56a868b4-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVideoWindow
    {
        [PreserveSig] int put_Caption([In, MarshalAs(UnmanagedType.BStr)] string caption);
        [PreserveSig] int get_Caption([MarshalAs(UnmanagedType.BStr)] out string caption);
        [PreserveSig] int put_WindowStyle(int windowStyle);
        [PreserveSig] int get_WindowStyle(out int windowStyle);
        [PreserveSig] int put_WindowStyleEx(int windowStyleEx);
        [PreserveSig] int get_WindowStyleEx(out int windowStyleEx);
        [PreserveSig] int put_AutoShow(int autoShow);
        [PreserveSig] int get_AutoShow(out int autoShow);
        [PreserveSig] int put_WindowState(int windowState);
        [PreserveSig] int get_WindowState(out int windowState);
        [PreserveSig] int put_BackgroundPalette(int backgroundPalette);
        [PreserveSig] int get_BackgroundPalette(out int backgroundPalette);
        [PreserveSig] int put_Visible(int visible);
        [PreserveSig] int get_Visible(out int visible);
        [PreserveSig] int put_Left(int left);
        [PreserveSig] int get_Left(out int left);
        [PreserveSig] int put_Width(int width);
        [PreserveSig] int get_Width(out int width);
        [PreserveSig] int put_Top(int top);
        [PreserveSig] int get_Top(out int top);
        [PreserveSig] int put_Height(int height);
        [PreserveSig] int get_Height(out int height);
        [PreserveSig] int put_Owner(IntPtr owner);
        [PreserveSig] int get_Owner(out IntPtr owner);
        [PreserveSig] int put_MessageDrain(IntPtr drain);
        [PreserveSig] int get_MessageDrain(out IntPtr drain);
        [PreserveSig] int get_BorderColor(out int color);
        [PreserveSig] int put_BorderColor(int color);
        [PreserveSig] int get_FullScreenMode(out int fullScreenMode);
        [PreserveSig] int put_FullScreenMode(int fullScreenMode);
        [PreserveSig] int SetWindowForeground(int focus);
        [PreserveSig] int NotifyOwnerMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
        [PreserveSig] int SetWindowPosition(int left, int top, int width, int height);
    }

    /// <summary>
    /// Only the IBasicVideo slots up to GetVideoSize are declared: GetVideoPaletteEntries,
    /// GetCurrentImage, the IsUsingDefault methods and IBasicVideo2's own GetPreferredAspectRatio
    /// are absent.
    /// </summary>
    [ComImport, Guid("329bb360-f6ea-11d1-9038-00a0c9697298"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBasicVideo2
    {
        // IBasicVideo
        [PreserveSig] int get_AvgTimePerFrame(out double pAvgTimePerFrame);
        [PreserveSig] int get_BitRate(out int pBitRate);
        [PreserveSig] int get_BitErrorRate(out int pBitErrorRate);
        [PreserveSig] int get_VideoWidth(out int pVideoWidth);
        [PreserveSig] int get_VideoHeight(out int pVideoHeight);
        [PreserveSig] int put_SourceLeft(int SourceLeft);
        [PreserveSig] int get_SourceLeft(out int pSourceLeft);
        [PreserveSig] int put_SourceWidth(int SourceWidth);
        [PreserveSig] int get_SourceWidth(out int pSourceWidth);
        [PreserveSig] int put_SourceTop(int SourceTop);
        [PreserveSig] int get_SourceTop(out int pSourceTop);
        [PreserveSig] int put_SourceHeight(int SourceHeight);
        [PreserveSig] int get_SourceHeight(out int pSourceHeight);
        [PreserveSig] int put_DestinationLeft(int DestinationLeft);
        [PreserveSig] int get_DestinationLeft(out int pDestinationLeft);
        [PreserveSig] int put_DestinationWidth(int DestinationWidth);
        [PreserveSig] int get_DestinationWidth(out int pDestinationWidth);
        [PreserveSig] int put_DestinationTop(int DestinationTop);
        [PreserveSig] int get_DestinationTop(out int pDestinationTop);
        [PreserveSig] int put_DestinationHeight(int DestinationHeight);
        [PreserveSig] int get_DestinationHeight(out int pDestinationHeight);
        [PreserveSig] int SetSourcePosition(int Left, int Top, int Width, int Height);
        [PreserveSig] int GetSourcePosition(out int pLeft, out int pTop, out int pWidth, out int pHeight);
        [PreserveSig] int SetDefaultSourcePosition();
        [PreserveSig] int SetDestinationPosition(int Left, int Top, int Width, int Height);
        [PreserveSig] int GetDestinationPosition(out int pLeft, out int pTop, out int pWidth, out int pHeight);
        [PreserveSig] int SetDefaultDestinationPosition();
        [PreserveSig] int GetVideoSize(out int pWidth, out int pHeight);
    }

    /// <summary>
    /// None of IBasicAudio's volume or balance properties are declared, so no call can be made
    /// through it.
    /// </summary>
    [ComImport, Guid("56a868b3-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBasicAudio
    {
    }

    // ----------------------------------------------------------------- media types

    /// <summary>AM_MEDIA_TYPE.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        [MarshalAs(UnmanagedType.Bool)] public bool fixedSizeSamples;
        [MarshalAs(UnmanagedType.Bool)] public bool temporalCompression;
        public int sampleSize;
        public Guid formatType;
        public IntPtr unkPtr;
        public int formatSize;
        public IntPtr formatPtr;
    }

    /// <summary>RECT.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DsRect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    /// <summary>BITMAPINFOHEADER.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapInfoHeader
    {
        public int Size;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int ImageSize;
        public int XPelsPerMeter;
        public int YPelsPerMeter;
        public int ClrUsed;
        public int ClrImportant;
    }

    /// <summary>VIDEOINFOHEADER, the format block of FormatType.VideoInfo.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public DsRect SrcRect;
        public DsRect TargetRect;
        public int BitRate;
        public int BitErrorRate;
        public long AvgTimePerFrame;
        public BitmapInfoHeader BmiHeader;
    }

    public static class DsUtils
    {
        /// <summary>Frees the format block and the IUnknown an AM_MEDIA_TYPE holds (FreeMediaType).</summary>
        public static void FreeAMMediaType(AMMediaType mediaType)
        {
            if (mediaType.formatSize != 0 && mediaType.formatPtr != IntPtr.Zero)
                Marshal.FreeCoTaskMem(mediaType.formatPtr);
            if (mediaType.unkPtr != IntPtr.Zero)
                Marshal.Release(mediaType.unkPtr);
            mediaType.formatSize = 0;
            mediaType.formatPtr = IntPtr.Zero;
            mediaType.unkPtr = IntPtr.Zero;
        }
    }

    public static class MediaType
    {
        /// <summary>MEDIATYPE_Video</summary>
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
    }

    public static class MediaSubType
    {
        /// <summary>MEDIASUBTYPE_RGB24</summary>
        public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
        /// <summary>MEDIASUBTYPE_RGB32</summary>
        public static readonly Guid RGB32 = new Guid("e436eb7e-524f-11ce-9f53-0020af0ba770");
    }

    public static class FormatType
    {
        /// <summary>FORMAT_VideoInfo</summary>
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    }

    // ----------------------------------------------------------------- class IDs

    public static class Clsid
    {
        /// <summary>CLSID_FilterGraph</summary>
        public static readonly Guid FilterGraph = new Guid("e436ebb3-524f-11ce-9f53-0020af0ba770");
        /// <summary>CLSID_SampleGrabber</summary>
        public static readonly Guid SampleGrabber = new Guid("c1f400a0-3f08-11d3-9f0b-006008039e37");
        /// <summary>CLSID_AsyncReader (File Source (Async.))</summary>
        public static readonly Guid AsyncReader = new Guid("e436ebb5-524f-11ce-9f53-0020af0ba770");
        /// <summary>CLSID_VideoRenderer</summary>
        public static readonly Guid VideoRenderer = new Guid("70e102b0-5556-11ce-97c0-00aa0055595a");
        /// <summary>LAV Splitter (LAV Filters)</summary>
        public static readonly Guid LAVSplitter = new Guid("171252a0-8820-4afe-9df8-5c92b2d66b04");
        /// <summary>LAV Video Decoder (LAV Filters)</summary>
        public static readonly Guid LAVVideo = new Guid("ee30215d-164f-4a92-a4eb-9d4c13390f9f");
    }
}
