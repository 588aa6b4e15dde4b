using System;
using System.IO.Ports;
using System.Windows.Forms;
using GPS;

namespace CI_110
{
    static class Program
    {
        public static SerialPort m_GPSPort;
        public static NMEAProtocol m_GPSProtocol;
        public static Form splash;
        public static MonitorUSB usbMonitor;

        /// <summary>
        /// Opens the main window and hands USB device changes on to it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            MainForm mainForm = new MainForm();
            usbMonitor = new MonitorUSB();
            usbMonitor.OnUSBDeviceChange += new EventHandler(mainForm.USBDeviceChanged);
            Application.Run(mainForm);
        }
    }
}
