using System;
using System.Drawing;
using System.Windows.Forms;
using ScreenRecorder.Properties;
using Bootstrap;

namespace ScreenRecorder
{
    /// <summary>
    /// Mono's Windows Forms has no per-monitor DPI events: FormMain's DpiChanged handler binds to
    /// these, and the event is never raised there.
    /// </summary>
    public delegate void DpiChangedEventHandler(object sender, DpiChangedEventArgs e);

    public class DpiChangedEventArgs : EventArgs
    {
    }

    public partial class FormMain
    {
        public new event DpiChangedEventHandler DpiChanged;

        /// <summary>
        /// The screen's DPI, which Mono's Form does not report as DeviceDpi.
        /// </summary>
        private new int DeviceDpi
        {
            get
            {
                using (Graphics graphics = CreateGraphics())
                {
                    return (int)graphics.DpiX;
                }
            }
        }

        /// <summary>
        /// Scales a size in 96-DPI units to the screen's DPI, as Control.LogicalToDeviceUnits
        /// does where the framework has it.
        /// </summary>
        private new int LogicalToDeviceUnits(int value)
        {
            return value * DeviceDpi / 96;
        }

        /// <summary>
        /// The texts that UpdateControlStates switches between are taken from the designer's
        /// controls once they are built: the start button's own text and the Stop menu item's.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            m_FirstPaint = true;
            m_WorkingStatus = CaptureFlags.Stopped;
            m_WindowTitle = TrialLicense.GetInstance().GetCaption();
            m_StartText = buttonStartStop.Text;
            m_StopText = menuItemStop.Text;
            m_LicenseKey = TrialLicense.GetInstance().__nf2b14c641490f85e4b5d80b7();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            ApplyDpiScaling();
            notifyIcon.Icon = Resources.IconResource5();
            notifyIcon.Visible = true;
            SelectFullScreen();
            LoadAudioDevices();
            RefreshRecordList();
            ReloadProfiles();
            UpdateControlStates();
        }

        /// <summary>
        /// A recording still open when the window closes is stopped, so its file is complete.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopRecord();
            notifyIcon.Visible = false;
        }

        /// <summary>
        /// 96 DPI uses the 16 px images, up to 144 DPI the 24 px ones, and above that 32 px.
        /// </summary>
        private void ApplyDpiScaling()
        {
            int scale = 3;
            if (DeviceDpi <= 96)
            {
                scale = 1;
            }
            else if (DeviceDpi <= 144)
            {
                scale = 2;
            }
            ApplyMenuScale(scale);
            ApplyContextMenuScale(scale);
        }

        /// <summary>
        /// Indexes follow the toolbar's item order: start, pause, resume, stop, schedule,
        /// register, help, extra.
        /// </summary>
        private void SetToolbarImages(ImageList images)
        {
            toolStripMain.ImageScalingSize = images.ImageSize;
            toolStripButtonStart.Image = images.Images[0];
            toolStripButtonPause.Image = images.Images[1];
            toolStripButtonResume.Image = images.Images[2];
            toolStripButtonStop.Image = images.Images[3];
            toolStripButtonSchedule.Image = images.Images[4];
            toolStripButtonRegister.Image = images.Images[5];
            toolStripButtonHelp.Image = images.Images[6];
            toolStripButtonExtra.Image = images.Images[7];
        }
    }
}
