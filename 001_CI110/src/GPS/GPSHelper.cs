/*
 * Finds the serial port a GPS receiver is on by opening candidate ports and checking whether the
 * second line read starts with '$'. Detect first retries the port and baud saved in Settings, then
 * scans every port name at each of the four baud rates until a probe succeeds or abort is set. A
 * successful probe stores the open port in GPSPort and saves its port and baud. The public static
 * flags doneConnecting and gpsFound report progress to other code.
 */
using System.IO.Ports;
using System.Threading;
using System;
using System.Windows.Forms;
using CI_110.Properties;

namespace GPS
{
	public class GPSHelper
	{
		public static SerialPort GPSPort = null;

		/// <summary>
		/// Probed in this order, fastest first, for each port during the scan.
		/// </summary>
		private static int[] baudRates = new int[]
		{
			38400,
			19200,
			9600,
			4800
		};

		private static string[] comPorts = new string[0];

		private static Thread[] detectionThreads = new Thread[GPSHelper.comPorts.Length];

		private static int m_FinishedThreads = 0;

		public static SerialPort currentPort = null;

		public static bool doneConnecting = false;

		public static bool gpsFound = false;

		public static bool abort = false;

		/// <summary>
		/// Opens the port as 8N1 and reads two lines with a 2000 ms timeout each. Only the second
		/// line is tested, because the first may begin partway through a sentence.
		/// </summary>
		private static bool Connect(string aPort, int aBaudRate)
		{
			try
			{
				try
				{
					GPSHelper.currentPort = new SerialPort(aPort, aBaudRate, Parity.None, 8, StopBits.One);
					GPSHelper.currentPort.ReadTimeout = 3000;
					GPSHelper.currentPort.Open();
					if (GPSHelper.currentPort.CDHolding || GPSHelper.currentPort.CtsHolding || GPSHelper.currentPort.DsrHolding || GPSHelper.currentPort.IsOpen)
					{
						GPSHelper.currentPort.ReadTimeout = 2000;
						string text = GPSHelper.currentPort.ReadLine();
						text = GPSHelper.currentPort.ReadLine();
						if (text.StartsWith("$"))
						{
							GPSHelper.GPSPort = GPSHelper.currentPort;
							GPSHelper.gpsFound = true;
							Settings.Default.GPSPort = aPort;
							Settings.Default.GPSBaud = aBaudRate.ToString();
							Settings.Default.Save();
						}
					}
				}
				catch (Exception ex)
				{
					// A semaphore timeout shows a hint about setting up the device, while any
					// other error is swallowed so the scan simply moves to the next port or rate.
					if (ex.Message.Equals("The semaphore timeout period has expired."))
					{
						MessageBox.Show("Verify the device has been setup and is connected using Windows.", "Device not detected", MessageBoxButtons.OK);
					}
				}
			}
			finally
			{
				// A port that did not become GPSPort is closed and disposed, so only the detected
				// port stays open.
				if (GPSHelper.currentPort != null && GPSHelper.GPSPort != GPSHelper.currentPort)
				{
					try
					{
						GPSHelper.currentPort.Close();
					}
					catch
					{
					}
				}
				if (GPSHelper.GPSPort != GPSHelper.currentPort)
				{
					GPSHelper.currentPort.Dispose();
				}
			}
			return GPSHelper.GPSPort != null;
		}

		public static void Detect2()
		{
			GPSHelper.Detect();
		}

		/// <summary>
		/// Worst case with three ports: 3 × 4 probes, each waiting up to 2000 ms on each of two
		/// reads, is about 48 seconds, plus any wait before Open fails.
		/// </summary>
		public static bool Detect()
		{
			GPSHelper.doneConnecting = false;
			GPSHelper.gpsFound = false;
			GPSHelper.abort = false;
			// An existing GPS port is closed and cleared first, so a failed detection leaves
			// GPSPort null.
			if (GPSHelper.GPSPort != null)
			{
				if (GPSHelper.GPSPort.IsOpen)
				{
					GPSHelper.GPSPort.Close();
				}
				GPSHelper.GPSPort = null;
			}
			if (Settings.Default.GPSPort.Length > 0)
			{
				try
				{
					// An unparsable saved baud throws inside the try here, and detection falls
					// through to the full scan.
					GPSHelper.Connect(Settings.Default.GPSPort, int.Parse(Settings.Default.GPSBaud));
				}
				catch (Exception)
				{
				}
			}
			if (GPSHelper.GPSPort == null)
			{
				GPSHelper.comPorts = SerialPort.GetPortNames();
				string[] array = GPSHelper.comPorts;
				for (int i = 0; i < array.Length; i++)
				{
					string aPort = array[i];
					int[] array2 = GPSHelper.baudRates;
					for (int j = 0; j < array2.Length; j++)
					{
						int num = array2[j];
						// Setting abort or finding the GPS stops further probes, but the loops still
						// run to the end without doing anything.
						if (!GPSHelper.abort && GPSHelper.GPSPort == null)
						{
							GPSHelper.Connect(aPort, num);
						}
					}
				}
			}
			GPSHelper.doneConnecting = true;
			return GPSHelper.GPSPort != null;
		}

		/// <summary>
		/// Probes one port, named by the current thread's Name, at 9600 baud only, and tests the
		/// first line read rather than the second.
		/// </summary>
		private static void DetectThread()
		{
			try
			{
				string text = "";
				string name = Thread.CurrentThread.Name;
				SerialPort serialPort = new SerialPort(name, 9600, Parity.None, 8, StopBits.One);
				MessageBox.Show(serialPort.PortName);
				serialPort.ReadTimeout = 2000;
				serialPort.Open();
				text = serialPort.ReadLine();
				if (text.StartsWith("$"))
				{
					GPSHelper.GPSPort = serialPort;
				}
				else if (serialPort.IsOpen)
				{
					serialPort.Close();
				}
			}
			catch (Exception)
			{
			}
			GPSHelper.m_FinishedThreads++;
			Thread.CurrentThread.Abort();
		}
	}
}
