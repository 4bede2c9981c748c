using System.Windows;

#nullable disable

namespace PieChart3D
{
    public partial class App : System.Windows.Application
    {
    }
}
