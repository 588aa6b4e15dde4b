/*
 * Declares the structures, flags and P/Invoke signatures the program needs for global memory
 * blocks, BMP headers, device-change notifications and shell file deletion. Each struct uses
 * sequential layout so its fields sit in the order and size the native functions expect. None of
 * the members here hold state.
 */
using System;
using System.Runtime.InteropServices;

namespace CI_110
{
    /// <summary>
    /// Windows API structures, constants and functions used by the program.
    /// </summary>
    public class Win32
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            /// <summary>
            /// As in the native RECT, Right and Bottom lie just outside the rectangle.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        // Packed: the file header of a BMP stream is 14 bytes.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BITMAPFILEHEADER
        {
            /// <summary>
            /// 2 + 4 + 2 + 2 + 4 bytes; default packing would pad bfSize to offset 4 and make the
            /// struct 16 bytes.
            /// </summary>
            public ushort bfType;
            public uint bfSize;
            public ushort bfReserved1;
            public ushort bfReserved2;
            public uint bfOffBits;
        }

        /// <summary>
        /// A block from GlobalAlloc is reached through GlobalLock and is unlocked with GlobalUnlock
        /// before GlobalFree releases it.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalAlloc(uint uFlags, UIntPtr dwBytes);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalFree(IntPtr hMem);

        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_DEVICEINTERFACE
        {
            /// <summary>
            /// Must hold the struct's full byte size before the struct is passed as a notification
            /// filter.
            /// </summary>
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            /// <summary>
            /// Only the first character of the variable-length device name fits here.
            /// </summary>
            public short dbcc_name;
        }

        public static readonly Guid GUID_DEVINTERFACE_HID = new Guid("4D1E55B2-F16F-11CF-88CB-001111000030");

        /// <summary>
        /// The returned handle is what UnregisterDeviceNotification takes; a zero handle means the
        /// call failed, with the reason in the last Win32 error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, int Flags);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterDeviceNotification(IntPtr Handle);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public uint wFunc;
            /// <summary>
            /// SHFileOperation reads a list of paths ended by an extra null, so the string needs a
            /// trailing '\0'.
            /// </summary>
            public string pFrom;
            public string pTo;
            public ushort fFlags;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        public enum FileFuncFlags : uint
        {
            FO_DELETE = 0x3
        }

        [Flags]
        public enum FILEOP_FLAGS : ushort
        {
            FOF_NOCONFIRMATION = 0x10,
            /// <summary>
            /// With ALLOWUNDO a delete of a full path goes to the Recycle Bin; NOCONFIRMATION skips
            /// the confirmation prompt.
            /// </summary>
            FOF_ALLOWUNDO = 0x40
        }

        /// <summary>
        /// Returns zero on success.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);
    }
}
