using System;
using System.Windows.Forms;
using App.Resources2;
using Microsoft.Win32;
namespace Bootstrap
{
    /// <summary>
    /// TrialLicense's settings: every value is kept under GetPrimaryRegistryKey(), and a value
    /// that was never stored reads as its default.
    /// </summary>
    internal partial class TrialLicense
    {
        private static TrialLicense s_Instance;
        private static object s_InstanceLock;
        private static bool ly;
        private static int s_LevelLowest, s_LevelLow, s_LevelMedium, s_LevelHigh, s_LevelHighest;
        private static int me, mf, mg, mh, mi, mj, mk, s_ErrorDeviceUnavailable, mm;
        private string mn, mo;
        private static string s_ColumnKey, s_ColumnValue, s_HomePageAddress, s_FeedbackAddress,
            s_MoreTool1Address, s_MoreTool2Address, s_MoreTool3Address, s_MoreTool4Address,
            s_MoreTool5Address, s_MoreTool6Address, s_MoreTool7Address, s_MoreTool8Address,
            s_MoreTool9Address, s_MoreTool10Address, s_MoreTool11Address, s_MoreTool12Address,
            s_MoreTool13Address, s_HelpAddress, nh, ni, nj, nk, nl, nm, nn, no, np, nq, nr, ns, nt,
            nu, nv, nw, nx, ny, nz, oa, ob, oc, od, oe, of, og, s_PurchasePageAddress;

        /// <summary>
        /// The column names of the device table that the audio combo box binds to.
        /// </summary>
        public static string ColumnKey
        {
            get { return s_ColumnKey; }
        }

        public static string ColumnValue
        {
            get { return s_ColumnValue; }
        }

        private int ReadSetting(string name, int defaultValue)
        {
            object value = Registry.GetValue(GetPrimaryRegistryKey(), name, null);
            if (value == null)
            {
                return defaultValue;
            }
            return Convert.ToInt32(value);
        }

        private void WriteSetting(string name, object value)
        {
            Registry.SetValue(GetPrimaryRegistryKey(), name, value);
        }

        public void ShowError(string message)
        {
            MessageBox.Show(message, GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public bool IsAutoStartRecording()
        {
            return ReadSetting("AutoStartRecording", 0) != 0;
        }

        public bool IsStartHidden()
        {
            return ReadSetting("StartHidden", 0) != 0;
        }

        public bool IsFirstRunNoticePending()
        {
            return ReadSetting("FirstRunNotice", 1) != 0;
        }

        public void SetFirstRunNoticePending(int value)
        {
            WriteSetting("FirstRunNotice", value);
        }

        public bool IsAutoUpdateEnabled()
        {
            return ReadSetting("AutoUpdate", 1) != 0;
        }

        public bool IsCountdownEnabled()
        {
            return ReadSetting("Countdown", 1) != 0;
        }

        public int GetCountdownSeconds()
        {
            return ReadSetting("CountdownSeconds", 3);
        }

        public bool IsStopNoticeEnabled()
        {
            return ReadSetting("StopNotice", 1) != 0;
        }

        public bool IsMinimizeToTray()
        {
            return ReadSetting("MinimizeToTray", 1) != 0;
        }

        public int GetMonitorSetting()
        {
            return ReadSetting("Monitor", 0);
        }

        public bool IsSourceHighlightEnabled()
        {
            return ReadSetting("SourceHighlight", 1) != 0;
        }

        /// <summary>
        /// The video quality choice of the settings dialog selects the frame rate.
        /// </summary>
        public int GetFrameRate()
        {
            return GetFrameRate(GetVideoQuality());
        }

        /// <summary>
        /// The output folder as stored; empty when none was chosen.
        /// </summary>
        private string GetStoredOutputFolder()
        {
            object value = Registry.GetValue(GetPrimaryRegistryKey(), "OutputFolder", null);
            return value as string ?? StringTable.GetString3();
        }

        public void SetOutputFolder(string folder)
        {
            WriteSetting("OutputFolder", folder);
        }

        /// <summary>
        /// The default output folder: the user's videos folder, or the documents folder where
        /// the system has none. It is created when it does not exist yet.
        /// </summary>
        private string GetDefaultOutputFolder()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
            if (folder.Length == 0)
            {
                folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            System.IO.Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The preset whose name ends the output file name: the chosen movie file type.
        /// </summary>
        private int GetPresetIndex()
        {
            return GetMovieFileType();
        }

        /// <summary>
        /// Clipboard saving is kept as the presence of the value that IsClipboardSaveEnabled
        /// reads.
        /// </summary>
        public void SetClipboardSaveEnabled(bool enabled)
        {
            if (enabled)
            {
                Registry.SetValue(StringTable.GetString45(), StringTable.GetString46(), 1);
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(StringTable.GetString45().Substring(Registry.CurrentUser.Name.Length + 1), true))
            {
                if (key != null)
                {
                    key.DeleteValue(StringTable.GetString46(), false);
                }
            }
        }

        public int GetRecordingEngine()
        {
            return ReadSetting("RecordingEngine", 0);
        }

        public void SetRecordingEngine(int value)
        {
            WriteSetting("RecordingEngine", value);
        }

        public int GetVideoQuality()
        {
            return ReadSetting("VideoQuality", 0);
        }

        public void SetVideoQuality(int value)
        {
            WriteSetting("VideoQuality", value);
        }

        public int GetAudioSource()
        {
            return ReadSetting("AudioSource", 0);
        }

        public void SetAudioSource(int value)
        {
            WriteSetting("AudioSource", value);
        }

        public int GetTempCleanType()
        {
            return ReadSetting("TempCleanType", 2);
        }

        public void SetTempCleanType(int value)
        {
            WriteSetting("TempCleanType", value);
        }

        public int GetSamplingRate()
        {
            return ReadSetting("SamplingRate", 3);
        }

        public void SetSamplingRate(int value)
        {
            WriteSetting("SamplingRate", value);
        }

        public int GetAudioBitrate()
        {
            return ReadSetting("AudioBitrate", 2);
        }

        public void SetAudioBitrate(int value)
        {
            WriteSetting("AudioBitrate", value);
        }

        public int GetMovieFileType()
        {
            return ReadSetting("MovieFileType", 0);
        }

        public void SetMovieFileType(int value)
        {
            WriteSetting("MovieFileType", value);
        }

        public int GetJpegQuality()
        {
            return ReadSetting("JpegQuality", 8);
        }

        public void SetJpegQuality(int value)
        {
            WriteSetting("JpegQuality", value);
        }

        public int GetCaptureFileType()
        {
            return ReadSetting("CaptureFileType", 1);
        }

        public void SetCaptureFileType(int value)
        {
            WriteSetting("CaptureFileType", value);
        }

        public int GetBitCount()
        {
            return ReadSetting("BitCount", 8);
        }

        public void SetBitCount(int value)
        {
            WriteSetting("BitCount", value);
        }

        public int GetRectThickness()
        {
            return ReadSetting("RectThickness", 3);
        }

        public void SetRectThickness(int value)
        {
            WriteSetting("RectThickness", value);
        }

        public int GetClickType()
        {
            return ReadSetting("ClickType", 1);
        }

        public void SetClickType(int value)
        {
            WriteSetting("ClickType", value);
        }

        public bool GetRecordCursor()
        {
            return ReadSetting("RecordCursor", 1) != 0;
        }

        public void SetRecordCursor(bool value)
        {
            WriteSetting("RecordCursor", value ? 1 : 0);
        }

        public bool GetCaptureCursor()
        {
            return ReadSetting("CaptureCursor", 1) != 0;
        }

        public void SetCaptureCursor(bool value)
        {
            WriteSetting("CaptureCursor", value ? 1 : 0);
        }

        public bool GetRecordClick()
        {
            return ReadSetting("RecordClick", 1) != 0;
        }

        public void SetRecordClick(bool value)
        {
            WriteSetting("RecordClick", value ? 1 : 0);
        }

        public bool GetNoDraw()
        {
            return ReadSetting("NoDraw", 0) != 0;
        }

        public void SetNoDraw(bool value)
        {
            WriteSetting("NoDraw", value ? 1 : 0);
        }

        public bool GetWindows81()
        {
            return ReadSetting("Windows81", 1) != 0;
        }

        public void SetWindows81(bool value)
        {
            WriteSetting("Windows81", value ? 1 : 0);
        }

        public bool GetSaveWinRect()
        {
            return ReadSetting("SaveWinRect", 0) != 0;
        }

        public void SetSaveWinRect(bool value)
        {
            WriteSetting("SaveWinRect", value ? 1 : 0);
        }

        public bool GetAutoCapture()
        {
            return ReadSetting("AutoCapture", 0) != 0;
        }

        public void SetAutoCapture(bool value)
        {
            WriteSetting("AutoCapture", value ? 1 : 0);
        }

        public bool GetFlipVertical()
        {
            return ReadSetting("FlipVertical", 1) != 0;
        }

        public void SetFlipVertical(bool value)
        {
            WriteSetting("FlipVertical", value ? 1 : 0);
        }

        public bool GetFlipHorizontal()
        {
            return ReadSetting("FlipHorizontal", 0) != 0;
        }

        public void SetFlipHorizontal(bool value)
        {
            WriteSetting("FlipHorizontal", value ? 1 : 0);
        }

        public bool GetNowFlip()
        {
            return ReadSetting("NowFlip", 0) != 0;
        }

        public void SetNowFlip(bool value)
        {
            WriteSetting("NowFlip", value ? 1 : 0);
        }

        public bool GetAlwaysTop()
        {
            return ReadSetting("AlwaysTop", 1) != 0;
        }

        public void SetAlwaysTop(bool value)
        {
            WriteSetting("AlwaysTop", value ? 1 : 0);
        }
    }
}
