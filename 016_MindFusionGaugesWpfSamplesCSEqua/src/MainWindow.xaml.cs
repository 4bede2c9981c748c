/*
 * Loads the window's markup and replaces calculated label values with text: 0 becomes Off and 1
 * becomes On.
 */
using System.Windows;

namespace MindFusion.Gauges.Wpf.Samples.CS.Equalizer
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void OnQueryLabelValue(object sender, QueryLabelValueEventArgs e)
        {
            // Every other value, such as 2, gets an empty string as its label.
            if (e.CalculatedLabelValue == 0)
                e.NewValue = "Off";
            else if (e.CalculatedLabelValue == 1)
                e.NewValue = "On";
            else
                e.NewValue = "";
        }
    }
}
