namespace MindFusion.Reporting.Wpf.Samples.CS.SimpleDataboundReport
{
    using System.Windows;
    using System.Windows.Markup;

    using MindFusion.Reporting.Wpf.Samples.CS.SimpleDataboundReport.nwindDataSetTableAdapters;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
