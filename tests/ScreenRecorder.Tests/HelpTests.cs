using System;
using System.Linq;
using System.Windows.Forms;
using Bootstrap;
using Xunit;
using K = CloudServices.ParseClientHost;

namespace ScreenRecorder.Tests
{
    public class HelpTests
    {
        /// <summary>
        /// Runs the update check against stubs/ParseServer on the port of this project's
        /// App.config, serving one version row with the given code, or with no server when the
        /// code is 0; returns the buttons of the boxes it showed.
        /// </summary>
        private static string CheckForUpdate(FormMain form, bool manual, int versionCode)
        {
            if (versionCode == 0)
            {
                return TestSetup.CloseModals(() => TestSetup.Call(form, "CheckForUpdates", manual), 3000);
            }
            string seen = null;
            TestSetup.WithParseServer("{\"" + K.VersionClassName + "\": [{\"objectId\": \"v\", \"" + K.TypeKey + "\": 1, \"" + K.VersionNameKey + "\": \"9.9\", \""
                + K.VersionCodeKey + "\": " + versionCode + ", \"" + K.LinkKey + "\": \"http://127.0.0.1:1/\", \"" + K.OrderKey + "\": 1, \"" + K.NameKey + "\": \"v\"}]}",
                () => seen = TestSetup.CloseModals(() => TestSetup.Call(form, "CheckForUpdates", manual), 5000));
            return seen;
        }

        [Fact]
        public void UpdateCheckOffersOnlyAHigherVersionCode()
        {
            using (FormMain form = new FormMain())
            {
                // This program is 1.0.0, version code 100.
                Assert.Equal("YesNo;", CheckForUpdate(form, false, 101));
                Assert.Equal("OK;", CheckForUpdate(form, true, 100));
                // At start-up an unreachable server, like an equal version, shows nothing.
                Assert.Equal("", CheckForUpdate(form, false, 0));
            }
        }

        /// <summary>
        /// Opens Tools > Camera with the given engine devices, presses Connect when enabled and
        /// returns the listed names.
        /// </summary>
        private static string OpenCameraDialog(FormMain form, string devices)
        {
            Environment.SetEnvironmentVariable("RECORDER_ENGINE_DEVICES", devices);
            string listed = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                FormConnectCamera dialog = Application.OpenForms.OfType<FormConnectCamera>().FirstOrDefault();
                if (dialog != null)
                {
                    listed = string.Join(",", dialog.Controls.OfType<ListBox>().Single().Items.Cast<string>());
                    Button connect = (Button)dialog.AcceptButton;
                    if (connect.Enabled)
                    {
                        connect.PerformClick();
                    }
                    dialog.Close();
                }
            };
            timer.Start();
            TestSetup.Click(form, "menuItemCamera_Click");
            timer.Stop();
            Environment.SetEnvironmentVariable("RECORDER_ENGINE_DEVICES", null);
            return listed;
        }

        [Fact]
        public void CameraDialogConnectsTheOnlyCameraAndCannotConnectNone()
        {
            using (FormMain form = new FormMain())
            {
                TrialLicense.GetInstance().SetCamera("");
                Assert.Equal("", OpenCameraDialog(form, ""));
                Assert.Equal("", TrialLicense.GetInstance().GetCamera());
                Assert.Equal("Test camera", OpenCameraDialog(form, "1=Test microphone;2=Test camera"));
                Assert.Equal("Test camera", TrialLicense.GetInstance().GetCamera());
                TrialLicense.GetInstance().SetCamera("");
            }
        }
    }
}
