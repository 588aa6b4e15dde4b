/*
 * Runs the built ExeArgsTest.exe as a child process and passes only if it exits within a minute
 * and the log.txt it leaves in its own folder holds a ResponseResult section with ResultCode 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CI_110.Tests
{
    public class ExeArgsTests
    {
        /// <summary>
        /// ExeArgsTest.exe is built by run.sh test into 002_ExeArgsTest/bin/Debug/net48, five folders
        /// above this assembly's folder tests/CI_110.Tests/bin/Debug/net48.
        /// </summary>
        [Fact]
        public void DriverSetupRunsSilentlyWithTheResponseFile()
        {
            string folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "002_ExeArgsTest", "bin", "Debug", "net48"));
            string log = Path.Combine(folder, "log.txt");
            // Deleting first means the later read can only see a log written by this run;
            // File.Delete does nothing when the file is absent.
            File.Delete(log);

            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(folder, "ExeArgsTest.exe"));
            info.WorkingDirectory = folder;
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(info))
            {
                Assert.True(p.WaitForExit(60000));
            }

            Assert.Contains("[ResponseResult]\r\nResultCode=0\r\n", File.ReadAllText(log));
        }
    }
}
