using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using MainApp_Acc;

namespace Accelerometer.Tests
{
    public class MainAppTests
    {
        private static Main_Form Open(string command)
        {
            // Showing the form and pumping once lets Load run and creates the handle before the
            // test reads controls.
            Main_Form form = new Main_Form(command);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static string SelectedTab(Main_Form form)
        {
            return Harness.Get<TabControl>(form, "Tab_Control").SelectedTab.Name;
        }

        [Fact]
        public void ArgumentPicksTheTab()
        {
            // An empty or unknown argument falls back to the free-fall tab, as the last two lines
            // check.
            Assert.Equal("T_DisplayRotation", SelectedTab(new Main_Form("Display")));
            Assert.Equal("T_FreeFall", SelectedTab(new Main_Form("FreeFall")));
            Assert.Equal("T_About", SelectedTab(new Main_Form("About")));
            Assert.Equal("T_FreeFall", SelectedTab(new Main_Form("")));
            Assert.Equal("T_FreeFall", SelectedTab(new Main_Form("Compass")));
        }

        [Fact]
        public void WindowMessagesPickTheTab()
        {
            Harness.Reset("0 0 1", false);
            Main_Form form = Open("");
            // WndProc is protected, so the messages are delivered through reflection instead of a
            // message queue.
            MethodInfo wndProc = typeof(Main_Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var sent in new[] { Tuple.Create(0xA688, "T_DisplayRotation"), Tuple.Create(0xA690, "T_About"), Tuple.Create(0xA689, "T_FreeFall") })
            {
                wndProc.Invoke(form, new object[] { Message.Create(form.Handle, sent.Item1, IntPtr.Zero, IntPtr.Zero) });
                Assert.Equal(sent.Item2, SelectedTab(form));
            }
            Harness.Stop(form);
        }

        [Fact]
        public void SecondStartClosesTheFirst()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Main_Form).Assembly.Location), "MainApp_Acc");
            Process first = Process.Start(new ProcessStartInfo(exe, "\"" + exe + ".exe\" About") { UseShellExecute = false });
            // This gives the first instance time to start before the second one looks for it.
            Thread.Sleep(4000);
            Process second = Process.Start(new ProcessStartInfo(exe, "\"" + exe + ".exe\" Display") { UseShellExecute = false });
            try
            {
                // The first instance must exit while the second keeps running.
                Assert.True(first.WaitForExit(20000));
                Assert.False(second.HasExited);
            }
            finally
            {
                // Killing in finally keeps a failed assertion from leaving either process behind.
                if (!first.HasExited) first.Kill();
                if (!second.HasExited) second.Kill();
            }
        }

        [Fact]
        public void NoKeyWritesEnableAndChecksTheBox()
        {
            Harness.Reset("0 0 1", false);
            Main_Form form = Open("Display");
            Assert.Equal("Enable", Harness.Stored());
            Assert.True(Harness.Get<CheckBox>(form, "EnableDisable_DisplayRotation").Checked);
            Assert.Equal("Enabled", Harness.Get<Label>(form, "DisplayRotation_Status").Text);
            Harness.Stop(form);
        }

        [Fact]
        public void StoredDisableUnchecksTheBox()
        {
            Harness.Reset("0 0 1", false);
            Harness.Store("Off");
            Main_Form form = Open("Display");
            Assert.False(Harness.Get<CheckBox>(form, "EnableDisable_DisplayRotation").Checked);
            Assert.Equal("Disabled", Harness.Get<Label>(form, "DisplayRotation_Status").Text);
            Harness.Stop(form);
        }

        [Fact]
        public void ApplyWritesShowsStatusAndGreysUntilTheBoxChanges()
        {
            Harness.Reset("0 0 1", false);
            Main_Form form = Open("Display");
            CheckBox box = Harness.Get<CheckBox>(form, "EnableDisable_DisplayRotation");
            Button apply = Harness.Get<Button>(form, "B_Gen_Apply");
            Label status = Harness.Get<Label>(form, "DisplayRotation_Status");

            box.Checked = false;
            apply.PerformClick();
            Assert.Equal("Disable", Harness.Stored());
            Assert.Equal("Disabled", status.Text);
            Assert.False(apply.Enabled);

            box.Checked = true;
            Assert.True(apply.Enabled);
            apply.PerformClick();
            Assert.Equal("Enable", Harness.Stored());
            Assert.Equal("Enabled", status.Text);
            Harness.Stop(form);
        }

        [Fact]
        public void OkWritesAndClosesCancelClosesWithoutWriting()
        {
            Harness.Reset("0 0 1", false);
            Main_Form form = Open("Display");
            Harness.Get<CheckBox>(form, "EnableDisable_DisplayRotation").Checked = false;
            Harness.Get<Button>(form, "B_Gen_Cancel").PerformClick();
            Assert.True(form.IsDisposed);
            // Cancel closed the form without writing, so the value written on opening is still
            // there.
            Assert.Equal("Enable", Harness.Stored());
            Harness.Stop(form);

            form = Open("Display");
            Harness.Get<CheckBox>(form, "EnableDisable_DisplayRotation").Checked = false;
            Harness.Get<Button>(form, "B_Gen_Ok").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal("Disable", Harness.Stored());
            Harness.Stop(form);
        }

        [Fact]
        public void AccelerometerTabShowsReadingsAndKeepsABarPastItsRange()
        {
            Harness.Reset("0.5 -1 0.25", false);
            Main_Form form = Open("");
            bool offThread = false;
            // This records whether any update to AX arrived off the UI thread; it must stay false.
            Harness.Get<Label>(form, "AX").TextChanged += (sender, e) => offThread |= form.InvokeRequired;
            // Each bar shows 2000 + 1000 × g. For example, 0.5 g gives 2500, -1 g gives 1000 and
            // 0.25 g gives 2250.
            AssertShows("0.50g -1.00g 0.25g 2500 1000 2250", form);

            Harness.WriteSensor("2.5 -3 1\n", FileMode.Append);
            // 2.5 g and -3 g fall outside the range, so those bars keep their previous values 2500
            // and 1000. Z = 1 g gives 3000, which is within the range.
            AssertShows("2.50g -3.00g 1.00g 2500 1000 3000", form);
            Assert.False(offThread);
            Harness.Stop(form);
        }

        [Fact]
        public void NoAccelerometerShowsZero()
        {
            Harness.Reset("0.5 -1 0.25", false);
            // With no sensor file variable the stub reports no sensor, so all labels read zero and
            // the bars sit at 2000.
            Environment.SetEnvironmentVariable("ACC_SENSOR_FILE", null);
            Main_Form form = Open("");
            AssertShows("0.00g 0.00g 0.00g 2000 2000 2000", form);
            Harness.Stop(form);
        }

        /// <summary>
        /// Waits until the accelerometer tab's labels and bars, X, Y and Z, read as expected. The
        /// timer sets them one after another, so all six are waited for.
        /// </summary>
        private static void AssertShows(string expected, Main_Form form)
        {
            Func<string> shown = () => string.Join(" ", Harness.Get<Label>(form, "AX").Text, Harness.Get<Label>(form, "AY").Text, Harness.Get<Label>(form, "AZ").Text,
                Harness.Get<ProgressBar>(form, "barra_V_X").Value, Harness.Get<ProgressBar>(form, "barra_V_Y").Value, Harness.Get<ProgressBar>(form, "barra_V_Z").Value);
            // The result is ignored, because the Assert that follows reports what was actually
            // shown.
            Harness.PumpUntil(() => shown() == expected, 3000);
            Assert.Equal(expected, shown());
        }

        [Fact]
        public void FailingPlatformShowsMessage27AndCloses()
        {
            Harness.Reset("0 0 1", false);
            // A variable that names a missing file makes the stub throw, standing for a platform
            // that fails.
            Environment.SetEnvironmentVariable("ACC_SENSOR_FILE", Harness.SensorFile + ".missing");
            string shown = null;
            Thread watcher = Harness.AnswerMessageBox((caption, text) => shown = text);
            Main_Form form = Open("");
            // The watcher waits up to 15 s, so Join ends even when no box appears.
            watcher.Join();
            Assert.Equal("The accelerometer cannot be reached.", shown);
            Assert.True(Harness.PumpUntil(() => form.IsDisposed, 3000));
            Harness.Stop(form);
        }

        [Fact]
        public void LanguageFilesDecodeUnderEachCulture()
        {
            Harness.Reset("0 0 1", false);
            // The culture is restored in finally because later tests run on this same thread;
            // parallel runs are disabled.
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                Main_Form form = Open("");
                Assert.Equal("Параметры акселерометра", form.Text);
                Harness.Stop(form);
                foreach (string culture in new[] { "af-ZA", "sq-AL", "ar-SA", "be-BY", "bg-BG", "zh-CN", "zh-Hant", "cs-CZ", "da-DK", "nl-NL", "fi-FI", "fr-FR", "de-DE", "el-GR", "he-IL", "hi-IN", "hu-HU", "it-IT", "ja-JP", "ko-KR", "nb-NO", "pl-PL", "pt-BR", "es-ES", "tr-TR" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                    form = Open("");
                    Assert.NotEqual("Accelerometer Settings", form.Text);
                    // A '?' or U+FFFD in the text would mean characters were lost while the
                    // language file was decoded.
                    Assert.Equal(-1, (form.Text + Harness.Get<Button>(form, "B_Gen_Cancel").Text).IndexOfAny(new[] { '?', '\uFFFD' }));
                    Harness.Stop(form);
                }
                foreach (string culture in new[] { "zh-TW", "zh-HK", "zh-MO" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                    form = Open("");
                    Assert.Equal("加速度計設定", form.Text);
                    Harness.Stop(form);
                    // Languages reads the current culture, so it must agree with the culture set
                    // above.
                    Assert.Equal("ChineseT", new PopUpApp_Acc.Languages().Get_Language_Selected());
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
