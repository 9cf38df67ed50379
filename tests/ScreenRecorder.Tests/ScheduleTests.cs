/*
 * Checks scheduled recording. The schedule manager form must store added, edited and deleted
 * profiles in the database. FormMain's timerSchedule starts a due profile and hands over to
 * timerScheduleStop, which ends the recording at the profile's stop time and hands back. Stored
 * profiles are read through a new Database each time, so the asserts see what was saved rather
 * than the form's own list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Bootstrap;
using Xunit;

namespace ScreenRecorder.Tests
{
    public class ScheduleTests
    {
        private static List<Profile> StoredProfiles()
        {
            Database database = new Database();
            // The assert requires OpenConnection to return 0 before any profiles are loaded.
            Assert.Equal(0, database.OpenConnection());
            return database.LoadProfiles();
        }

        private static Profile NewProfile(int id, DateTime start, DateTime stop)
        {
            // Makes a new folder under the temp path, named by a GUID written without hyphens, so
            // each profile's recording lands alone and can be counted.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Typed without the separator at its end, as the manager allows.
            return new Profile() { TaskId = id, Source = EncodeFlags.FullScreen, OutputFolder = folder, FrameRate = 10, StartTime = start, StopTime = stop };
        }

        [Fact]
        public void ManagerKeepsAddedEditedAndDeletedProfiles()
        {
            TestSetup.UseNewAppData();
            using (FormScheduleManager manager = new FormScheduleManager())
            {
                DateTime start = new DateTime(2030, 1, 2, 3, 4, 5);
                TestSetup.Field<DateTimePicker>(manager, "dateTimeStart").Value = start;
                // Source index 2 is stored as EncodeFlags.Region, and the folder is kept exactly
                // as typed, trailing slash included.
                TestSetup.Field<ComboBox>(manager, "comboBoxSource").SelectedIndex = 2;
                TestSetup.Field<TextBox>(manager, "textBoxFolder").Text = "/tmp/rec/";
                TestSetup.Click(manager, "buttonAdd_Click");
                Profile stored = Assert.Single(StoredProfiles());
                Assert.Equal(start, stored.StartTime);
                Assert.Equal(EncodeFlags.Region, stored.Source);
                Assert.Equal("/tmp/rec/", stored.OutputFolder);

                TestSetup.Field<ListBox>(manager, "listBoxProfiles").SelectedIndex = 0;
                TestSetup.Field<NumericUpDown>(manager, "numericFrameRate").Value = 7;
                // Editing the selected profile changes its frame rate in place, keeping a single
                // stored profile and the original start time.
                TestSetup.Click(manager, "buttonEdit_Click");
                stored = Assert.Single(StoredProfiles());
                Assert.Equal(7, stored.FrameRate);
                Assert.Equal(start, stored.StartTime);

                TestSetup.Field<ListBox>(manager, "listBoxProfiles").SelectedIndex = 0;
                TestSetup.Click(manager, "buttonDelete_Click");
                Assert.Empty(StoredProfiles());
            }
        }

        [Fact]
        public void ProfileNotYetDueDoesNotStart()
        {
            TestSetup.UseNewAppData();
            using (FormMain form = new FormMain())
            {
                // A profile starting in one minute is not yet due, so the tick leaves the
                // scheduled id at 0 and capture stopped.
                TestSetup.SetField(form, "m_Profiles", new List<Profile>() { NewProfile(3, DateTime.Now.AddMinutes(1), DateTime.Now.AddMinutes(2)) });
                TestSetup.Click(form, "timerSchedule_Tick");
                Assert.Equal(0d, TestSetup.Field<double>(form, "m_ScheduledTaskId"));
                Assert.Equal(CaptureFlags.Stopped, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            }
        }

        [Fact]
        public void DueProfileRecordsOnceUntilItsEnd()
        {
            TestSetup.UseNewAppData();
            using (FormMain form = new FormMain())
            {
                // As on start: record-audio goes off when the engine lists no audio device.
                TestSetup.Call(form, "LoadAudioDevices");
                // The profile started a second ago and ends in a minute, so it is due on the first
                // tick. That tick records task 3 and swaps the start timer for the stop timer.
                Profile profile = NewProfile(3, DateTime.Now.AddSeconds(-1), DateTime.Now.AddMinutes(1));
                TestSetup.SetField(form, "m_Profiles", new List<Profile>() { profile });
                TestSetup.Click(form, "timerSchedule_Tick");
                Assert.Equal(3d, TestSetup.Field<double>(form, "m_ScheduledTaskId"));
                Assert.Equal(CaptureFlags.Recording, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
                Assert.True(TestSetup.Field<Timer>(form, "timerScheduleStop").Enabled);
                Assert.False(TestSetup.Field<Timer>(form, "timerSchedule").Enabled);

                // While the stop time is still ahead, the stop tick keeps recording. Moving the
                // stop time to now makes the next tick stop, swap the timers back and leave one
                // file, whose name ends the text of the first record row's second column.
                TestSetup.Click(form, "timerScheduleStop_Tick");
                Assert.Equal(CaptureFlags.Recording, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
                profile.StopTime = DateTime.Now;
                TestSetup.Click(form, "timerScheduleStop_Tick");
                Assert.Equal(CaptureFlags.Stopped, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
                Assert.False(TestSetup.Field<Timer>(form, "timerScheduleStop").Enabled);
                Assert.True(TestSetup.Field<Timer>(form, "timerSchedule").Enabled);
                string file = Assert.Single(Directory.GetFiles(profile.OutputFolder));
                Assert.EndsWith(Path.GetFileName(file), TestSetup.Field<ListView>(form, "listViewRecords").Items[0].SubItems[1].Text);

                // The start time is still past and the stop time is ahead again, yet the tick does
                // not start a second recording.
                profile.StopTime = DateTime.Now.AddMinutes(1);
                TestSetup.Click(form, "timerSchedule_Tick");
                Assert.Equal(CaptureFlags.Stopped, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            }
        }
    }
}
