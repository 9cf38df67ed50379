using System;
using App.Resources2;
using Bootstrap;
namespace ScreenRecorder
{
    public partial class FormMain
    {
        /// <summary>
        /// Every 500 ms while nothing records: starts the first profile whose start time has come
        /// and whose stop time has not, unless its id is m_ScheduledTaskId, the task that already
        /// ran. StartScheduledRecording then hands over to timerScheduleStop.
        /// </summary>
        private void timerSchedule_Tick(object sender, EventArgs e)
        {
            if (m_Profiles == null || m_WorkingStatus != CaptureFlags.Stopped)
            {
                return;
            }
            DateTime now = DateTime.Now;
            foreach (Profile profile in m_Profiles)
            {
                if (profile.TaskId != m_ScheduledTaskId && profile.StartTime <= now && now < profile.StopTime)
                {
                    // As in GetOutputFolder, a folder typed without the separator gets it, so the
                    // file goes inside the folder.
                    string folder = profile.OutputFolder;
                    if (!folder.EndsWith(StringTable.GetString56()))
                    {
                        folder += StringTable.GetString56();
                    }
                    StartScheduledRecording(profile.Source, folder, profile.FrameRate, profile.TaskId);
                    return;
                }
            }
        }

        /// <summary>
        /// Every 500 ms while a scheduled recording runs: once the stop time of task
        /// m_ScheduledTaskId has come, or the task is gone or the recording was stopped by hand,
        /// stops it and hands back to timerSchedule. m_ScheduledTaskId keeps the id, so the task
        /// does not start again.
        /// </summary>
        private void timerScheduleStop_Tick(object sender, EventArgs e)
        {
            Profile running = null;
            if (m_Profiles != null)
            {
                running = m_Profiles.Find(profile => profile.TaskId == m_ScheduledTaskId);
            }
            if (running != null && DateTime.Now < running.StopTime && m_WorkingStatus != CaptureFlags.Stopped)
            {
                return;
            }
            // The timer is switched off first: an error box from StopRecord runs its own message
            // loop, in which further ticks would try to stop again.
            timerScheduleStop.Enabled = false;
            StopRecord();
            timerSchedule.Enabled = true;
        }
    }
}
