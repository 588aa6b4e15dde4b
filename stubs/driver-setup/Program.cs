// Stands in for the instrument's driver setup program ("CI-110 Driver.exe"), run silently as
// /s /f1"<response file>" /f2"<log file>": it reads the response file and writes the setup log.
using System;
using System.IO;

namespace DriverSetup
{
    class Program
    {
        static int Main(string[] args)
        {
            bool silent = false;
            string responseFile = null;
            string logFile = null;
            foreach (string arg in args)
            {
                if (arg.Equals("/s", StringComparison.OrdinalIgnoreCase))
                    silent = true;
                else if (arg.StartsWith("/f1", StringComparison.OrdinalIgnoreCase))
                    responseFile = arg.Substring(3).Trim('"');
                else if (arg.StartsWith("/f2", StringComparison.OrdinalIgnoreCase))
                    logFile = arg.Substring(3).Trim('"');
            }
            if (logFile == null)
                return 1;

            // Setup result codes: 0 success, -2 not run silently, -3 the response file lacks its
            // section, -5 the response file does not exist.
            int resultCode = 0;
            if (!silent)
                resultCode = -2;
            else if (responseFile == null || !File.Exists(responseFile))
                resultCode = -5;
            else if (!File.ReadAllText(responseFile).Contains("[InstallShield Silent]"))
                resultCode = -3;

            File.WriteAllText(logFile, "[InstallShield Silent]\r\nVersion=v7.00\r\nFile=Log File\r\n[ResponseResult]\r\nResultCode=" + resultCode + "\r\n");
            return resultCode;
        }
    }
}
