/*
 * Defines an application class whose constructor adds no startup behavior beyond the base
 * Application.
 */
namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomResourceCells
{
    using System.Windows;

    public class App : Application
    {
        public App()
        {
        }
    }
}
