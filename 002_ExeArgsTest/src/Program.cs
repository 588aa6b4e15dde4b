/*
 * Starts CI-110 Driver.exe hidden from this program's folder, passes it setup.iss and log.txt
 * paths in that folder, waits for it to exit, and shows any exception in a message box.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace ExeArgsTest
{
	class Program
	{
		static string getProgramPath()
		{
			string codeBase = Assembly.GetExecutingAssembly().GetName().CodeBase;
			string path = new Uri(codeBase).LocalPath;
			return System.IO.Directory.GetParent(path).FullName;		
		}

		static void Main(string[] args)
		{
			System.Windows.Forms.Application.DoEvents();
						
			try
			{
				// Each quoted path follows its switch with no space, e.g. /f1"C:\App\setup.iss".
				ProcessStartInfo info = new ProcessStartInfo("CI-110 Driver.exe", "/s /f1" + "\"" + getProgramPath() + "" + "\\setup.iss" + "\"" + " /f2" + "\"" + getProgramPath() + "" + "\\log.txt" + "\"");
				info.WorkingDirectory = getProgramPath();
				info.CreateNoWindow = true;

				info.WindowStyle = ProcessWindowStyle.Hidden;
				info.UseShellExecute = true;

				Process p = new Process();
				p.StartInfo = info;
				p.Start();

				// Blocks until the launched process ends, so Main does not return first.
				p.WaitForExit();
				GC.Collect();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString(),"Error installing CI-110 driver");
			}

			System.Windows.Forms.Application.DoEvents();
		}
	}
	
}
