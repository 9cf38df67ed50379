using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScreenRecorder.Tests
{
    public class RecordsTests
    {
        /// <summary>
        /// Stores records given as title, path, title, path, ... in a new application data folder.
        /// </summary>
        private static void Store(params string[] titlesAndPaths)
        {
            TestSetup.UseNewAppData();
            TaskStore store = new TaskStore();
            Assert.Equal(0, store.Open());
            for (int i = 0; i < titlesAndPaths.Length; i += 2)
            {
                store.Add(new TaskItem() { Title = titlesAndPaths[i], FilePath = titlesAndPaths[i + 1] });
            }
            store.Close();
        }

        /// <summary>
        /// The record list of a newly started main window, as "title path" rows from the top.
        /// </summary>
        private static string[] ListOfNewWindow()
        {
            using (FormMain form = new FormMain())
            {
                TestSetup.Call(form, "RefreshRecordList");
                return TestSetup.Field<ListView>(form, "listViewRecords").Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text).ToArray();
            }
        }

        [Fact]
        public void ListShowsStoredRecordsNewestFirst()
        {
            Store("a", "/tmp/a", "b", "/tmp/b");
            Assert.Equal(new[] { "b /tmp/b", "a /tmp/a" }, ListOfNewWindow());
        }

        /// <summary>
        /// Delete with nothing selected changes nothing; Delete removes only the record whose
        /// title and path both match the selected one; Clear, answered Yes, removes the rest.
        /// </summary>
        [Fact]
        public void DeleteRemovesTheSelectedRecordThenClearRemovesAll()
        {
            Store("a", "/tmp/a", "a", "/tmp/b", "b", "/tmp/a");
            using (FormMain form = new FormMain())
            {
                TestSetup.Call(form, "RefreshRecordList");
                ListView list = TestSetup.Field<ListView>(form, "listViewRecords");
                // Mono's list reports a selection only once its window exists.
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                TestSetup.Click(form, "contextItemDelete_Click");
                Assert.Equal(3, list.Items.Count);
                list.Items[2].Selected = true;
                TestSetup.Click(form, "contextItemDelete_Click");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(new[] { "b /tmp/a", "a /tmp/b" }, ListOfNewWindow());
                Assert.Equal("YesNo;", TestSetup.CloseModals(() => TestSetup.Click(form, "contextItemClear_Click"), 0, "Yes"));
                Assert.Empty(list.Items);
            }
            Assert.Empty(ListOfNewWindow());
        }

        [Fact]
        public void StoreThatCannotBeOpenedLeavesListEmpty()
        {
            string folder = TestSetup.UseNewAppData();
            File.WriteAllText(Path.Combine(folder, "ScreenRecorder"), "");
            Assert.NotEqual(0, new TaskStore().Open());
            using (FormMain form = new FormMain())
            {
                ListView list = TestSetup.Field<ListView>(form, "listViewRecords");
                list.Items.Add("x");
                TestSetup.Call(form, "RefreshRecordList");
                Assert.Empty(list.Items);
            }
            TestSetup.UseNewAppData();
        }
    }
}
