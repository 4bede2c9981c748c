using System.Windows;
using System.Windows.Controls;
using MindFusion.Scheduling.Wpf;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomItemTemplates {
    public partial class App : Application {
    }
}
