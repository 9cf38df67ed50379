extern alias CloudServicesLibrary;
using System;
using System.Configuration;
using App.Resources2;
using Microsoft.Win32;
namespace __nabfbd10daf8965c8860b3582
{
    /// <summary>
    /// The program's registry root and clock, shared by the settings classes.
    /// </summary>
    internal class __n2a544980ca76eb01cad36fd6
    {
        /// <summary>
        /// The current time in whole seconds since 1970-01-01 UTC; the trial clock counts in it.
        /// </summary>
        public static long __n52971bcba71a75792dbd36ac()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// The program's registry key under HKEY_CURRENT_USER.
        /// </summary>
        public string __n16de91ec16b843f75f48de99()
        {
            return StringTable.GetString45();
        }

        /// <summary>
        /// Reads a value of the program's key; null when it is absent.
        /// </summary>
        public object ReadValue(string name)
        {
            return Registry.GetValue(__n16de91ec16b843f75f48de99(), name, null);
        }

        public void WriteValue(string name, object value)
        {
            Registry.SetValue(__n16de91ec16b843f75f48de99(), name, value);
        }
    }

    /// <summary>
    /// TrialLicense's base: the trial clock, the stored licence key and code, and the registered
    /// user, all kept under the program's registry key.
    /// </summary>
    internal class __n16de91ec16b843f75f48de99 : __n2a544980ca76eb01cad36fd6
    {
        public virtual string __n2c40b6fe0743c77103277e46()
        {
            return __n27aacecaa828050bc520891b();
        }

        public virtual string __n0a846272232b2dd88c85db19()
        {
            return __n556710d796a1c4cbc2afee72();
        }

        /// <summary>
        /// The registered user name, or null when none is stored.
        /// </summary>
        public string __n27aacecaa828050bc520891b()
        {
            return ReadValue("UserName") as string;
        }

        /// <summary>
        /// The registered e-mail address, or null when none is stored.
        /// </summary>
        public string __n556710d796a1c4cbc2afee72()
        {
            return ReadValue("Email") as string;
        }

        /// <summary>
        /// Stores whether the program starts with the session.
        /// </summary>
        public void __n2c40b6fe0743c77103277e46(bool enabled)
        {
            WriteValue("RunAtStartup", enabled ? 1 : 0);
        }

        /// <summary>
        /// True once the trial has been marked as expired.
        /// </summary>
        public bool __n3d83813f5056a2fed5984f66()
        {
            return Convert.ToInt32(ReadValue("TrialExpired") ?? 0) != 0;
        }

        /// <summary>
        /// The setup time in seconds. The first call records the current time, so the trial
        /// starts on the first run.
        /// </summary>
        public long __n4fc050ef1d0f70e6d67e7dff()
        {
            object value = ReadValue("SetupTime");
            if (value == null)
            {
                long now = __n52971bcba71a75792dbd36ac();
                WriteValue("SetupTime", now.ToString());
                return now;
            }
            return long.Parse(value.ToString());
        }

        /// <summary>
        /// Marks the trial as expired for good, so setting the clock back does not reopen it.
        /// </summary>
        public void __n1bcfb6d09f222b7017c613ae()
        {
            WriteValue("TrialExpired", 1);
        }

        /// <summary>
        /// The stored licence key, empty when none is stored.
        /// </summary>
        public string __nf2b14c641490f85e4b5d80b7()
        {
            return ReadValue("LicenseKey") as string ?? StringTable.GetString3();
        }

        /// <summary>
        /// The activation code that the licence server issued for the key, empty when none.
        /// </summary>
        public string __n883d1905340555c7ce0468f0()
        {
            return ReadValue("LicenseCode") as string ?? StringTable.GetString3();
        }
    }

    /// <summary>
    /// ActivationClient's base: the Parse client host of part 002 under this part's name. The
    /// server address, application id and key are settings of the exe's configuration file;
    /// the cache prefix is the member that ActivationClient supplies.
    /// </summary>
    internal abstract class __nda3beb90bb7fce2021ef5f4b : CloudServicesLibrary::CloudServices.ParseClientHost
    {
        public abstract string __n2c40b6fe0743c77103277e46();

        public override string GetApplicationId()
        {
            return ConfigurationManager.AppSettings["ParseApplicationId"];
        }

        public override string GetServerUri()
        {
            return ConfigurationManager.AppSettings["ParseServerUri"];
        }

        public override string GetApplicationKey()
        {
            return ConfigurationManager.AppSettings["ParseApplicationKey"];
        }

        public override string GetBundleId()
        {
            return typeof(__nda3beb90bb7fce2021ef5f4b).Assembly.GetName().Name;
        }

        public override string GetCacheFilePrefix()
        {
            return __n2c40b6fe0743c77103277e46();
        }
    }
}
