namespace CommonAPI
{
    using System.Windows;

    public partial class App : Application
    {
    }
}
