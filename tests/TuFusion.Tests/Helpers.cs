/*
 * Shared by all the test classes. The static constructor points the per-user config and data
 * folders into a fresh temp root before any settings are read, and NewForm resets the application
 * settings and builds a FormMain. Get and Call reach private fields and methods on an object's
 * runtime type. Pump and WaitForPreviewCopies drive the WinForms message loop by hand. Jpeg and
 * Dng write small input images, and CloseNextMessageBox answers a modal message box from a timer.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TuFusion.Tests
{
    /// <summary>
    /// Builds FormMain as Program does and reaches its private parts by reflection
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Without Static these reach only instance members, and GetField does not return private
        /// fields declared on a base class.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static readonly string Root = Path.Combine(Path.GetTempPath(), "tufusion-tests");

        /// <summary>stubs/tufuse in this checkout</summary>
        public static readonly string Tufuse = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/tufuse"));

        /// <summary>
        /// Runs once, before the first use of any Helpers member and so before the first FormMain
        /// reads its settings; deleting Root clears folders left by earlier runs.
        /// </summary>
        static Helpers()
        {
            // Keep the tests' settings away from the user's own; start from a clean folder
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
        }

        public static ApplicationSettingsBase Settings
        {
            // Fetched by reflection on FormMain's assembly at each use: the static Default
            // instance of the settings class.
            get { return (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("TuFusion.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>A new FormMain on default settings, with the given settings changed first</summary>
        public static FormMain NewForm(params object[] settings)
        {
            // Puts every setting back to its default so one test's changes do not reach the next.
            Settings.Reset();
            // Arguments come in name, value pairs, as in NewForm("TufuseLocation", Tufuse); an odd
            // count throws when the missing value is read.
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
            // Throws NullReferenceException when the runtime type has no such field, and
            // InvalidCastException when the field is not a T.
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                // Picks the one method with this name and parameter count; Single throws when
                // there is none or more than one. Handlers called with null sender and args work
                // only where they ignore both.
                return target.GetType().GetMethods(All).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so that assertions and test output see it
                // instead of the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>Runs the message loop until the condition holds</summary>
        public static void Pump(Func<bool> until, int seconds = 60)
        {
            // The condition is tested before any wait, so one that already holds returns at once;
            // otherwise TimeoutException is thrown once more than the given seconds have passed.
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.Elapsed.TotalSeconds > seconds) throw new TimeoutException();
                // Handles queued messages such as worker completions, timer ticks and paints; the
                // 20 ms sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Waits until the reduced preview copies of the images are made</summary>
        public static void WaitForPreviewCopies(FormMain form)
        {
            Pump(() => !Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorkerTempFiles").IsBusy);
            // One more pass handles whatever is still queued once the worker stops.
            Application.DoEvents();
        }

        /// <summary>Adds images as Add Images does with the files chosen in its dialog</summary>
        public static void AddImages(FormMain form, params string[] files)
        {
            // Passes the array as a single argument to addImages; without the object[] wrapper the
            // strings would be spread out as separate arguments.
            Call(form, "addImages", new object[] { files });
            WaitForPreviewCopies(form);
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
                        // x runs from 0 to 63, so x * 4 stays below 256 and the modulo never
                        // wraps; brightness scales the result, capped at 255: x = 40 at 1.8 gives
                        // 160 * 1.8 = 288, stored as 255.
                        int v = Math.Min(255, (int)(((x * 4) % 256) * brightness));
                        // Inside the square x 21 to 39, y 13 to 31 the red channel is inverted, so
                        // each image shows a shape besides the gradient.
                        int s = (x > 20 && x < 40 && y > 12 && y < 32) ? 255 - v : v;
                        bitmap.SetPixel(x, y, Color.FromArgb(s, v, Math.Min(255, (int)(120 * brightness))));
                    }
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>A small linear DNG (LinearRaw, 3 x 16 bits, uncompressed) that dcraw reads</summary>
        public static string Dng(string folder, string name)
        {
            const int width = 64, height = 48;
            string path = Path.Combine(folder, name);
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // tag, type, count, value (4 bytes inline) or data (written after the IFD)
                object[][] entries =
                {
                    new object[] { 254, 4, 1, Longs(0) }, new object[] { 256, 4, 1, Longs(width) },
                    new object[] { 257, 4, 1, Longs(height) }, new object[] { 258, 3, 3, Shorts(16, 16, 16) },
                    new object[] { 259, 3, 1, Shorts(1) }, new object[] { 262, 3, 1, Shorts(34892) },
                    new object[] { 273, 4, 1, null }, new object[] { 277, 3, 1, Shorts(3) },
                    new object[] { 278, 4, 1, Longs(height) }, new object[] { 279, 4, 1, Longs(width * height * 6) },
                    new object[] { 50706, 1, 4, new byte[] { 1, 1, 0, 0 } },
                    new object[] { 50708, 2, 12, System.Text.Encoding.ASCII.GetBytes("Test Camera\0") },
                    new object[] { 50717, 4, 1, Longs(65535) },
                    new object[] { 50721, 10, 9, Longs(1, 1, 0, 1, 0, 1, 0, 1, 1, 1, 0, 1, 0, 1, 0, 1, 1, 1) },
                    new object[] { 50728, 5, 3, Longs(1, 1, 1, 1, 1, 1) }, new object[] { 50778, 3, 1, Shorts(21) }
                };
                // 8 header bytes, a 2-byte entry count, 12 bytes per entry and a 4-byte next
                // offset: with these 16 entries, 8 + 2 + 192 + 4 = 206, where data longer than 4
                // bytes begins.
                int dataOffset = 8 + 2 + 12 * entries.Length + 4;
                int pixelOffset = dataOffset;
                foreach (object[] entry in entries)
                    if (entry[3] != null && ((byte[])entry[3]).Length > 4) pixelOffset += ((byte[])entry[3]).Length;
                writer.Write(new byte[] { 0x49, 0x49, 42, 0 });
                writer.Write(8);
                writer.Write((short)entries.Length);
                foreach (object[] entry in entries)
                {
                    // The one entry given null data gets the pixel offset computed above.
                    byte[] data = (byte[])entry[3] ?? Longs(pixelOffset);
                    writer.Write((ushort)(int)entry[0]);
                    writer.Write((short)(int)entry[1]);
                    writer.Write((int)entry[2]);
                    // Data longer than 4 bytes is stored by offset and written later in this same
                    // entry order, so dataOffset advances just as pixelOffset was summed; shorter
                    // values are zero-padded to 4 bytes.
                    if (data.Length > 4) { writer.Write(dataOffset); dataOffset += data.Length; }
                    else writer.Write(data.Concat(new byte[4 - data.Length]).ToArray());
                }
                writer.Write(0);
                foreach (object[] entry in entries)
                    if (entry[3] != null && ((byte[])entry[3]).Length > 4) writer.Write((byte[])entry[3]);
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        // Three 16-bit samples make 6 bytes per pixel, matching the table's width
                        // * height * 6 = 18432; the largest values, 63000 and 61100, fit in a
                        // ushort.
                        writer.Write((ushort)(x * 1000)); writer.Write((ushort)(y * 1300)); writer.Write((ushort)20000);
                    }
            }
            return path;
        }

        private static byte[] Longs(params int[] values)
        {
            // Flattens each int into its 4 BitConverter bytes, so Longs(1, 2) gives 8 bytes.
            return values.SelectMany(v => BitConverter.GetBytes(v)).ToArray();
        }

        private static byte[] Shorts(params int[] values)
        {
            // Cuts each value to 16 bits and flattens it into 2 bytes, so Shorts(16, 16, 16) gives
            // 6 bytes.
            return values.SelectMany(v => BitConverter.GetBytes((ushort)v)).ToArray();
        }

        /// <summary>Closes the next MessageBox and returns its text</summary>
        public static Func<string> CloseNextMessageBox()
        {
            // Stays null until a box is found, so calling the returned function before then gives
            // null.
            string text = null;
            // Must be started before the code that shows the box, because MessageBox.Show blocks;
            // a Forms timer still ticks inside the box's modal loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        text = Get<string>(form, "msgbox_text"); // Mono's MessageBox draws its text itself
                        // Stops at the first box found, so each call answers exactly one message.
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
