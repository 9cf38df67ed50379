using System;
using System.Drawing;
using System.Windows.Forms;
using Bootstrap;

namespace ScreenRecorder
{
    public partial class FormMain
    {
        /// <summary>
        /// Creates an engine instance and hands it the source's rectangle, the frame rate, the
        /// chosen audio device when record-audio is checked, and the output file: the folder, the
        /// time stamp and the chosen file type's suffix. Once it has started, the status becomes
        /// Recording, the elapsed time starts at 0 and the file goes to the top of the record
        /// list. On the first negative code the instance is freed and the code returned, and the
        /// status stays Stopped.
        /// </summary>
        private int StartRecording(EncodeFlags flags, string outputFolder, int frameRate)
        {
            DateTime now = DateTime.Now;
            string filePath = outputFolder + TrialLicense.GetInstance().FormatFileStamp(now);
            Rectangle area = GetSourceRectangle(flags);
            IntPtr handle = ScreenRecorderInterop.CreateInstance();
            int result = ScreenRecorderInterop.SetSource(handle, area.X, area.Y, area.Width, area.Height);
            if (result >= 0)
            {
                result = ScreenRecorderInterop.SetFrameRate(handle, frameRate);
            }
            if (result >= 0 && checkBoxRecordAudio.Checked)
            {
                result = ScreenRecorderInterop.SetAudioDevice(handle, Convert.ToString(comboBoxAudio.SelectedValue));
            }
            if (result >= 0)
            {
                result = ScreenRecorderInterop.SetOutputFile(handle, filePath);
            }
            if (result >= 0)
            {
                result = ScreenRecorderInterop.StartRecording(handle);
            }
            if (result < 0)
            {
                ScreenRecorderInterop.FreeInstance(handle);
                return result;
            }
            m_RecorderHandle = handle;
            m_WorkingStatus = CaptureFlags.Recording;
            m_SaveTimeOutSeconds = 0;
            statusLabelInfo.Text = TimeSpan.Zero.ToString();
            UpdateControlStates();
            timerElapsed.Enabled = true;
            TaskItem task = new TaskItem();
            task.Title = TrialLicense.GetInstance().FormatDate(now);
            task.FilePath = filePath;
            SaveTask(task);
            AddRecordItem(task);
            return 0;
        }

        /// <summary>
        /// Runs every 1000 ms while recording, so m_SaveTimeOutSeconds counts the recorded
        /// seconds without the pauses, and the status bar shows them. Without a paid licence the
        /// recording stops when it reaches TrialLicense.UnpaidRecordingSeconds (120), and the
        /// user gets the paid-feature prompt. The timer is off before StopRecord, so a failed
        /// stop's error box does not see more ticks.
        /// </summary>
        private void timerElapsed_Tick(object sender, EventArgs e)
        {
            m_SaveTimeOutSeconds++;
            statusLabelInfo.Text = TimeSpan.FromSeconds(m_SaveTimeOutSeconds).ToString();
            if (m_SaveTimeOutSeconds >= TrialLicense.UnpaidRecordingSeconds && !TrialLicense.GetInstance().HasPaidLicense())
            {
                timerElapsed.Enabled = false;
                StopRecord();
                TrialLicense.GetInstance().PromptRestartOnApply();
            }
        }

        /// <summary>
        /// The rectangle of the chosen source, in screen coordinates.
        /// </summary>
        private Rectangle GetCaptureRectangle()
        {
            return GetSourceRectangle(m_EncodeFlags);
        }

        /// <summary>
        /// Full screen is the primary screen; a window is the rectangle of the window chosen in
        /// the list (the desktop entry is the whole desktop); a region is the numbers in the boxes,
        /// where text that does not parse counts as 0.
        /// </summary>
        private Rectangle GetSourceRectangle(EncodeFlags flags)
        {
            WindowChoice choice = (WindowChoice)comboBoxWindows.SelectedItem;
            if (flags == EncodeFlags.Window && choice != null)
            {
                return OverlayRenderer.GetWindowBounds(choice.Handle);
            }
            if (flags == EncodeFlags.Region)
            {
                int x;
                int y;
                int width;
                int height;
                int.TryParse(numberBoxX.Text, out x);
                int.TryParse(numberBoxY.Text, out y);
                int.TryParse(numberBoxWidth.Text, out width);
                int.TryParse(numberBoxHeight.Text, out height);
                return new Rectangle(x, y, width, height);
            }
            return Screen.PrimaryScreen.Bounds;
        }

        /// <summary>
        /// Shows a picture of the source in pictureBoxPreview, scaled to fit with its proportions
        /// kept and centred. An empty source shows nothing new.
        /// </summary>
        private void UpdatePreview()
        {
            // Nothing is shown while the window is minimized or the preview box has no size.
            if (WindowState == FormWindowState.Minimized || pictureBoxPreview.Width <= 0 || pictureBoxPreview.Height <= 0)
            {
                return;
            }
            Rectangle area = GetCaptureRectangle();
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            float scale = Math.Min((float)pictureBoxPreview.Width / area.Width, (float)pictureBoxPreview.Height / area.Height);
            int width = (int)(area.Width * scale);
            int height = (int)(area.Height * scale);
            Bitmap preview = new Bitmap(pictureBoxPreview.Width, pictureBoxPreview.Height);
            using (Bitmap screen = new Bitmap(area.Width, area.Height))
            {
                using (Graphics graphics = Graphics.FromImage(screen))
                {
                    // Only the part on the screen is copied and the rest stays black, as
                    // CopyFromScreen does on Windows; Mono's fails when any part is off the screen.
                    Rectangle visible = Rectangle.Intersect(area, SystemInformation.VirtualScreen);
                    graphics.Clear(Color.Black);
                    if (!visible.IsEmpty)
                    {
                        graphics.CopyFromScreen(visible.Location, new Point(visible.X - area.X, visible.Y - area.Y), visible.Size);
                    }
                }
                using (Graphics graphics = Graphics.FromImage(preview))
                {
                    graphics.DrawImage(screen, (preview.Width - width) / 2, (preview.Height - height) / 2, width, height);
                }
            }
            Image previous = pictureBoxPreview.Image;
            pictureBoxPreview.Image = preview;
            if (previous != null)
            {
                previous.Dispose();
            }
        }
    }
}
