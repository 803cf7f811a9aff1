using System.Windows;

namespace NorriVio.DiagramHS.v2_4
{
    /// <summary>
    /// The application, run by ProgramEntry. The main window takes the info window and gives it
    /// the controller, so the info window is created first. The main window is the application's
    /// main window, and closing it ends the program.
    /// </summary>
    internal sealed class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            WinInfo info = new WinInfo();
            WinMain main = new WinMain(info);
            // WPF makes the first window created the MainWindow, and that is the info window, so
            // the main window is set here.
            MainWindow = main;
            // The hidden or shown info window still counts as open, so the program ends with the
            // main window, not with the last window.
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            // The first ScrollChanged of the shown main window resets the view and fills the
            // info window.
            main.Show();
            // An owner must already be shown. The info window then stays above the main window and
            // is minimized with it.
            info.Owner = main;
            info.SetPosition(main.Left, main.Top);
            info.Show();
        }
    }
}
