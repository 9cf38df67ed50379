using System;
using System.Windows.Forms;
namespace ScreenRecorder
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // An error in an event handler is reported and the program goes on, as the
            // framework's own exception dialog lets it on Windows.
            Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception.Message);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
