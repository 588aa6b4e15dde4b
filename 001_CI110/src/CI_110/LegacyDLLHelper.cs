/*
 * Draws a Bitmap onto a Graphics surface through a native routine: the bitmap is saved as BMP, its
 * file header dropped, and the rest copied into a global memory block whose handle goes to the
 * native call with the surface's device context and a target rectangle. Fleck data passes straight
 * to the native library.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

namespace CI_110
{
    public class LegacyDLLHelper
    {


        public static void MeasureFlecks(byte[] data)
        {
            LegacyDLL.MeasureFlecks(data);
        }

        public static void DrawBitmap(Graphics aGraphics, Bitmap aBaseBitmap, Boolean aShowLeafs)
        {
            DrawBitmap(aGraphics, aBaseBitmap, 0, 1, aShowLeafs);
        }

        public static void DrawBitmap(Graphics aGraphics, Bitmap aBaseBitmap, int aOffsetX, int aOffsetY, Boolean aShowLeafs)
        {
            System.IntPtr lMemoryDC = aGraphics.GetHdc();
            Win32.RECT lRect = new Win32.RECT();

            lRect.Left = aOffsetX;
            // Right and Bottom take the bitmap's width and height, not offset plus size.
            lRect.Right = aBaseBitmap.Width;
            lRect.Top = aOffsetY;
            lRect.Bottom = aBaseBitmap.Height;

            IntPtr hMem = Marshal.AllocHGlobal(Marshal.SizeOf(lMemoryDC));
            MemoryStream lMemoryStreamPicture = new MemoryStream();
            aBaseBitmap.Save(lMemoryStreamPicture, ImageFormat.Bmp);
            byte[] lM = lMemoryStreamPicture.ToArray();
            // Skipping BITMAPFILEHEADER leaves the block starting at the BITMAPINFOHEADER.
            int lMemoryStreamPictureOffset = Marshal.SizeOf(typeof(Win32.BITMAPFILEHEADER));
            // 0x0042 is GMEM_MOVEABLE | GMEM_ZEROINIT, so the block must be locked to get a
            // pointer.
            IntPtr lHandle = Win32.GlobalAlloc(0x0042, (UIntPtr)(lMemoryStreamPicture.Length - lMemoryStreamPictureOffset));
            IntPtr lPointer = Win32.GlobalLock(lHandle);
            Marshal.Copy(lM, lMemoryStreamPictureOffset, lPointer, (int)lMemoryStreamPicture.Length - lMemoryStreamPictureOffset);
            try
            {
               LegacyDLL.DrawBitmap(lHandle, lMemoryDC, lRect, aShowLeafs);
            }
            catch (Exception)
            {
            }

            // Runs after the catch, so the device context is released even when drawing throws.
            aGraphics.ReleaseHdc(lMemoryDC);

            Win32.GlobalUnlock(lHandle);
            STGMEDIUM medium = new STGMEDIUM();
            medium.pUnkForRelease = null;
            medium.unionmember = lHandle;
            medium.tymed = TYMED.TYMED_HGLOBAL;
            Win32.GlobalFree(lHandle);
            Marshal.FreeHGlobal(hMem);
        }

    }
}
