using System;
using System.Collections.Generic;
using System.IO;
namespace ScreenRecorder
{
    /// <summary>
    /// One recorded file in the record list: its title and the full path of the file.
    /// </summary>
    internal class TaskItem
    {
        public string Title;
        public string FilePath;
    }

    /// <summary>
    /// The record list, kept as one tab-separated line per record (title, path) in Tasks.txt
    /// under the user's application data folder, oldest first. Open reads the file, the other
    /// members work on the loaded list and Close writes it back.
    /// </summary>
    internal class TaskStore
    {
        private string m_FilePath;
        private List<TaskItem> m_Tasks;

        /// <summary>
        /// Loads the records. Returns 0 on success and 1 when the folder or file cannot be
        /// created or read.
        /// </summary>
        public int Open()
        {
            try
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ScreenRecorder");
                Directory.CreateDirectory(folder);
                m_FilePath = Path.Combine(folder, "Tasks.txt");
                m_Tasks = new List<TaskItem>();
                if (File.Exists(m_FilePath))
                {
                    foreach (string line in File.ReadAllLines(m_FilePath))
                    {
                        string[] fields = line.Split('\t');
                        if (fields.Length == 2)
                        {
                            m_Tasks.Add(new TaskItem() { Title = fields[0], FilePath = fields[1] });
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

        /// <summary>
        /// The records in the order they were added.
        /// </summary>
        public List<TaskItem> GetAll()
        {
            return m_Tasks;
        }

        public void Add(TaskItem task)
        {
            m_Tasks.Add(task);
        }

        /// <summary>
        /// Removes the records whose title and path both match.
        /// </summary>
        public void Remove(string title, string filePath)
        {
            m_Tasks.RemoveAll(task => task.Title == title && task.FilePath == filePath);
        }

        public void Clear()
        {
            m_Tasks.Clear();
        }

        /// <summary>
        /// Writes the records back to the file.
        /// </summary>
        public void Close()
        {
            List<string> lines = new List<string>();
            foreach (TaskItem task in m_Tasks)
            {
                lines.Add(task.Title + "\t" + task.FilePath);
            }
            File.WriteAllLines(m_FilePath, lines);
        }
    }
}
