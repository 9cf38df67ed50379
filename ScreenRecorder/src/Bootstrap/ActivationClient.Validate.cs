using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Bootstrap
{
    internal partial class ActivationClient
    {
        private static ActivationClient s_Instance;
        private static object s_InstanceLock;

        /// <summary>
        /// Asks the licence server whether the key is valid. When it refuses, or cannot be
        /// reached, any activation code stored for the key is dropped, so the program stays
        /// unlicensed.
        /// </summary>
        public async Task ValidateKeyAsync(string key)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters[CodeKey] = key;
            if (await VerifyAsync(parameters) == false)
            {
                TrialLicense.GetInstance().WriteValue("LicenseCode", "");
            }
        }
    }
}
