using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share one registry, one application data folder and one X display: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenRecorder.Tests
{
    /// <summary>
    /// The helpers that every test file uses: private members called and read, modal boxes
    /// closed, a new application data folder, and the stand-in backend.
    /// </summary>
    internal static class TestSetup
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Private).Invoke(target, args);
        }

        public static void Click(object target, string name)
        {
            Call(target, name, null, EventArgs.Empty);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Private).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, Private).SetValue(target, value);
        }

        /// <summary>
        /// Points the application data folder (XDG_CONFIG_HOME under Mono) at a new temp folder,
        /// so the stores start empty and nothing is left in the user's files.
        /// </summary>
        public static string UseNewAppData()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            return folder;
        }

        /// <summary>
        /// Runs an action while a timer closes each modal box as it appears, then keeps the
        /// message loop going for up to waitMilliseconds until a box has come. Returns the button
        /// texts of each box closed, followed by ";". With an answer, the button of that text is
        /// pressed instead.
        /// </summary>
        public static string CloseModals(Action action, int waitMilliseconds = 0, string answer = null)
        {
            string seen = "";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        Button pressed = null;
                        foreach (Control control in form.Controls)
                        {
                            seen += control is Button ? control.Text : "";
                            pressed = control is Button && control.Text == answer ? (Button)control : pressed;
                        }
                        seen += ";";
                        if (pressed != null)
                        {
                            pressed.PerformClick();
                        }
                        else
                        {
                            form.Close();
                        }
                        return;
                    }
                }
            };
            timer.Start();
            action();
            Stopwatch watch = Stopwatch.StartNew();
            while (seen.Length == 0 && watch.ElapsedMilliseconds < waitMilliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            timer.Stop();
            return seen;
        }

        /// <summary>
        /// Runs action while stubs/ParseServer serves the given data on the port of this
        /// project's App.config, then stops it.
        /// </summary>
        public static void WithParseServer(string json, Action action)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParseServer.exe");
            string data = Path.GetTempFileName();
            File.WriteAllText(data, json);
            using (Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 1339 \"" + data + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // The server prints one line once it listens; none when the port is taken.
                    Assert.NotNull(server.StandardOutput.ReadLine());
                    action();
                }
                finally
                {
                    if (!server.HasExited)
                    {
                        server.Kill();
                    }
                    server.WaitForExit();
                    File.Delete(data);
                }
            }
        }
    }
}
