using System;
using System.Runtime.InteropServices;
using System.Windows.Forms; 
namespace CI_110
{
	/// <summary>
	/// A hidden form that exists only to own a window handle, so it can receive device-change
	/// broadcasts for HID interfaces.
	/// </summary>
	public class MonitorUSB : Form
	{
		public event EventHandler OnUSBDeviceChange;

		// The registration made for this window, undone when the window is disposed
		private IntPtr notificationHandle = IntPtr.Zero;

		public MonitorUSB()
		{
			// Registers for messaging from USB/HID devices
			this.RegisterHidNotification();
		}

		protected override void Dispose(bool disposing)
		{
			if (this.notificationHandle != IntPtr.Zero)
			{
				Win32.UnregisterDeviceNotification(this.notificationHandle);
				this.notificationHandle = IntPtr.Zero;
			}
			base.Dispose(disposing);
		}

		// Handles the messages that are sent to the window
		protected override void WndProc(ref Message m)
		{
			int msg = m.Msg;
			// 537 is WM_DEVICECHANGE. The message is still passed to the base window procedure
			// after the event is raised.
			if (msg == 537)
			{
				this.OnDeviceChange(ref m);
			}
			base.WndProc(ref m);
		}

		// Handles message from USB/HID devices
		private void OnDeviceChange(ref Message msg)
		{
			if (this.OnUSBDeviceChange != null)
			{
				this.OnUSBDeviceChange(this, new EventArgs());
			}
		}

		// Registers for USB message notification
		private void RegisterHidNotification()
		{
			Win32.DEV_BROADCAST_DEVICEINTERFACE dev_BROADCAST_DEVICEINTERFACE = default(Win32.DEV_BROADCAST_DEVICEINTERFACE);
			int num = Marshal.SizeOf(dev_BROADCAST_DEVICEINTERFACE);
			dev_BROADCAST_DEVICEINTERFACE.dbcc_size = num;
			// Device type 5 is the device-interface broadcast type, which is what makes the class
			// GUID filter take effect.
			dev_BROADCAST_DEVICEINTERFACE.dbcc_devicetype = 5;
			dev_BROADCAST_DEVICEINTERFACE.dbcc_reserved = 0;
			dev_BROADCAST_DEVICEINTERFACE.dbcc_classguid = Win32.GUID_DEVINTERFACE_HID;
			dev_BROADCAST_DEVICEINTERFACE.dbcc_name = 0;
			// The filter is only read during the call, so its unmanaged buffer is freed after it.
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			Marshal.StructureToPtr(dev_BROADCAST_DEVICEINTERFACE, intPtr, true);
			this.notificationHandle = Win32.RegisterDeviceNotification(this.Handle, intPtr, 0);
			Marshal.FreeHGlobal(intPtr);
		}
	}
}
