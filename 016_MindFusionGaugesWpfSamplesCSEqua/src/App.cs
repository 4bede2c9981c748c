namespace MindFusion.Gauges.Wpf.Samples.CS.Equalizer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
