using System.Windows;

namespace MindFusion.Diagramming.Wpf.Samples.CS.EventLogger
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

    }
}
