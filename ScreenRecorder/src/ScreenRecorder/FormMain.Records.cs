using System;
using System.IO;
using System.Windows.Forms;
using Bootstrap;
namespace ScreenRecorder
{
    public partial class FormMain
    {
        /// <summary>
        /// Hands the selected record's file (second column) to the system, which opens it in its
        /// player. A Win32Exception, raised when nothing can open it, is ignored.
        /// </summary>
        private void contextItemOpen_Click(object sender, EventArgs e)
        {
            if (listViewRecords.SelectedItems.Count <= 0)
            {
                return;
            }
            TrialLicense.OpenAddress(listViewRecords.SelectedItems[0].SubItems[1].Text);
        }

        /// <summary>
        /// Hands the folder of the selected record's file to the system, which shows it. A
        /// Win32Exception, raised when nothing can show it, is ignored.
        /// </summary>
        private void contextItemOpenFolder_Click(object sender, EventArgs e)
        {
            if (listViewRecords.SelectedItems.Count <= 0)
            {
                return;
            }
            TrialLicense.OpenAddress(Path.GetDirectoryName(listViewRecords.SelectedItems[0].SubItems[1].Text));
        }

        /// <summary>
        /// Shows the selected record's path with its size and dates, or the path alone when the
        /// file no longer exists.
        /// </summary>
        private void contextItemProperties_Click(object sender, EventArgs e)
        {
            if (listViewRecords.SelectedItems.Count <= 0)
            {
                return;
            }
            string path = listViewRecords.SelectedItems[0].SubItems[1].Text;
            FileInfo info = new FileInfo(path);
            string text = path;
            if (info.Exists)
            {
                text = string.Format("{0}\nSize: {1} bytes\nCreated: {2}\nModified: {3}", path, info.Length, info.CreationTime, info.LastWriteTime);
            }
            MessageBox.Show(text, TrialLicense.GetInstance().GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
