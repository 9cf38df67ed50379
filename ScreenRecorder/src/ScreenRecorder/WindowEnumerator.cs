using System;
using System.Collections.Generic;
using System.Text;
using Bootstrap;
namespace ScreenRecorder
{
    /// <summary>
    /// A top-level window that WindowEnumerator found: its handle and class name.
    /// </summary>
    internal class WindowInfo
    {
        private IntPtr m_Handle;
        private string m_ClassName;

        public WindowInfo(IntPtr handle, string className)
        {
            m_Handle = handle;
            m_ClassName = className;
        }

        public IntPtr Handle()
        {
            return m_Handle;
        }

        public string ClassName()
        {
            return m_ClassName;
        }
    }

    internal static class WindowEnumerator
    {
        /// <summary>
        /// Lists the visible top-level windows that have a title and a class name (the list shows
        /// them by class name), topmost first. A filter that is not null keeps only the windows
        /// whose class name contains it.
        /// </summary>
        public static List<WindowInfo> GetWindows(string filter)
        {
            List<WindowInfo> windows = new List<WindowInfo>();
            NativeMethods.EnumWindows(delegate (IntPtr hWnd, IntPtr lParam)
            {
                if (NativeMethods.IsWindowVisible(hWnd) && NativeMethods.GetWindowTextLength(hWnd) > 0)
                {
                    StringBuilder builder = new StringBuilder(256);
                    NativeMethods.GetClassName(hWnd, builder, builder.Capacity);
                    string className = builder.ToString();
                    if (className.Length > 0 && (filter == null || className.Contains(filter)))
                    {
                        windows.Add(new WindowInfo(hWnd, className));
                    }
                }
                return true;
            }, IntPtr.Zero);
            return windows;
        }
    }
}
