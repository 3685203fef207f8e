using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TuFusion;

namespace TuFusion.Tests
{
    /// <summary>
    /// Builds FormMain as Program does and reaches its private parts by reflection
    /// </summary>
    public static class Helpers
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static readonly string Root = Path.Combine(Path.GetTempPath(), "tufusion-tests-" + Process.GetCurrentProcess().Id);

        static Helpers()
        {
            // Keep the tests' settings away from the user's own
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
        }

        public static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("TuFusion.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>A new FormMain on default settings, with the given settings changed first</summary>
        public static FormMain NewForm(params object[] settings)
        {
            Settings.Reset();
            for (int i = 0; i < settings.Length; i += 2) Settings[(string)settings[i]] = settings[i + 1];
            return new FormMain();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs the message loop until the condition holds</summary>
        public static void Pump(Func<bool> until, int seconds = 60)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.Elapsed.TotalSeconds > seconds) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>A JPEG of one scene (a gradient and a square) at the given brightness</summary>
        public static string Jpeg(string folder, string name, float brightness)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap bitmap = new Bitmap(64, 48))
            {
                for (int x = 0; x < 64; x++)
                    for (int y = 0; y < 48; y++)
                    {
                        int v = Math.Min(255, (int)(((x * 4) % 256) * brightness));
                        int s = (x > 20 && x < 40 && y > 12 && y < 32) ? 255 - v : v;
                        bitmap.SetPixel(x, y, Color.FromArgb(s, v, Math.Min(255, (int)(120 * brightness))));
                    }
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>Closes the next MessageBox and returns its text</summary>
        public static Func<string> CloseNextMessageBox()
        {
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        text = "";
                        foreach (Control control in form.Controls) text += control.Text;
                        timer.Stop();
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            return () => text;
        }
    }
}
