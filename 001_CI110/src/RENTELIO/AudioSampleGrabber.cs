using System;
using System.Runtime.InteropServices;
using DirectShowLib;

namespace RENTELIO
{
    /// <summary>
    /// Callback of the audio graph's sample grabber: every buffer from the sensors is kept in
    /// buffer and announced through DataReceived, unless IgnoreData is set. There is one instance
    /// for the program's life, so a handler subscribed once keeps receiving after every Capture
    /// rebuilt on a re-plug.
    /// </summary>
    public class AudioSampleGrabber : ISampleGrabberCB
    {
        public static readonly AudioSampleGrabber Instance = new AudioSampleGrabber();

        /// <summary>
        /// Raised on DirectShow's streaming thread, not the UI thread.
        /// </summary>
        public event EventHandler DataReceived;

        /// <summary>
        /// The last buffer received (16-bit stereo PCM)
        /// </summary>
        public byte[] buffer = new byte[0];

        public bool IgnoreData = false;

        private AudioSampleGrabber()
        {
        }

        int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
        {
            return 0;
        }

        int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
        {
            if (IgnoreData)
            {
                return 0;
            }

            byte[] data = new byte[BufferLen];
            Marshal.Copy(pBuffer, data, 0, BufferLen);
            buffer = data;

            EventHandler handler = DataReceived;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            return 0;
        }
    }
}
