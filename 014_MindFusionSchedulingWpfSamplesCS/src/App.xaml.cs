using System.Windows;
using System.Windows.Controls;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ResourceSchedule
{
  public partial class App : Application
  {
  }
}
