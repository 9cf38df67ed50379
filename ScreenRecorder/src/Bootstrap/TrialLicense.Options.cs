using App.Resources2;
using Microsoft.Win32;

namespace Bootstrap
{
    /// <summary>
    /// The settings that the other-settings, hot key and camera dialogs store, kept like the
    /// rest under GetPrimaryRegistryKey().
    /// </summary>
    internal partial class TrialLicense
    {
        public void SetAutoStartRecording(bool value)
        {
            WriteSetting("AutoStartRecording", value ? 1 : 0);
        }

        public void SetStartHidden(bool value)
        {
            WriteSetting("StartHidden", value ? 1 : 0);
        }

        public void SetAutoUpdateEnabled(bool value)
        {
            WriteSetting("AutoUpdate", value ? 1 : 0);
        }

        public void SetCountdownEnabled(bool value)
        {
            WriteSetting("Countdown", value ? 1 : 0);
        }

        public void SetCountdownSeconds(int value)
        {
            WriteSetting("CountdownSeconds", value);
        }

        public void SetStopNoticeEnabled(bool value)
        {
            WriteSetting("StopNotice", value ? 1 : 0);
        }

        public void SetMinimizeToTray(bool value)
        {
            WriteSetting("MinimizeToTray", value ? 1 : 0);
        }

        public void SetSourceHighlightEnabled(bool value)
        {
            WriteSetting("SourceHighlight", value ? 1 : 0);
        }

        /// <summary>
        /// The modifiers of the start/stop hot key F6, as RegisterHotKey takes them: 0 for none,
        /// 1 for Alt (MOD_ALT), 2 for Ctrl (MOD_CONTROL).
        /// </summary>
        public int GetHotKeyModifiers()
        {
            return ReadSetting("HotKeyModifiers", 0);
        }

        public void SetHotKeyModifiers(int value)
        {
            WriteSetting("HotKeyModifiers", value);
        }

        /// <summary>
        /// The name of the connected camera; empty when none was connected.
        /// </summary>
        public string GetCamera()
        {
            return Registry.GetValue(GetPrimaryRegistryKey(), "Camera", null) as string ?? StringTable.GetString3();
        }

        public void SetCamera(string name)
        {
            WriteSetting("Camera", name);
        }
    }
}
