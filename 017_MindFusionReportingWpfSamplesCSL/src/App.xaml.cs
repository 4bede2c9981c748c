using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.LinqBinding {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application {
    }

}
