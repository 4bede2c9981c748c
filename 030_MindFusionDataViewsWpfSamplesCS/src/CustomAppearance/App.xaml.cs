using System.Windows;
using MindFusion.DataViews.Wpf.Charting;

namespace MindFusion.DataViews.Wpf.Samples.CS.CustomAppearance
{
    public partial class App : Application
    {
    }
}
