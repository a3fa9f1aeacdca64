using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using PopUpApp_Acc;

namespace Accelerometer.Tests
{
    public class PopUpAppTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own
        /// screen object.
        /// </summary>
        private readonly AutomaticScreenRotation screen = new AutomaticScreenRotation();

        [Fact]
        public void StartsHiddenWritesEnableAndTurnsTheScreenToZeroOutOfTabletMode()
        {
            Harness.Reset("0 0 1", false);
            // Starting from 90 lets the test see the form turn the screen back to 0.
            screen.Change_Orientation(90);
            Main_Form form = new Main_Form();
            form.Show();
            // The form hides itself after it is shown.
            Assert.True(Harness.PumpUntil(() => !form.Visible, 3000));
            Assert.Equal("Enable", Harness.Stored());
            Assert.Equal(0, screen.Get_Scr_Orientation());
            Harness.Stop(form);
        }

        [Fact]
        public void TabletModeTurnsTheScreenToTheNegatedReading()
        {
            // In tablet mode the form turns the screen to 90 for the reading 1 0 0, while a direct
            // Check_ScreenRotation call with the same values gives 270.
            Harness.Reset("1 0 0", true);
            screen.Change_Orientation(0);
            Main_Form form = new Main_Form();
            Assert.True(Harness.PumpUntil(() => screen.Get_Scr_Orientation() == 90, 5000));
            Harness.WriteSensor("0 1 0\n", FileMode.Append);
            Assert.True(Harness.PumpUntil(() => screen.Get_Scr_Orientation() == 180, 5000));
            Harness.WriteSensor("0 -1 0\n", FileMode.Append);
            Assert.True(Harness.PumpUntil(() => screen.Get_Scr_Orientation() == 0, 5000));
            Harness.Stop(form);
        }

        [Fact]
        public void DisableFromMainAppApplyKeepsTheScreen()
        {
            Harness.Reset("1 0 0", true);
            screen.Change_Orientation(0);
            MainApp_Acc.Main_Form settings = new MainApp_Acc.Main_Form("Display");
            settings.Show();
            Harness.Get<CheckBox>(settings, "EnableDisable_DisplayRotation").Checked = false;
            Harness.Get<Button>(settings, "B_Gen_Apply").PerformClick();
            Harness.Stop(settings);

            Main_Form form = new Main_Form();
            // Assert.False here means the screen stayed at 0 for the whole 3 s.
            Assert.False(Harness.PumpUntil(() => screen.Get_Scr_Orientation() != 0, 3000));
            Harness.Stop(form);
        }

        [Fact]
        public void FailingPlatformAdvisesOnce()
        {
            Harness.Reset("1 0 0", true);
            Environment.SetEnvironmentVariable("ACC_SENSOR_FILE", Harness.SensorFile + ".missing");
            string seen = null;
            Thread watcher = Harness.AnswerMessageBox((caption, text) => seen = caption + ": " + text);
            Main_Form form = new Main_Form();
            watcher.Join();
            Assert.Equal("Advise: The accelerometer cannot be reached.", seen);
            Assert.True(Harness.PumpUntil(() => Harness.OpenMessageBox() == null, 3000));
            // No second box may appear within 2 s after the first one closed.
            Assert.False(Harness.PumpUntil(() => Harness.OpenMessageBox() != null, 2000));
            Harness.Stop(form);
        }

        [Fact]
        public void FourthDifferingReadingInTabletModeTurnsTheScreen()
        {
            Harness.Reset("0 0 1", true);
            Harness.Store("Enable");
            screen.Change_Orientation(0);
            // The first three differing readings leave the screen unchanged; only the fourth turns
            // it.
            for (int reading = 1; reading <= 3; reading++)
            {
                screen.Check_ScreenRotation(1, 0, 0);
                Assert.Equal(0, screen.Get_Scr_Orientation());
            }
            screen.Check_ScreenRotation(1, 0, 0);
            Assert.Equal(270, screen.Get_Scr_Orientation());
        }

        [Fact]
        public void OutOfTabletModeTurnsBackToZeroOnce()
        {
            Harness.Reset("0 0 1", false);
            Harness.Store("Enable");
            screen.Change_Orientation(180);
            // Out of tablet mode the screen returns to 0 once; the next call, after it is set to
            // 90, leaves it there.
            screen.Check_ScreenRotation(0, 1, 0);
            Assert.Equal(0, screen.Get_Scr_Orientation());
            screen.Change_Orientation(90);
            screen.Check_ScreenRotation(0, 1, 0);
            Assert.Equal(90, screen.Get_Scr_Orientation());
        }

        [Fact]
        public void CheckScreenOrientationTurnsOnlyOnAChange()
        {
            // The first call turns the screen to 90; the same reading after a manual reset to 0
            // turns nothing.
            screen.Check_Screen_Orientation(-1, 0, 0);
            Assert.Equal(90, screen.Get_Scr_Orientation());
            screen.Change_Orientation(0);
            screen.Check_Screen_Orientation(-1, 0, 0);
            Assert.Equal(0, screen.Get_Scr_Orientation());
            screen.Check_Screen_Orientation(0.1f, 0.1f, 1);
            Assert.Equal(0, screen.Get_Scr_Orientation());
        }

        [Fact]
        public void CheckBackRotationTurnsBackOnTheFourthCall()
        {
            screen.Change_Orientation(270);
            for (int call = 1; call <= 3; call++)
            {
                screen.Check_Back_Rotation();
                Assert.Equal(270, screen.Get_Scr_Orientation());
            }
            screen.Check_Back_Rotation();
            Assert.Equal(0, screen.Get_Scr_Orientation());
        }

        [Fact]
        public void CheckScreenRotationInRegistryReportsTheSetting()
        {
            Harness.Store("Enable");
            Assert.True(screen.Check_ScreenRotation_In_Registry());
            Harness.Store("Disable");
            Assert.False(screen.Check_ScreenRotation_In_Registry());
        }

        [Fact]
        public void XTiltWinsOverYTilt()
        {
            // Both 40 and 50 pass the limit 30, and the first value decides, giving 270.
            Assert.Equal(270, screen.Get_New_Orientation(40, 50, 0, 30, 0));
            Assert.Equal(180, screen.Get_New_Orientation(10, -50, 0, 30, 0));
            // 10 and 20 both stay under 30, so the current orientation 90 is kept.
            Assert.Equal(90, screen.Get_New_Orientation(10, 20, 0, 30, 90));
        }
    }
}
