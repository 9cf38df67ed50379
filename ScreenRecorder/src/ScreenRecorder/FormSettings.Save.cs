using System;
using Bootstrap;

namespace ScreenRecorder
{
    public partial class FormSettings
    {
        /// <summary>
        /// Writes every value that UpdateData loads back where its getter reads it.
        /// </summary>
        private void SaveToData()
        {
            TrialLicense license = TrialLicense.GetInstance();
            license.SetRecordingEngine(m_RecordingEngine.SelectedIndex);
            license.SetVideoQuality(m_VideoQuality.SelectedIndex);
            license.SetAudioSource(m_UsedSourceAudio.SelectedIndex);
            license.SetTempCleanType(m_TmpFileLength.SelectedIndex);
            license.SetSamplingRate(m_SamplingRate.SelectedIndex);
            license.SetAudioBitrate(m_AudioBitrate.SelectedIndex);
            license.SetMovieFileType(m_MovieFileType.SelectedIndex);
            license.SetJpegQuality(m_JPEGQuality.SelectedIndex);
            license.SetCaptureFileType(m_CapFileType.SelectedIndex);
            license.SetBitCount(m_BitDepth.SelectedIndex);
            license.SetOutputFolder(m_TextSaveFolderPath.Text);
            license.SetRecordCursor(m_RecCursor.Checked);
            license.SetRectThickness((int)m_RectThickness.Value);
            license.SetCaptureCursor(m_CapCursor.Checked);
            license.SetRecordClick(m_RecClick.Checked);
            license.SetClickType(m_ClickType.SelectedIndex);
            license.SetNoDraw(m_NoDraw.Checked);
            license.SetWindows81(m_WindowsVer.Checked);
            license.SetSaveWinRect(m_SaveWinRec.Checked);
            license.SetClipboardSaveEnabled(m_ClipSave.Checked);
            license.SetAutoCapture(m_AutoCap.Checked);
            license.SetFlipVertical(m_FlipVertical.Checked);
            license.SetFlipHorizontal(m_FlipHorizontal.Checked);
            license.SetNowFlip(m_NowFlip.Checked);
            license.SetAlwaysTop(m_AlwaysTop.Checked);
        }

        /// <summary>
        /// Opens the program's other settings, those that this dialog has no control for.
        /// </summary>
        private void OnOtherButton(object sender, EventArgs e)
        {
            new FormOtherSettings().ShowDialog();
        }
    }
}
