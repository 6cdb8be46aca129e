using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELSATRA.Weight;
using Xunit;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]
[assembly: AssemblyFixture(typeof(WELSATRA.Tests.Devices))]

namespace WELSATRA.Tests
{
    /// <summary>
    /// stubs/devices, started in the output folder for the whole run: the scale on COM1, the card reader on COM2.
    /// </summary>
    public class Devices : IDisposable
    {
        public Devices()
        {
            Run("start");
        }

        public static void Run(params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(Helpers.Dir, "..", "..", "..", "..", "..", "stubs", "devices") + " " + string.Join(" ", args));
            start.WorkingDirectory = Helpers.Dir;
            start.UseShellExecute = false;
            Process.Start(start).WaitForExit();
        }

        public void Dispose()
        {
            Run("stop");
        }
    }

    /// <summary>
    /// The shipped runtime files, forms driven by reflection, and modal boxes answered by a timer.
    /// </summary>
    static class Helpers
    {
        public static string Dir { get { return Application.StartupPath; } }

        /// <summary>
        /// Starts a test from the shipped files: the template over the live account set, Config.dll from the repository.
        /// </summary>
        public static void Reset(string user = "001")
        {
            File.Copy(Path.Combine(Dir, "DataBase", "CyvelioData.mdb"), Path.Combine(Dir, "DataBase", "WELSATRA.mdb"), true);
            File.Copy(Path.Combine(Dir, "..", "..", "..", "..", "..", "WELSATRA", "Config.dll"), Path.Combine(Dir, "Config.dll"), true);
            Model.User.LUser.Code = user;
            Devices.Run("weight", "0");
        }

        /// <summary>
        /// Opens the weighing screen as the program does: Show() runs its Load.
        /// </summary>
        public static V_C_Weight OpenWeight()
        {
            V_C_Weight form = new V_C_Weight();
            form.Show();
            return form;
        }

        public static void SetConfig(string section, string key, string value)
        {
            new BLL.PublicFun.IniFile(Path.Combine(Dir, "Config.dll")).IniWriteValue(section, key, value);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// Calls an event handler as the form's controls do, with (null, EventArgs.Empty).
        /// </summary>
        public static void Handle(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action; each modal form that opens meanwhile is recorded as "title|text" and closed by
        /// the answer (OK when none is given).
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (handled.Contains(f) || !f.Modal || !f.Visible) continue;
                    handled.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(f.Text + "|" + (text != null ? text.GetValue(f) : ""));
                    if (answer != null) answer(f);
                    else f.DialogResult = DialogResult.OK;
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
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or the time runs out.
        /// </summary>
        public static bool Wait(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }
    }
}
