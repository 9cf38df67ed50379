using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Resources2;
using Bootstrap;
using Microsoft.Win32;
using Xunit;

namespace ScreenRecorder.Tests
{
    /// <summary>
    /// Each test starts with no trial clock, key or code stored, and the values the user had are
    /// put back afterwards.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        private static readonly string[] Names = { "SetupTime", "TrialExpired", "LicenseKey", "LicenseCode" };
        private readonly object[] saved = new object[Names.Length];
        private readonly TrialLicense license = TrialLicense.GetInstance();

        public LicenseTests()
        {
            for (int i = 0; i < Names.Length; i++)
            {
                saved[i] = license.ReadValue(Names[i]);
                Set(Names[i], null);
            }
        }

        public void Dispose()
        {
            for (int i = 0; i < Names.Length; i++)
            {
                Set(Names[i], saved[i]);
            }
        }

        private void Set(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(StringTable.GetString45().Substring("HKEY_CURRENT_USER\\".Length)))
            {
                if (value == null)
                {
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value);
                }
            }
        }

        private static void Click(FormMain form, string handler)
        {
            typeof(FormMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        [Fact]
        public void FirstRunStartsTrialAndAnOldSetupEndsItForGood()
        {
            Assert.True(license.HasValidLicense());
            Assert.NotNull(license.ReadValue("SetupTime"));
            Assert.InRange(license.GetTrialRemainingSeconds(), 1295990, 1296000);

            Set("SetupTime", (Now() - 16 * 86400).ToString());
            Assert.False(license.HasValidLicense());
            Assert.Equal(0, license.GetTrialRemainingSeconds());

            // Setting the setup time back to now does not reopen the trial.
            Set("SetupTime", Now().ToString());
            Assert.True(license.IsTrialExpired());
        }

        [Fact]
        public void KeyFormIsDecidedByItsPrefix()
        {
            Assert.True(license.IsKeyAccepted(StringTable.GetString38() + "-1"));
            Assert.True(license.IsKeyAccepted(StringTable.GetString40() + "-1"));
            Assert.True(license.IsKeyAccepted(StringTable.GetString42() + "-1"));
            Assert.False(license.IsKeyAccepted(""));
            Assert.False(license.IsKeyAccepted("-" + StringTable.GetString38()));
        }

        [Fact]
        public void DaysAreReadFromTimedKeysOnly()
        {
            Set("LicenseKey", StringTable.GetString38().PadRight(9, '-') + "0");
            Assert.True(license.HasNoRemainingDays());
            Set("LicenseKey", StringTable.GetString38().PadRight(9, '-') + "5");
            Assert.False(license.HasNoRemainingDays());
            Set("LicenseKey", StringTable.GetString40().PadRight(9, '-') + "0");
            Assert.False(license.HasNoRemainingDays());
        }

        [Fact]
        public void StatesMapToSettingsAndBack()
        {
            Assert.Equal(29, license.MapToSetting(TrialLicense.LicenseStateLimited));
            Assert.Equal(30, license.MapToSetting(2));
            Assert.Equal(31, license.MapToSetting(3));
            Assert.Equal(TrialLicense.LicenseStateLimited, license.MapFromSetting(29));
            Assert.Equal(TrialLicense.LicenseStateTrial, license.MapFromSetting(28));
        }

        [Fact]
        public void StoredKeyAndCodeMakeNoLicencePaid()
        {
            Set("LicenseKey", StringTable.GetString42() + "-1");
            Set("LicenseCode", "any code");
            Assert.True(license.HasValidLicense());
            Assert.Equal(0, license.GetLicenseState());
            Assert.False(license.HasPaidLicense());
            Assert.False(license.IsLifetimeLicense());
            Assert.False(LicenseChecker.IsRegistered());
            Assert.Equal(0, license.GetLicenseRemainingSeconds());

            Set("SetupTime", (Now() - 16 * 86400).ToString());
            Assert.False(license.HasValidLicense());
        }

        [Fact]
        public void BuyKeepsRunningWhenNoBrowserOpensThePage()
        {
            using (FormMain form = new FormMain())
            {
                Click(form, "menuItemBuy_Click");
            }
        }

        /// <summary>
        /// Clicks Register, types the key into the dialog and presses OK, then closes the message
        /// box that follows; returns how many boxes were closed.
        /// </summary>
        private static int Register(FormMain form, string key)
        {
            int boxes = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is FormRegister)
                    {
                        open.Controls.OfType<TextBox>().First().Text = key;
                        ((Button)open.AcceptButton).PerformClick();
                        return;
                    }
                    if (open.Modal)
                    {
                        boxes++;
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            Click(form, "toolStripButtonRegister_Click");
            for (int i = 0; i < 200 && boxes == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            timer.Stop();
            return boxes;
        }

        [Fact]
        public void RegisterRefusesAnEmptyKeyAndTheServerRefusesAWellFormedOne()
        {
            // The stand-in licence server, on the port of this test project's App.config.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ParseServer/bin/Debug/net48/ParseServer.exe"));
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "{}");
            using (Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 1339 \"" + data + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            using (FormMain form = new FormMain())
            {
                try
                {
                    server.StandardOutput.ReadLine();
                    Assert.Equal(1, Register(form, ""));
                    Assert.Null(license.ReadValue("LicenseKey"));

                    string key = StringTable.GetString42() + "-1";
                    Set("LicenseCode", "any code");
                    Assert.Equal(1, Register(form, key));
                    Assert.Equal(key, license.ReadValue("LicenseKey"));
                    Assert.Equal("", license.ReadValue("LicenseCode"));
                    Assert.False(license.HasPaidLicense());
                }
                finally
                {
                    if (!server.HasExited)
                    {
                        server.Kill();
                    }
                    File.Delete(data);
                }
            }
        }

        /// <summary>
        /// The settings dialog's two gated options, during the running trial (the setup time is
        /// cleared, so the first read starts the trial).
        /// </summary>
        [Fact]
        public void TrialRefusesTheGatedOptions()
        {
            FormSettings form = new FormSettings();
            CheckBox saveWinRec = ModalCloser.Field<CheckBox>(form, "m_SaveWinRec");
            CheckBox autoCap = ModalCloser.Field<CheckBox>(form, "m_AutoCap");
            CheckBox clipSave = ModalCloser.Field<CheckBox>(form, "m_ClipSave");
            saveWinRec.Checked = true;
            autoCap.Checked = true;
            string boxes = ModalCloser.Run(() =>
            {
                ModalCloser.Call(form, "OnClickSaveWinRec", null, EventArgs.Empty);
                ModalCloser.Call(form, "OnClickAutoCap", null, EventArgs.Empty);
            });
            Assert.Equal(2, boxes.Split(';').Length - 1);
            Assert.False(saveWinRec.Checked);
            Assert.False(autoCap.Checked);
            Assert.False(clipSave.Checked);
        }
    }
}
