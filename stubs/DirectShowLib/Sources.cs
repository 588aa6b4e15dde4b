// Stands in for the instrument's two DirectShow capture source filters: the USB video grabber,
// whose frames are the picture named by STANDIN_CAMERA_IMAGE scaled to the format set on it
// (RGB24, rows bottom-up as DirectShow gives them) with the contrast last set, and its audio input,
// which plays the PCM file named by STANDIN_SENSOR_PCM (16-bit little-endian stereo, 48 kHz; left =
// PAR sensor, right = sunfleck sensor) in a loop as 1920-byte buffers every 10 ms. While running,
// each source pushes its buffers from its own streaming thread to the sample grabber it feeds.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace DirectShowLib
{
    internal abstract class SourceFilter : IBaseFilter
    {
        private string m_Name;
        private IFilterGraph m_Graph;
        private volatile FilterState m_State = FilterState.Stopped;
        private Thread m_Thread;
        private readonly AutoResetEvent m_Halt = new AutoResetEvent(false);

        /// <summary>
        /// The sample grabber this source is connected to.
        /// </summary>
        internal SampleGrabber Downstream;

        internal abstract Guid MajorType { get; }

        /// <summary>
        /// The media type of the output; the caller frees it with DsUtils.FreeAMMediaType.
        /// </summary>
        internal abstract AMMediaType CurrentType();

        /// <summary>
        /// Milliseconds between two buffers.
        /// </summary>
        protected abstract int Interval { get; }

        /// <summary>
        /// Called on Run before streaming starts, so a file that can't be read fails Run.
        /// </summary>
        protected abstract void Prepare();

        protected abstract byte[] NextBuffer();

        public int Run(long tStart)
        {
            if (m_State != FilterState.Running)
            {
                Prepare();
                m_Halt.Reset();
                m_State = FilterState.Running;
                m_Thread = new Thread(Stream);
                m_Thread.IsBackground = true;
                m_Thread.Name = m_Name;
                m_Thread.Start();
            }
            return HR.S_OK;
        }

        public int Pause()
        {
            return Halt(FilterState.Paused);
        }

        public int Stop()
        {
            return Halt(FilterState.Stopped);
        }

        public int GetState(int dwMilliSecsTimeout, out FilterState filtState)
        {
            filtState = m_State;
            return HR.S_OK;
        }

        public int QueryFilterInfo(out FilterInfo pInfo)
        {
            pInfo.achName = m_Name;
            pInfo.pGraph = m_Graph;
            return HR.S_OK;
        }

        public int JoinFilterGraph(IFilterGraph pGraph, string pName)
        {
            m_Graph = pGraph;
            m_Name = pName;
            return HR.S_OK;
        }

        /// <summary>
        /// Like DirectShow, this returns once the streaming thread has finished its last buffer.
        /// </summary>
        private int Halt(FilterState state)
        {
            m_State = state;
            m_Halt.Set();
            Thread thread = m_Thread;
            m_Thread = null;
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join();
            }
            return HR.S_OK;
        }

        private void Stream()
        {
            Stopwatch clock = Stopwatch.StartNew();
            for (long n = 0; m_State == FilterState.Running; n++)
            {
                // Buffer n is due n intervals after the start, so late buffers catch up.
                long wait = n * Interval - clock.ElapsedMilliseconds;
                if (wait > 0 && m_Halt.WaitOne((int)wait))
                {
                    break;
                }
                SampleGrabber grabber = Downstream;
                if (grabber != null)
                {
                    grabber.Deliver(clock.Elapsed.TotalSeconds, NextBuffer());
                }
            }
        }
    }

    internal class VideoSource : SourceFilter, IAMStreamConfig, IAMVideoProcAmp
    {
        private const int ContrastMin = 0;
        private const int ContrastMax = 255;
        private const int ContrastDefault = 128;

        private readonly string m_Path;
        private readonly object m_Lock = new object();
        private int m_Width = 720;
        private int m_Height = 480;
        private long m_AvgTimePerFrame = 1000000; // 100 ns units: 10 frames a second
        private int m_Contrast = ContrastDefault;
        private byte[] m_Picture; // the scaled picture, bottom-up rows
        private byte[] m_Frame;   // the picture with the contrast applied; replaced, never changed

        public VideoSource(string path)
        {
            m_Path = path;
        }

        internal override Guid MajorType
        {
            get { return MediaType.Video; }
        }

        protected override int Interval
        {
            get { return (int)(m_AvgTimePerFrame / 10000); }
        }

        private int Stride
        {
            get { return ((m_Width * 24 + 31) / 32) * 4; }
        }

        internal override AMMediaType CurrentType()
        {
            lock (m_Lock)
            {
                VideoInfoHeader info = new VideoInfoHeader();
                info.SrcRect = new DsRect();
                info.TargetRect = new DsRect();
                info.AvgTimePerFrame = m_AvgTimePerFrame;
                info.BmiHeader = new BitmapInfoHeader();
                info.BmiHeader.Size = Marshal.SizeOf(typeof(BitmapInfoHeader));
                info.BmiHeader.Width = m_Width;
                info.BmiHeader.Height = m_Height;
                info.BmiHeader.Planes = 1;
                info.BmiHeader.BitCount = 24;
                info.BmiHeader.ImageSize = Stride * m_Height;

                AMMediaType type = new AMMediaType();
                type.majorType = MediaType.Video;
                type.subType = MediaSubType.RGB24;
                type.fixedSizeSamples = true;
                type.sampleSize = Stride * m_Height;
                type.formatType = FormatType.VideoInfo;
                type.formatSize = Marshal.SizeOf(typeof(VideoInfoHeader));
                type.formatPtr = Marshal.AllocCoTaskMem(type.formatSize);
                Marshal.StructureToPtr(info, type.formatPtr, false);
                return type;
            }
        }

        public int GetFormat(out AMMediaType pmt)
        {
            pmt = CurrentType();
            return HR.S_OK;
        }

        /// <summary>
        /// Takes the frame size and rate of an RGB24 video info format.
        /// </summary>
        public int SetFormat(AMMediaType pmt)
        {
            if (pmt.majorType != MediaType.Video || pmt.subType != MediaSubType.RGB24 ||
                pmt.formatType != FormatType.VideoInfo || pmt.formatPtr == IntPtr.Zero)
            {
                return HR.VFW_E_INVALIDMEDIATYPE;
            }
            VideoInfoHeader info = (VideoInfoHeader)Marshal.PtrToStructure(pmt.formatPtr, typeof(VideoInfoHeader));
            if (info.BmiHeader.BitCount != 24 || info.BmiHeader.Width <= 0 || info.BmiHeader.Height <= 0)
            {
                return HR.VFW_E_INVALIDMEDIATYPE;
            }
            lock (m_Lock)
            {
                m_Width = info.BmiHeader.Width;
                m_Height = info.BmiHeader.Height;
                if (info.AvgTimePerFrame > 0)
                {
                    m_AvgTimePerFrame = info.AvgTimePerFrame;
                }
                m_Picture = null;
                m_Frame = null;
            }
            return HR.S_OK;
        }

        public int GetRange(VideoProcAmpProperty Property, out int pMin, out int pMax, out int pSteppingDelta, out int pDefault, out VideoProcAmpFlags pCapsFlags)
        {
            pMin = ContrastMin;
            pMax = ContrastMax;
            pSteppingDelta = 1;
            pDefault = ContrastDefault;
            pCapsFlags = VideoProcAmpFlags.Manual;
            return Property == VideoProcAmpProperty.Contrast ? HR.S_OK : HR.E_PROP_ID_UNSUPPORTED;
        }

        public int Set(VideoProcAmpProperty Property, int lValue, VideoProcAmpFlags Flags)
        {
            if (Property != VideoProcAmpProperty.Contrast)
            {
                return HR.E_PROP_ID_UNSUPPORTED;
            }
            if (lValue < ContrastMin || lValue > ContrastMax)
            {
                return HR.E_INVALIDARG;
            }
            lock (m_Lock)
            {
                m_Contrast = lValue;
                m_Frame = null;
            }
            return HR.S_OK;
        }

        public int Get(VideoProcAmpProperty Property, out int lValue, out VideoProcAmpFlags Flags)
        {
            lValue = m_Contrast;
            Flags = VideoProcAmpFlags.Manual;
            return Property == VideoProcAmpProperty.Contrast ? HR.S_OK : HR.E_PROP_ID_UNSUPPORTED;
        }

        protected override void Prepare()
        {
            NextBuffer();
        }

        protected override byte[] NextBuffer()
        {
            lock (m_Lock)
            {
                if (m_Picture == null)
                {
                    m_Picture = ScalePicture();
                }
                if (m_Frame == null)
                {
                    m_Frame = ApplyContrast(m_Picture, m_Contrast);
                }
                return m_Frame;
            }
        }

        private byte[] ScalePicture()
        {
            // Read through memory so the file is not held open; deleting it unplugs the camera.
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(m_Path)))
            using (Image picture = Image.FromStream(stream))
            using (Bitmap scaled = new Bitmap(m_Width, m_Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(scaled))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    g.DrawImage(picture, new Rectangle(0, 0, m_Width, m_Height));
                }

                byte[] pixels = new byte[Stride * m_Height];
                BitmapData data = scaled.LockBits(new Rectangle(0, 0, m_Width, m_Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < m_Height; y++)
                {
                    // The top row of the picture is the last row of the frame.
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), pixels, (m_Height - 1 - y) * Stride, m_Width * 3);
                }
                scaled.UnlockBits(data);
                return pixels;
            }
        }

        /// <summary>
        /// Spreads every channel value around mid grey by contrast / default. Example: at 255 a
        /// value of 100 becomes 128 + (100 - 128) x 255 / 128 = 73; at 0 every value becomes 128.
        /// </summary>
        private static byte[] ApplyContrast(byte[] picture, int contrast)
        {
            byte[] table = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                int value = 128 + (i - 128) * contrast / ContrastDefault;
                table[i] = (byte)Math.Max(0, Math.Min(255, value));
            }
            byte[] frame = new byte[picture.Length];
            for (int i = 0; i < picture.Length; i++)
            {
                frame[i] = table[picture[i]];
            }
            return frame;
        }
    }

    internal class AudioSource : SourceFilter
    {
        private const int BufferSize = 1920; // 10 ms of 48 kHz 16-bit stereo

        private readonly string m_Path;
        private byte[] m_Data;
        private int m_Position;

        public AudioSource(string path)
        {
            m_Path = path;
        }

        internal override Guid MajorType
        {
            get { return MediaType.Audio; }
        }

        protected override int Interval
        {
            get { return 10; }
        }

        internal override AMMediaType CurrentType()
        {
            AMMediaType type = new AMMediaType();
            type.majorType = MediaType.Audio;
            type.subType = MediaSubType.PCM;
            type.fixedSizeSamples = true;
            type.sampleSize = 4;
            return type;
        }

        protected override void Prepare()
        {
            if (m_Data == null)
            {
                m_Data = File.ReadAllBytes(m_Path);
            }
        }

        protected override byte[] NextBuffer()
        {
            byte[] buffer = new byte[BufferSize];
            for (int i = 0; i < BufferSize && m_Data.Length > 0; i++)
            {
                buffer[i] = m_Data[m_Position];
                m_Position = (m_Position + 1) % m_Data.Length;
            }
            return buffer;
        }
    }
}
