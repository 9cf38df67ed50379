using System.Windows.Forms;
using Bootstrap;
using Microsoft.Win32;
using Xunit;

namespace ScreenRecorder.Tests
{
    /// <summary>
    /// The start-up sequence of FormMain_Paint and the tray rules, through FormMain.
    /// </summary>
    public class StartupTests
    {
        private static void SetSetting(string name, int value)
        {
            Registry.SetValue(TrialLicense.GetInstance().GetPrimaryRegistryKey(), name, value);
        }

        [Fact]
        public void StartHiddenHidesWindowAndTrayOnFirstPaintOnly()
        {
            RecordsTests.UseNewAppData();
            SetSetting("StartHidden", 1);
            try
            {
                using (FormMain form = new FormMain())
                {
                    form.Show();
                    NotifyIcon tray = (NotifyIcon)RecordsTests.Field(form, "notifyIcon");
                    Assert.True(tray.Visible);
                    // The trial message that start-up posts is closed as it comes.
                    ModalCloser.Run(() => RecordsTests.Call(form, "FormMain_Paint", form, null), 2000);
                    Assert.False(form.Visible);
                    Assert.False(tray.Visible);
                    form.Visible = true;
                    RecordsTests.Call(form, "FormMain_Paint", form, null);
                    Assert.True(form.Visible);
                }
            }
            finally
            {
                SetSetting("StartHidden", 0);
            }
        }

        /// <summary>
        /// Without a window manager Xvfb keeps the window state Normal, so the minimize event's
        /// rule is called as FormMain_SizeChanged calls it.
        /// </summary>
        [Fact]
        public void MinimizeToTrayHidesTaskbarButtonUntilShownFromTray()
        {
            RecordsTests.UseNewAppData();
            using (FormMain form = new FormMain())
            {
                form.Show();
                SetSetting("MinimizeToTray", 0);
                RecordsTests.Call(form, "UpdateTaskbarVisibility", false);
                Assert.True(form.ShowInTaskbar);
                SetSetting("MinimizeToTray", 1);
                RecordsTests.Call(form, "UpdateTaskbarVisibility", false);
                Assert.False(form.ShowInTaskbar);
                RecordsTests.Click(form, "trayItemShow_Click");
                Assert.True(form.ShowInTaskbar);
            }
        }

        [Fact]
        public void TrayExitClosesTheWindow()
        {
            RecordsTests.UseNewAppData();
            FormMain form = new FormMain();
            form.Show();
            RecordsTests.Click(form, "trayItemExit_Click");
            Assert.True(form.IsDisposed);
        }
    }
}
