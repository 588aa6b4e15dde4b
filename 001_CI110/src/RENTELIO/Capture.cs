using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DirectShowLib;

namespace RENTELIO
{
    /// <summary>
    /// Runs the CI-110's two DirectShow graphs. The video graph connects the video input to a
    /// sample grabber for RGB frames; Click copies the next frame that passes through it. The audio
    /// graph connects the audio input (the PAR and sunfleck sensors) to a sample grabber whose
    /// callback is the shared AudioSampleGrabber. Both graphs run from the constructor on.
    /// </summary>
    public class Capture : ISampleGrabberCB, IDisposable
    {
        #region Members

        public IGraphBuilder m_VideoGraph = null;
        public IGraphBuilder m_AudioGraph = null;

        /// <summary>
        /// The video input device
        /// </summary>
        public DsDevice Device = null;

        /// <summary>
        /// Frame size from the grabber's connected media type
        /// </summary>
        public int Width = 0;
        public int Height = 0;
        public int Stride = 0;

        /// <summary>
        /// Longest wait for a frame in Click, in milliseconds
        /// </summary>
        private const int FRAME_TIMEOUT = 2000;

        /// <summary>
        /// Set by the grabber callback once the requested frame is copied
        /// </summary>
        private ManualResetEvent m_PictureReady = new ManualResetEvent(false);

        /// <summary>
        /// Set by Click; the next frame is copied to m_ipBuffer while it is set
        /// </summary>
        private bool m_WantOne = false;
        private IntPtr m_ipBuffer = IntPtr.Zero;
        private byte[] m_Frame = null;

        #endregion

        /// <summary>
        /// Builds and runs the video and audio graphs. The control would host DirectShow's preview
        /// window; no preview is rendered, so it is not used.
        /// </summary>
        public Capture(DsDevice aVideoDevice, DsDevice aAudioDevice, int aWidth, int aHeight, short aBPP, Control aControl)
        {
            Device = aVideoDevice;
            try
            {
                SetupVideoGraph(aVideoDevice, aWidth, aHeight, aBPP);
                SetupAudioGraph(aAudioDevice);

                int hr = ((IMediaControl)m_VideoGraph).Run();
                DsError.ThrowExceptionForHR(hr);
                hr = ((IMediaControl)m_AudioGraph).Run();
                DsError.ThrowExceptionForHR(hr);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Waits for the next frame and returns a CoTaskMem copy of it (Stride x Height bytes,
        /// bottom-up rows). The caller frees it with Marshal.FreeCoTaskMem.
        /// </summary>
        public IntPtr Click()
        {
            IntPtr frame = Marshal.AllocCoTaskMem(Stride * Height);
            lock (this)
            {
                m_ipBuffer = frame;
                m_PictureReady.Reset();
                m_WantOne = true;
            }

            // Frames arrive on DirectShow's streaming thread, so waiting here does not need the
            // UI thread. The wait is bounded so a stalled device can't freeze the program.
            bool ready = m_PictureReady.WaitOne(FRAME_TIMEOUT, false);
            lock (this)
            {
                m_WantOne = false;
                m_ipBuffer = IntPtr.Zero;
                ready = ready || m_PictureReady.WaitOne(0, false);
            }
            if (!ready)
            {
                Marshal.FreeCoTaskMem(frame);
                throw new TimeoutException("Timeout waiting to get picture");
            }
            return frame;
        }

        /// <summary>
        /// Stops both graphs and lets go of them. Safe to call more than once.
        /// </summary>
        public void Dispose()
        {
            CloseGraph(ref m_VideoGraph);
            CloseGraph(ref m_AudioGraph);
        }

        int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
        {
            return 0;
        }

        /// <summary>
        /// Video grabber callback: copies the frame when Click asked for one.
        /// </summary>
        int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
        {
            lock (this)
            {
                if (m_WantOne)
                {
                    int length = Math.Min(BufferLen, Stride * Height);
                    if (m_Frame == null || m_Frame.Length != length)
                    {
                        m_Frame = new byte[length];
                    }
                    Marshal.Copy(pBuffer, m_Frame, 0, length);
                    Marshal.Copy(m_Frame, 0, m_ipBuffer, length);
                    m_WantOne = false;
                    m_PictureReady.Set();
                }
            }
            return 0;
        }

        #region Graph Setup

        private void SetupVideoGraph(DsDevice aDevice, int aWidth, int aHeight, short aBPP)
        {
            int hr;
            m_VideoGraph = (IGraphBuilder)new FilterGraph();
            ICaptureGraphBuilder2 capGraph = (ICaptureGraphBuilder2)new CaptureGraphBuilder2();
            try
            {
                hr = capGraph.SetFiltergraph(m_VideoGraph);
                DsError.ThrowExceptionForHR(hr);

                // The device's own name becomes the filter name, which DeviceHelper looks for
                // when it changes the contrast.
                IBaseFilter capFilter = BindFilter(aDevice);
                hr = m_VideoGraph.AddFilter(capFilter, aDevice.Name);
                DsError.ThrowExceptionForHR(hr);

                SetVideoFormat(capGraph, capFilter, aWidth, aHeight, aBPP);

                AMMediaType media = new AMMediaType();
                media.majorType = MediaType.Video;
                media.subType = MediaSubType.RGB24;
                media.formatType = FormatType.VideoInfo;
                SaveSizeInfo(AddGrabber(m_VideoGraph, capGraph, capFilter, media, this, "Video Grabber"));
            }
            finally
            {
                ReleaseObject(capGraph);
            }
        }

        private void SetupAudioGraph(DsDevice aDevice)
        {
            int hr;
            m_AudioGraph = (IGraphBuilder)new FilterGraph();
            ICaptureGraphBuilder2 capGraph = (ICaptureGraphBuilder2)new CaptureGraphBuilder2();
            try
            {
                hr = capGraph.SetFiltergraph(m_AudioGraph);
                DsError.ThrowExceptionForHR(hr);

                IBaseFilter capFilter = BindFilter(aDevice);
                hr = m_AudioGraph.AddFilter(capFilter, aDevice.Name);
                DsError.ThrowExceptionForHR(hr);

                AMMediaType media = new AMMediaType();
                media.majorType = MediaType.Audio;
                media.subType = MediaSubType.PCM;
                AddGrabber(m_AudioGraph, capGraph, capFilter, media, AudioSampleGrabber.Instance, "Audio Grabber");
            }
            finally
            {
                ReleaseObject(capGraph);
            }
        }

        /// <summary>
        /// Adds a sample grabber for the media type (which it frees) behind the capture filter and
        /// hands its buffers to the callback. The grabber is the end of the stream; its output stays
        /// unconnected.
        /// </summary>
        private static ISampleGrabber AddGrabber(IGraphBuilder aGraph, ICaptureGraphBuilder2 aCapGraph, IBaseFilter aCapFilter, AMMediaType aMedia, ISampleGrabberCB aCallback, string aName)
        {
            ISampleGrabber sampGrabber = (ISampleGrabber)new SampleGrabber();
            int hr = sampGrabber.SetMediaType(aMedia);
            DsError.ThrowExceptionForHR(hr);
            Guid majorType = aMedia.majorType;
            DsUtils.FreeAMMediaType(aMedia);

            hr = sampGrabber.SetCallback(aCallback, 1);
            DsError.ThrowExceptionForHR(hr);
            hr = aGraph.AddFilter((IBaseFilter)sampGrabber, aName);
            DsError.ThrowExceptionForHR(hr);

            hr = aCapGraph.RenderStream(PinCategory.Capture, majorType, aCapFilter, null, (IBaseFilter)sampGrabber);
            DsError.ThrowExceptionForHR(hr);
            return sampGrabber;
        }

        private static IBaseFilter BindFilter(DsDevice aDevice)
        {
            object source;
            Guid iid = typeof(IBaseFilter).GUID;
            aDevice.Mon.BindToObject(null, null, ref iid, out source);
            return (IBaseFilter)source;
        }

        /// <summary>
        /// Asks the capture pin for the frame size and bits per pixel.
        /// </summary>
        private static void SetVideoFormat(ICaptureGraphBuilder2 aCapGraph, IBaseFilter aCapFilter, int aWidth, int aHeight, short aBPP)
        {
            object o;
            int hr = aCapGraph.FindInterface(PinCategory.Capture, MediaType.Video, aCapFilter, typeof(IAMStreamConfig).GUID, out o);
            DsError.ThrowExceptionForHR(hr);
            IAMStreamConfig videoStreamConfig = (IAMStreamConfig)o;

            AMMediaType media;
            hr = videoStreamConfig.GetFormat(out media);
            DsError.ThrowExceptionForHR(hr);
            try
            {
                VideoInfoHeader v = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
                v.BmiHeader.Width = aWidth;
                v.BmiHeader.Height = aHeight;
                v.BmiHeader.BitCount = aBPP;
                v.BmiHeader.ImageSize = DibStride(aWidth, aBPP) * aHeight;
                media.subType = MediaSubType.RGB24;
                Marshal.StructureToPtr(v, media.formatPtr, false);

                hr = videoStreamConfig.SetFormat(media);
                DsError.ThrowExceptionForHR(hr);
            }
            finally
            {
                DsUtils.FreeAMMediaType(media);
            }
        }

        /// <summary>
        /// Reads the frame size from the media type the grabber was connected with.
        /// </summary>
        private void SaveSizeInfo(ISampleGrabber aSampGrabber)
        {
            AMMediaType media = new AMMediaType();
            int hr = aSampGrabber.GetConnectedMediaType(media);
            DsError.ThrowExceptionForHR(hr);
            try
            {
                if (media.formatType != FormatType.VideoInfo || media.formatPtr == IntPtr.Zero)
                {
                    throw new NotSupportedException("Unknown grabber media format");
                }
                VideoInfoHeader v = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
                Width = v.BmiHeader.Width;
                Height = v.BmiHeader.Height;
                Stride = DibStride(Width, v.BmiHeader.BitCount);
            }
            finally
            {
                DsUtils.FreeAMMediaType(media);
            }
        }

        /// <summary>
        /// Bytes per row of a DIB: rows are padded to whole 4-byte words. Example: 640 pixels of
        /// 24 bits give 1920 bytes.
        /// </summary>
        private static int DibStride(int aWidth, int aBPP)
        {
            return ((aWidth * aBPP + 31) / 32) * 4;
        }

        private static void CloseGraph(ref IGraphBuilder aGraph)
        {
            if (aGraph != null)
            {
                ((IMediaControl)aGraph).Stop();
                ReleaseObject(aGraph);
                aGraph = null;
            }
        }

        private static void ReleaseObject(object o)
        {
            if (o != null && Marshal.IsComObject(o))
            {
                Marshal.ReleaseComObject(o);
            }
        }

        #endregion
    }
}
