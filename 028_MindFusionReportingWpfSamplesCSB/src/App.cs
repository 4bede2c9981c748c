/*
 * WPF application class; its constructor adds nothing beyond the base Application.
 */
using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.Barcodes
{
  public partial class App : Application
  {
    public App()
    {
    }
  }
}
