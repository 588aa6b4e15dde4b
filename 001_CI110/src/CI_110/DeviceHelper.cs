using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectShowLib;
using RENTELIO;

namespace CI_110
{
    public class DeviceHelper
    {
        #region Members

        public static Capture CI110_Device = null;
        public static bool Enabled = false;

        /// <summary>
        /// Pointer used by the video driver
        /// </summary>
        private static IntPtr m_VideoPtr = (System.IntPtr)0;

        /// <summary>
        /// Shows which audio device is allowed
        /// </summary>
        static int m_AudioDeviceNum = -1;

        /// <summary>
        /// Shows which video device is allowed
        /// </summary>
        static int m_VideoDeviceNum = -1;

        /// <summary>
        /// Used to store the generated image
        /// </summary>
        private static Bitmap tempBitmap = null;

        #endregion

        #region Public Methods
        public static IBaseFilter GetSecondRenderer()
        {
            IEnumFilters pEnumFilters;
            IFilterGraph m_graph = CI110_Device.m_VideoGraph;

            m_graph.EnumFilters(out pEnumFilters);
            IBaseFilter[] mBaseFilter = new IBaseFilter[1];
 
            // Next returns 0 while a filter was fetched, so the loop ends when the graph has no
            // more filters. The first filter whose name matches is returned, and null is returned
            // when none match.
            while (pEnumFilters.Next(1, mBaseFilter, IntPtr.Zero) == 0)
            {
                IBaseFilter m_LifeCam = mBaseFilter[0];
                FilterInfo pFilterInfo;

                m_LifeCam.QueryFilterInfo(out pFilterInfo);
                if (pFilterInfo.achName.Contains("LifeCam") || pFilterInfo.achName.Contains("2821") || pFilterInfo.achName.Contains("USB Video Device"))
                {
                    return m_LifeCam;
                }
            }
            return null;
        }
        public static void ChangeContrast(int aPercentage)
        {
            IBaseFilter m_LifeCam = null;
            m_LifeCam = GetSecondRenderer();

            // Only the upper bound is capped; values below zero pass through unchanged.
            if (aPercentage > 100)
            {
                aPercentage = 100;
            }

            // The filter is paused around the property change and then put back into the running
            // state.
            m_LifeCam.Pause();

            IAMVideoProcAmp m_Amp = m_LifeCam as IAMVideoProcAmp;
                            
            //It gets the range on the contrast.
            int max, min, step, def;
            VideoProcAmpFlags blah;           
            m_Amp.GetRange(VideoProcAmpProperty.Contrast, out min, out max, out step, out def, out blah);

            // The value is the given share of the span between max and min, counted from min. For
            // example, with a range of 0 to 255, 50 percent sets 127.
            m_Amp.Set(VideoProcAmpProperty.Contrast, min + (int)((max - min) * (aPercentage / 100.0)), VideoProcAmpFlags.Manual);

            m_LifeCam.Run(0);
        }        

        /// <summary>
        /// Starts/Resumes audio capture for the CI-110
        /// </summary>
        public static void StartAudio()
        {
            IMediaControl mediaCtrl = CI110_Device.m_AudioGraph as IMediaControl;
            // A failing HRESULT is turned into an exception, so the caller sees errors from Run
            // instead of a return code.
            int hr = mediaCtrl.Run();
            DsError.ThrowExceptionForHR(hr);
        }

        /// <summary>
        /// Pause audio capture
        /// </summary>
        public static void PauseAudio()
        {
            IMediaControl mediaCtrl = CI110_Device.m_AudioGraph as IMediaControl;
            int hr = mediaCtrl.Pause();
            DsError.ThrowExceptionForHR(hr);
        }

        /// <summary>
        /// Returns the state of the Audio device: Stopped, Paused, Running.
        /// The state is the state of the entire AudioDevice, not the Filter
        /// </summary>
        /// <returns></returns>
        public static FilterState AudioState()
        {
            IMediaControl mediaCtrl = CI110_Device.m_AudioGraph as IMediaControl;
            FilterState filterState;
            // Waits up to 1000 ms for the graph to settle. A state change still in progress shows
            // up as a failing HRESULT, which then throws.
            int hr = mediaCtrl.GetState(1000, out filterState);
            DsError.ThrowExceptionForHR(hr);

            return filterState;
        }

        /// <summary>
        /// Stops the capture process and disables the audio filter for the CI-110.
        /// </summary>
        public static void StopAudio()
        {
            IMediaControl mediaCtrl = CI110_Device.m_AudioGraph as IMediaControl;
            int hr = mediaCtrl.Stop();
            DsError.ThrowExceptionForHR(hr);
        }

        /// <summary>
        /// Checks wether the device is connected or not
        /// </summary>
        /// <returns>Returns if the device is connected</returns>
        public static bool Connected()
        {
            DsDevice[] video_devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            for (int z = 0; z < video_devices.Length; z++)
            {
                // Connected only scans video inputs; the audio input is matched separately in
                // InitCamera.
                if (video_devices[z].Name.Contains("2821") || video_devices[z].Name.Contains("LifeCam Cinema") ||
                    video_devices[z].Name.Contains("USB Video Device"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Initializes the device, reloading if asked for.
        /// </summary>
        /// <param name="aReload">Whether to reload the filter or not</param>
        /// <returns>Returns true of false depending on the success of the process</returns>
        public static bool InitCamera(bool aReload, Control aControl)
        {
            // Cleared first, so every path that does not reach a successful setup returns false.
            Enabled = false;
            try
            {
                if (Connected())
                {

                    // An existing device is kept unless aReload is set. In that case the device is
                    // disposed and rebuilt.
                    if (CI110_Device == null || aReload)
                    {
                        if (aReload && CI110_Device != null)
                        {
                            CI110_Device.Dispose();
                            CI110_Device = null;
                        }
                        DsDevice[] video_devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
                        DsDevice[] audio_devices = DsDevice.GetDevicesOfCat(FilterCategory.AudioInputDevice);

                        //sets the camera number to the right one the first time we connect.
                        if (m_VideoDeviceNum == -1 || m_AudioDeviceNum == -1)
                        {

                            for (int z = 0; z < video_devices.Length; z++)
                            {
                                try
                                {
                                    if (video_devices[z].Name.Contains("2821") || video_devices[z].Name.Contains("LifeCam Cinema") ||
                                        video_devices[z].Name.Contains("USB Video Device"))
                                    {
                                        m_VideoDeviceNum = z;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }

                            for (int j = 0; j < audio_devices.Length; j++)
                            {
                                try
                                {
                                    if (audio_devices[j].Name.Contains("EMP Audio") || audio_devices[j].Name.Contains("2821"))
                                    {
                                        m_AudioDeviceNum = j;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }

                            // A Capture is built only when both a video and an audio device
                            // matched; otherwise Enabled stays false.
                            if (m_AudioDeviceNum != -1 && m_VideoDeviceNum != -1)
                            {
                                // Capture is always requested at 640x480 with 24 bits per pixel,
                                // which matches the Format24bppRgb used in getImage.
                                CI110_Device = new Capture(video_devices[m_VideoDeviceNum], audio_devices[m_AudioDeviceNum], 640, 480, 24, aControl);
                                Enabled = true;
                            }
                        }
                        else
                        {
                            try
                            {
                                // Reuses the stored indices. The name check below confirms that
                                // the index still points at a matching device.
                                CI110_Device = new Capture(video_devices[m_VideoDeviceNum], audio_devices[m_AudioDeviceNum], 640, 480, 24, aControl);
                                
                                if (CI110_Device.Device.Name.Contains("2821") || CI110_Device.Device.Name.Contains("LifeCam Cinema") || CI110_Device.Device.Name.Contains("USB Video Device"))
                                {
                                    Enabled = true;
                                }
                                else
                                {
                                    // The capture of the wrong device is let go, and clearing both
                                    // indices makes the next call search the device lists again.
                                    CI110_Device.Dispose();
                                    CI110_Device = null;
                                    m_VideoDeviceNum = -1;
                                    m_AudioDeviceNum = -1;
                                }
                            }
                            catch (Exception)
                            {
                                // A stored index that no longer fits the lists is searched again
                                // on the next call.
                                m_VideoDeviceNum = -1;
                                m_AudioDeviceNum = -1;
                            }
                        }
                    }
                    else
                    {
                        // The device built earlier is kept, and it still works.
                        Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Enabled;
        }

        /// <summary>
        /// Frees the unmanaged memory used for video capture, gets and proceses an image from the camera
        /// </summary>
        /// <returns>Returns a bitmap with a picture from the CI-110 device</returns>
        public static Bitmap getImage()
        {
            // Frees the buffer from the previous capture before a new one is taken, so at most one
            // capture buffer is held at a time.
            if (m_VideoPtr != (IntPtr)0)
            {
                Marshal.FreeCoTaskMem(m_VideoPtr);
                m_VideoPtr = (System.IntPtr)0;
            }
            if (CI110_Device == null)
            {
                return null;
            }
            m_VideoPtr = CI110_Device.Click();
            // The bitmap does not copy the pixels; it reads straight from m_VideoPtr. That buffer
            // is freed on the next getImage call or in Release, so a bitmap returned earlier must
            // not be used after either call.
            tempBitmap = new Bitmap(CI110_Device.Width, CI110_Device.Height, CI110_Device.Stride, PixelFormat.Format24bppRgb, m_VideoPtr);
            return tempBitmap;
        }

        /// <summary>
        /// Releases the memory used by the CI-110 class
        /// </summary>
        public static void Release()
        {
            if (CI110_Device != null)
            {
                // The DsDevice is disposed here as well as the Capture itself. After that, the
                // capture buffer is freed.
                if (CI110_Device.Device != null)
                {
                    CI110_Device.Device.Dispose();
                }
                CI110_Device.Dispose();
                CI110_Device = null;
            }
            if (m_VideoPtr != (IntPtr)0)
            {
                Marshal.FreeCoTaskMem(m_VideoPtr);
                m_VideoPtr = System.IntPtr.Zero;
            }
        }
        #endregion
    }
}
