using System;
using System.Drawing;
using System.IO;
using System.Reflection;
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
        private static object Call(FormMain form, string name, params object[] args)
        {
            return typeof(FormMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static FieldInfo Field(string name)
        {
            return typeof(FormMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Calls a member while a timer closes the message boxes it shows.
        /// </summary>
        private static object CallClosingBoxes(FormMain form, string name, params object[] args)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal)
                    {
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            object result = Call(form, name, args);
            timer.Stop();
            return result;
        }

        /// <summary>
        /// A main window with its audio list loaded as on start, which switches record-audio off
        /// when the engine lists no audio device.
        /// </summary>
        private static FormMain NewForm()
        {
            FormMain form = new FormMain();
            Call(form, "LoadAudioDevices");
            return form;
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Start, pause, resume and stop leave one motion-JPEG file of screen-sized frames, about
        /// as many as the recorded seconds times the frame rate, at the top of the record list.
        /// </summary>
        [Fact]
        public void RecordPauseResumeStopWritesTheScreenAtTheFrameRate()
        {
            string folder = NewFolder();
            FormMain form = NewForm();
            Assert.Equal(0, Call(form, "StartRecording", EncodeFlags.FullScreen, folder, 10));
            Assert.Equal(CaptureFlags.Recording, Field("m_WorkingStatus").GetValue(form));
            Thread.Sleep(1000);
            Assert.Equal(0, Call(form, "PauseRecord"));
            Assert.Equal(CaptureFlags.Paused, Field("m_WorkingStatus").GetValue(form));
            Thread.Sleep(1000);
            Assert.Equal(0, Call(form, "ResumeRecord"));
            Thread.Sleep(1000);
            Assert.Equal(0, Call(form, "StopRecord"));
            Assert.Equal(CaptureFlags.Stopped, Field("m_WorkingStatus").GetValue(form));
            Assert.Equal(IntPtr.Zero, Field("m_RecorderHandle").GetValue(form));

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
            ListView records = (ListView)Field("listViewRecords").GetValue(form);
            Assert.Equal(file, records.Items[0].SubItems[1].Text);

            TaskStore store = new TaskStore();
            store.Open();
            store.Remove(records.Items[0].Text, file);
            store.Close();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A stop that the engine refuses (a handle it does not know) is shown and returned, and
        /// leaves the handle and the status as they were, so Stop can be tried again.
        /// </summary>
        [Fact]
        public void FailedEngineStopKeepsTheRecordingState()
        {
            FormMain form = NewForm();
            IntPtr unknown = new IntPtr(int.MaxValue);
            Field("m_WorkingStatus").SetValue(form, CaptureFlags.Recording);
            Field("m_RecorderHandle").SetValue(form, unknown);
            Assert.True((int)CallClosingBoxes(form, "StopRecord") < 0);
            Assert.Equal(CaptureFlags.Recording, Field("m_WorkingStatus").GetValue(form));
            Assert.Equal(unknown, Field("m_RecorderHandle").GetValue(form));
        }

        /// <summary>
        /// A folder that cannot hold the file gives the engine's negative code and nothing starts.
        /// </summary>
        [Fact]
        public void UnwritableFolderGivesNegativeCodeAndStaysStopped()
        {
            string notAFolder = Path.GetTempFileName();
            FormMain form = NewForm();
            int result = (int)Call(form, "StartRecording", EncodeFlags.FullScreen, notAFolder + Path.DirectorySeparatorChar, 10);
            Assert.True(result < 0);
            Assert.Equal(CaptureFlags.Stopped, Field("m_WorkingStatus").GetValue(form));
            Assert.Equal(IntPtr.Zero, Field("m_RecorderHandle").GetValue(form));
            File.Delete(notAFolder);
        }

        /// <summary>
        /// Without a paid licence the recording stops when the elapsed time reaches the limit.
        /// </summary>
        [Fact]
        public void UnpaidRecordingStopsAtTheLimit()
        {
            string folder = NewFolder();
            FormMain form = NewForm();
            Assert.Equal(0, Call(form, "StartRecording", EncodeFlags.FullScreen, folder, 10));
            Field("m_SaveTimeOutSeconds").SetValue(form, TrialLicense.UnpaidRecordingSeconds - 2);
            CallClosingBoxes(form, "timerElapsed_Tick", null, EventArgs.Empty);
            Assert.Equal(CaptureFlags.Recording, Field("m_WorkingStatus").GetValue(form));
            CallClosingBoxes(form, "timerElapsed_Tick", null, EventArgs.Empty);
            Assert.Equal(CaptureFlags.Stopped, Field("m_WorkingStatus").GetValue(form));

            ListView records = (ListView)Field("listViewRecords").GetValue(form);
            TaskStore store = new TaskStore();
            store.Open();
            store.Remove(records.Items[0].Text, records.Items[0].SubItems[1].Text);
            store.Close();
            Directory.Delete(folder, true);
        }
    }
}
