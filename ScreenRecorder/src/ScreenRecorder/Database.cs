using System;
using System.Collections.Generic;
using System.IO;
using Bootstrap;
namespace ScreenRecorder
{
    /// <summary>
    /// One scheduled recording: what StartScheduledRecording takes (source, output folder, frame
    /// rate, task id) and the local times at which it starts and stops.
    /// </summary>
    public class Profile
    {
        public int TaskId;
        public EncodeFlags Source;
        public string OutputFolder;
        public int FrameRate;
        public DateTime StartTime;
        public DateTime StopTime;
    }

    /// <summary>
    /// The scheduled profiles, kept as one tab-separated line per profile (id, source, folder,
    /// frame rate, start and stop ticks) in Schedule.txt under the user's application data
    /// folder. OpenConnection reads the file and CloseConnection writes the list back.
    /// </summary>
    internal class Database
    {
        private string m_FilePath;
        private List<Profile> m_Profiles;

        /// <summary>
        /// Loads the profiles. Returns 0 on success and 1 when the folder or file cannot be
        /// created or read.
        /// </summary>
        public int OpenConnection()
        {
            try
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ScreenRecorder");
                Directory.CreateDirectory(folder);
                m_FilePath = Path.Combine(folder, "Schedule.txt");
                m_Profiles = new List<Profile>();
                if (File.Exists(m_FilePath))
                {
                    foreach (string line in File.ReadAllLines(m_FilePath))
                    {
                        string[] fields = line.Split('\t');
                        if (fields.Length == 6)
                        {
                            Profile profile = new Profile();
                            profile.TaskId = int.Parse(fields[0]);
                            profile.Source = (EncodeFlags)byte.Parse(fields[1]);
                            profile.OutputFolder = fields[2];
                            profile.FrameRate = int.Parse(fields[3]);
                            profile.StartTime = new DateTime(long.Parse(fields[4]));
                            profile.StopTime = new DateTime(long.Parse(fields[5]));
                            m_Profiles.Add(profile);
                        }
                    }
                }
                return 0;
            }
            catch (IOException)
            {
                return 1;
            }
            catch (UnauthorizedAccessException)
            {
                return 1;
            }
        }

        public List<Profile> LoadProfiles()
        {
            return m_Profiles;
        }

        /// <summary>
        /// Replaces the profiles; CloseConnection writes them.
        /// </summary>
        public void SaveProfiles(List<Profile> profiles)
        {
            m_Profiles = profiles;
        }

        /// <summary>
        /// Writes the profiles back to the file.
        /// </summary>
        public void CloseConnection()
        {
            List<string> lines = new List<string>();
            foreach (Profile profile in m_Profiles)
            {
                lines.Add(string.Join("\t", profile.TaskId, (byte)profile.Source, profile.OutputFolder, profile.FrameRate, profile.StartTime.Ticks, profile.StopTime.Ticks));
            }
            File.WriteAllLines(m_FilePath, lines);
        }
    }
}
