using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Bootstrap;
using Xunit;

namespace ScreenRecorder.Tests
{
    /// <summary>
    /// Recording through FormMain and the engine stand-in, full screen, into a temporary folder.
    /// </summary>
    public class RecordingTests
    {
        /// <summary>
        /// A main window with its audio list loaded as on start, which switches record-audio off
        /// when the engine lists no audio device.
        /// </summary>
        private static FormMain NewForm()
        {
            FormMain form = new FormMain();
            TestSetup.Call(form, "LoadAudioDevices");
            return form;
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Removes the newest record from the store, and the folder it was written to.
        /// </summary>
        private static void RemoveNewestRecord(FormMain form, string folder)
        {
            ListViewItem newest = TestSetup.Field<ListView>(form, "listViewRecords").Items[0];
            TaskStore store = new TaskStore();
            store.Open();
            store.Remove(newest.Text, newest.SubItems[1].Text);
            store.Close();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Start, pause, resume and stop leave one motion-JPEG file of screen-sized frames, about
        /// as many as the recorded seconds times the frame rate, at the top of the record list.
        /// </summary>
        [Fact]
        public void RecordPauseResumeStopWritesTheScreenAtTheFrameRate()
        {
            string folder = NewFolder();
            using FormMain form = NewForm();
            Assert.Equal(0, TestSetup.Call(form, "StartRecording", EncodeFlags.FullScreen, folder, 10));
            Assert.Equal(CaptureFlags.Recording, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            Thread.Sleep(1000);
            Assert.Equal(0, TestSetup.Call(form, "PauseRecord"));
            Assert.Equal(CaptureFlags.Paused, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            Thread.Sleep(1000);
            Assert.Equal(0, TestSetup.Call(form, "ResumeRecord"));
            Thread.Sleep(1000);
            Assert.Equal(0, TestSetup.Call(form, "StopRecord"));
            Assert.Equal(CaptureFlags.Stopped, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            Assert.Equal(IntPtr.Zero, TestSetup.Field<IntPtr>(form, "m_RecorderHandle"));

            string file = Assert.Single(Directory.GetFiles(folder));
            byte[] data = File.ReadAllBytes(file);
            int frames = 0;
            for (int i = 0; i + 2 < data.Length; i++)
            {
                if (data[i] == 0xFF && data[i + 1] == 0xD8 && data[i + 2] == 0xFF)
                {
                    frames++;
                }
            }
            // Two recorded seconds at 10 frames per second; the paused second adds none.
            Assert.InRange(frames, 16, 28);
            using (Image first = Image.FromStream(new MemoryStream(data)))
            {
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, first.Size);
            }
            ListView records = TestSetup.Field<ListView>(form, "listViewRecords");
            Assert.Equal(file, records.Items[0].SubItems[1].Text);
            RemoveNewestRecord(form, folder);
        }

        /// <summary>
        /// A region reaching past the screen's corner is previewed, and recorded in frames of its
        /// own size, the part off the screen black.
        /// </summary>
        [Fact]
        public void RegionPastTheScreenEdgeIsPreviewedAndRecordedAtItsSize()
        {
            string folder = NewFolder();
            using FormMain form = NewForm();
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            TestSetup.Field<ComboBox>(form, "comboBoxSource").SelectedIndex = 2;
            TestSetup.Field<NumberBox>(form, "numberBoxX").Text = (screen.Right - 80).ToString();
            TestSetup.Field<NumberBox>(form, "numberBoxY").Text = (screen.Bottom - 100).ToString();
            TestSetup.Field<NumberBox>(form, "numberBoxWidth").Text = "320";
            TestSetup.Field<NumberBox>(form, "numberBoxHeight").Text = "240";
            TestSetup.Call(form, "UpdatePreview");
            Assert.NotNull(TestSetup.Field<PictureBox>(form, "pictureBoxPreview").Image);

            Assert.Equal(0, TestSetup.Call(form, "StartRecording", EncodeFlags.Region, folder, 10));
            Thread.Sleep(500);
            Assert.Equal(0, TestSetup.Call(form, "StopRecord"));
            string file = Assert.Single(Directory.GetFiles(folder));
            using (Image first = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
            {
                Assert.Equal(new Size(320, 240), first.Size);
            }
            RemoveNewestRecord(form, folder);
        }

        /// <summary>
        /// A stop that the engine refuses (a handle it does not know) is shown and returned, and
        /// leaves the handle and the status as they were, so Stop can be tried again.
        /// </summary>
        [Fact]
        public void FailedEngineStopKeepsTheRecordingState()
        {
            using FormMain form = NewForm();
            IntPtr unknown = new IntPtr(int.MaxValue);
            TestSetup.SetField(form, "m_WorkingStatus", CaptureFlags.Recording);
            TestSetup.SetField(form, "m_RecorderHandle", unknown);
            int result = 0;
            TestSetup.CloseModals(() => result = (int)TestSetup.Call(form, "StopRecord"));
            Assert.True(result < 0);
            Assert.Equal(CaptureFlags.Recording, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            Assert.Equal(unknown, TestSetup.Field<IntPtr>(form, "m_RecorderHandle"));
        }

        /// <summary>
        /// A folder that cannot hold the file gives the engine's negative code and nothing starts.
        /// </summary>
        [Fact]
        public void UnwritableFolderGivesNegativeCodeAndStaysStopped()
        {
            string notAFolder = Path.GetTempFileName();
            using FormMain form = NewForm();
            int result = (int)TestSetup.Call(form, "StartRecording", EncodeFlags.FullScreen, notAFolder + Path.DirectorySeparatorChar, 10);
            Assert.True(result < 0);
            Assert.Equal(CaptureFlags.Stopped, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            Assert.Equal(IntPtr.Zero, TestSetup.Field<IntPtr>(form, "m_RecorderHandle"));
            File.Delete(notAFolder);
        }

        /// <summary>
        /// Without a paid licence the recording stops when the elapsed time reaches the limit.
        /// </summary>
        [Fact]
        public void UnpaidRecordingStopsAtTheLimit()
        {
            string folder = NewFolder();
            using FormMain form = NewForm();
            Assert.Equal(0, TestSetup.Call(form, "StartRecording", EncodeFlags.FullScreen, folder, 10));
            TestSetup.SetField(form, "m_SaveTimeOutSeconds", TrialLicense.UnpaidRecordingSeconds - 2);
            TestSetup.CloseModals(() => TestSetup.Click(form, "timerElapsed_Tick"));
            Assert.Equal(CaptureFlags.Recording, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            TestSetup.CloseModals(() => TestSetup.Click(form, "timerElapsed_Tick"));
            Assert.Equal(CaptureFlags.Stopped, TestSetup.Field<CaptureFlags>(form, "m_WorkingStatus"));
            RemoveNewestRecord(form, folder);
        }
    }
}
