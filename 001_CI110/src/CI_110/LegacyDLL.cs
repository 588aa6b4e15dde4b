/*
 * Binds the native library's exported functions through P/Invoke: Setup takes calibration and
 * analysis settings, MeasureFlecks hands over a byte buffer, and the Get functions return doubles.
 * The class keeps no state of its own, so any results held between calls live inside the native
 * library.
 */
using System;
using System.Runtime.InteropServices;

namespace CI_110
{
    /// <summary>
    /// Entry points of the native analysis library: sensor levels, and the classification and
    /// canopy results of a hemispherical picture.
    /// </summary>
    public class LegacyDLL
    {
        private const string DllName = "LegacyDLL.dll";

        [DllImport(DllName)]
        public static extern void Setup(double parZero, double parSpan, double flecksZero, double flecksSpan,
            int threshold, int latitude, int azimuthDivs, int blackout1, int blackout2, int zenithDivs,
            int startZenith, int endZenith, int viewRange, int month1, int day1, int month2, int day2);

        /// <summary>
        /// Takes the length separately because the native function gets only a pointer to the
        /// array's bytes.
        /// </summary>
        [DllImport(DllName, EntryPoint = "MeasureFlecks")]
        private static extern void MeasureFlecks(byte[] data, int length);

        public static void MeasureFlecks(byte[] data)
        {
            // Passes the array's own length so the two arguments cannot disagree.
            MeasureFlecks(data, data.Length);
        }

        [DllImport(DllName)]
        public static extern double GetSunFlecks();

        [DllImport(DllName)]
        public static extern double GetPARFlecks();

        [DllImport(DllName)]
        public static extern double GetLai();

        [DllImport(DllName)]
        public static extern double GetMeanLeafAngle();

        [DllImport(DllName)]
        public static extern double GetTransCoeffDiffuse();

        [DllImport(DllName)]
        public static extern double GetTranmissionEfficient(double centerAngle, int zenithDivision);

        [DllImport(DllName)]
        public static extern double GetTranmissionEfficientExpected(double centerAngle, int zenithDivision);

        [DllImport(DllName)]
        public static extern double GetLeafDistribution(int azimuthDivision);

        /// <summary>
        /// RECT is passed by value with its four ints in native order.
        /// </summary>
        [DllImport(DllName)]
        public static extern void DrawBitmap(IntPtr hDib, IntPtr hdc, Win32.RECT rect, bool showLeafs);
    }
}
