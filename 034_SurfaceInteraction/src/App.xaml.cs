using System.Windows;

namespace SurfaceInteraction
{
  public partial class App : Application
  {
  }
}
