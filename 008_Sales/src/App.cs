using System.Windows;

namespace Sales
{
    public partial class App : Application
    {
    }
}
