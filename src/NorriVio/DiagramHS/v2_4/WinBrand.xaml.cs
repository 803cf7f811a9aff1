using System.Windows;

namespace NorriVio.DiagramHS.v2_4
{
    /// <summary>
    /// The brand window, shown modally from the main window's last menu. Its content is not in
    /// the first commit, so the window is empty.
    /// </summary>
    public sealed partial class WinBrand : Window
    {
        internal WinBrand()
        {
            InitializeComponent();
        }
    }
}
