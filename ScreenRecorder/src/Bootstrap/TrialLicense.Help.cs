using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace Bootstrap
{
    /// <summary>
    /// The Help and More tools links, About and the start-up message. Each link hands its hidden
    /// address to the system's opener.
    /// </summary>
    internal partial class TrialLicense
    {
        /// <summary>
        /// A Win32Exception from Process.Start, raised when the system cannot open the address, is
        /// ignored, as buttonSoundSettings_Click does.
        /// </summary>
        public static void OpenAddress(string address)
        {
            try
            {
                Process.Start(address);
            }
            catch (Win32Exception)
            {
            }
        }

        public void OpenHomePage()
        {
            OpenAddress(s_HomePageAddress);
        }

        public void OpenFeedback()
        {
            OpenAddress(s_FeedbackAddress);
        }

        /// <summary>
        /// The help topics (Help menu, toolbar and the main window's Help button).
        /// </summary>
        public void OpenHelp()
        {
            OpenAddress(s_HelpAddress);
        }

        /// <summary>
        /// Shows the program's version, the version of its assembly.
        /// </summary>
        public void ShowAbout()
        {
            ShowMessage("Version " + typeof(TrialLicense).Assembly.GetName().Version);
        }

        /// <summary>
        /// Runs at every start, hidden or not. While the program is not registered it tells how
        /// many whole days of the trial are left. The message is posted to the message loop, so it
        /// appears once start-up has returned there and does not hold start-up up.
        /// </summary>
        public void ShowAsyncMessage()
        {
            if (LicenseChecker.IsRegistered())
            {
                return;
            }
            long days = GetTrialTimeLeft() / 86400;
            SynchronizationContext.Current?.Post(state => ShowMessage("Trial version: " + days + " days left."), null);
        }

        public void OpenMoreTool1()
        {
            OpenAddress(s_MoreTool1Address);
        }

        public void OpenMoreTool2()
        {
            OpenAddress(s_MoreTool2Address);
        }

        public void OpenMoreTool3()
        {
            OpenAddress(s_MoreTool3Address);
        }

        public void OpenMoreTool4()
        {
            OpenAddress(s_MoreTool4Address);
        }

        public void OpenMoreTool5()
        {
            OpenAddress(s_MoreTool5Address);
        }

        public void OpenMoreTool6()
        {
            OpenAddress(s_MoreTool6Address);
        }

        public void OpenMoreTool7()
        {
            OpenAddress(s_MoreTool7Address);
        }

        public void OpenMoreTool8()
        {
            OpenAddress(s_MoreTool8Address);
        }

        public void OpenMoreTool9()
        {
            OpenAddress(s_MoreTool9Address);
        }

        public void OpenMoreTool10()
        {
            OpenAddress(s_MoreTool10Address);
        }

        public void OpenMoreTool11()
        {
            OpenAddress(s_MoreTool11Address);
        }

        public void OpenMoreTool12()
        {
            OpenAddress(s_MoreTool12Address);
        }

        public void OpenMoreTool13()
        {
            OpenAddress(s_MoreTool13Address);
        }
    }
}
