using System;
namespace Bootstrap
{
    internal static class LicenseValidator
    {
        /// <summary>
        /// Checks the activation code stored for a licence key and gives the licence state it
        /// grants. A code counts only as issued by the licence server, and the program has no
        /// means to make or check one itself, so no stored code is accepted: the result is false
        /// with state 0, the failure path that GetLicenseState expects.
        /// </summary>
        public static bool uf(string key, string code, out int state)
        {
            state = 0;
            return false;
        }
    }

    internal static class LicenseChecker
    {
        /// <summary>
        /// A user counts as registered only with a paid licence.
        /// </summary>
        public static bool IsRegistered()
        {
            return TrialLicense.GetInstance().HasPaidLicense();
        }
    }

    internal static class SystemInfo
    {
        /// <summary>
        /// True on Windows 8 (version 6.2) or later, where the screen can be captured directly.
        /// </summary>
        public static bool IsWindows8OrLater()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 2);
        }
    }
}
