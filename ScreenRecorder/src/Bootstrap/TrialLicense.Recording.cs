using ScreenRecorder;

namespace Bootstrap
{
    internal partial class TrialLicense
    {
        /// <summary>
        /// The engine's code for a capture device that is missing or not listed.
        /// </summary>
        public static int ErrorDeviceUnavailable { get { return s_ErrorDeviceUnavailable; } }

        /// <summary>
        /// The longest recording, in seconds, that an unpaid licence may make.
        /// </summary>
        public static int UnpaidRecordingSeconds { get { return mm; } }

        /// <summary>
        /// Opens the settings dialog, which holds the audio source, sampling rate and bitrate.
        /// </summary>
        public void ShowAudioSettings()
        {
            new FormSettings().ShowDialog();
        }
    }
}
