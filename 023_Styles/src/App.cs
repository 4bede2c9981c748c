namespace Styles
{
    using System.Windows;
    using System.Windows.Media.Animation;


    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
