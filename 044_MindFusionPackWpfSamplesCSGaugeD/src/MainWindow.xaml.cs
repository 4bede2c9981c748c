using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using MindFusion.Diagramming.Wpf;
using MindFusion.Diagramming.Wpf.Layout;

namespace MindFusion.Pack.Wpf.Samples.CS.GaugeDiagramNodes
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Registration and the behavior are set up after InitializeComponent, since they use the
        /// diagramView field that it assigns.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // Register the node class for XML serialization.
            Diagram.RegisterItemClass(typeof(GaugeNode), "my:GaugeNode", 1);

            // Create a DrawNodesBehavior<GaugeNode> for this gauge type.
            diagramView.CustomBehavior = new GaugeNodeBehavior(diagramView);

            // Adjust UI style using the corresponding Diagram properties.
            this.diagram.AdjustmentHandlesSize = 8;
            // Grid alignment is turned off so drawn gauges land where the pointer is.
            this.diagram.AlignToGrid = false;
        }
    }
}
