extern alias CloudServicesLibrary;
using System;
using System.Windows.Forms;
using Bootstrap;

namespace ScreenRecorder
{
    public partial class FormMain
    {
        /// <summary>
        /// Opens the help topics in the system's browser.
        /// </summary>
        private void ShowHelp()
        {
            TrialLicense.GetInstance().OpenHelp();
        }

        /// <summary>
        /// The update check. Reads the latest version row (type 1) from the backend and compares
        /// its version code with this program's, made from the assembly version as major × 100 +
        /// minor × 10 + build (1.1.0 is 110). A newer version is reported with an offer to
        /// open its link. Only a check the user asked for (true, Help menu) also reports that
        /// there is none or that the server gave no answer; the start-up check (false) then stays
        /// silent.
        /// </summary>
        private async void CheckForUpdates(bool manual)
        {
            CloudServicesLibrary::CloudServices.VersionInfo latest = await ActivationClient.GetInstance().GetLatestObjectAsync(1);
            Version version = typeof(FormMain).Assembly.GetName().Version;
            int versionCode = version.Major * 100 + version.Minor * 10 + version.Build;
            string caption = TrialLicense.GetInstance().GetCaption();
            if (latest.VersionCode > versionCode)
            {
                string message = string.Format("Version {0} is available. Open its page?", latest.VersionName);
                if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    TrialLicense.OpenAddress(latest.Link);
                }
                return;
            }
            if (manual)
            {
                // An unreachable server yields an empty row, without a version name.
                string message = latest.VersionName == null ? "The update server could not be reached." : "This is the latest version.";
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The toolbar's last button, beside Help: the program's home page.
        /// </summary>
        private void toolStripButtonExtra_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenHomePage();
        }
    }
}
