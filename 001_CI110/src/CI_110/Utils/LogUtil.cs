/*
 * Writes diagnostic logs to the user's Personal folder, but only while logEnabled is true;
 * otherwise both logging methods return at once. Raw sensor bytes are appended to a binary file,
 * and each text entry goes to an activity log preceded by CPU and free-memory readings. Streams
 * and performance counters are created on first use and kept in static fields until Shutdown
 * closes the streams.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace CI_110.Utils
{
    public class LogUtil
    {
        private static bool logEnabled;

        private static FileStream sensorDataFS;

        private static BinaryWriter sensorDataBW;

        private static PerformanceCounter cpuCounterUser;

        private static PerformanceCounter cpuCounterSystem;

        private static PerformanceCounter ramCounter;

        private static StreamWriter log;

        public static void Shutdown()
        {
            if (sensorDataFS != null)
            {
                sensorDataFS.Close();
                sensorDataBW.Close();
            }
            if (log != null)
            {
                log.Close();
            }
        }

        public static void LogSensorData(byte[] aSensorData)
        {
            if (!logEnabled)
            {
                return;
            }
            if (sensorDataFS == null)
            {
                // FileMode.Append creates the file if it is missing and otherwise writes after the
                // existing bytes, so data accumulates across sessions.
                sensorDataFS = new FileStream(FixPath("sensor_log.bin"), FileMode.Append);
                sensorDataBW = new BinaryWriter(sensorDataFS);
            }
            sensorDataBW.Write(aSensorData);
        }

        private static string FixPath(string aFile)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + aFile;
        }

        public static void LogString(string aString)
        {
            if (!logEnabled)
            {
                return;
            }
            if (log == null)
            {
                // Either branch ends up writing after any existing text, because a new
                // StreamWriter creates the file and AppendText opens it at its end.
                if (!File.Exists(FixPath("activity_log.txt")))
                {
                    log = new StreamWriter(FixPath("activity_log.txt"));
                }
                else
                {
                    log = File.AppendText(FixPath("activity_log.txt"));
                }
            }
            if (cpuCounterSystem == null)
            {
                cpuCounterSystem = new PerformanceCounter();
                cpuCounterSystem.CategoryName = "Processor";
                cpuCounterSystem.CounterName = "% Privileged Time";
                cpuCounterSystem.InstanceName = "_Total";
            }
            if (cpuCounterUser == null)
            {
                cpuCounterUser = new PerformanceCounter();
                cpuCounterUser.CategoryName = "Processor";
                cpuCounterUser.CounterName = "% User Time";
                cpuCounterUser.InstanceName = "_Total";
            }
            if (ramCounter == null)
            {
                ramCounter = new PerformanceCounter("Memory", "Available MBytes");
            }
            // A percentage counter's first NextValue reads 0, so the first entry after the
            // counters are created shows 0 for both CPU figures.
            log.WriteLine("CPU: " + cpuCounterSystem.NextValue() + "% (System) " + cpuCounterUser.NextValue() + "% (User)");
            log.WriteLine("RAM: " + ramCounter.NextValue() + " MB (Available)");
            log.WriteLine("Timestamp: " + DateTime.Now);
            log.WriteLine(aString);
            log.WriteLine();
        }
    }
}
