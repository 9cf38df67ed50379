/*
 * Runs the main window of a screen recorder. The user picks a capture source from comboBoxSource
 * (full screen, a window or a region), an audio device and options, and the start, pause, resume
 * and stop handlers drive a native recorder instance through ScreenRecorderInterop, using the
 * handle kept in m_RecorderHandle. m_WorkingStatus is the shared state that every control handler
 * checks, and UpdateControlStates turns it into the enabled state of the toolbar, menus and source
 * inputs. A start first goes through StartCountdown, which arms timerCountdown; that timer's tick
 * calls StartRecording and then turns on the source frame that timerHighlight redraws. A stop
 * releases the instance in a fixed order and arms a short notice drawn by timerStopNotice. The
 * records list is rebuilt from a task store, and the first Paint runs the start-up licence notices
 * and checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ScreenRecorder.Properties;
using App.Resources2;
using Bootstrap;

namespace ScreenRecorder
{
    public partial class FormMain : Form
    {
        #region Message
        /// <summary>
        /// Every message, including the notification one, is passed on to the base handler, so the
        /// check below never stops a message from getting default processing.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            // WM_RECORDER_NOTIFY is compared by its raw number, so whoever posts it must use the
            // same value as the constant.
            if (m.Msg == WM_RECORDER_NOTIFY) 
            {
                IntPtr wParam = m.WParam;
                IntPtr lParam = m.LParam;
                // IntPtr.ToInt32 throws OverflowException in a 64-bit process when a parameter
                // does not fit in 32 bits.
                int iwParam = wParam.ToInt32();
                int ilParam = lParam.ToInt32();
            }
            base.DefWndProc(ref m);
        }
        #endregion Message

        #region Constant
        /// <summary>
        /// Compared against each message in DefWndProc; it is a plain number with no registration
        /// call here.
        /// </summary>
        private const int WM_RECORDER_NOTIFY = 1329;
        private const int gHotKeyID_F6StartStop = 786;
        private const int cModifiersAlt = 1;       // MOD_ALT
        private const int cModifiersCtrl = 2;      // MOD_CONTROL
        /// <summary>
        /// These source codes run from 1 to 5 and are separate from the combo indices 0 to 2 that
        /// the handlers in this form test directly.
        /// </summary>
        private const int FullScreenRecording = 1;  // 全屏录制
        private const int SpecifiesAreaRecorde = 2; // 指定区域录制
        private const int AnyWindowRecording = 3;   // 任意窗口录制
        private const int VideoCapture = 4;         // 摄像头捕获
        private const int AudioMix = 5;             // 声音混音   
        /// <summary>
        /// These are Win32 values: 274 is WM_SYSCOMMAND (0x0112), and 61536, 61472 and 61488 are
        /// SC_CLOSE (0xF060), SC_MINIMIZE (0xF020) and SC_MAXIMIZE (0xF030).
        /// </summary>
        private const int WM_SYSCOMMAND = 274;
        private const int SC_CLOSE = 61536;
        private const int SC_MINIMIZE = 61472;
        private const int SC_MAXIMIZE = 61488;
        /// <summary>
        /// ShowWindow command values.
        /// </summary>
        private const int SW_SHOWNORMAL = 1;
        /// <summary>
        /// Sent only to a window that IsIconic reports as minimized, and always before
        /// SW_SHOWNORMAL in comboBoxWindows_SelectedIndexChanged.
        /// </summary>
        private const int SW_RESTORE = 9;
        #endregion Constant

        #region Variable
        /// <summary>
        /// 窗口标题
        /// </summary>
        private string m_WindowTitle;
        /// <summary>
        /// 保存时间几秒
        /// </summary>
        private int m_SaveTimeOutSeconds;
        /// <summary>
        /// 定时任务
        /// </summary>
        private List<Profile> m_Profiles;
        /// <summary>
        /// 已经执行的定时任务ID
        /// </summary>
        private double m_ScheduledTaskId;
        /// <summary>
        /// 录制来源类型
        /// </summary>
        private EncodeFlags m_EncodeFlags;
        /// <summary>
        /// 录制器句柄
        /// </summary>
        private IntPtr m_RecorderHandle;
        /// <summary>
        /// 工作状态
        /// </summary>
        private CaptureFlags m_WorkingStatus;
        /// <summary>
        /// 首次绘制
        /// </summary>
        private bool m_FirstPaint;
        private long m_LastTicks;
        /// <summary>
        /// 倒计时剩余毫秒
        /// </summary>
        private int m_CountdownMilliseconds;
        /// <summary>
        /// 停止提示剩余毫秒
        /// </summary>
        private int m_StopNoticeMilliseconds;
        /// <summary>
        /// 边框闪烁计时
        /// </summary>
        private int m_BlinkMilliseconds;
        /// <summary>
        /// 开始按钮文字
        /// </summary>
        private string m_StartText;
        /// <summary>
        /// 停止按钮文字
        /// </summary>
        private string m_StopText;
        /// <summary>
        /// 注册码
        /// </summary>
        private string m_LicenseKey;
        #endregion Variable

        #region Controls
        private IContainer components;
        private GroupBox groupBoxSource;
        private GroupBox groupBoxAudio;
        private Button buttonSelectRegion;
        /// <summary>
        /// Its SelectedIndex (0 full screen, 1 window, 2 region) is read directly by the highlight,
        /// region picker and countdown code, rather than m_EncodeFlags, so the item order must not
        /// change.
        /// </summary>
        private ComboBox comboBoxSource;
        private Label labelSource;
        private Panel panelRegion;
        private Label labelRegionX;
        private Label labelRegionY;
        private Label labelRegionWidth;
        private Label labelRegionHeight;
        private Button buttonAudioSettings;
        private ComboBox comboBoxAudio;
        private CheckBox checkBoxRecordAudio;
        private Button buttonStartStop;
        /// <summary>
        /// Column 0 holds the record title and column 1 the file path. The copy and delete handlers
        /// read SubItems[1] as the path, so AddRecordItem must keep adding the path as the first
        /// subitem.
        /// </summary>
        private ListView listViewRecords;
        /// <summary>
        /// The region exists only as text in these four boxes. Each consumer parses it again with
        /// int.TryParse instead of reading a stored rectangle, so editing a box takes effect on the
        /// next tick or click.
        /// </summary>
        private NumberBox numberBoxHeight;
        private NumberBox numberBoxWidth;
        private NumberBox numberBoxY;
        private NumberBox numberBoxX;
        private Label labelSourceHint;
        private Label labelAudio;
        private ColumnHeader columnHeaderPath;
        private ToolStrip toolStripMain;
        private ToolStripButton toolStripButtonStart;
        private ToolStripButton toolStripButtonPause;
        private ToolStripButton toolStripButtonStop;
        private MenuStrip menuStripMain;
        private ToolStripMenuItem menuItemFile;
        private ToolStripMenuItem menuItemOptions;
        private ToolStripMenuItem menuItemTools;
        private ToolStripMenuItem menuItemRegister;
        private ToolStripMenuItem menuItemHelp;
        private ToolStripButton toolStripButtonResume;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonSchedule;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonRegister;
        private ToolStripButton toolStripButtonHelp;
        private StatusStrip statusStripMain;
        private ToolStripStatusLabel statusLabelState;
        private ToolStripMenuItem menuItemStart;
        private ToolStripMenuItem menuItemPause;
        private ToolStripMenuItem menuItemResume;
        private ToolStripMenuItem menuItemStop;
        private ToolStripSeparator menuItemSeparator1;
        private ToolStripMenuItem menuItemExit;
        private ToolStripMenuItem menuItemSettings;
        private ToolStripMenuItem menuItemSchedule;
        private ToolStripMenuItem menuItemBuy;
        private ToolStripMenuItem menuItemActivate;
        private ToolStripMenuItem menuItemHelpTopics;
        private ToolStripMenuItem menuItemHomePage;
        private ToolStripMenuItem menuItemFeedback;
        private ToolStripMenuItem menuItemAbout;
        private ToolStripMenuItem menuItemRecordingActive;
        private ImageList imageListMain;
        private Label labelRegionUnit;
        /// <summary>
        /// Enabled by ResumeRecord and disabled by PauseRecord and by a stop that returns exactly
        /// 0.
        /// </summary>
        private Timer timerElapsed;
        private ContextMenuStrip contextMenuRecords;
        private ToolStripMenuItem contextItemOpen;
        private ToolStripMenuItem contextItemCopyTo;
        private ToolStripSeparator contextSeparator1;
        private ToolStripMenuItem contextItemDelete;
        private ToolStripMenuItem contextItemClear;
        private ToolStripSeparator contextSeparator2;
        private ToolStripMenuItem contextItemOpenFolder;
        private ToolStripSeparator contextSeparator3;
        private ToolStripMenuItem contextItemProperties;
        private FolderBrowserDialog folderBrowserDialog;
        private Timer timerSchedule;
        private Timer timerScheduleStop;
        private ToolStripStatusLabel statusLabelInfo;
        private ContextMenuStrip contextMenuTray;
        private ToolStripMenuItem trayItemShow;
        private ToolStripSeparator traySeparator;
        private ToolStripMenuItem trayItemExit;
        /// <summary>
        /// Shown and hidden together with the form by ToggleWindowVisibility. Its icon is set back
        /// from resources only on a stop whose last code is exactly 0.
        /// </summary>
        private NotifyIcon notifyIcon;
        /// <summary>
        /// Index 0 is the image for the stopped state, and index 1 is used while recording and
        /// while paused, as UpdateControlStates assigns them.
        /// </summary>
        private ImageList imageListStartStop;
        private GroupBox groupBoxPreview;
        /// <summary>
        /// UpdateControlStates sets Checked on every state change. Each real flip runs
        /// checkBoxPreview_CheckedChanged, so the preview timer state follows this box.
        /// </summary>
        private CheckBox checkBoxPreview;
        private PictureBox pictureBoxPreview;
        private Timer timerPreview;
        private Panel panelWindow;
        private Button buttonRefreshWindows;
        /// <summary>
        /// Holds only WindowChoice objects, both from LoadWindowList and from OnEnumWindow, so the
        /// handlers can cast SelectedItem back to WindowChoice.
        /// </summary>
        private ComboBox comboBoxWindows;
        private Label labelWindow;
        private Label labelSourceInfo;
        private ToolTip toolTip;
        private Button buttonSoundSettings;
        private ToolStripMenuItem menuItemMoreTools;
        private ToolStripMenuItem menuItemTool1;
        private ToolStripMenuItem menuItemTool2;
        private ToolStripMenuItem menuItemToolHome;
        private ToolStripSeparator menuToolsSeparator1;
        private ToolStripMenuItem menuItemTool3;
        private ToolStripMenuItem menuItemTool4;
        private ToolStripMenuItem menuItemTool5;
        private ImageList imageListExtra1;
        private ImageList imageListExtra2;
        private ImageList imageListExtra3;
        private ImageList imageListExtra4;
        private ImageList imageListExtra5;
        private Timer timerHighlight;
        private ToolStripMenuItem menuItemCamera;
        private Timer timerCountdown;
        private Timer timerStopNotice;
        private ToolStripMenuItem menuItemTool6;
        private ToolStripMenuItem menuItemTool7;
        private ImageList imageListToolbar16;
        private ImageList imageListToolbar24;
        private ImageList imageListToolbar32;
        private ImageList imageListFileMenu16;
        private ImageList imageListFileMenu24;
        private ImageList imageListFileMenu32;
        private ImageList imageListMenu32;
        private ImageList imageListMenu24;
        private ImageList imageListMenu16;
        private ImageList imageListContext16;
        private ImageList imageListContext24;
        private ImageList imageListContext32;
        private ToolStripSeparator menuToolsSeparator2;
        private ToolStripSeparator menuToolsSeparator3;
        private ToolStripMenuItem menuItemTool8;
        private ToolStripMenuItem menuItemTool9;
        private ToolStripMenuItem menuItemTool10;
        private ToolStripButton toolStripButtonExtra;
        private ToolStripMenuItem menuItemTool11;
        private ToolStripSeparator menuToolsSeparator4;
        private ToolStripMenuItem menuItemTool12;
        private ToolStripSeparator menuToolsSeparator5;
        private ToolStripMenuItem menuItemTool13;
        #endregion Controls

        #region FormMain_FormClosed 窗口已经关闭时发生

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region FormMain_Paint 绘制窗口

        /// <summary>
        /// Runs the start-up sequence once, on the first paint, so the form is already on screen
        /// before any message box.
        /// </summary>
        private async void FormMain_Paint(object sender, PaintEventArgs e)
        {
            // Nothing in this handler sets the flag to true, so the sequence runs only if it is
            // already true when the first Paint arrives.
            if (m_FirstPaint)
            {
                // Cleared first because MessageBox.Show pumps messages and can raise more Paint
                // events, which would otherwise repeat the sequence.
                m_FirstPaint = false;

                // 启动后自动开始录制
                if (TrialLicense.GetInstance().IsAutoStartRecording())
                {
                    // This only arms the countdown; capture starts later from timerCountdown_Tick.
                    StartCountdown();
                }

                if (TrialLicense.GetInstance().IsStartHidden())
                {
                    // At first paint the form is visible, so this hides both the form and the tray
                    // icon and skips the notices below.
                    ToggleWindowVisibility();
                }
                else
                {
                    // The notice appears only for an unregistered copy whose pending flag is set,
                    // and only on the visible path.
                    if (!LicenseChecker.IsRegistered() && TrialLicense.GetInstance().IsFirstRunNoticePending())
                    {
                        string caption = TrialLicense.GetInstance().GetCaption();
                        MessageBox.Show(TrialLicense.GetInstance().GetResourceString(StringTable.GetString703()), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Cleared only after the box is closed, so the notice appears once.
                        TrialLicense.GetInstance().SetFirstRunNoticePending(0);
                    }

                    // Without a valid licence the register dialog opens and the update check is
                    // skipped. CheckDiskSpace below still runs, but does nothing by itself without
                    // a valid licence.
                    if (!TrialLicense.GetInstance().HasValidLicense())
                    {
                        ShowRegister();
                    }
                    else if (TrialLicense.GetInstance().IsAutoUpdateEnabled())
                    {
                        // Start-up passes false, while the help menu item passes true to the same
                        // method.
                        CheckForUpdates(false);
                    }

                    CheckDiskSpace();
                }

                // Runs in both the hidden and the visible path.
                TrialLicense.GetInstance().ShowAsyncMessage();

                // Because the handler is async void, an exception from ValidateKeyAsync is raised
                // on the UI synchronization context and is not returned to any caller.
                if (TrialLicense.GetInstance().HasLicenseKey())
                {
                    // Awaited last, so the handler returns to the message loop here with the rest
                    // of start-up already done.
                    await ActivationClient.GetInstance().ValidateKeyAsync(m_LicenseKey);
                }
            }
        }
        #endregion

        #region 菜单与工具栏事件
        private void menuItemStart_Click(object sender, EventArgs e)
        {
            // The menu item, the toolbar button and buttonStartStop all go through the countdown,
            // never straight to StartRecording.
            StartCountdown();
        }

        private void menuItemPause_Click(object sender, EventArgs e)
        {
            PauseRecord();
        }

        private void menuItemResume_Click(object sender, EventArgs e)
        {
            ResumeRecord();
        }

        private void menuItemStop_Click(object sender, EventArgs e)
        {
            StopRecord();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            ShowSettings();
        }

        private void menuItemSchedule_Click(object sender, EventArgs e)
        {
            ShowScheduleManager();
        }

        private void menuItemBuy_Click(object sender, EventArgs e)
        {
            ShowPurchase();
        }

        private void menuItemActivate_Click(object sender, EventArgs e)
        {
            ShowRegister();
        }

        private void menuItemHelpTopics_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void menuItemHomePage_Click(object sender, EventArgs e)
        {
            // menuItemToolHome_Click makes the same call, so both items open the same page.
            TrialLicense.GetInstance().OpenHomePage();
        }

        private void menuItemFeedback_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenFeedback();
        }

        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().ShowAbout();
        }

        private void menuItemRecordingActive_Click(object sender, EventArgs e)
        {
            // Passes true, where the first-paint sequence passes false to the same update check.
            CheckForUpdates(true);
        }

        private void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            StartCountdown();
        }

        private void toolStripButtonPause_Click(object sender, EventArgs e)
        {
            PauseRecord();
        }

        private void toolStripButtonResume_Click(object sender, EventArgs e)
        {
            ResumeRecord();
        }

        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            StopRecord();
        }

        private void toolStripButtonSchedule_Click(object sender, EventArgs e)
        {
            ShowScheduleManager();
        }

        private void toolStripButtonRegister_Click(object sender, EventArgs e)
        {
            ShowRegister();
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
        #endregion

        #region 录制列表右键菜单
        /// <summary>
        /// Copies the selected record's file; the path comes from the second column. The dialog
        /// opens in the file's own folder. An existing target is overwritten only after
        /// confirmation, and No leaves it untouched with no message.
        /// </summary>
        private void contextItemCopyTo_Click(object sender, EventArgs e)
        {
            if (listViewRecords.SelectedItems.Count <= 0)
            {
                return;
            }
            // Items added by AddRecordItem always have the path as SubItems[1]. The list allows
            // one selection, so index 0 is the only selected row.
            string sourcePath = listViewRecords.SelectedItems[0].SubItems[1].Text;
            string directory = Path.GetDirectoryName(sourcePath);
            string fileName = Path.GetFileName(sourcePath);
            folderBrowserDialog.SelectedPath = directory;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string targetFolder = folderBrowserDialog.SelectedPath;
                // The suffix is added only when the chosen folder does not already end in a
                // backslash.
                if (targetFolder[targetFolder.Length - 1] != '\\')
                {
                    targetFolder += StringTable.GetString56();
                }
                // The target keeps the source file name. Only the folder changes, so copying into
                // the source's own folder finds the file already there and asks before overwriting
                // it.
                string targetPath = string.Concat(targetFolder, fileName);
                if (File.Exists(targetPath))
                {
                    string caption = TrialLicense.GetInstance().GetCaption();
                    if (MessageBox.Show(TrialLicense.GetInstance().GetResourceString(StringTable.GetString197()), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The overwrite flag is needed here because File.Exists has just found the
                        // target. The Yes branch shows its message and returns, and No falls out
                        // with nothing shown.
                        File.Copy(sourcePath, targetPath, true);
                        MessageBox.Show(string.Format(TrialLicense.GetInstance().GetResourceString(StringTable.GetString198()), targetPath), caption);
                        return;
                    }
                }
                else
                {
                    // This overload does not overwrite. It is reached only when File.Exists found
                    // no file at the target path.
                    File.Copy(sourcePath, targetPath);
                    string caption = TrialLicense.GetInstance().GetCaption();
                    MessageBox.Show(string.Format(TrialLicense.GetInstance().GetResourceString(StringTable.GetString198()), targetPath), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Removes the store entry that matches both title and path, then rebuilds the list from
        /// the store.
        /// </summary>
        private void contextItemDelete_Click(object sender, EventArgs e)
        {
            if (listViewRecords.SelectedItems.Count <= 0)
            {
                return;
            }
            ListViewItem item = listViewRecords.SelectedItems[0];
            ListViewItem.ListViewSubItem pathItem = item.SubItems[1];
            string title = item.Text;
            string filePath = pathItem.Text;
            // The TaskItem built here carries only the title and path, the two values DeleteTask
            // passes to Remove.
            TaskItem task = new TaskItem();
            task.Title = title;
            task.FilePath = filePath;
            DeleteTask(task);
            // The whole list is rebuilt rather than removing the one row, so the view shows what
            // the store now holds.
            RefreshRecordList();
        }

        private void contextItemClear_Click(object sender, EventArgs e)
        {
            string caption = TrialLicense.GetInstance().GetCaption();
            if (MessageBox.Show(TrialLicense.GetInstance().GetResourceString(StringTable.GetString199()), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // RefreshRecordList clears the view before opening the store. The list therefore
                // ends empty both after a clear and when the store cannot be opened.
                ClearTasks();
                RefreshRecordList();
            }
        }
        #endregion

        #region 托盘与来源选择
        private void trayItemShow_Click(object sender, EventArgs e)
        {
            RestoreFromTray();
        }

        private void trayItemExit_Click(object sender, EventArgs e)
        {
            // The tray exit and the file menu exit both close the form through ExitApplication.
            ExitApplication();
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RestoreFromTray();
        }

        /// <summary>
        /// Index 0 is full screen, 1 a window and 2 a region. This follows the item order added in
        /// InitializeComponent.
        /// </summary>
        private void comboBoxSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same 2-logical-pixel thickness as the highlight drawing.
            OverlayRenderer.ShowOverlay(LogicalToDeviceUnits(2));
            // An index of -1 matches no branch below and reaches EnableHighlight(true). That call
            // does nothing for -1, so the timer keeps its state.
            int index = comboBoxSource.SelectedIndex;
            if (index == 0)
            {
                SetCaptureSource(EncodeFlags.FullScreen);
            }
            if (index == 1)
            {
                SetCaptureSource(EncodeFlags.Window);
            }
            if (index == 2)
            {
                SetCaptureSource(EncodeFlags.Region);
            }
            // Full screen stops the timer explicitly, because the EnableHighlight(true) at the end
            // would leave a running timer running.
            if (index == 0)
            {
                EnableHighlight(false);
            }
            // SetCaptureSource(Window) has just reloaded the window list, which reselects the
            // desktop entry at index 0. Right after switching to window capture the highlight
            // therefore stays off.
            if (index == 1)
            {
                if (comboBoxWindows.SelectedIndex == 0)
                {
                    EnableHighlight(false);
                    return;
                }
                EnableHighlight(true);
                return;
            }
            // Full screen also reaches this line, but EnableHighlight(true) does nothing for index
            // 0, so the timer stays off. A region still needs a nonzero width and height.
            EnableHighlight(true);
        }

        private void buttonAudioSettings_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().ShowAudioSettings();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Any status other than Stopped, including Paused, stops.
        /// </summary>
        private void buttonStartStop_Click(object sender, EventArgs e)
        {
            // A running countdown still leaves the status at Stopped. A second click therefore
            // arms the countdown again and resets its remaining time instead of stopping.
            if (m_WorkingStatus == CaptureFlags.Stopped)
            {
                StartCountdown();
                return;
            }
            StopRecord();
        }
        #endregion

        #region 录制控制
        /// <summary>
        /// The form and the tray icon are always shown or hidden together, so a hidden form has no
        /// tray icon either. Always returns 0.
        /// </summary>
        public int ToggleWindowVisibility()
        {
            if (Visible)
            {
                Visible = false;
                notifyIcon.Visible = false;
            }
            else
            {
                Visible = true;
                notifyIcon.Visible = true;
            }
            return 0;
        }

        /// <summary>
        /// Starts without a countdown. Only on a 0 result is the task id kept and the schedule
        /// timer swapped for the stop timer (both tick every 500 ms). On failure the code is
        /// returned and neither timer changes.
        /// </summary>
        public int StartScheduledRecording(EncodeFlags flags, string outputFolder, int frameRate, int taskId)
        {
            // This is the same StartRecording that the countdown tick calls. Here the flags,
            // folder and frame rate come from the caller instead of settings.
            int result = StartRecording(flags, outputFolder, frameRate);
            if (result == 0)
            {
                // Widening the int id into the double field is exact for every int value.
                m_ScheduledTaskId = taskId;
                timerSchedule.Enabled = false;
                timerScheduleStop.Enabled = true;
            }
            return result;
        }

        /// <summary>
        /// Does not start capture itself. It minimizes the form, arms the countdown, and leaves
        /// StartRecording to timerCountdown_Tick. Clearing m_ScheduledTaskId detaches a manual
        /// start from any scheduled task id. Countdown seconds become milliseconds, so 5 gives
        /// 5000.
        /// </summary>
        public int StartCountdown()
        {
            // Minimizing raises SizeChanged, which hides the taskbar button when minimize-to-tray
            // is set.
            WindowState = FormWindowState.Minimized;
            m_ScheduledTaskId = 0d;
            if (TrialLicense.GetInstance().IsCountdownEnabled())
            {
                int seconds = TrialLicense.GetInstance().GetCountdownSeconds();
                // The setting is multiplied as it stands. A value of 0 or below gives a start
                // value of 0 or less, and the first tick then starts recording at once. For
                // example, -2 gives -2000, and -2050 after one tick.
                m_CountdownMilliseconds = seconds * 1000;
            }
            else
            {
                m_CountdownMilliseconds = 0;
            }
            // The timer is enabled even with a value of 0, so capture always starts on a timer
            // tick and never inside this call.
            timerCountdown.Enabled = true;
            // Returns 0 whether or not the later start succeeds; a start failure is reported only
            // by the tick handler.
            return 0;
        }

        /// <summary>
        /// Tears down in the order StopRecording, CloseFile, FreeInstance. Each step runs only
        /// after the previous one returned a non-negative code. On the first failure the error is
        /// shown and the negative code returned. The handle and status are left unchanged, so the
        /// recording still counts as running and Stop can be tried again. Returns 0 when nothing
        /// was recording and after a full stop.
        /// </summary>
        private int StopRecord()
        {
            int result = 0;
            // Paused also passes this test, so a paused recording is ended through the same three
            // native calls.
            if (m_WorkingStatus == CaptureFlags.Stopped)
            {
                return 0;
            }
            // Without a handle this returns 0 and leaves the status as it is, and
            // UpdateControlStates is not called.
            if (m_RecorderHandle == IntPtr.Zero)
            {
                return 0;
            }
            // This is the same call PauseRecord uses, so stopping from Paused calls it a second
            // time on the same handle.
            result = ScreenRecorderInterop.StopRecording(m_RecorderHandle);
            if (result < 0)
            {
                string message = string.Format(StringTable.GetString211(), result);
                TrialLicense.GetInstance().ShowError(message);
            }
            else
            {
                result = ScreenRecorderInterop.CloseFile(m_RecorderHandle);
                if (result < 0)
                {
                    string message = string.Format(StringTable.GetString212(), result);
                    TrialLicense.GetInstance().ShowError(message);
                }
                else
                {
                    result = ScreenRecorderInterop.FreeInstance(m_RecorderHandle);
                    if (result < 0)
                    {
                        string message = string.Format(StringTable.GetString213(), result);
                        TrialLicense.GetInstance().ShowError(message);
                    }
                    else
                    {
                        // The handle is cleared only after FreeInstance succeeds, so no later call
                        // is made on a freed instance.
                        m_RecorderHandle = IntPtr.Zero;
                        // The elapsed timer, tray icon and stop notice are reset only for an exact
                        // 0. A positive code still ends in the stopped state.
                        if (result == 0)
                        {
                            m_SaveTimeOutSeconds = 0;
                            timerElapsed.Enabled = false;
                            // The tray icon is set back only on the path where FreeInstance
                            // returned exactly 0.
                            notifyIcon.Icon = Resources.IconResource5();
                            if (TrialLicense.GetInstance().IsStopNoticeEnabled())
                            {
                                m_StopNoticeMilliseconds = 1000;
                                timerStopNotice.Enabled = true;
                            }
                        }
                        // The status must be Stopped before UpdateControlStates runs. That call
                        // re-checks the preview box, and checkBoxPreview_CheckedChanged would
                        // otherwise still see Recording and ask the user.
                        m_WorkingStatus = CaptureFlags.Stopped;
                        UpdateControlStates();
                        EnableHighlight(false);
                        return 0;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Pausing uses the same StopRecording call as StopRecord but skips CloseFile and
        /// FreeInstance, so the file and handle stay open for ResumeRecord. Returns 0 without doing
        /// anything when stopped, already paused or without a handle.
        /// </summary>
        private int PauseRecord()
        {
            int result = 0;
            if (m_WorkingStatus == CaptureFlags.Stopped)
            {
                return 0;
            }
            if (m_WorkingStatus == CaptureFlags.Paused)
            {
                return 0;
            }
            if (m_RecorderHandle == IntPtr.Zero)
            {
                return 0;
            }
            result = ScreenRecorderInterop.StopRecording(m_RecorderHandle);
            if (result < 0)
            {
                string message = string.Format(StringTable.GetString211(), result);
                TrialLicense.GetInstance().ShowError(message);
            }
            else
            {
                // The status is set before UpdateControlStates, which reads it to choose the
                // Paused layout.
                m_WorkingStatus = CaptureFlags.Paused;
                // The elapsed timer is stopped here and started again by ResumeRecord, so it does
                // not tick while paused.
                timerElapsed.Enabled = false;
                UpdateControlStates();
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Restarts capture on the same handle. Returns 0 without doing anything when stopped,
        /// already recording or without a handle. A negative code is shown and returned, and the
        /// status stays Paused.
        /// </summary>
        private int ResumeRecord()
        {
            int result = 0;
            if (m_WorkingStatus == CaptureFlags.Stopped)
            {
                return 0;
            }
            if (m_WorkingStatus == CaptureFlags.Recording)
            {
                return 0;
            }
            if (m_RecorderHandle == IntPtr.Zero)
            {
                return 0;
            }
            // Works on the handle that PauseRecord kept open. No new instance or file is created
            // here.
            result = ScreenRecorderInterop.StartRecording(m_RecorderHandle);
            if (result < 0)
            {
                string message = string.Format(StringTable.GetString210(), result);
                TrialLicense.GetInstance().ShowError(message);
            }
            else
            {
                // The status is set before UpdateControlStates runs, and the elapsed timer starts
                // again alongside it.
                m_WorkingStatus = CaptureFlags.Recording;
                timerElapsed.Enabled = true;
                UpdateControlStates();
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Goes through Close so FormClosing runs.
        /// </summary>
        private void ExitApplication()
        {
            Close();
        }

        private void ShowSettings()
        {
            // The settings form is shown modally and its result is ignored. Nothing in this method
            // reloads state afterwards.
            new FormSettings().ShowDialog();
        }

        /// <summary>
        /// Needs a paid licence; without one the user only gets the prompt. Profiles are reloaded
        /// only when the dialog returns OK.
        /// </summary>
        private void ShowScheduleManager()
        {
            if (!TrialLicense.GetInstance().HasPaidLicense())
            {
                TrialLicense.GetInstance().PromptRestartOnApply();
                return;
            }
            // MainForm gives the schedule form a reference back to this form. An OK result
            // replaces m_Profiles with a fresh read, which can be null.
            if (new FormScheduleManager() { MainForm = this }.ShowDialog() == DialogResult.OK)
            {
                m_Profiles = ReadProfiles();
            }
        }

        private void ShowPurchase()
        {
            TrialLicense.GetInstance().OpenPurchasePage();
        }

        /// <summary>
        /// Does anything only with a valid licence. Takes the larger of the licence and trial
        /// remaining seconds and offers renewal when it is under 1296000 s, which is 15 days (15 ×
        /// 86400). A licence of 864000 s (10 days) with a trial of 0 gives 864000 &lt; 1296000, so
        /// the prompt appears. With a trial of 2000000 it does not.
        /// </summary>
        public void CheckDiskSpace()
        {
            if (TrialLicense.GetInstance().HasValidLicense())
            {
                long licenseSeconds = TrialLicense.GetInstance().GetLicenseRemainingSeconds();
                long trialSeconds = TrialLicense.GetInstance().GetTrialRemainingSeconds();
                long remaining = licenseSeconds;
                // The larger value wins. With 100 licence seconds and 500 trial seconds the check
                // uses 500.
                if (trialSeconds > remaining)
                {
                    remaining = trialSeconds;
                }
                if (remaining < 1296000L)
                {
                    string caption = TrialLicense.GetInstance().GetCaption();
                    if (MessageBox.Show(TrialLicense.GetInstance().GetResourceString(StringTable.GetString214()), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        TrialLicense.GetInstance().RenewLicense();
                    }
                }
            }
        }

        /// <summary>
        /// The tray menu item and a double-click on the tray icon both land here.
        /// </summary>
        public void RestoreFromTray()
        {
            RestoreWindow();
        }

        /// <summary>
        /// Reloads the scheduled profiles into m_Profiles, which can become null as ReadProfiles
        /// allows.
        /// </summary>
        public void ReloadProfiles()
        {
            m_Profiles = ReadProfiles();
        }
        #endregion

        #region 任务与录制列表
        /// <summary>
        /// Returns null, not an empty list, when the database cannot be opened, and callers assign
        /// that null to m_Profiles.
        /// </summary>
        private List<Profile> ReadProfiles()
        {
            List<Profile> profiles = null;
            Database database = new Database();
            if (database.OpenConnection() == 0)
            {
                profiles = database.LoadProfiles();
                // The connection is closed only on the path where it was opened.
                database.CloseConnection();
            }
            return profiles;
        }

        /// <summary>
        /// AddRecordItem inserts at the top, so the last entry from GetAll appears first. If the
        /// store cannot be opened, the list stays empty.
        /// </summary>
        private void RefreshRecordList()
        {
            // Clearing first also removes the sample row that InitializeComponent loads from
            // resources.
            listViewRecords.Items.Clear();
            TaskStore store = new TaskStore();
            if (store.Open() == 0)
            {
                foreach (TaskItem item in store.GetAll())
                {
                    AddRecordItem(item);
                }
                store.Close();
            }
        }

        private void AddRecordItem(TaskItem task)
        {
            ListViewItem item = new ListViewItem();
            item.Text = task.Title;
            // The path is the only subitem, so it becomes SubItems[1] after the item's own text at
            // SubItems[0].
            item.SubItems.Add(task.FilePath);
            // The tooltip shows the full path, which the column may truncate.
            item.ToolTipText = task.FilePath;
            listViewRecords.Items.Insert(0, item);
        }

        /// <summary>
        /// Open returns 0 on success. On any other value the store helpers do nothing and report
        /// nothing.
        /// </summary>
        private void SaveTask(TaskItem task)
        {
            TaskStore store = new TaskStore();
            if (store.Open() == 0)
            {
                store.Add(task);
                store.Close();
            }
        }

        private void DeleteTask(TaskItem task)
        {
            TaskStore store = new TaskStore();
            if (store.Open() == 0)
            {
                store.Remove(task.Title, task.FilePath);
                store.Close();
            }
        }

        private void ClearTasks()
        {
            TaskStore store = new TaskStore();
            if (store.Open() == 0)
            {
                store.Clear();
                store.Close();
            }
        }
        #endregion

        #region 来源与音频
        private void SelectFullScreen()
        {
            // The count check guards against setting SelectedIndex 0 on an empty combo, which
            // throws ArgumentOutOfRangeException.
            if (comboBoxSource.Items.Count > 0)
            {
                // Changing the index raises comboBoxSource_SelectedIndexChanged, which already
                // applies the layout. The explicit call below also covers the case where index 0
                // was already selected and no event fires.
                comboBoxSource.SelectedIndex = 0;
                SetCaptureSource(EncodeFlags.FullScreen);
            }
        }

        /// <summary>
        /// Clear removes the designer's placeholder item before binding. DisplayMember and
        /// ValueMember are set before DataSource, so the binding uses them from the start.
        /// </summary>
        private void LoadAudioDevices()
        {
            comboBoxAudio.Items.Clear();
            DataTable table = new DataTable();
            DataColumn keyColumn = new DataColumn(TrialLicense.ColumnKey, typeof(string));
            DataColumn valueColumn = new DataColumn(TrialLicense.ColumnValue, typeof(string));
            table.Columns.Add(keyColumn);
            table.Columns.Add(valueColumn);
            string defaultName = TrialLicense.GetInstance().GetResourceString(StringTable.GetString215());
            // Each pair becomes one row: the key goes in column 0 (ValueMember) and the display
            // text in column 1 (DisplayMember).
            foreach (KeyValuePair<string, string> device in ConfigStore.GetInstance().GetDevices(1, defaultName))
            {
                string key = device.Key;
                string value = device.Value;
                DataRow row = table.NewRow();
                row[0] = key;
                row[1] = value;
                table.Rows.Add(row);
            }
            comboBoxAudio.DisplayMember = TrialLicense.ColumnValue;
            comboBoxAudio.ValueMember = TrialLicense.ColumnKey;
            comboBoxAudio.DataSource = table;
            // Once DataSource is set, Items.Count counts the bound rows. An empty device list
            // skips the selection and leaves both buttons as they were.
            if (comboBoxAudio.Items.Count > 0)
            {
                comboBoxAudio.SelectedIndex = 0;
                buttonAudioSettings.Visible = true;
                buttonSoundSettings.Visible = false;
            }
            // With no type-1 device, audio recording is switched off regardless of what the list
            // shows.
            if (ConfigStore.GetInstance().GetDeviceCount(1) <= 0)
            {
                checkBoxRecordAudio.Checked = false;
            }
        }

        /// <summary>
        /// Sets every control for one of three states; any other status value changes nothing.
        /// Recording and Paused lock the source, audio, window and region inputs, so they cannot
        /// change while a file is open.
        /// </summary>
        public void UpdateControlStates()
        {
            // Only this branch sets the form title. Recording and Paused leave Text unchanged.
            if (m_WorkingStatus == CaptureFlags.Stopped)
            {
                toolStripButtonStart.Enabled = true;
                toolStripButtonPause.Enabled = false;
                toolStripButtonResume.Enabled = false;
                toolStripButtonStop.Enabled = false;
                menuItemStart.Enabled = true;
                menuItemPause.Enabled = false;
                menuItemResume.Enabled = false;
                menuItemStop.Enabled = false;
                comboBoxSource.Enabled = true;
                comboBoxAudio.Enabled = true;
                checkBoxRecordAudio.Enabled = true;
                Text = m_WindowTitle;
                buttonStartStop.Text = m_StartText;
                buttonStartStop.ImageIndex = 0;
                string state = TrialLicense.GetInstance().GetResourceString(StringTable.GetString216());
                statusLabelState.Text = state;
                // The info label is reset only in the stopped state; the other states keep
                // whatever it shows.
                statusLabelInfo.Text = StringTable.GetString3();
                // Setting Checked to true raises checkBoxPreview_CheckedChanged. Because the
                // status is no longer Recording, that handler turns the preview timer back on
                // without asking.
                timerPreview.Enabled = true;
                checkBoxPreview.Checked = true;
                comboBoxWindows.Enabled = true;
                numberBoxX.Enabled = true;
                numberBoxY.Enabled = true;
                numberBoxWidth.Enabled = true;
                numberBoxHeight.Enabled = true;
                buttonRefreshWindows.Enabled = true;
                buttonSelectRegion.Enabled = true;
                return;
            }
            // Recording enables Pause and Stop and disables Start and Resume. Paused below swaps
            // Pause for Resume.
            if (m_WorkingStatus == CaptureFlags.Recording)
            {
                toolStripButtonStart.Enabled = false;
                toolStripButtonPause.Enabled = true;
                toolStripButtonResume.Enabled = false;
                toolStripButtonStop.Enabled = true;
                menuItemStart.Enabled = false;
                menuItemPause.Enabled = true;
                menuItemResume.Enabled = false;
                menuItemStop.Enabled = true;
                comboBoxSource.Enabled = false;
                comboBoxAudio.Enabled = false;
                checkBoxRecordAudio.Enabled = false;
                buttonStartStop.Text = m_StopText;
                buttonStartStop.ImageIndex = 1;
                string state = TrialLicense.GetInstance().GetResourceString(StringTable.GetString217());
                statusLabelState.Text = state;
                // The timer is switched off before unchecking. The unchecked branch of
                // checkBoxPreview_CheckedChanged switches it off again and clears the image.
                timerPreview.Enabled = false;
                // Unchecking raises checkBoxPreview_CheckedChanged, which also clears the preview
                // image.
                checkBoxPreview.Checked = false;
                comboBoxWindows.Enabled = false;
                numberBoxX.Enabled = false;
                numberBoxY.Enabled = false;
                numberBoxWidth.Enabled = false;
                numberBoxHeight.Enabled = false;
                buttonRefreshWindows.Enabled = false;
                buttonSelectRegion.Enabled = false;
                return;
            }
            if (m_WorkingStatus == CaptureFlags.Paused)
            {
                toolStripButtonStart.Enabled = false;
                toolStripButtonPause.Enabled = false;
                toolStripButtonResume.Enabled = true;
                toolStripButtonStop.Enabled = true;
                menuItemStart.Enabled = false;
                menuItemPause.Enabled = false;
                menuItemResume.Enabled = true;
                menuItemStop.Enabled = true;
                comboBoxSource.Enabled = false;
                comboBoxAudio.Enabled = false;
                checkBoxRecordAudio.Enabled = false;
                // Paused shows the start text together with the stop image (index 1).
                buttonStartStop.Text = m_StartText;
                buttonStartStop.ImageIndex = 1;
                string state = TrialLicense.GetInstance().GetResourceString(StringTable.GetString218());
                statusLabelState.Text = state;
                timerPreview.Enabled = false;
                checkBoxPreview.Checked = false;
                comboBoxWindows.Enabled = false;
                numberBoxX.Enabled = false;
                numberBoxY.Enabled = false;
                numberBoxWidth.Enabled = false;
                numberBoxHeight.Enabled = false;
                buttonRefreshWindows.Enabled = false;
                buttonSelectRegion.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the source type and lays out the source group. For full screen and window, the
        /// combo box is stretched to the right edge of the hidden select button. With the combo at
        /// x 80 and the button at x 300, 90 wide, the width is 300 − 80 + 90 = 310. For a region
        /// the button stays visible, and the combo ends 8 px before it: 300 − 80 − 8 = 212.
        /// </summary>
        private void SetCaptureSource(EncodeFlags flags)
        {
            m_EncodeFlags = flags;
            if (flags == EncodeFlags.FullScreen)
            {
                int buttonX = buttonSelectRegion.Location.X;
                int buttonWidth = buttonSelectRegion.Width;
                int comboX = comboBoxSource.Location.X;
                comboBoxSource.Width = buttonX - comboX + buttonWidth;
                panelRegion.Visible = false;
                panelWindow.Visible = false;
                buttonSelectRegion.Visible = false;
                string hint = TrialLicense.GetInstance().GetResourceString(StringTable.GetString219());
                labelSourceHint.Text = hint;
                labelSourceHint.Visible = true;
                labelSourceInfo.Visible = false;
                return;
            }
            if (flags == EncodeFlags.Window)
            {
                int buttonX = buttonSelectRegion.Location.X;
                int buttonWidth = buttonSelectRegion.Width;
                int comboX = comboBoxSource.Location.X;
                comboBoxSource.Width = buttonX - comboX + buttonWidth;
                // The window source sets the hint text but keeps the label hidden. Only the
                // full-screen branch shows labelSourceHint.
                string hint = TrialLicense.GetInstance().GetResourceString(StringTable.GetString220());
                labelSourceHint.Text = hint;
                labelSourceHint.Visible = false;
                panelRegion.Visible = false;
                buttonSelectRegion.Visible = false;
                panelWindow.Visible = true;
                labelSourceInfo.Visible = true;
                string buttonText = TrialLicense.GetInstance().GetResourceString(StringTable.GetString221());
                // The caption is set even though the button stays hidden for this source.
                buttonSelectRegion.Text = buttonText;
                // The window list is rebuilt every time this source is chosen.
                LoadWindowList();
                return;
            }
            // Any other flag value is stored in m_EncodeFlags but leaves the layout unchanged.
            if (flags == EncodeFlags.Region)
            {
                int buttonX = buttonSelectRegion.Location.X;
                int comboX = comboBoxSource.Location.X;
                comboBoxSource.Width = buttonX - comboX - 8;
                labelSourceHint.Visible = false;
                panelWindow.Visible = false;
                panelRegion.Visible = true;
                buttonSelectRegion.Visible = true;
                string hint = TrialLicense.GetInstance().GetResourceString(StringTable.GetString222());
                labelSourceHint.Text = hint;
                labelSourceInfo.Visible = true;
                string buttonText = TrialLicense.GetInstance().GetResourceString(StringTable.GetString223());
                buttonSelectRegion.Text = buttonText;
            }
        }

        /// <summary>
        /// Works only for the region source (index 2). Saves the bounds and border style, then
        /// shrinks the form to 0×0 at the origin without a border, so it is out of sight while the
        /// region is chosen.
        /// </summary>
        private void buttonSelectRegion_Click(object sender, EventArgs e)
        {
            if (comboBoxSource.SelectedIndex == 2)
            {
                int top = Top;
                int left = Left;
                int width = Width;
                int height = Height;
                // Saving the border style lets both exit paths below put the frame back.
                FormBorderStyle borderStyle = base.FormBorderStyle;
                base.FormBorderStyle = FormBorderStyle.None;
                Top = 0;
                Left = 0;
                Width = 0;
                Height = 0;
                // The highlight is stopped while the picker is open. Each exit path calls
                // EnableHighlight(true), which starts it again only for a nonzero region.
                EnableHighlight(false);
                FormFakeDialog dialog = new FormFakeDialog();
                string textX = numberBoxX.Text;
                string textY = numberBoxY.Text;
                string textWidth = numberBoxWidth.Text;
                string textHeight = numberBoxHeight.Text;
                int regionX = 0;
                int regionY = 0;
                int regionWidth = 0;
                int regionHeight = 0;
                if (!int.TryParse(textX, out regionX))
                {
                    regionX = 0;
                }
                if (!int.TryParse(textY, out regionY))
                {
                    regionY = 0;
                }
                if (!int.TryParse(textWidth, out regionWidth))
                {
                    regionWidth = 0;
                }
                if (!int.TryParse(textHeight, out regionHeight))
                {
                    regionHeight = 0;
                }
                // The previous region is passed in only if both sides are nonzero; text that does
                // not parse counts as 0.
                if (regionWidth != 0 && regionHeight != 0)
                {
                    dialog.RegionX = regionX;
                    dialog.RegionY = regionY;
                    dialog.RegionWidth = regionWidth;
                    dialog.RegionHeight = regionHeight;
                }
                // ShowDialog blocks here while the form sits at 0×0, and each branch then restores
                // it.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Border style is restored before size and position, so the saved bounds apply
                    // to the restored frame. The cancel path below restores the form the same way.
                    base.FormBorderStyle = borderStyle;
                    Top = top;
                    Left = left;
                    Width = width;
                    Height = height;
                    int selectedX = dialog.RegionX;
                    int selectedY = dialog.RegionY;
                    int selectedWidth = dialog.RegionWidth;
                    int selectedHeight = dialog.RegionHeight;
                    // The chosen values are copied into locals before Dispose, so the text boxes
                    // are filled from the copies.
                    dialog.Dispose();
                    // Only OK copies the chosen region back into the boxes.
                    numberBoxX.Text = selectedX.ToString();
                    numberBoxY.Text = selectedY.ToString();
                    numberBoxWidth.Text = selectedWidth.ToString();
                    numberBoxHeight.Text = selectedHeight.ToString();
                    // This starts the frame only if the new width and height are both nonzero and
                    // highlighting is enabled in settings.
                    EnableHighlight(true);
                    return;
                }
                dialog.Dispose();
                base.FormBorderStyle = borderStyle;
                Top = top;
                Left = left;
                Width = width;
                Height = height;
                EnableHighlight(true);
            }
        }

        /// <summary>
        /// Hides the taskbar button only when minimize-to-tray is set and restore is false; any
        /// other call shows it.
        /// </summary>
        private void UpdateTaskbarVisibility(bool restore)
        {
            if (TrialLicense.GetInstance().IsMinimizeToTray() && !restore)
            {
                ShowInTaskbar = false;
                return;
            }
            ShowInTaskbar = true;
        }

        private void RestoreWindow()
        {
            // Setting Normal raises SizeChanged, but that handler acts only on Minimized.
            // ShowInTaskbar is therefore set here directly.
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }
        #endregion

        #region 窗口列表
        /// <summary>
        /// Window enumeration callback. Returning true keeps enumeration going, so skipped windows
        /// return true as well. Skips invalid and invisible windows, and windows whose title equals
        /// StringTable.GetString3().
        /// </summary>
        public bool OnEnumWindow(IntPtr hWnd, int lParam)
        {
            if (!NativeMethods.IsWindow(hWnd))
            {
                return true;
            }
            if (!NativeMethods.IsWindowVisible(hWnd))
            {
                return true;
            }
            // GetWindowTextLength excludes the terminating null, and GetWindowText counts it in
            // the buffer size, so the +1 keeps the last character.
            int length = NativeMethods.GetWindowTextLength(hWnd) + 1;
            string title;
            StringBuilder builder = new StringBuilder(length);
            NativeMethods.GetWindowText(hWnd, builder, length);
            title = builder.ToString();
            // string.CompareTo compares with the current culture, not ordinally, so the skip test
            // follows culture rules.
            if (title.CompareTo(StringTable.GetString3()) == 0)
            {
                return true;
            }
            WindowChoice choice = new WindowChoice();
            // Windows accepted here are listed by their title text, while LoadWindowList lists the
            // windows it enumerates by class name.
            choice.Title = title;
            choice.Handle = hWnd;
            comboBoxWindows.Items.Add(choice);
            return true;
        }

        /// <summary>
        /// The desktop entry always sits at index 0, and the highlight and source code treat index
        /// 0 as "no window highlight". Enumerated windows are listed by class name, and one that
        /// throws is skipped. Always returns 0.
        /// </summary>
        private int LoadWindowList()
        {
            // Clear drops the current choice and resets SelectedIndex to -1 before the desktop
            // entry is added again.
            comboBoxWindows.Items.Clear();
            IntPtr desktop = NativeMethods.GetDesktopWindow();
            WindowChoice desktopChoice = new WindowChoice();
            desktopChoice.Handle = desktop;
            string desktopTitle = TrialLicense.GetInstance().GetResourceString(StringTable.GetString224());
            desktopChoice.Title = desktopTitle;
            comboBoxWindows.Items.Add(desktopChoice);
            // The change from -1 to 0 raises comboBoxWindows_SelectedIndexChanged. Each reload
            // therefore runs that handler on the desktop entry, including its ShowWindow and
            // SetForegroundWindow calls.
            comboBoxWindows.SelectedIndex = 0;
            foreach (WindowInfo window in WindowEnumerator.GetWindows(null))
            {
                try
                {
                    IntPtr handle = window.Handle();
                    string className = window.ClassName();
                    WindowChoice choice = new WindowChoice();
                    choice.Handle = handle;
                    choice.Title = className;
                    comboBoxWindows.Items.Add(choice);
                }
                catch (Exception)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// Only minimizing changes the taskbar button; RestoreWindow brings it back.
        /// </summary>
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                UpdateTaskbarVisibility(false);
            }
        }

        private void panelRegion_Paint(object sender, PaintEventArgs e)
        {
        }

        private void timerPreview_Tick(object sender, EventArgs e)
        {
            // Enabled and disabled only through the preview check box handler and
            // UpdateControlStates in this form.
            UpdatePreview();
        }

        private void buttonRefreshWindows_Click(object sender, EventArgs e)
        {
            // A refresh discards the current choice and selects the desktop entry at index 0
            // again, which leaves the highlight off.
            LoadWindowList();
        }

        private void comboBoxWindows_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Off and then on, because EnableHighlight(true) never stops the timer. This way,
            // choosing the desktop entry leaves the highlight off.
            EnableHighlight(false);
            EnableHighlight(true);
            // SelectedItem can be null when nothing is selected, so the cast result is checked
            // before use.
            WindowChoice choice = (WindowChoice)comboBoxWindows.SelectedItem;
            if (choice != null)
            {
                IntPtr hWnd = choice.Handle;
                // A minimized window is restored first, then shown normally and brought to the
                // front, so the chosen window is visible as soon as it is picked.
                if (NativeMethods.IsIconic(hWnd))
                {
                    NativeMethods.ShowWindow(hWnd, SW_RESTORE);
                }
                NativeMethods.ShowWindow(hWnd, SW_SHOWNORMAL);
                NativeMethods.SetForegroundWindow(hWnd);
            }
        }

        /// <summary>
        /// Turning the preview on while recording needs confirmation. A No unchecks the box, which
        /// raises this handler again through the unchecked branch. Setting Checked to true when it
        /// is already true raises no event.
        /// </summary>
        private void checkBoxPreview_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPreview.Checked)
            {
                if (m_WorkingStatus == CaptureFlags.Recording)
                {
                    string caption = TrialLicense.GetInstance().GetCaption();
                    if (MessageBox.Show(TrialLicense.GetInstance().GetResourceString(StringTable.GetString225()), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        checkBoxPreview.Checked = true;
                        timerPreview.Enabled = true;
                        return;
                    }
                    checkBoxPreview.Checked = false;
                    timerPreview.Enabled = false;
                    return;
                }
                timerPreview.Enabled = true;
                return;
            }
            timerPreview.Enabled = false;
            // With no image, the picture box shows its SystemColors.Desktop background colour.
            pictureBoxPreview.Image = null;
        }

        private void groupBoxPreview_Enter(object sender, EventArgs e)
        {
        }

        private void pictureBoxPreview_Click(object sender, EventArgs e)
        {
        }

        private void labelAudio_Click(object sender, EventArgs e)
        {
        }

        private void panelWindow_Paint(object sender, PaintEventArgs e)
        {
        }

        private void numberBoxHeight_TextChanged(object sender, EventArgs e)
        {
        }

        private void labelRegionY_Click(object sender, EventArgs e)
        {
        }

        private void numberBoxY_TextChanged(object sender, EventArgs e)
        {
        }

        private void labelRegionWidth_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A Win32Exception from Process.Start, raised when the program cannot be started, is
        /// ignored.
        /// </summary>
        private void buttonSoundSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The two table strings are the file name and the arguments for
                // Process.Start(string, string).
                Process.Start(StringTable.GetString226(), StringTable.GetString227());
            }
            catch (Win32Exception)
            {
            }
        }

        /// <summary>
        /// Index 0 shows the audio settings button; any other entry shows the sound settings button
        /// in its place. This is the same rule LoadAudioDevices applies.
        /// </summary>
        private void comboBoxAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty list gives index -1, which takes the other branch and shows the sound
            // settings button.
            if (comboBoxAudio.SelectedIndex == 0)
            {
                buttonAudioSettings.Visible = true;
                buttonSoundSettings.Visible = false;
                return;
            }
            buttonAudioSettings.Visible = false;
            buttonSoundSettings.Visible = true;
        }
        #endregion

        #region 更多工具
        /// <summary>
        /// Each item in this group forwards to one TrialLicense method and keeps no state. The menu
        /// order comes from InitializeComponent, not from the tool numbers.
        /// </summary>
        private void menuItemTool1_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool1();
        }

        private void menuItemTool2_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool2();
        }

        private void menuItemToolHome_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenHomePage();
        }

        private void menuItemTool3_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool3();
        }

        private void menuItemTool4_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool4();
        }

        private void menuItemTool5_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool5();
        }

        private void menuItemTool6_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool6();
        }

        private void menuItemTool7_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool7();
        }

        private void menuItemTool8_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool8();
        }

        private void menuItemTool9_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool9();
        }

        private void menuItemTool10_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool10();
        }

        private void menuItemTool11_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool11();
        }

        private void menuItemTool12_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool12();
        }

        private void menuItemTool13_Click(object sender, EventArgs e)
        {
            TrialLicense.GetInstance().OpenMoreTool13();
        }
        #endregion

        #region DPI 与图标
        private void FormMain_DpiChanged(object sender, DpiChangedEventArgs e)
        {
            // Raised on each DPI change of the form; ApplyDpiScaling is not shown deciding
            // anything here.
            ApplyDpiScaling();
        }

        /// <summary>
        /// Scales 1, 2 and 3 choose 16, 24 and 32 px images. Any other value falls back to 32 px.
        /// </summary>
        private void ApplyMenuScale(int scale)
        {
            if (scale == 1)
            {
                // The menu strip draws its images at ImageScalingSize, so each branch sets the
                // size to match the image list it assigns.
                menuStripMain.ImageScalingSize = new Size(16, 16);
                SetFileMenuImages(imageListFileMenu16);
                SetToolbarImages(imageListToolbar16);
                SetMenuImages(imageListMenu16);
                return;
            }
            if (scale == 2)
            {
                menuStripMain.ImageScalingSize = new Size(24, 24);
                SetFileMenuImages(imageListFileMenu24);
                SetToolbarImages(imageListToolbar24);
                SetMenuImages(imageListMenu24);
                return;
            }
            if (scale == 3)
            {
                menuStripMain.ImageScalingSize = new Size(32, 32);
                SetFileMenuImages(imageListFileMenu32);
                SetToolbarImages(imageListToolbar32);
                SetMenuImages(imageListMenu32);
                return;
            }
            menuStripMain.ImageScalingSize = new Size(32, 32);
            SetFileMenuImages(imageListFileMenu32);
            SetToolbarImages(imageListToolbar32);
            SetMenuImages(imageListMenu32);
        }

        /// <summary>
        /// Indexes must follow the image list order: start, pause, resume, stop, exit, settings,
        /// camera, schedule. Each list therefore needs at least 8 images.
        /// </summary>
        private void SetFileMenuImages(ImageList images)
        {
            menuItemStart.Image = images.Images[0];
            menuItemPause.Image = images.Images[1];
            menuItemResume.Image = images.Images[2];
            menuItemStop.Image = images.Images[3];
            menuItemExit.Image = images.Images[4];
            menuItemSettings.Image = images.Images[5];
            menuItemCamera.Image = images.Images[6];
            menuItemSchedule.Image = images.Images[7];
        }

        /// <summary>
        /// Each list needs at least 7 images, in this item order.
        /// </summary>
        private void SetMenuImages(ImageList images)
        {
            menuItemBuy.Image = images.Images[0];
            menuItemActivate.Image = images.Images[1];
            menuItemHelpTopics.Image = images.Images[2];
            menuItemHomePage.Image = images.Images[3];
            menuItemFeedback.Image = images.Images[4];
            menuItemAbout.Image = images.Images[5];
            menuItemRecordingActive.Image = images.Images[6];
        }

        private void ApplyContextMenuScale(int scale)
        {
            // Every branch assigns a list, so the indexing below always has a non-null list.
            ImageList images = null;
            if (scale == 1)
            {
                contextMenuRecords.ImageScalingSize = new Size(16, 16);
                images = imageListContext16;
            }
            else if (scale == 2)
            {
                contextMenuRecords.ImageScalingSize = new Size(24, 24);
                images = imageListContext24;
            }
            else if (scale == 3)
            {
                contextMenuRecords.ImageScalingSize = new Size(32, 32);
                images = imageListContext32;
            }
            else
            {
                contextMenuRecords.ImageScalingSize = new Size(32, 32);
                images = imageListContext32;
            }
            // Properties uses image 3 and Clear uses image 4, which is not the menu order. The
            // context image lists must keep that order.
            contextItemOpen.Image = images.Images[0];
            contextItemCopyTo.Image = images.Images[1];
            contextItemDelete.Image = images.Images[2];
            contextItemProperties.Image = images.Images[3];
            contextItemClear.Image = images.Images[4];
        }

        /// <summary>
        /// Both products are truncated: 16×16 at 1.5 gives 24×24, and 15 at 1.25 gives 18. Each
        /// side must come out at least 1, since Bitmap rejects a zero side. The caller owns the
        /// returned bitmap, and the source image is not disposed.
        /// </summary>
        private Image ScaleImage(Image image, float scaleX, float scaleY)
        {
            int width = image.Width;
            int height = image.Height;
            int newWidth = (int)(width * scaleX);
            int newHeight = (int)(height * scaleY);
            // new Bitmap(width, height) creates a 32bpp ARGB bitmap, so any pixels the drawing
            // does not cover stay transparent.
            Bitmap bitmap = new Bitmap(newWidth, newHeight);
            // The Graphics is disposed by using, but the bitmap is not, since it is returned to
            // the caller.
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }
            return bitmap;
        }
        #endregion

        #region 录制区域高亮与倒计时
        /// <summary>
        /// Redraws the highlight every 200 ms. Both branches share m_BlinkMilliseconds and add the
        /// interval on each tick. Blink is true on every fifth tick (5 × 200 = 1000 ms), and then
        /// the counter restarts. Full screen (index 0) and the desktop entry (window index 0) draw
        /// nothing.
        /// </summary>
        private void timerHighlight_Tick(object sender, EventArgs e)
        {
            int index = comboBoxSource.SelectedIndex;
            if (index != 0)
            {
                if (index == 1)
                {
                    if (comboBoxWindows.SelectedIndex != 0)
                    {
                        // The cast holds because comboBoxWindows contains only WindowChoice items.
                        WindowChoice choice = (WindowChoice)comboBoxWindows.SelectedItem;
                        if (choice != null)
                        {
                            IntPtr hWnd = choice.Handle;
                            // This is 2 logical pixels scaled to the form's DPI: 3 px at 144 DPI,
                            // 4 px at 192 DPI.
                            int thickness = LogicalToDeviceUnits(2);
                            bool blink = false;
                            m_BlinkMilliseconds += timerHighlight.Interval;
                            // The counter is shared between the window and region branches, so
                            // switching target keeps the blink phase.
                            if (m_BlinkMilliseconds >= 1000)
                            {
                                m_BlinkMilliseconds = 0;
                                blink = true;
                            }
                            // The monitor setting is read again on every tick, so a change takes
                            // effect from the next tick.
                            int monitorSetting = TrialLicense.GetInstance().GetMonitorSetting();
                            int monitorIndex = TrialLicense.GetInstance().GetMonitorIndex(monitorSetting);
                            OverlayRenderer.DrawOverlay(hWnd, thickness, monitorIndex, blink);
                            return;
                        }
                    }
                }
                else if (index == 2)
                {
                    int regionX = 0;
                    int regionY = 0;
                    int regionWidth = 0;
                    int regionHeight = 0;
                    string textX = numberBoxX.Text;
                    string textY = numberBoxY.Text;
                    string textWidth = numberBoxWidth.Text;
                    string textHeight = numberBoxHeight.Text;
                    if (!int.TryParse(textX, out regionX))
                    {
                        regionX = 0;
                    }
                    if (!int.TryParse(textY, out regionY))
                    {
                        regionY = 0;
                    }
                    if (!int.TryParse(textWidth, out regionWidth))
                    {
                        regionWidth = 0;
                    }
                    if (!int.TryParse(textHeight, out regionHeight))
                    {
                        regionHeight = 0;
                    }
                    // Text that does not parse counts as 0, and a zero width or height draws
                    // nothing. X and Y of 0 are allowed.
                    if (regionWidth != 0 && regionHeight != 0)
                    {
                        int thickness = LogicalToDeviceUnits(2);
                        bool blink = false;
                        m_BlinkMilliseconds += timerHighlight.Interval;
                        if (m_BlinkMilliseconds >= 1000)
                        {
                            m_BlinkMilliseconds = 0;
                            blink = true;
                        }
                        int monitorSetting = TrialLicense.GetInstance().GetMonitorSetting();
                        int monitorIndex = TrialLicense.GetInstance().GetMonitorIndex(monitorSetting);
                        // X and Y go to the overlay exactly as parsed, including 0 for text that
                        // did not parse.
                        OverlayRenderer.DrawOverlay(regionX, regionY, regionWidth, regionHeight, thickness, monitorIndex, blink);
                    }
                }
            }
        }

        private void comboBoxWindows_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a choice made by the user, not for
            // SelectedIndex set in code. For the desktop entry EnableHighlight(true) changes
            // nothing.
            if (comboBoxWindows.SelectedItem != null)
            {
                EnableHighlight(true);
                return;
            }
            EnableHighlight(false);
        }

        private void menuItemCamera_Click(object sender, EventArgs e)
        {
            // The camera form is shown modally and its result is ignored.
            new FormConnectCamera().ShowDialog();
        }

        /// <summary>
        /// A true call starts the timer only when highlighting is enabled in settings and there is
        /// a target: a window other than the desktop entry, or a region with nonzero width and
        /// height. A true call with no target leaves the timer as it was, so callers that need it
        /// off must call with false first. A false call always stops it.
        /// </summary>
        private void EnableHighlight(bool enable)
        {
            if (enable)
            {
                if (!TrialLicense.GetInstance().IsSourceHighlightEnabled())
                {
                    return;
                }
                int index = comboBoxSource.SelectedIndex;
                if (index != 0)
                {
                    if (index == 1)
                    {
                        if (comboBoxWindows.SelectedIndex != 0)
                        {
                            timerHighlight.Enabled = true;
                            return;
                        }
                    }
                    else if (index == 2)
                    {
                        int regionX = 0;
                        int regionY = 0;
                        int regionWidth = 0;
                        int regionHeight = 0;
                        string textX = numberBoxX.Text;
                        string textY = numberBoxY.Text;
                        string textWidth = numberBoxWidth.Text;
                        string textHeight = numberBoxHeight.Text;
                        if (!int.TryParse(textX, out regionX))
                        {
                            regionX = 0;
                        }
                        if (!int.TryParse(textY, out regionY))
                        {
                            regionY = 0;
                        }
                        if (!int.TryParse(textWidth, out regionWidth))
                        {
                            regionWidth = 0;
                        }
                        if (!int.TryParse(textHeight, out regionHeight))
                        {
                            regionHeight = 0;
                        }
                        if (regionWidth != 0 && regionHeight != 0)
                        {
                            timerHighlight.Enabled = true;
                            return;
                        }
                    }
                }
            }
            else
            {
                timerHighlight.Enabled = false;
            }
        }

        private void ShowCountdown(int seconds)
        {
            // The capture rectangle is read again on every call, about 20 times a second while the
            // countdown runs.
            Rectangle area = GetCaptureRectangle();
            string text = string.Format(StringTable.GetString37(), seconds);
            // 150 and 16 are logical sizes. At 144 DPI they become 225 and 24 device pixels
            // (×1.5).
            int boxSize = LogicalToDeviceUnits(150);
            int fontSize = LogicalToDeviceUnits(16);
            OverlayRenderer.ShowOverlay(area.X, area.Y, area.Width, area.Height, text, boxSize, fontSize);
        }

        private void ShowStopNotice()
        {
            Rectangle area = GetCaptureRectangle();
            string text = TrialLicense.GetInstance().GetResourceString(StringTable.GetString228());
            int boxSize = LogicalToDeviceUnits(150);
            int fontSize = LogicalToDeviceUnits(16);
            // Uses the same box and font sizes as the countdown, but goes through DrawOverlay
            // rather than ShowOverlay.
            OverlayRenderer.DrawOverlay(area.X, area.Y, area.Width, area.Height, text, boxSize, fontSize);
        }

        /// <summary>
        /// Runs every 50 ms once StartCountdown arms it. The time is reduced before the test,
        /// so recording starts on the first tick that takes it below zero. With a 3 s countdown:
        /// 2950 shows 3, 950 shows 1, 0 still shows 1, and -50 starts recording, about 61 ticks or
        /// 3.05 s after arming. With the countdown off the value starts at 0, so recording starts
        /// on the first tick.
        /// </summary>
        private void timerCountdown_Tick(object sender, EventArgs e)
        {
            int interval = timerCountdown.Interval;
            m_CountdownMilliseconds -= interval;
            if (m_CountdownMilliseconds < 0)
            {
                // The timer is switched off before anything else. The error box below runs its own
                // message loop, and while it is open further ticks would try to start again.
                timerCountdown.Enabled = false;
                Rectangle area = GetCaptureRectangle();
                // This call passes only the capture rectangle, without the text and sizes the
                // countdown box uses.
                OverlayRenderer.DrawOverlay(area.X, area.Y, area.Width, area.Height);
                int sourceIndex = comboBoxSource.SelectedIndex;
                // The source comes from the combo index through GetEncodeFlags, not from
                // m_EncodeFlags.
                EncodeFlags flags = TrialLicense.GetInstance().GetEncodeFlags(sourceIndex);
                string outputFolder = TrialLicense.GetInstance().GetOutputFolder();
                // The folder and frame rate are read when the countdown ends, not when it was
                // armed.
                int frameRate = TrialLicense.GetInstance().GetFrameRate();
                int result = StartRecording(flags, outputFolder, frameRate);
                if (result < 0)
                {
                    // StartCountdown minimized the form, so it is brought back to normal
                    // before the error is shown.
                    WindowState = FormWindowState.Normal;
                    string caption = TrialLicense.GetInstance().GetCaption();
                    // This starting value is replaced in both branches below before use.
                    string format = StringTable.GetString3();
                    // ErrorDeviceUnavailable gets its own message, and every other negative code
                    // shares one. Both formats receive the code.
                    if (result == TrialLicense.ErrorDeviceUnavailable)
                    {
                        format = TrialLicense.GetInstance().GetResourceString(StringTable.GetString229());
                    }
                    else
                    {
                        format = TrialLicense.GetInstance().GetResourceString(StringTable.GetString230());
                    }
                    MessageBox.Show(string.Format(format, result), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The highlight is turned on only after a successful start. EnableHighlight(true)
                // still does nothing for full screen or the desktop entry.
                EnableHighlight(true);
                return;
            }
            // Integer division truncates, so the +1 makes the overlay read 3, 2, 1 rather than 2,
            // 1, 0.
            int seconds = m_CountdownMilliseconds / 1000;
            seconds++;
            ShowCountdown(seconds);
        }

        /// <summary>
        /// Runs every 50 ms for the notice that StopRecord arms with 1000 ms. The test comes before
        /// the decrement. The notice is drawn on 20 ticks (1000, 950 … 50) and removed on the 21st,
        /// when the value has reached 0, about 1 s in all.
        /// </summary>
        private void timerStopNotice_Tick(object sender, EventArgs e)
        {
            int interval = timerStopNotice.Interval;
            if (m_StopNoticeMilliseconds <= 0)
            {
                timerStopNotice.Enabled = false;
                Rectangle area = GetCaptureRectangle();
                OverlayRenderer.DrawOverlay(area.X, area.Y, area.Width, area.Height);
            }
            else
            {
                ShowStopNotice();
            }
            // The decrement also runs on the closing tick, so the value ends at -50. StopRecord
            // sets it to 1000 again before it re-arms the timer.
            m_StopNoticeMilliseconds -= interval;
        }

        /// <summary>
        /// Click fires after the box has toggled, so Checked is the new state. Turning audio on
        /// with no type-1 device is refused with a message.
        /// </summary>
        private void checkBoxRecordAudio_Click(object sender, EventArgs e)
        {
            if (checkBoxRecordAudio.Checked && ConfigStore.GetInstance().GetDeviceCount(1) <= 0)
            {
                string message = TrialLicense.GetInstance().GetResourceString(StringTable.GetString231());
                TrialLicense.GetInstance().ShowMessage(message);
                // Setting Checked in code does not raise Click, so this handler does not run
                // again.
                checkBoxRecordAudio.Checked = false;
            }
        }
        #endregion

        /// <summary>
        /// The components container holds the timers, image lists, menus and tray icon created with
        /// it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null only if InitializeComponent never ran. The container disposes
            // what was added to it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs both for an explicit dispose and for the finalizer path.
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Timer intervals: countdown and stop notice 50 ms, highlight and preview 200 ms, both
        /// schedule timers 500 ms, elapsed 1000 ms. Only timerSchedule starts enabled. The order of
        /// the source items fixes indices 0 to 2.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ColumnHeader columnHeaderName;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            groupBoxSource = new GroupBox();
            panelRegion = new Panel();
            numberBoxX = new NumberBox();
            labelRegionUnit = new Label();
            numberBoxHeight = new NumberBox();
            numberBoxWidth = new NumberBox();
            numberBoxY = new NumberBox();
            labelRegionY = new Label();
            labelRegionWidth = new Label();
            labelRegionHeight = new Label();
            labelRegionX = new Label();
            labelSourceInfo = new Label();
            panelWindow = new Panel();
            buttonRefreshWindows = new Button();
            comboBoxWindows = new ComboBox();
            labelWindow = new Label();
            buttonSelectRegion = new Button();
            comboBoxSource = new ComboBox();
            labelSource = new Label();
            labelSourceHint = new Label();
            groupBoxAudio = new GroupBox();
            buttonAudioSettings = new Button();
            comboBoxAudio = new ComboBox();
            checkBoxRecordAudio = new CheckBox();
            labelAudio = new Label();
            buttonSoundSettings = new Button();
            buttonStartStop = new Button();
            imageListStartStop = new ImageList(components);
            listViewRecords = new ListView();
            columnHeaderPath = new ColumnHeader();
            contextMenuRecords = new ContextMenuStrip(components);
            contextItemOpen = new ToolStripMenuItem();
            contextItemCopyTo = new ToolStripMenuItem();
            contextSeparator1 = new ToolStripSeparator();
            contextItemDelete = new ToolStripMenuItem();
            contextItemClear = new ToolStripMenuItem();
            contextSeparator2 = new ToolStripSeparator();
            contextItemOpenFolder = new ToolStripMenuItem();
            contextSeparator3 = new ToolStripSeparator();
            contextItemProperties = new ToolStripMenuItem();
            toolStripMain = new ToolStrip();
            toolStripButtonStart = new ToolStripButton();
            toolStripButtonPause = new ToolStripButton();
            toolStripButtonResume = new ToolStripButton();
            toolStripButtonStop = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonSchedule = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButtonRegister = new ToolStripButton();
            toolStripButtonHelp = new ToolStripButton();
            toolStripButtonExtra = new ToolStripButton();
            menuStripMain = new MenuStrip();
            menuItemFile = new ToolStripMenuItem();
            menuItemStart = new ToolStripMenuItem();
            menuItemPause = new ToolStripMenuItem();
            menuItemResume = new ToolStripMenuItem();
            menuItemStop = new ToolStripMenuItem();
            menuItemSeparator1 = new ToolStripSeparator();
            menuItemExit = new ToolStripMenuItem();
            menuItemOptions = new ToolStripMenuItem();
            menuItemSettings = new ToolStripMenuItem();
            menuItemTools = new ToolStripMenuItem();
            menuItemCamera = new ToolStripMenuItem();
            menuItemSchedule = new ToolStripMenuItem();
            menuItemMoreTools = new ToolStripMenuItem();
            menuItemTool10 = new ToolStripMenuItem();
            menuItemTool11 = new ToolStripMenuItem();
            menuToolsSeparator4 = new ToolStripSeparator();
            menuItemToolHome = new ToolStripMenuItem();
            menuToolsSeparator2 = new ToolStripSeparator();
            menuItemTool2 = new ToolStripMenuItem();
            menuItemTool1 = new ToolStripMenuItem();
            menuItemTool7 = new ToolStripMenuItem();
            menuToolsSeparator3 = new ToolStripSeparator();
            menuItemTool6 = new ToolStripMenuItem();
            menuItemTool8 = new ToolStripMenuItem();
            menuItemTool9 = new ToolStripMenuItem();
            menuToolsSeparator1 = new ToolStripSeparator();
            menuItemTool12 = new ToolStripMenuItem();
            menuItemTool3 = new ToolStripMenuItem();
            menuItemTool4 = new ToolStripMenuItem();
            menuItemTool5 = new ToolStripMenuItem();
            menuToolsSeparator5 = new ToolStripSeparator();
            menuItemTool13 = new ToolStripMenuItem();
            menuItemRegister = new ToolStripMenuItem();
            menuItemBuy = new ToolStripMenuItem();
            menuItemActivate = new ToolStripMenuItem();
            menuItemHelp = new ToolStripMenuItem();
            menuItemHelpTopics = new ToolStripMenuItem();
            menuItemHomePage = new ToolStripMenuItem();
            menuItemFeedback = new ToolStripMenuItem();
            menuItemAbout = new ToolStripMenuItem();
            menuItemRecordingActive = new ToolStripMenuItem();
            statusStripMain = new StatusStrip();
            statusLabelState = new ToolStripStatusLabel();
            statusLabelInfo = new ToolStripStatusLabel();
            imageListMain = new ImageList(components);
            timerElapsed = new Timer(components);
            folderBrowserDialog = new FolderBrowserDialog();
            timerSchedule = new Timer(components);
            timerScheduleStop = new Timer(components);
            notifyIcon = new NotifyIcon(components);
            contextMenuTray = new ContextMenuStrip(components);
            trayItemShow = new ToolStripMenuItem();
            traySeparator = new ToolStripSeparator();
            trayItemExit = new ToolStripMenuItem();
            groupBoxPreview = new GroupBox();
            checkBoxPreview = new CheckBox();
            pictureBoxPreview = new PictureBox();
            timerPreview = new Timer(components);
            toolTip = new ToolTip(components);
            imageListExtra1 = new ImageList(components);
            imageListExtra2 = new ImageList(components);
            imageListExtra3 = new ImageList(components);
            imageListExtra4 = new ImageList(components);
            imageListExtra5 = new ImageList(components);
            timerHighlight = new Timer(components);
            timerCountdown = new Timer(components);
            timerStopNotice = new Timer(components);
            imageListToolbar16 = new ImageList(components);
            imageListToolbar24 = new ImageList(components);
            imageListToolbar32 = new ImageList(components);
            imageListFileMenu16 = new ImageList(components);
            imageListFileMenu24 = new ImageList(components);
            imageListFileMenu32 = new ImageList(components);
            imageListMenu32 = new ImageList(components);
            imageListMenu24 = new ImageList(components);
            imageListMenu16 = new ImageList(components);
            imageListContext16 = new ImageList(components);
            imageListContext24 = new ImageList(components);
            imageListContext32 = new ImageList(components);
            columnHeaderName = new ColumnHeader();
            groupBoxSource.SuspendLayout();
            panelRegion.SuspendLayout();
            panelWindow.SuspendLayout();
            groupBoxAudio.SuspendLayout();
            contextMenuRecords.SuspendLayout();
            toolStripMain.SuspendLayout();
            menuStripMain.SuspendLayout();
            statusStripMain.SuspendLayout();
            contextMenuTray.SuspendLayout();
            groupBoxPreview.SuspendLayout();
            ((ISupportInitialize)pictureBoxPreview).BeginInit();
            SuspendLayout();
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(columnHeaderName, StringTable.GetString232());
            // 
            // groupBoxSource
            // 
            resources.ApplyResources(groupBoxSource, StringTable.GetString233());
            groupBoxSource.Controls.Add(panelRegion);
            groupBoxSource.Controls.Add(labelSourceInfo);
            groupBoxSource.Controls.Add(panelWindow);
            groupBoxSource.Controls.Add(buttonSelectRegion);
            groupBoxSource.Controls.Add(comboBoxSource);
            groupBoxSource.Controls.Add(labelSource);
            groupBoxSource.Controls.Add(labelSourceHint);
            groupBoxSource.Name = StringTable.GetString233();
            groupBoxSource.TabStop = false;
            // 
            // panelRegion
            // 
            resources.ApplyResources(panelRegion, StringTable.GetString234());
            panelRegion.Controls.Add(numberBoxX);
            panelRegion.Controls.Add(labelRegionUnit);
            panelRegion.Controls.Add(numberBoxHeight);
            panelRegion.Controls.Add(numberBoxWidth);
            panelRegion.Controls.Add(numberBoxY);
            panelRegion.Controls.Add(labelRegionY);
            panelRegion.Controls.Add(labelRegionWidth);
            panelRegion.Controls.Add(labelRegionHeight);
            panelRegion.Controls.Add(labelRegionX);
            panelRegion.Name = StringTable.GetString234();
            panelRegion.Paint += new PaintEventHandler(panelRegion_Paint);
            // 
            // numberBoxX
            // 
            numberBoxX.BorderColor = Color.Black;
            resources.ApplyResources(numberBoxX, StringTable.GetString235());
            numberBoxX.Name = StringTable.GetString235();
            // 
            // labelRegionUnit
            // 
            resources.ApplyResources(labelRegionUnit, StringTable.GetString236());
            labelRegionUnit.Name = StringTable.GetString236();
            // 
            // numberBoxHeight
            // 
            numberBoxHeight.BorderColor = Color.Black;
            resources.ApplyResources(numberBoxHeight, StringTable.GetString237());
            numberBoxHeight.Name = StringTable.GetString237();
            numberBoxHeight.TextChanged += new EventHandler(numberBoxHeight_TextChanged);
            // 
            // numberBoxWidth
            // 
            numberBoxWidth.BorderColor = Color.Black;
            resources.ApplyResources(numberBoxWidth, StringTable.GetString238());
            numberBoxWidth.Name = StringTable.GetString238();
            // 
            // numberBoxY
            // 
            numberBoxY.BorderColor = Color.Black;
            resources.ApplyResources(numberBoxY, StringTable.GetString239());
            numberBoxY.Name = StringTable.GetString239();
            numberBoxY.TextChanged += new EventHandler(numberBoxY_TextChanged);
            // 
            // labelRegionY
            // 
            resources.ApplyResources(labelRegionY, StringTable.GetString240());
            labelRegionY.Name = StringTable.GetString240();
            labelRegionY.Click += new EventHandler(labelRegionY_Click);
            // 
            // labelRegionWidth
            // 
            resources.ApplyResources(labelRegionWidth, StringTable.GetString241());
            labelRegionWidth.Name = StringTable.GetString241();
            labelRegionWidth.Click += new EventHandler(labelRegionWidth_Click);
            // 
            // labelRegionHeight
            // 
            resources.ApplyResources(labelRegionHeight, StringTable.GetString242());
            labelRegionHeight.Name = StringTable.GetString242();
            // 
            // labelRegionX
            // 
            resources.ApplyResources(labelRegionX, StringTable.GetString243());
            labelRegionX.Name = StringTable.GetString243();
            // 
            // labelSourceInfo
            // 
            resources.ApplyResources(labelSourceInfo, StringTable.GetString244());
            labelSourceInfo.Name = StringTable.GetString244();
            // 
            // panelWindow
            // 
            resources.ApplyResources(panelWindow, StringTable.GetString245());
            panelWindow.Controls.Add(buttonRefreshWindows);
            panelWindow.Controls.Add(comboBoxWindows);
            panelWindow.Controls.Add(labelWindow);
            panelWindow.Name = StringTable.GetString245();
            panelWindow.Paint += new PaintEventHandler(panelWindow_Paint);
            // 
            // buttonRefreshWindows
            // 
            resources.ApplyResources(buttonRefreshWindows, StringTable.GetString246());
            buttonRefreshWindows.Name = StringTable.GetString246();
            buttonRefreshWindows.UseVisualStyleBackColor = true;
            buttonRefreshWindows.Click += new EventHandler(buttonRefreshWindows_Click);
            // 
            // comboBoxWindows
            // 
            comboBoxWindows.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxWindows.FormattingEnabled = true;
            resources.ApplyResources(comboBoxWindows, StringTable.GetString247());
            comboBoxWindows.Name = StringTable.GetString247();
            comboBoxWindows.SelectedIndexChanged += new EventHandler(comboBoxWindows_SelectedIndexChanged);
            comboBoxWindows.SelectionChangeCommitted += new EventHandler(comboBoxWindows_SelectionChangeCommitted);
            // 
            // labelWindow
            // 
            resources.ApplyResources(labelWindow, StringTable.GetString248());
            labelWindow.Name = StringTable.GetString248();
            // 
            // buttonSelectRegion
            // 
            resources.ApplyResources(buttonSelectRegion, StringTable.GetString249());
            buttonSelectRegion.Name = StringTable.GetString249();
            buttonSelectRegion.UseVisualStyleBackColor = true;
            buttonSelectRegion.Click += new EventHandler(buttonSelectRegion_Click);
            // 
            // comboBoxSource
            // 
            resources.ApplyResources(comboBoxSource, StringTable.GetString250());
            comboBoxSource.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSource.FormattingEnabled = true;
            comboBoxSource.Items.AddRange(new object[] {
                resources.GetString(StringTable.GetString251()),
                resources.GetString(StringTable.GetString252()),
                resources.GetString(StringTable.GetString253())});
            comboBoxSource.Name = StringTable.GetString250();
            comboBoxSource.SelectedIndexChanged += new EventHandler(comboBoxSource_SelectedIndexChanged);
            // 
            // labelSource
            // 
            resources.ApplyResources(labelSource, StringTable.GetString254());
            labelSource.Name = StringTable.GetString254();
            // 
            // labelSourceHint
            // 
            resources.ApplyResources(labelSourceHint, StringTable.GetString255());
            labelSourceHint.Name = StringTable.GetString255();
            // 
            // groupBoxAudio
            // 
            resources.ApplyResources(groupBoxAudio, StringTable.GetString256());
            groupBoxAudio.Controls.Add(buttonAudioSettings);
            groupBoxAudio.Controls.Add(comboBoxAudio);
            groupBoxAudio.Controls.Add(checkBoxRecordAudio);
            groupBoxAudio.Controls.Add(labelAudio);
            groupBoxAudio.Controls.Add(buttonSoundSettings);
            groupBoxAudio.Name = StringTable.GetString256();
            groupBoxAudio.TabStop = false;
            // 
            // buttonAudioSettings
            // 
            resources.ApplyResources(buttonAudioSettings, StringTable.GetString257());
            buttonAudioSettings.Name = StringTable.GetString257();
            toolTip.SetToolTip(buttonAudioSettings, resources.GetString(StringTable.GetString258()));
            buttonAudioSettings.UseVisualStyleBackColor = true;
            buttonAudioSettings.Click += new EventHandler(buttonAudioSettings_Click);
            // 
            // comboBoxAudio
            // 
            resources.ApplyResources(comboBoxAudio, StringTable.GetString259());
            comboBoxAudio.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAudio.FormattingEnabled = true;
            comboBoxAudio.Items.AddRange(new object[] {
                resources.GetString(StringTable.GetString260())});
            comboBoxAudio.Name = StringTable.GetString259();
            comboBoxAudio.SelectedIndexChanged += new EventHandler(comboBoxAudio_SelectedIndexChanged);
            // 
            // checkBoxRecordAudio
            // 
            resources.ApplyResources(checkBoxRecordAudio, StringTable.GetString261());
            checkBoxRecordAudio.Checked = true;
            checkBoxRecordAudio.CheckState = CheckState.Checked;
            checkBoxRecordAudio.Name = StringTable.GetString261();
            checkBoxRecordAudio.UseVisualStyleBackColor = true;
            checkBoxRecordAudio.Click += new EventHandler(checkBoxRecordAudio_Click);
            // 
            // labelAudio
            // 
            resources.ApplyResources(labelAudio, StringTable.GetString262());
            labelAudio.Name = StringTable.GetString262();
            labelAudio.Click += new EventHandler(labelAudio_Click);
            // 
            // buttonSoundSettings
            // 
            resources.ApplyResources(buttonSoundSettings, StringTable.GetString263());
            buttonSoundSettings.Name = StringTable.GetString263();
            toolTip.SetToolTip(buttonSoundSettings, resources.GetString(StringTable.GetString264()));
            buttonSoundSettings.UseVisualStyleBackColor = true;
            buttonSoundSettings.Click += new EventHandler(buttonSoundSettings_Click);
            // 
            // buttonStartStop
            // 
            resources.ApplyResources(buttonStartStop, StringTable.GetString265());
            buttonStartStop.ImageList = imageListStartStop;
            buttonStartStop.Name = StringTable.GetString265();
            buttonStartStop.UseVisualStyleBackColor = true;
            buttonStartStop.Click += new EventHandler(buttonStartStop_Click);
            // 
            // imageListStartStop
            // 
            imageListStartStop.ColorDepth = ColorDepth.Depth32Bit;
            imageListStartStop.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString266());
            imageListStartStop.TransparentColor = Color.Transparent;
            imageListStartStop.Images.SetKeyName(0, StringTable.GetString267());
            imageListStartStop.Images.SetKeyName(1, StringTable.GetString268());
            // 
            // listViewRecords
            // 
            resources.ApplyResources(listViewRecords, StringTable.GetString269());
            listViewRecords.Columns.AddRange(new ColumnHeader[] {
                columnHeaderName,
                columnHeaderPath});
            listViewRecords.ContextMenuStrip = contextMenuRecords;
            listViewRecords.FullRowSelect = true;
            listViewRecords.GridLines = true;
            listViewRecords.Items.AddRange(new ListViewItem[] {
                (ListViewItem)resources.GetObject(StringTable.GetString270())});
            listViewRecords.MultiSelect = false;
            listViewRecords.Name = StringTable.GetString269();
            listViewRecords.UseCompatibleStateImageBehavior = false;
            listViewRecords.View = View.Details;
            // 
            // columnHeaderPath
            // 
            resources.ApplyResources(columnHeaderPath, StringTable.GetString271());
            // 
            // contextMenuRecords
            // 
            contextMenuRecords.Items.AddRange(new ToolStripItem[] {
                contextItemOpen,
                contextItemCopyTo,
                contextSeparator1,
                contextItemDelete,
                contextItemClear,
                contextSeparator2,
                contextItemOpenFolder,
                contextSeparator3,
                contextItemProperties});
            contextMenuRecords.Name = StringTable.GetString272();
            resources.ApplyResources(contextMenuRecords, StringTable.GetString272());
            // 
            // contextItemOpen
            // 
            resources.ApplyResources(contextItemOpen, StringTable.GetString273());
            contextItemOpen.Name = StringTable.GetString273();
            contextItemOpen.Click += new EventHandler(contextItemOpen_Click);
            // 
            // contextItemCopyTo
            // 
            resources.ApplyResources(contextItemCopyTo, StringTable.GetString274());
            contextItemCopyTo.Name = StringTable.GetString274();
            contextItemCopyTo.Click += new EventHandler(contextItemCopyTo_Click);
            // 
            // contextSeparator1
            // 
            contextSeparator1.Name = StringTable.GetString275();
            resources.ApplyResources(contextSeparator1, StringTable.GetString275());
            // 
            // contextItemDelete
            // 
            resources.ApplyResources(contextItemDelete, StringTable.GetString276());
            contextItemDelete.Name = StringTable.GetString276();
            contextItemDelete.Click += new EventHandler(contextItemDelete_Click);
            // 
            // contextItemClear
            // 
            contextItemClear.Name = StringTable.GetString277();
            resources.ApplyResources(contextItemClear, StringTable.GetString277());
            contextItemClear.Click += new EventHandler(contextItemClear_Click);
            // 
            // contextSeparator2
            // 
            contextSeparator2.Name = StringTable.GetString278();
            resources.ApplyResources(contextSeparator2, StringTable.GetString278());
            // 
            // contextItemOpenFolder
            // 
            contextItemOpenFolder.Name = StringTable.GetString279();
            resources.ApplyResources(contextItemOpenFolder, StringTable.GetString279());
            contextItemOpenFolder.Click += new EventHandler(contextItemOpenFolder_Click);
            // 
            // contextSeparator3
            // 
            contextSeparator3.Name = StringTable.GetString280();
            resources.ApplyResources(contextSeparator3, StringTable.GetString280());
            // 
            // contextItemProperties
            // 
            resources.ApplyResources(contextItemProperties, StringTable.GetString281());
            contextItemProperties.Name = StringTable.GetString281();
            contextItemProperties.Click += new EventHandler(contextItemProperties_Click);
            // 
            // toolStripMain
            // 
            toolStripMain.BackColor = SystemColors.Control;
            resources.ApplyResources(toolStripMain, StringTable.GetString282());
            toolStripMain.ImageScalingSize = new Size(32, 32);
            toolStripMain.Items.AddRange(new ToolStripItem[] {
                toolStripButtonStart,
                toolStripButtonPause,
                toolStripButtonResume,
                toolStripButtonStop,
                toolStripSeparator1,
                toolStripButtonSchedule,
                toolStripSeparator2,
                toolStripButtonRegister,
                toolStripButtonHelp,
                toolStripButtonExtra});
            toolStripMain.Name = StringTable.GetString282();
            // 
            // toolStripButtonStart
            // 
            resources.ApplyResources(toolStripButtonStart, StringTable.GetString283());
            toolStripButtonStart.Name = StringTable.GetString283();
            toolStripButtonStart.Click += new EventHandler(toolStripButtonStart_Click);
            // 
            // toolStripButtonPause
            // 
            resources.ApplyResources(toolStripButtonPause, StringTable.GetString284());
            toolStripButtonPause.Name = StringTable.GetString284();
            toolStripButtonPause.Click += new EventHandler(toolStripButtonPause_Click);
            // 
            // toolStripButtonResume
            // 
            resources.ApplyResources(toolStripButtonResume, StringTable.GetString285());
            toolStripButtonResume.Name = StringTable.GetString285();
            toolStripButtonResume.Click += new EventHandler(toolStripButtonResume_Click);
            // 
            // toolStripButtonStop
            // 
            resources.ApplyResources(toolStripButtonStop, StringTable.GetString286());
            toolStripButtonStop.Name = StringTable.GetString286();
            toolStripButtonStop.Click += new EventHandler(toolStripButtonStop_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = StringTable.GetString287();
            resources.ApplyResources(toolStripSeparator1, StringTable.GetString287());
            // 
            // toolStripButtonSchedule
            // 
            resources.ApplyResources(toolStripButtonSchedule, StringTable.GetString288());
            toolStripButtonSchedule.Name = StringTable.GetString288();
            toolStripButtonSchedule.Click += new EventHandler(toolStripButtonSchedule_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = StringTable.GetString289();
            resources.ApplyResources(toolStripSeparator2, StringTable.GetString289());
            // 
            // toolStripButtonRegister
            // 
            resources.ApplyResources(toolStripButtonRegister, StringTable.GetString290());
            toolStripButtonRegister.Name = StringTable.GetString290();
            toolStripButtonRegister.Click += new EventHandler(toolStripButtonRegister_Click);
            // 
            // toolStripButtonHelp
            // 
            resources.ApplyResources(toolStripButtonHelp, StringTable.GetString291());
            toolStripButtonHelp.Name = StringTable.GetString291();
            toolStripButtonHelp.Click += new EventHandler(toolStripButtonHelp_Click);
            // 
            // toolStripButtonExtra
            // 
            resources.ApplyResources(toolStripButtonExtra, StringTable.GetString292());
            toolStripButtonExtra.Name = StringTable.GetString292();
            toolStripButtonExtra.Click += new EventHandler(toolStripButtonExtra_Click);
            // 
            // menuStripMain
            // 
            menuStripMain.Items.AddRange(new ToolStripItem[] {
                menuItemFile,
                menuItemOptions,
                menuItemTools,
                menuItemRegister,
                menuItemHelp});
            resources.ApplyResources(menuStripMain, StringTable.GetString293());
            menuStripMain.Name = StringTable.GetString293();
            // 
            // menuItemFile
            // 
            menuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
                menuItemStart,
                menuItemPause,
                menuItemResume,
                menuItemStop,
                menuItemSeparator1,
                menuItemExit});
            menuItemFile.Name = StringTable.GetString294();
            resources.ApplyResources(menuItemFile, StringTable.GetString294());
            // 
            // menuItemStart
            // 
            resources.ApplyResources(menuItemStart, StringTable.GetString295());
            menuItemStart.Name = StringTable.GetString295();
            menuItemStart.Click += new EventHandler(menuItemStart_Click);
            // 
            // menuItemPause
            // 
            resources.ApplyResources(menuItemPause, StringTable.GetString296());
            menuItemPause.Name = StringTable.GetString296();
            menuItemPause.Click += new EventHandler(menuItemPause_Click);
            // 
            // menuItemResume
            // 
            resources.ApplyResources(menuItemResume, StringTable.GetString297());
            menuItemResume.Name = StringTable.GetString297();
            menuItemResume.Click += new EventHandler(menuItemResume_Click);
            // 
            // menuItemStop
            // 
            resources.ApplyResources(menuItemStop, StringTable.GetString298());
            menuItemStop.Name = StringTable.GetString298();
            menuItemStop.Click += new EventHandler(menuItemStop_Click);
            // 
            // menuItemSeparator1
            // 
            menuItemSeparator1.Name = StringTable.GetString299();
            resources.ApplyResources(menuItemSeparator1, StringTable.GetString299());
            // 
            // menuItemExit
            // 
            resources.ApplyResources(menuItemExit, StringTable.GetString300());
            menuItemExit.Name = StringTable.GetString300();
            menuItemExit.Click += new EventHandler(menuItemExit_Click);
            // 
            // menuItemOptions
            // 
            menuItemOptions.DropDownItems.AddRange(new ToolStripItem[] {
                menuItemSettings});
            menuItemOptions.Name = StringTable.GetString301();
            resources.ApplyResources(menuItemOptions, StringTable.GetString301());
            // 
            // menuItemSettings
            // 
            resources.ApplyResources(menuItemSettings, StringTable.GetString302());
            menuItemSettings.Name = StringTable.GetString302();
            menuItemSettings.Click += new EventHandler(menuItemSettings_Click);
            // 
            // menuItemTools
            // 
            menuItemTools.DropDownItems.AddRange(new ToolStripItem[] {
                menuItemCamera,
                menuItemSchedule,
                menuItemMoreTools});
            menuItemTools.Name = StringTable.GetString303();
            resources.ApplyResources(menuItemTools, StringTable.GetString303());
            // 
            // menuItemCamera
            // 
            resources.ApplyResources(menuItemCamera, StringTable.GetString304());
            menuItemCamera.Name = StringTable.GetString304();
            menuItemCamera.Click += new EventHandler(menuItemCamera_Click);
            // 
            // menuItemSchedule
            // 
            resources.ApplyResources(menuItemSchedule, StringTable.GetString305());
            menuItemSchedule.Name = StringTable.GetString305();
            menuItemSchedule.Click += new EventHandler(menuItemSchedule_Click);
            // 
            // menuItemMoreTools
            // 
            menuItemMoreTools.DropDownItems.AddRange(new ToolStripItem[] {
                menuItemTool10,
                menuItemTool11,
                menuToolsSeparator4,
                menuItemToolHome,
                menuToolsSeparator2,
                menuItemTool2,
                menuItemTool1,
                menuItemTool7,
                menuToolsSeparator3,
                menuItemTool6,
                menuItemTool8,
                menuItemTool9,
                menuToolsSeparator1,
                menuItemTool12,
                menuItemTool3,
                menuItemTool4,
                menuItemTool5,
                menuToolsSeparator5,
                menuItemTool13});
            resources.ApplyResources(menuItemMoreTools, StringTable.GetString306());
            menuItemMoreTools.Name = StringTable.GetString306();
            // 
            // menuItemTool10
            // 
            menuItemTool10.Name = StringTable.GetString307();
            resources.ApplyResources(menuItemTool10, StringTable.GetString307());
            menuItemTool10.Click += new EventHandler(menuItemTool10_Click);
            // 
            // menuItemTool11
            // 
            menuItemTool11.Name = StringTable.GetString308();
            resources.ApplyResources(menuItemTool11, StringTable.GetString308());
            menuItemTool11.Click += new EventHandler(menuItemTool11_Click);
            // 
            // menuToolsSeparator4
            // 
            menuToolsSeparator4.Name = StringTable.GetString309();
            resources.ApplyResources(menuToolsSeparator4, StringTable.GetString309());
            // 
            // menuItemToolHome
            // 
            menuItemToolHome.Name = StringTable.GetString310();
            resources.ApplyResources(menuItemToolHome, StringTable.GetString310());
            menuItemToolHome.Click += new EventHandler(menuItemToolHome_Click);
            // 
            // menuToolsSeparator2
            // 
            menuToolsSeparator2.Name = StringTable.GetString311();
            resources.ApplyResources(menuToolsSeparator2, StringTable.GetString311());
            // 
            // menuItemTool2
            // 
            menuItemTool2.Name = StringTable.GetString312();
            resources.ApplyResources(menuItemTool2, StringTable.GetString312());
            menuItemTool2.Click += new EventHandler(menuItemTool2_Click);
            // 
            // menuItemTool1
            // 
            menuItemTool1.Name = StringTable.GetString313();
            resources.ApplyResources(menuItemTool1, StringTable.GetString313());
            menuItemTool1.Click += new EventHandler(menuItemTool1_Click);
            // 
            // menuItemTool7
            // 
            menuItemTool7.Name = StringTable.GetString314();
            resources.ApplyResources(menuItemTool7, StringTable.GetString314());
            menuItemTool7.Click += new EventHandler(menuItemTool7_Click);
            // 
            // menuToolsSeparator3
            // 
            menuToolsSeparator3.Name = StringTable.GetString315();
            resources.ApplyResources(menuToolsSeparator3, StringTable.GetString315());
            // 
            // menuItemTool6
            // 
            menuItemTool6.Name = StringTable.GetString316();
            resources.ApplyResources(menuItemTool6, StringTable.GetString316());
            menuItemTool6.Click += new EventHandler(menuItemTool6_Click);
            // 
            // menuItemTool8
            // 
            menuItemTool8.Name = StringTable.GetString317();
            resources.ApplyResources(menuItemTool8, StringTable.GetString317());
            menuItemTool8.Click += new EventHandler(menuItemTool8_Click);
            // 
            // menuItemTool9
            // 
            menuItemTool9.Name = StringTable.GetString318();
            resources.ApplyResources(menuItemTool9, StringTable.GetString318());
            menuItemTool9.Click += new EventHandler(menuItemTool9_Click);
            // 
            // menuToolsSeparator1
            // 
            menuToolsSeparator1.Name = StringTable.GetString319();
            resources.ApplyResources(menuToolsSeparator1, StringTable.GetString319());
            // 
            // menuItemTool12
            // 
            menuItemTool12.Name = StringTable.GetString320();
            resources.ApplyResources(menuItemTool12, StringTable.GetString320());
            menuItemTool12.Click += new EventHandler(menuItemTool12_Click);
            // 
            // menuItemTool3
            // 
            menuItemTool3.Name = StringTable.GetString321();
            resources.ApplyResources(menuItemTool3, StringTable.GetString321());
            menuItemTool3.Click += new EventHandler(menuItemTool3_Click);
            // 
            // menuItemTool4
            // 
            menuItemTool4.Name = StringTable.GetString322();
            resources.ApplyResources(menuItemTool4, StringTable.GetString322());
            menuItemTool4.Click += new EventHandler(menuItemTool4_Click);
            // 
            // menuItemTool5
            // 
            menuItemTool5.Name = StringTable.GetString323();
            resources.ApplyResources(menuItemTool5, StringTable.GetString323());
            menuItemTool5.Click += new EventHandler(menuItemTool5_Click);
            // 
            // menuToolsSeparator5
            // 
            menuToolsSeparator5.Name = StringTable.GetString324();
            resources.ApplyResources(menuToolsSeparator5, StringTable.GetString324());
            // 
            // menuItemTool13
            // 
            menuItemTool13.Name = StringTable.GetString325();
            resources.ApplyResources(menuItemTool13, StringTable.GetString325());
            menuItemTool13.Click += new EventHandler(menuItemTool13_Click);
            // 
            // menuItemRegister
            // 
            menuItemRegister.DropDownItems.AddRange(new ToolStripItem[] {
                menuItemBuy,
                menuItemActivate});
            menuItemRegister.Name = StringTable.GetString326();
            resources.ApplyResources(menuItemRegister, StringTable.GetString326());
            // 
            // menuItemBuy
            // 
            resources.ApplyResources(menuItemBuy, StringTable.GetString327());
            menuItemBuy.Name = StringTable.GetString327();
            menuItemBuy.Click += new EventHandler(menuItemBuy_Click);
            // 
            // menuItemActivate
            // 
            resources.ApplyResources(menuItemActivate, StringTable.GetString328());
            menuItemActivate.Name = StringTable.GetString328();
            menuItemActivate.Click += new EventHandler(menuItemActivate_Click);
            // 
            // menuItemHelp
            // 
            menuItemHelp.DropDownItems.AddRange(new ToolStripItem[] {
                menuItemHelpTopics,
                menuItemHomePage,
                menuItemFeedback,
                menuItemAbout,
                menuItemRecordingActive});
            menuItemHelp.Name = StringTable.GetString329();
            resources.ApplyResources(menuItemHelp, StringTable.GetString329());
            // 
            // menuItemHelpTopics
            // 
            resources.ApplyResources(menuItemHelpTopics, StringTable.GetString330());
            menuItemHelpTopics.Name = StringTable.GetString330();
            menuItemHelpTopics.Click += new EventHandler(menuItemHelpTopics_Click);
            // 
            // menuItemHomePage
            // 
            resources.ApplyResources(menuItemHomePage, StringTable.GetString331());
            menuItemHomePage.Name = StringTable.GetString331();
            menuItemHomePage.Click += new EventHandler(menuItemHomePage_Click);
            // 
            // menuItemFeedback
            // 
            resources.ApplyResources(menuItemFeedback, StringTable.GetString332());
            menuItemFeedback.Name = StringTable.GetString332();
            menuItemFeedback.Click += new EventHandler(menuItemFeedback_Click);
            // 
            // menuItemAbout
            // 
            resources.ApplyResources(menuItemAbout, StringTable.GetString333());
            menuItemAbout.Name = StringTable.GetString333();
            menuItemAbout.Click += new EventHandler(menuItemAbout_Click);
            // 
            // menuItemRecordingActive
            // 
            resources.ApplyResources(menuItemRecordingActive, StringTable.GetString334());
            menuItemRecordingActive.Name = StringTable.GetString334();
            menuItemRecordingActive.Click += new EventHandler(menuItemRecordingActive_Click);
            // 
            // statusStripMain
            // 
            statusStripMain.ImageScalingSize = new Size(32, 32);
            statusStripMain.Items.AddRange(new ToolStripItem[] {
                statusLabelState,
                statusLabelInfo});
            resources.ApplyResources(statusStripMain, StringTable.GetString335());
            statusStripMain.Name = StringTable.GetString335();
            // 
            // statusLabelState
            // 
            statusLabelState.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(statusLabelState, StringTable.GetString336());
            statusLabelState.Name = StringTable.GetString336();
            // 
            // statusLabelInfo
            // 
            statusLabelInfo.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(statusLabelInfo, StringTable.GetString337());
            statusLabelInfo.Name = StringTable.GetString337();
            // 
            // imageListMain
            // 
            imageListMain.ColorDepth = ColorDepth.Depth32Bit;
            imageListMain.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString338());
            imageListMain.TransparentColor = Color.Transparent;
            imageListMain.Images.SetKeyName(0, StringTable.GetString267());
            imageListMain.Images.SetKeyName(1, StringTable.GetString339());
            imageListMain.Images.SetKeyName(2, StringTable.GetString340());
            imageListMain.Images.SetKeyName(3, StringTable.GetString268());
            imageListMain.Images.SetKeyName(4, StringTable.GetString341());
            imageListMain.Images.SetKeyName(5, StringTable.GetString342());
            imageListMain.Images.SetKeyName(6, StringTable.GetString343());
            imageListMain.Images.SetKeyName(7, StringTable.GetString344());
            imageListMain.Images.SetKeyName(8, StringTable.GetString345());
            // 
            // timerElapsed
            // 
            timerElapsed.Interval = 1000;
            timerElapsed.Tick += new EventHandler(timerElapsed_Tick);
            // 
            // timerSchedule
            // 
            timerSchedule.Enabled = true;
            timerSchedule.Interval = 500;
            timerSchedule.Tick += new EventHandler(timerSchedule_Tick);
            // 
            // timerScheduleStop
            // 
            timerScheduleStop.Interval = 500;
            timerScheduleStop.Tick += new EventHandler(timerScheduleStop_Tick);
            // 
            // notifyIcon
            // 
            notifyIcon.ContextMenuStrip = contextMenuTray;
            resources.ApplyResources(notifyIcon, StringTable.GetString346());
            notifyIcon.MouseDoubleClick += new MouseEventHandler(notifyIcon_MouseDoubleClick);
            // 
            // contextMenuTray
            // 
            contextMenuTray.ImageScalingSize = new Size(32, 32);
            contextMenuTray.Items.AddRange(new ToolStripItem[] {
                trayItemShow,
                traySeparator,
                trayItemExit});
            contextMenuTray.Name = StringTable.GetString347();
            resources.ApplyResources(contextMenuTray, StringTable.GetString347());
            // 
            // trayItemShow
            // 
            trayItemShow.Name = StringTable.GetString348();
            resources.ApplyResources(trayItemShow, StringTable.GetString348());
            trayItemShow.Click += new EventHandler(trayItemShow_Click);
            // 
            // traySeparator
            // 
            traySeparator.Name = StringTable.GetString349();
            resources.ApplyResources(traySeparator, StringTable.GetString349());
            // 
            // trayItemExit
            // 
            trayItemExit.Name = StringTable.GetString350();
            resources.ApplyResources(trayItemExit, StringTable.GetString350());
            trayItemExit.Click += new EventHandler(trayItemExit_Click);
            // 
            // groupBoxPreview
            // 
            resources.ApplyResources(groupBoxPreview, StringTable.GetString351());
            groupBoxPreview.Controls.Add(checkBoxPreview);
            groupBoxPreview.Controls.Add(pictureBoxPreview);
            groupBoxPreview.Name = StringTable.GetString351();
            groupBoxPreview.TabStop = false;
            groupBoxPreview.Enter += new EventHandler(groupBoxPreview_Enter);
            // 
            // checkBoxPreview
            // 
            resources.ApplyResources(checkBoxPreview, StringTable.GetString352());
            checkBoxPreview.Checked = true;
            checkBoxPreview.CheckState = CheckState.Checked;
            checkBoxPreview.Name = StringTable.GetString352();
            checkBoxPreview.UseVisualStyleBackColor = true;
            checkBoxPreview.CheckedChanged += new EventHandler(checkBoxPreview_CheckedChanged);
            // 
            // pictureBoxPreview
            // 
            resources.ApplyResources(pictureBoxPreview, StringTable.GetString353());
            pictureBoxPreview.BackColor = SystemColors.Desktop;
            pictureBoxPreview.Name = StringTable.GetString353();
            pictureBoxPreview.TabStop = false;
            pictureBoxPreview.Click += new EventHandler(pictureBoxPreview_Click);
            // 
            // timerPreview
            // 
            timerPreview.Interval = 200;
            timerPreview.Tick += new EventHandler(timerPreview_Tick);
            // 
            // imageListExtra1
            // 
            imageListExtra1.ColorDepth = ColorDepth.Depth32Bit;
            imageListExtra1.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString354());
            imageListExtra1.TransparentColor = Color.Transparent;
            imageListExtra1.Images.SetKeyName(0, StringTable.GetString355());
            // 
            // imageListExtra2
            // 
            imageListExtra2.ColorDepth = ColorDepth.Depth32Bit;
            imageListExtra2.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString356());
            imageListExtra2.TransparentColor = Color.Transparent;
            imageListExtra2.Images.SetKeyName(0, StringTable.GetString357());
            // 
            // imageListExtra3
            // 
            imageListExtra3.ColorDepth = ColorDepth.Depth32Bit;
            imageListExtra3.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString358());
            imageListExtra3.TransparentColor = Color.Transparent;
            imageListExtra3.Images.SetKeyName(0, StringTable.GetString359());
            // 
            // imageListExtra4
            // 
            imageListExtra4.ColorDepth = ColorDepth.Depth32Bit;
            imageListExtra4.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString360());
            imageListExtra4.TransparentColor = Color.Transparent;
            imageListExtra4.Images.SetKeyName(0, StringTable.GetString361());
            imageListExtra4.Images.SetKeyName(1, StringTable.GetString362());
            imageListExtra4.Images.SetKeyName(2, StringTable.GetString363());
            imageListExtra4.Images.SetKeyName(3, StringTable.GetString364());
            imageListExtra4.Images.SetKeyName(4, StringTable.GetString365());
            imageListExtra4.Images.SetKeyName(5, StringTable.GetString366());
            imageListExtra4.Images.SetKeyName(6, StringTable.GetString367());
            imageListExtra4.Images.SetKeyName(7, StringTable.GetString368());
            imageListExtra4.Images.SetKeyName(8, StringTable.GetString369());
            // 
            // imageListExtra5
            // 
            imageListExtra5.ColorDepth = ColorDepth.Depth32Bit;
            imageListExtra5.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString370());
            imageListExtra5.TransparentColor = Color.Transparent;
            imageListExtra5.Images.SetKeyName(0, StringTable.GetString371());
            imageListExtra5.Images.SetKeyName(1, StringTable.GetString372());
            imageListExtra5.Images.SetKeyName(2, StringTable.GetString373());
            imageListExtra5.Images.SetKeyName(3, StringTable.GetString374());
            imageListExtra5.Images.SetKeyName(4, StringTable.GetString375());
            imageListExtra5.Images.SetKeyName(5, StringTable.GetString376());
            imageListExtra5.Images.SetKeyName(6, StringTable.GetString377());
            imageListExtra5.Images.SetKeyName(7, StringTable.GetString378());
            imageListExtra5.Images.SetKeyName(8, StringTable.GetString379());
            // 
            // timerHighlight
            // 
            timerHighlight.Interval = 200;
            timerHighlight.Tick += new EventHandler(timerHighlight_Tick);
            // 
            // timerCountdown
            // 
            timerCountdown.Interval = 50;
            timerCountdown.Tick += new EventHandler(timerCountdown_Tick);
            // 
            // timerStopNotice
            // 
            timerStopNotice.Interval = 50;
            timerStopNotice.Tick += new EventHandler(timerStopNotice_Tick);
            // 
            // imageListToolbar16
            // 
            imageListToolbar16.ColorDepth = ColorDepth.Depth32Bit;
            imageListToolbar16.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString380());
            imageListToolbar16.TransparentColor = Color.Transparent;
            imageListToolbar16.Images.SetKeyName(0, StringTable.GetString381());
            imageListToolbar16.Images.SetKeyName(1, StringTable.GetString382());
            imageListToolbar16.Images.SetKeyName(2, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(3, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(4, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(5, StringTable.GetString384());
            imageListToolbar16.Images.SetKeyName(6, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(7, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(8, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(9, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(10, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(11, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(12, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(13, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(14, StringTable.GetString383());
            imageListToolbar16.Images.SetKeyName(15, StringTable.GetString385());
            // 
            // imageListToolbar24
            // 
            imageListToolbar24.ColorDepth = ColorDepth.Depth32Bit;
            imageListToolbar24.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString386());
            imageListToolbar24.TransparentColor = Color.Transparent;
            imageListToolbar24.Images.SetKeyName(0, StringTable.GetString387());
            imageListToolbar24.Images.SetKeyName(1, StringTable.GetString388());
            imageListToolbar24.Images.SetKeyName(2, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(3, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(4, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(5, StringTable.GetString390());
            imageListToolbar24.Images.SetKeyName(6, StringTable.GetString391());
            imageListToolbar24.Images.SetKeyName(7, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(8, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(9, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(10, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(11, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(12, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(13, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(14, StringTable.GetString389());
            imageListToolbar24.Images.SetKeyName(15, StringTable.GetString392());
            // 
            // imageListToolbar32
            // 
            imageListToolbar32.ColorDepth = ColorDepth.Depth32Bit;
            imageListToolbar32.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString393());
            imageListToolbar32.TransparentColor = Color.Transparent;
            imageListToolbar32.Images.SetKeyName(0, StringTable.GetString394());
            imageListToolbar32.Images.SetKeyName(1, StringTable.GetString395());
            imageListToolbar32.Images.SetKeyName(2, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(3, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(4, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(5, StringTable.GetString397());
            imageListToolbar32.Images.SetKeyName(6, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(7, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(8, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(9, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(10, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(11, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(12, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(13, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(14, StringTable.GetString396());
            imageListToolbar32.Images.SetKeyName(15, StringTable.GetString398());
            // 
            // imageListFileMenu16
            // 
            imageListFileMenu16.ColorDepth = ColorDepth.Depth32Bit;
            imageListFileMenu16.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString399());
            imageListFileMenu16.TransparentColor = Color.Transparent;
            imageListFileMenu16.Images.SetKeyName(0, StringTable.GetString400());
            imageListFileMenu16.Images.SetKeyName(1, StringTable.GetString401());
            imageListFileMenu16.Images.SetKeyName(2, StringTable.GetString402());
            imageListFileMenu16.Images.SetKeyName(3, StringTable.GetString403());
            imageListFileMenu16.Images.SetKeyName(4, StringTable.GetString404());
            imageListFileMenu16.Images.SetKeyName(5, StringTable.GetString405());
            imageListFileMenu16.Images.SetKeyName(6, StringTable.GetString406());
            imageListFileMenu16.Images.SetKeyName(7, StringTable.GetString407());
            // 
            // imageListFileMenu24
            // 
            imageListFileMenu24.ColorDepth = ColorDepth.Depth32Bit;
            imageListFileMenu24.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString408());
            imageListFileMenu24.TransparentColor = Color.Transparent;
            imageListFileMenu24.Images.SetKeyName(0, StringTable.GetString409());
            imageListFileMenu24.Images.SetKeyName(1, StringTable.GetString410());
            imageListFileMenu24.Images.SetKeyName(2, StringTable.GetString411());
            imageListFileMenu24.Images.SetKeyName(3, StringTable.GetString412());
            imageListFileMenu24.Images.SetKeyName(4, StringTable.GetString413());
            imageListFileMenu24.Images.SetKeyName(5, StringTable.GetString414());
            imageListFileMenu24.Images.SetKeyName(6, StringTable.GetString415());
            imageListFileMenu24.Images.SetKeyName(7, StringTable.GetString416());
            // 
            // imageListFileMenu32
            // 
            imageListFileMenu32.ColorDepth = ColorDepth.Depth32Bit;
            imageListFileMenu32.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString417());
            imageListFileMenu32.TransparentColor = Color.Transparent;
            imageListFileMenu32.Images.SetKeyName(0, StringTable.GetString267());
            imageListFileMenu32.Images.SetKeyName(1, StringTable.GetString339());
            imageListFileMenu32.Images.SetKeyName(2, StringTable.GetString340());
            imageListFileMenu32.Images.SetKeyName(3, StringTable.GetString268());
            imageListFileMenu32.Images.SetKeyName(4, StringTable.GetString418());
            imageListFileMenu32.Images.SetKeyName(5, StringTable.GetString419());
            imageListFileMenu32.Images.SetKeyName(6, StringTable.GetString420());
            imageListFileMenu32.Images.SetKeyName(7, StringTable.GetString421());
            // 
            // imageListMenu32
            // 
            imageListMenu32.ColorDepth = ColorDepth.Depth32Bit;
            imageListMenu32.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString422());
            imageListMenu32.TransparentColor = Color.Transparent;
            imageListMenu32.Images.SetKeyName(0, StringTable.GetString423());
            imageListMenu32.Images.SetKeyName(1, StringTable.GetString342());
            imageListMenu32.Images.SetKeyName(2, StringTable.GetString343());
            imageListMenu32.Images.SetKeyName(3, StringTable.GetString424());
            imageListMenu32.Images.SetKeyName(4, StringTable.GetString345());
            imageListMenu32.Images.SetKeyName(5, StringTable.GetString425());
            imageListMenu32.Images.SetKeyName(6, StringTable.GetString426());
            // 
            // imageListMenu24
            // 
            imageListMenu24.ColorDepth = ColorDepth.Depth32Bit;
            imageListMenu24.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString427());
            imageListMenu24.TransparentColor = Color.Transparent;
            imageListMenu24.Images.SetKeyName(0, StringTable.GetString428());
            imageListMenu24.Images.SetKeyName(1, StringTable.GetString429());
            imageListMenu24.Images.SetKeyName(2, StringTable.GetString430());
            imageListMenu24.Images.SetKeyName(3, StringTable.GetString431());
            imageListMenu24.Images.SetKeyName(4, StringTable.GetString432());
            imageListMenu24.Images.SetKeyName(5, StringTable.GetString433());
            imageListMenu24.Images.SetKeyName(6, StringTable.GetString434());
            // 
            // imageListMenu16
            // 
            imageListMenu16.ColorDepth = ColorDepth.Depth32Bit;
            imageListMenu16.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString435());
            imageListMenu16.TransparentColor = Color.Transparent;
            imageListMenu16.Images.SetKeyName(0, StringTable.GetString436());
            imageListMenu16.Images.SetKeyName(1, StringTable.GetString437());
            imageListMenu16.Images.SetKeyName(2, StringTable.GetString438());
            imageListMenu16.Images.SetKeyName(3, StringTable.GetString439());
            imageListMenu16.Images.SetKeyName(4, StringTable.GetString440());
            imageListMenu16.Images.SetKeyName(5, StringTable.GetString441());
            imageListMenu16.Images.SetKeyName(6, StringTable.GetString442());
            // 
            // imageListContext16
            // 
            imageListContext16.ColorDepth = ColorDepth.Depth32Bit;
            imageListContext16.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString443());
            imageListContext16.TransparentColor = Color.Transparent;
            imageListContext16.Images.SetKeyName(0, StringTable.GetString444());
            imageListContext16.Images.SetKeyName(1, StringTable.GetString445());
            imageListContext16.Images.SetKeyName(2, StringTable.GetString446());
            imageListContext16.Images.SetKeyName(3, StringTable.GetString447());
            imageListContext16.Images.SetKeyName(4, StringTable.GetString448());
            // 
            // imageListContext24
            // 
            imageListContext24.ColorDepth = ColorDepth.Depth32Bit;
            imageListContext24.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString449());
            imageListContext24.TransparentColor = Color.Transparent;
            imageListContext24.Images.SetKeyName(0, StringTable.GetString450());
            imageListContext24.Images.SetKeyName(1, StringTable.GetString451());
            imageListContext24.Images.SetKeyName(2, StringTable.GetString452());
            imageListContext24.Images.SetKeyName(3, StringTable.GetString453());
            imageListContext24.Images.SetKeyName(4, StringTable.GetString454());
            // 
            // imageListContext32
            // 
            imageListContext32.ColorDepth = ColorDepth.Depth32Bit;
            imageListContext32.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString455());
            imageListContext32.TransparentColor = Color.Transparent;
            imageListContext32.Images.SetKeyName(0, StringTable.GetString456());
            imageListContext32.Images.SetKeyName(1, StringTable.GetString457());
            imageListContext32.Images.SetKeyName(2, StringTable.GetString458());
            imageListContext32.Images.SetKeyName(3, StringTable.GetString459());
            imageListContext32.Images.SetKeyName(4, StringTable.GetString460());
            // 
            // FormMain
            // 
            AcceptButton = buttonStartStop;
            resources.ApplyResources(this, StringTable.GetString15());
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBoxPreview);
            Controls.Add(statusStripMain);
            Controls.Add(toolStripMain);
            Controls.Add(menuStripMain);
            Controls.Add(listViewRecords);
            Controls.Add(buttonStartStop);
            Controls.Add(groupBoxAudio);
            Controls.Add(groupBoxSource);
            MainMenuStrip = menuStripMain;
            Name = StringTable.GetString461();
            FormClosing += new FormClosingEventHandler(FormMain_FormClosing);
            FormClosed += new FormClosedEventHandler(FormMain_FormClosed);
            Load += new EventHandler(FormMain_Load);
            DpiChanged += new DpiChangedEventHandler(FormMain_DpiChanged);
            SizeChanged += new EventHandler(FormMain_SizeChanged);
            Paint += new PaintEventHandler(FormMain_Paint);
            groupBoxSource.ResumeLayout(false);
            groupBoxSource.PerformLayout();
            panelRegion.ResumeLayout(false);
            panelRegion.PerformLayout();
            panelWindow.ResumeLayout(false);
            panelWindow.PerformLayout();
            groupBoxAudio.ResumeLayout(false);
            groupBoxAudio.PerformLayout();
            contextMenuRecords.ResumeLayout(false);
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            menuStripMain.ResumeLayout(false);
            menuStripMain.PerformLayout();
            statusStripMain.ResumeLayout(false);
            statusStripMain.PerformLayout();
            contextMenuTray.ResumeLayout(false);
            groupBoxPreview.ResumeLayout(false);
            groupBoxPreview.PerformLayout();
            ((ISupportInitialize)pictureBoxPreview).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
