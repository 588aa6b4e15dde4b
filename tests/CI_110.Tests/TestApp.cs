using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CI_110.Tests
{
    /// <summary>
    /// Builds the main window the way Program does and reaches its private members.
    /// </summary>
    static class TestApp
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static MainForm last;

        /// <summary>
        /// The form is started from the program's folder, as the README does, on a copy of the
        /// shipped settings file. The timers of the previous form are stopped, since MainForm does
        /// not dispose its components.
        /// </summary>
        public static MainForm NewForm()
        {
            if (last != null)
            {
                Get<System.ComponentModel.IContainer>(last, "components").Dispose();
                last.Dispose();
            }
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string settingsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cfg");
            File.Copy("ci110.cfg", settingsFile);
            CI_110.Properties.Settings.Default.SettingsFile = settingsFile;
            MainForm form = new MainForm();
            last = form;
            Program.usbMonitor = new MonitorUSB();
            Program.usbMonitor.OnUSBDeviceChange += new EventHandler(form.USBDeviceChanged);
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs an action that opens modal dialogs: each one is answered with the given result and
        /// its caption (and, for a message box, its text) is returned.
        /// </summary>
        public static List<string> Dialogs(Action action, DialogResult answer)
        {
            List<string> seen = new List<string>();
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).ToList())
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", All);
                    seen.Add(dialog.Text + (text != null ? ": " + text.GetValue(dialog) : ""));
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return seen;
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }

        static FieldInfo Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null)
                {
                    return field;
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }
    }
}
