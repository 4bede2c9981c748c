/*
 * Code-behind for the main window; its constructor only builds the XAML-declared interface.
 */
using System.Windows;
using System.Windows.Controls;

namespace AutoShow
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
