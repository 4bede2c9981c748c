using System.Windows;

namespace HitTest
{
    public partial class App : Application
    {
    }
}
