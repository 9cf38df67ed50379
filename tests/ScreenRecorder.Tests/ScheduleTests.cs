using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bootstrap;
using Xunit;

namespace ScreenRecorder.Tests
{
    public class ScheduleTests
    {
        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        private static List<Profile> StoredProfiles()
        {
            Database database = new Database();
            Assert.Equal(0, database.OpenConnection());
            return database.LoadProfiles();
        }

        private static Profile NewProfile(int id, DateTime start, DateTime stop)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return new Profile() { TaskId = id, Source = EncodeFlags.FullScreen, OutputFolder = folder + Path.DirectorySeparatorChar, FrameRate = 10, StartTime = start, StopTime = stop };
        }

        [Fact]
        public void ManagerKeepsAddedEditedAndDeletedProfiles()
        {
            RecordsTests.UseNewAppData();
            using (FormScheduleManager manager = new FormScheduleManager())
            {
                DateTime start = new DateTime(2030, 1, 2, 3, 4, 5);
                ((DateTimePicker)RecordsTests.Field(manager, "dateTimeStart")).Value = start;
                ((ComboBox)RecordsTests.Field(manager, "comboBoxSource")).SelectedIndex = 2;
                ((TextBox)RecordsTests.Field(manager, "textBoxFolder")).Text = "/tmp/rec/";
                RecordsTests.Click(manager, "buttonAdd_Click");
                Profile stored = Assert.Single(StoredProfiles());
                Assert.Equal(start, stored.StartTime);
                Assert.Equal(EncodeFlags.Region, stored.Source);
                Assert.Equal("/tmp/rec/", stored.OutputFolder);

                ((ListBox)RecordsTests.Field(manager, "listBoxProfiles")).SelectedIndex = 0;
                ((NumericUpDown)RecordsTests.Field(manager, "numericFrameRate")).Value = 7;
                RecordsTests.Click(manager, "buttonEdit_Click");
                stored = Assert.Single(StoredProfiles());
                Assert.Equal(7, stored.FrameRate);
                Assert.Equal(start, stored.StartTime);

                ((ListBox)RecordsTests.Field(manager, "listBoxProfiles")).SelectedIndex = 0;
                RecordsTests.Click(manager, "buttonDelete_Click");
                Assert.Empty(StoredProfiles());
            }
        }

        [Fact]
        public void ProfileNotYetDueDoesNotStart()
        {
            RecordsTests.UseNewAppData();
            using (FormMain form = new FormMain())
            {
                SetField(form, "m_st", new List<Profile>() { NewProfile(3, DateTime.Now.AddMinutes(1), DateTime.Now.AddMinutes(2)) });
                RecordsTests.Click(form, "timerSchedule_Tick");
                Assert.Equal(0d, RecordsTests.Field(form, "m_pst"));
                Assert.Equal(CaptureFlags.Stopped, RecordsTests.Field(form, "m_WorkingStatus"));
            }
        }

        [Fact]
        public void DueProfileRecordsOnceUntilItsEnd()
        {
            RecordsTests.UseNewAppData();
            using (FormMain form = new FormMain())
            {
                // As on start: record-audio goes off when the engine lists no audio device.
                RecordsTests.Call(form, "LoadAudioDevices");
                Profile profile = NewProfile(3, DateTime.Now.AddSeconds(-1), DateTime.Now.AddMinutes(1));
                SetField(form, "m_st", new List<Profile>() { profile });
                RecordsTests.Click(form, "timerSchedule_Tick");
                Assert.Equal(3d, RecordsTests.Field(form, "m_pst"));
                Assert.Equal(CaptureFlags.Recording, RecordsTests.Field(form, "m_WorkingStatus"));
                Assert.True(((Timer)RecordsTests.Field(form, "timerScheduleStop")).Enabled);
                Assert.False(((Timer)RecordsTests.Field(form, "timerSchedule")).Enabled);

                RecordsTests.Click(form, "timerScheduleStop_Tick");
                Assert.Equal(CaptureFlags.Recording, RecordsTests.Field(form, "m_WorkingStatus"));
                profile.StopTime = DateTime.Now;
                RecordsTests.Click(form, "timerScheduleStop_Tick");
                Assert.Equal(CaptureFlags.Stopped, RecordsTests.Field(form, "m_WorkingStatus"));
                Assert.False(((Timer)RecordsTests.Field(form, "timerScheduleStop")).Enabled);
                Assert.True(((Timer)RecordsTests.Field(form, "timerSchedule")).Enabled);
                string file = Assert.Single(Directory.GetFiles(profile.OutputFolder));
                Assert.Equal(file, ((ListView)RecordsTests.Field(form, "listViewRecords")).Items[0].SubItems[1].Text);

                profile.StopTime = DateTime.Now.AddMinutes(1);
                RecordsTests.Click(form, "timerSchedule_Tick");
                Assert.Equal(CaptureFlags.Stopped, RecordsTests.Field(form, "m_WorkingStatus"));
            }
        }
    }
}
