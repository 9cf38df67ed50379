/*
 * Tests FormMain's start-up and tray behaviour by calling its private handlers through TestSetup
 * helpers, with each test starting on fresh app data. Settings are registry values under the trial
 * licence's primary key, and the form reads them when a handler runs. The start-hidden test resets
 * its setting in a finally block so that later tests get a visible start.
 */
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
        /// <summary>
        /// Writes an integer value with the given name under the primary registry key that
        /// TrialLicense reports, replacing any earlier value.
        /// </summary>
        private static void SetSetting(string name, int value)
        {
            Registry.SetValue(TrialLicense.GetInstance().GetPrimaryRegistryKey(), name, value);
        }

        [Fact]
        public void StartHiddenHidesWindowAndTrayOnFirstPaintOnly()
        {
            TestSetup.UseNewAppData();
            SetSetting("StartHidden", 1);
            try
            {
                using (FormMain form = new FormMain())
                {
                    form.Show();
                    NotifyIcon tray = TestSetup.Field<NotifyIcon>(form, "notifyIcon");
                    Assert.True(tray.Visible);
                    // The trial message that start-up posts is closed as it comes.
                    TestSetup.CloseModals(() => TestSetup.Call(form, "FormMain_Paint", form, null), 2000);
                    Assert.False(form.Visible);
                    Assert.False(tray.Visible);
                    form.Visible = true;
                    // A second paint after the form is shown again must leave it visible, which
                    // proves the hide happens on the first paint only.
                    TestSetup.Call(form, "FormMain_Paint", form, null);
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
            TestSetup.UseNewAppData();
            using (FormMain form = new FormMain())
            {
                form.Show();
                // The setting is written after Show, so UpdateTaskbarVisibility reads it at call
                // time and not at start-up.
                SetSetting("MinimizeToTray", 0);
                TestSetup.Call(form, "UpdateTaskbarVisibility", false);
                Assert.True(form.ShowInTaskbar);
                SetSetting("MinimizeToTray", 1);
                TestSetup.Call(form, "UpdateTaskbarVisibility", false);
                Assert.False(form.ShowInTaskbar);
                // Showing the form from the tray restores the taskbar button even though
                // MinimizeToTray is still 1.
                TestSetup.Click(form, "trayItemShow_Click");
                Assert.True(form.ShowInTaskbar);
            }
        }

        [Fact]
        public void TrayExitClosesTheWindow()
        {
            TestSetup.UseNewAppData();
            // There is no using block here because the Exit item is expected to dispose the form
            // itself, as the IsDisposed check confirms.
            FormMain form = new FormMain();
            form.Show();
            TestSetup.Click(form, "trayItemExit_Click");
            Assert.True(form.IsDisposed);
        }
    }
}
