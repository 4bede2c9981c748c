/*
 * Hosts the calendar window and, through the CellPresenterCreated handler, gives each newly
 * created cell presenter the DottedCellStyle resource from the loaded XAML.
 */
namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomResourceCells
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Calendar_CellPresenterCreated(object sender, CellPresenterEventArgs e)
        {
            var dottedCellStyle = FindResource("DottedCellStyle") as Style;
            // A resource that is not a Style yields null, which leaves the presenter's current
            // style unchanged.
            if (dottedCellStyle != null)
            {
                e.CellPresenter.Style = dottedCellStyle;
            }
        }
    }
}
