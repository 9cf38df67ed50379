using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ScreenRecorder.Tests
{
    /// <summary>
    /// Each test points the application data folder (XDG_CONFIG_HOME under Mono) at a new temp
    /// folder, so the stores start empty and nothing is left in the user's files.
    /// </summary>
    public class RecordsTests
    {
        internal static string UseNewAppData()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            return folder;
        }

        internal static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        internal static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        internal static void Click(object target, string name)
        {
            Call(target, name, null, EventArgs.Empty);
        }

        private static void Store(params string[] titles)
        {
            TaskStore store = new TaskStore();
            Assert.Equal(0, store.Open());
            foreach (string title in titles)
            {
                store.Add(new TaskItem() { Title = title, FilePath = "/tmp/" + title });
            }
            store.Close();
        }

        [Fact]
        public void ListShowsStoredRecordsNewestFirst()
        {
            UseNewAppData();
            Store("a", "b");
            using (FormMain form = new FormMain())
            {
                Call(form, "RefreshRecordList");
                ListView list = (ListView)Field(form, "listViewRecords");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal("b", list.Items[0].Text);
                Assert.Equal("/tmp/b", list.Items[0].SubItems[1].Text);
                Assert.Equal("a", list.Items[1].Text);
            }
        }

        [Fact]
        public void RemoveNeedsBothTitleAndPath()
        {
            UseNewAppData();
            Store("a", "b");
            TaskStore store = new TaskStore();
            store.Open();
            store.Add(new TaskItem() { Title = "b", FilePath = "/tmp/a" });
            store.Add(new TaskItem() { Title = "a", FilePath = "/tmp/b" });
            store.Remove("a", "/tmp/a");
            store.Close();
            store.Open();
            Assert.Equal(new[] { "b", "b", "a" }, store.GetAll().ConvertAll(task => task.Title).ToArray());
            Assert.Equal(new[] { "/tmp/b", "/tmp/a", "/tmp/b" }, store.GetAll().ConvertAll(task => task.FilePath).ToArray());
        }

        [Fact]
        public void ClearIsKept()
        {
            UseNewAppData();
            Store("a", "b");
            TaskStore store = new TaskStore();
            store.Open();
            store.Clear();
            store.Close();
            store.Open();
            Assert.Empty(store.GetAll());
        }

        [Fact]
        public void StoreThatCannotBeOpenedLeavesListEmpty()
        {
            string folder = UseNewAppData();
            File.WriteAllText(Path.Combine(folder, "ScreenRecorder"), "");
            Assert.NotEqual(0, new TaskStore().Open());
            using (FormMain form = new FormMain())
            {
                ListView list = (ListView)Field(form, "listViewRecords");
                list.Items.Add("x");
                Call(form, "RefreshRecordList");
                Assert.Empty(list.Items);
            }
            UseNewAppData();
        }

        [Fact]
        public void ActionsWithNothingSelectedDoNothing()
        {
            UseNewAppData();
            Store("a");
            using (FormMain form = new FormMain())
            {
                Call(form, "RefreshRecordList");
                Click(form, "contextItemOpen_Click");
                Click(form, "contextItemOpenFolder_Click");
                Click(form, "contextItemProperties_Click");
            }
        }
    }
}
