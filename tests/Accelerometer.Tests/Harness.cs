using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Accelerometer.Tests
{
    /// <summary>
    /// What the tests share: the stand-ins' files, the registry key, the forms' private parts and
    /// a message pump.
    /// </summary>
    internal static class Harness
    {
        public const string Magneto = @"Software\DalbeRio\Magneto";
        public static readonly string SensorFile = Path.Combine(Path.GetTempPath(), "acc-tests-sensor.txt");
        public static readonly string TabletFile = Path.Combine(Path.GetTempPath(), "acc-tests-tablet.txt");

        /// <summary>
        /// A device lying at the given reading, in or out of tablet mode, with no registry key.
        /// </summary>
        public static void Reset(string reading, bool tablet)
        {
            WriteSensor(reading + "\n", FileMode.Create);
            File.WriteAllText(TabletFile, tablet ? "1" : "0");
            Environment.SetEnvironmentVariable("ACC_SENSOR_FILE", SensorFile);
            Environment.SetEnvironmentVariable("ACC_TABLET_FILE", TabletFile);
            Registry.CurrentUser.DeleteSubKeyTree(Magneto, false);
        }

        /// <summary>
        /// Writes the sensor file sharing it for reading and writing. Mono keeps the sharing of the
        /// first opener while anyone holds the file, so after a writer that shares only reading, a
        /// reader that opened the file during that write gets the next writer refused.
        /// </summary>
        public static void WriteSensor(string lines, FileMode mode)
        {
            using (StreamWriter writer = new StreamWriter(new FileStream(SensorFile, mode, FileAccess.Write, FileShare.ReadWrite)))
            {
                writer.Write(lines);
            }
        }

        public static string Stored()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Magneto))
            {
                return key == null ? null : (string)key.GetValue("Display_Enable");
            }
        }

        public static void Store(string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Magneto))
            {
                key.SetValue("Display_Enable", value);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Ends a form's System.Timers.Timer, which outlives the form otherwise.
        /// </summary>
        public static void Stop(Form form)
        {
            Get<System.Timers.Timer>(form, "aTimer").Dispose();
            form.Dispose();
        }

        public static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static Form OpenMessageBox()
        {
            Form[] forms = new Form[Application.OpenForms.Count + 8];
            try
            {
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            }
            catch (ArgumentException)
            {
            }
            return Array.Find(forms, open => open != null && open.GetType().Name == "MessageBoxForm");
        }

        /// <summary>
        /// Watches from another thread for a message box, notes its caption and text and answers it
        /// with OK.
        /// </summary>
        public static Thread AnswerMessageBox(Action<string, string> seen)
        {
            Thread watcher = new Thread(() =>
            {
                Form box = null;
                if (PumpUntil(() => (box = OpenMessageBox()) != null, 15000))
                {
                    seen(box.Text, Get<string>(box, "msgbox_text"));
                    box.BeginInvoke(new MethodInvoker(box.Close));
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
            return watcher;
        }
    }
}
