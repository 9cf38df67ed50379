// Stand-in for the native screen-recording engine (a capture device and encoder) that the
// program reaches through ScreenRecorderInterop. It captures the screen rectangle it is handed
// at the frame rate it is handed (Graphics.CopyFromScreen) and writes each frame as it arrives,
// as one JPEG after the other, to the output file (a motion-JPEG stream). Errors are negative
// codes. Its capture-device lists are the machine's ALSA capture PCMs (type 1, audio) and
// /dev/video* (type 2, cameras), plus the devices named in the environment variable
// RECORDER_ENGINE_DEVICES, for example "1=Test microphone;2=Test camera".
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;

namespace ScreenRecorder
{
    public static class ScreenRecorderInterop
    {
        /// <summary>
        /// The handle names no instance, or it is started while running or without a file.
        /// </summary>
        public const int ErrorInvalidHandle = -1;
        /// <summary>
        /// Started with an empty source rectangle or a frame rate below 1.
        /// </summary>
        public const int ErrorInvalidArgument = -2;
        /// <summary>
        /// The output file cannot be created.
        /// </summary>
        public const int ErrorFile = -3;
        /// <summary>
        /// The audio device handed to the engine is not one of its capture devices.
        /// </summary>
        public const int ErrorDeviceUnavailable = -70032;

        private class Recorder
        {
            public Rectangle Area;
            public int FrameRate;
            public string FilePath;
            public FileStream File;
            public Thread Thread;
            public volatile bool Running;
            /// <summary>
            /// Recorded time; it stands still while paused.
            /// </summary>
            public Stopwatch Clock = new Stopwatch();
            public long Frames;
        }

        private static Dictionary<IntPtr, Recorder> s_Recorders = new Dictionary<IntPtr, Recorder>();
        private static int s_LastHandle;

        /// <summary>
        /// Creates an instance and returns its handle, which is never zero.
        /// </summary>
        public static IntPtr CreateInstance()
        {
            IntPtr handle = new IntPtr(Interlocked.Increment(ref s_LastHandle));
            s_Recorders[handle] = new Recorder();
            return handle;
        }

        /// <summary>
        /// Sets the screen rectangle to capture, in screen coordinates.
        /// </summary>
        public static int SetSource(IntPtr handle, int x, int y, int width, int height)
        {
            return Set(handle, recorder => recorder.Area = new Rectangle(x, y, width, height));
        }

        public static int SetFrameRate(IntPtr handle, int frameRate)
        {
            return Set(handle, recorder => recorder.FrameRate = frameRate);
        }

        /// <summary>
        /// Chooses the audio capture device by name; an empty name is the first one. A name that
        /// is not listed, or no device at all, gives ErrorDeviceUnavailable. The stand-in records
        /// no sound.
        /// </summary>
        public static int SetAudioDevice(IntPtr handle, string name)
        {
            List<string> devices = GetDevices(1);
            if (devices.Count == 0 || (name.Length > 0 && !devices.Contains(name)))
            {
                return ErrorDeviceUnavailable;
            }
            return Set(handle, recorder => { });
        }

        /// <summary>
        /// Sets the file the frames go to; it is created when recording first starts.
        /// </summary>
        public static int SetOutputFile(IntPtr handle, string filePath)
        {
            return Set(handle, recorder => recorder.FilePath = filePath);
        }

        /// <summary>
        /// Starts capture, or resumes it after StopRecording. The first start creates the output
        /// file, and gives ErrorFile when it cannot be created.
        /// </summary>
        public static int StartRecording(IntPtr handle)
        {
            Recorder recorder;
            if (!s_Recorders.TryGetValue(handle, out recorder) || recorder.Running || recorder.FilePath == null)
            {
                return ErrorInvalidHandle;
            }
            if (recorder.Area.Width <= 0 || recorder.Area.Height <= 0 || recorder.FrameRate < 1)
            {
                return ErrorInvalidArgument;
            }
            if (recorder.File == null)
            {
                try
                {
                    recorder.File = new FileStream(recorder.FilePath, FileMode.Create, FileAccess.Write);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    return ErrorFile;
                }
            }
            recorder.Running = true;
            recorder.Clock.Start();
            recorder.Thread = new Thread(() => Capture(recorder));
            recorder.Thread.IsBackground = true;
            recorder.Thread.Start();
            return 0;
        }

        /// <summary>
        /// Stops capture and waits for the frame in progress; the file stays open, so
        /// StartRecording resumes it. Stopping a stopped instance does nothing.
        /// </summary>
        public static int StopRecording(IntPtr handle)
        {
            return Set(handle, recorder =>
            {
                if (recorder.Running)
                {
                    recorder.Running = false;
                    recorder.Thread.Join();
                    recorder.Clock.Stop();
                }
            });
        }

        /// <summary>
        /// Closes the output file; the frames written so far stay in it.
        /// </summary>
        public static int CloseFile(IntPtr handle)
        {
            StopRecording(handle);
            return Set(handle, recorder =>
            {
                if (recorder.File != null)
                {
                    recorder.File.Dispose();
                    recorder.File = null;
                }
            });
        }

        /// <summary>
        /// Stops and frees the instance, closing its file if still open; the handle is invalid
        /// afterwards.
        /// </summary>
        public static int FreeInstance(IntPtr handle)
        {
            int result = CloseFile(handle);
            s_Recorders.Remove(handle);
            return result;
        }

        /// <summary>
        /// Applies a setting to the instance behind the handle: 0, or ErrorInvalidHandle when
        /// there is none.
        /// </summary>
        private static int Set(IntPtr handle, Action<Recorder> action)
        {
            Recorder recorder;
            if (!s_Recorders.TryGetValue(handle, out recorder))
            {
                return ErrorInvalidHandle;
            }
            action(recorder);
            return 0;
        }

        /// <summary>
        /// The number of capture devices of a type: 1 audio, 2 video (cameras).
        /// </summary>
        public static int GetDeviceCount(int type)
        {
            return GetDevices(type).Count;
        }

        /// <summary>
        /// The name of a capture device of a type, or null when the index is out of range.
        /// </summary>
        public static string GetDeviceName(int type, int index)
        {
            List<string> devices = GetDevices(type);
            if (index < 0 || index >= devices.Count)
            {
                return null;
            }
            return devices[index];
        }

        /// <summary>
        /// Audio: the capture PCMs listed in /proc/asound/pcm ("00-00: id : name : playback 1 :
        /// capture 1"), named by id. Video: the /dev/video* devices. Then the ones of that type
        /// in RECORDER_ENGINE_DEVICES.
        /// </summary>
        private static List<string> GetDevices(int type)
        {
            List<string> devices = new List<string>();
            if (type == 1 && File.Exists("/proc/asound/pcm"))
            {
                foreach (string line in File.ReadAllLines("/proc/asound/pcm"))
                {
                    if (line.Contains("capture"))
                    {
                        devices.Add(line.Split(':')[1].Trim());
                    }
                }
            }
            if (type == 2 && Directory.Exists("/dev"))
            {
                devices.AddRange(Directory.GetFiles("/dev", "video*"));
            }
            string setting = Environment.GetEnvironmentVariable("RECORDER_ENGINE_DEVICES") ?? "";
            foreach (string entry in setting.Split(';'))
            {
                string[] parts = entry.Split(new char[] { '=' }, 2);
                if (parts.Length == 2 && parts[0].Trim() == type.ToString())
                {
                    devices.Add(parts[1].Trim());
                }
            }
            return devices;
        }

        /// <summary>
        /// The capture thread. A frame is written for every frame time that has passed, so a
        /// capture slower than the frame rate repeats the last picture and the file keeps its
        /// length in frames: recorded seconds times frame rate.
        /// </summary>
        private static void Capture(Recorder recorder)
        {
            using (Bitmap frame = new Bitmap(recorder.Area.Width, recorder.Area.Height))
            using (Graphics graphics = Graphics.FromImage(frame))
            using (MemoryStream jpeg = new MemoryStream())
            {
                // As in the preview, only the part on the screen is copied; the rest stays black.
                Rectangle visible = Rectangle.Intersect(recorder.Area, System.Windows.Forms.SystemInformation.VirtualScreen);
                while (recorder.Running)
                {
                    if (!visible.IsEmpty)
                    {
                        graphics.CopyFromScreen(visible.Location, new Point(visible.X - recorder.Area.X, visible.Y - recorder.Area.Y), visible.Size);
                    }
                    jpeg.SetLength(0);
                    frame.Save(jpeg, ImageFormat.Jpeg);
                    long due = recorder.Clock.ElapsedMilliseconds * recorder.FrameRate / 1000 + 1;
                    for (; recorder.Frames < due; recorder.Frames++)
                    {
                        jpeg.WriteTo(recorder.File);
                    }
                    recorder.File.Flush();
                    long wait = recorder.Frames * 1000 / recorder.FrameRate - recorder.Clock.ElapsedMilliseconds;
                    if (wait > 0)
                    {
                        Thread.Sleep((int)wait);
                    }
                }
            }
        }
    }
}
