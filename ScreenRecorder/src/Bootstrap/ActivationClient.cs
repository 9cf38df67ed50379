/*
 * Holds one lazily created ActivationClient shared by all callers. Its override of the inherited
 * string member returns whatever the TrialLicense singleton's __n16de91ec16b843f75f48de99 member
 * yields, so the base type reads that value through this client.
 */
namespace Bootstrap
{
    internal partial class ActivationClient : __nabfbd10daf8965c8860b3582.__nda3beb90bb7fce2021ef5f4b
    {
        /// <summary>
        /// The lock object is created before GetInstance can run, so locking on s_InstanceLock never
        /// sees null.
        /// </summary>
        static ActivationClient()
        {
            s_Instance  = null;
            s_InstanceLock  = new object();
        }

        private ActivationClient()
        {
        }


        public static ActivationClient GetInstance()
        {
            if (s_Instance == null)
            {
                lock (s_InstanceLock)
                {
                    // The second null test inside the lock stops two threads that both saw null
                    // outside it from each creating an instance.
                    if (s_Instance == null)
                    {
                        s_Instance  = new ActivationClient();
                    }
                }
            }

            return s_Instance;
        }


        public override string __n2c40b6fe0743c77103277e46()
        {
            return TrialLicense.GetInstance().__n16de91ec16b843f75f48de99();
        }
    }
}
