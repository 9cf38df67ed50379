using System;
using App.Resources2;
namespace Bootstrap
{
    internal partial class TrialLicense
    {
        /// <summary>
        /// The state of a valid licence that no server-issued code activated: the running trial.
        /// It shares 0 with no licence at all, which is why the settings' gates test
        /// HasValidLicense first.
        /// </summary>
        public static int LicenseStateTrial { get { return me; } }

        /// <summary>
        /// The state of an activated licence that is not paid (HasPaidLicense counts 2 and 3).
        /// </summary>
        public static int LicenseStateLimited { get { return mf; } }

        /// <summary>
        /// The first way to a valid licence: the 15-day trial is still running.
        /// </summary>
        private bool pa()
        {
            return IsTrialExpired() == false;
        }

        /// <summary>
        /// The second way: the stored key has an activation code that LicenseValidator.uf accepts,
        /// which only a code issued by the licence server can be.
        /// </summary>
        private bool pb()
        {
            int     state;
            return LicenseValidator.uf(base.__nf2b14c641490f85e4b5d80b7(), base.__n883d1905340555c7ce0468f0(), out state);
        }

        /// <summary>
        /// What Yes does in the three prompts: the user is sent to the purchase page.
        /// </summary>
        private void rn()
        {
            OpenPurchasePage();
        }

        /// <summary>
        /// The window and message box caption: the strings resource text under the given name.
        /// </summary>
        private string LoadCaption(string name)
        {
            return GetResourceString(name);
        }

        /// <summary>
        /// True when a licence key is stored, whether or not the licence server accepted it.
        /// </summary>
        public bool HasLicenseKey()
        {
            return base.__nf2b14c641490f85e4b5d80b7().Length != 0;
        }

        /// <summary>
        /// Seconds left on a paid licence. A key of the StringTable.GetString38 kind carries its
        /// days from position 9 on, as HasNoRemainingDays reads them; any other paid licence does
        /// not run out. Without a paid licence nothing is left.
        /// </summary>
        public long GetLicenseRemainingSeconds()
        {
            if (HasPaidLicense() == false)
            {
                return 0;
            }

            string  key   = base.__nf2b14c641490f85e4b5d80b7();
            int     days  = 0;
            if (key.StartsWith(StringTable.GetString38()) && key.Length >= 9 && int.TryParse(key.Substring(9), out days))
            {
                return Math.Max(days, 0) * 86400L;
            }

            return long.MaxValue;
        }

        /// <summary>
        /// Seconds left in the trial, 0 once it has expired.
        /// </summary>
        public long GetTrialRemainingSeconds()
        {
            return GetTrialTimeLeft();
        }

        /// <summary>
        /// A licence is renewed by buying it again on the purchase page.
        /// </summary>
        public void RenewLicense()
        {
            OpenPurchasePage();
        }

        /// <summary>
        /// Opens the purchase page in the browser.
        /// </summary>
        public void OpenPurchasePage()
        {
            OpenAddress(s_PurchasePageAddress);
        }
    }
}
