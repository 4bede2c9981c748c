using System.Windows;

namespace PieChart3D
{
    public partial class App : System.Windows.Application
    {
    }
}
