using System.Drawing;
namespace ScreenRecorder.Properties
{
    /// <summary>
    /// The program's numbered art. The icons are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The tray icon shown while nothing is recording.
        /// </summary>
        public static Icon IconResource5()
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
