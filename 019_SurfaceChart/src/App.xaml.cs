using System.Windows;

namespace SurfaceChart;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
}
