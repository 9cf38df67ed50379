using System;
namespace ScreenRecorder
{
    /// <summary>
    /// An entry of the window list: the window's handle and the title the list shows.
    /// </summary>
    internal class WindowChoice
    {
        public string Title;
        public IntPtr Handle;

        /// <summary>
        /// Returns the title, which is what the combo box shows for this entry.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
