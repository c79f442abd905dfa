/*
 * Start of the program. It opens MainWindow, or test_window when started with the argument test.
 */
using System.Windows;

namespace EB_System
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Window window = (e.Args.Length > 0 && e.Args[0] == "test") ? new test_window() : new MainWindow();
            window.Show();
        }
    }
}
