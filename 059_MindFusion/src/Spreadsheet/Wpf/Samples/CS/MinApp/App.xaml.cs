using System.Windows;

namespace MindFusion.Spreadsheet.Wpf.Samples.CS.MinApp
{
    public partial class App : Application
    {
    }
}
