/*
 * Checks the trial and licence rules of the TrialLicense singleton, which keeps its setup time,
 * expiry flag, key and code as named values under one current-user registry key. The constructor
 * saves and deletes those four values, and Dispose writes them back, so every test begins as a
 * first run. Set is the path the tests use to plant or remove a value directly. The Register
 * helper drives the main form's register dialog from a timer while the test thread pumps messages,
 * and it counts the message boxes that follow.
 */
using System;
using System.Linq;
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
        /// <summary>
        /// These are the four registry value names the fixture clears and restores. Their old
        /// values are held in saved at the same indexes.
        /// </summary>
        private static readonly string[] Names = { "SetupTime", "TrialExpired", "LicenseKey", "LicenseCode" };
        private readonly object[] saved = new object[Names.Length];
        private readonly TrialLicense license = TrialLicense.GetInstance();

        public LicenseTests()
        {
            for (int i = 0; i < Names.Length; i++)
            {
                // Each value is read before it is deleted so that Dispose can restore it. A
                // missing value reads as null, and Set later turns null back into a delete.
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
            // Opens the key, creating it if it is absent. The path is the one GetString45 returns
            // with its leading hive name cut off, because Registry.CurrentUser already names the
            // hive.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(StringTable.GetString45().Substring("HKEY_CURRENT_USER\\".Length)))
            {
                if (value == null)
                {
                    // Passing false means a missing value raises no error, so clearing a name that
                    // is already absent still succeeds.
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value);
                }
            }
        }

        private static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        [Fact]
        public void FirstRunStartsTrialAndAnOldSetupEndsItForGood()
        {
            // With no SetupTime stored, the first check starts the trial and writes the setup
            // time. 1296000 seconds is 15 days, and the ten-second window allows for time passing
            // before the remaining time is read.
            Assert.True(license.HasValidLicense());
            Assert.NotNull(license.ReadValue("SetupTime"));
            Assert.InRange(license.GetTrialRemainingSeconds(), 1295990, 1296000);

            // Sixteen days back is one day past the 15-day trial, so the licence fails and no time
            // remains.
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
            // Any of the three prefixes followed by "-1" passes the form check. An empty key is
            // refused, and so is one where the dash comes first.
            Assert.True(license.IsKeyAccepted(StringTable.GetString38() + "-1"));
            Assert.True(license.IsKeyAccepted(StringTable.GetString40() + "-1"));
            Assert.True(license.IsKeyAccepted(StringTable.GetString42() + "-1"));
            Assert.False(license.IsKeyAccepted(""));
            Assert.False(license.IsKeyAccepted("-" + StringTable.GetString38()));
        }

        [Fact]
        public void StoredKeyAndCodeMakeNoLicencePaid()
        {
            Set("LicenseKey", StringTable.GetString42() + "-1");
            Set("LicenseCode", "any code");
            // A stored key and code keep the trial valid, but they give licence state 0, no paid
            // or lifetime licence and no registration.
            Assert.True(license.HasValidLicense());
            Assert.Equal(0, license.GetLicenseState());
            Assert.False(license.HasPaidLicense());
            Assert.False(license.IsLifetimeLicense());
            Assert.False(LicenseChecker.IsRegistered());
            Assert.Equal(0, license.GetLicenseRemainingSeconds());
        }

        /// <summary>
        /// Clicks Register, types the key into the dialog and presses OK, then closes the message
        /// box that follows; returns how many boxes were closed.
        /// </summary>
        private static int Register(FormMain form, string key)
        {
            int boxes = 0;
            // The timer ticks every 100 ms on the UI thread, so it also fires while a dialog
            // opened by the click runs its own message loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // This check comes before Modal so that the register dialog is filled in and
                    // accepted rather than counted and closed as a box.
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
            TestSetup.Click(form, "toolStripButtonRegister_Click");
            // Pumps messages for at most 200 × 50 ms, which is ten seconds, and stops as soon as
            // one box has been closed.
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
            using (FormMain form = new FormMain())
            {
                TestSetup.WithParseServer("{}", () =>
                {
                    Assert.Equal(1, Register(form, ""));
                    Assert.Null(license.ReadValue("LicenseKey"));

                    string key = StringTable.GetString42() + "-1";
                    Set("LicenseCode", "any code");
                    // The well-formed key is stored, but the code planted before it is cleared to
                    // an empty string, and no paid licence results.
                    Assert.Equal(1, Register(form, key));
                    Assert.Equal(key, license.ReadValue("LicenseKey"));
                    Assert.Equal("", license.ReadValue("LicenseCode"));
                    Assert.False(license.HasPaidLicense());
                });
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
            CheckBox saveWinRec = TestSetup.Field<CheckBox>(form, "m_SaveWinRec");
            CheckBox autoCap = TestSetup.Field<CheckBox>(form, "m_AutoCap");
            CheckBox clipSave = TestSetup.Field<CheckBox>(form, "m_ClipSave");
            saveWinRec.Checked = true;
            autoCap.Checked = true;
            string boxes = TestSetup.CloseModals(() =>
            {
                TestSetup.Click(form, "OnClickSaveWinRec");
                TestSetup.Click(form, "OnClickAutoCap");
            });
            // Counts the ';' characters in the returned text. For example, "a;b;" splits into
            // three parts and gives 2.
            Assert.Equal(2, boxes.Split(';').Length - 1);
            // Each refused option is unticked again, and the clipboard option, which was never
            // ticked here, stays off.
            Assert.False(saveWinRec.Checked);
            Assert.False(autoCap.Checked);
            Assert.False(clipSave.Checked);
        }
    }
}
