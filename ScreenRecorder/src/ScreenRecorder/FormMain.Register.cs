using System;
using System.Windows.Forms;
using Bootstrap;
namespace ScreenRecorder
{
    public partial class FormMain
    {
        /// <summary>
        /// Asks for a licence key. An empty key, or one that IsKeyAccepted refuses, is refused with
        /// a message. A key of an accepted form is stored and validated online, and the user is
        /// told whether that made the licence a paid one.
        /// </summary>
        private async void ShowRegister()
        {
            string key;
            using (FormRegister form = new FormRegister())
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                key = form.Key;
            }

            string caption = TrialLicense.GetInstance().GetCaption();
            if (!TrialLicense.GetInstance().IsKeyAccepted(key))
            {
                MessageBox.Show("The licence key is empty or not valid.", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            TrialLicense.GetInstance().WriteValue("LicenseKey", key);
            await ActivationClient.GetInstance().ValidateKeyAsync(key);
            if (TrialLicense.GetInstance().HasPaidLicense())
            {
                MessageBox.Show("Thank you for registering.", caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("The licence server did not accept the key; the program stays unregistered.", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
