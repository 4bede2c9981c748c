/*
 * Builds a small diagram when the window is constructed: the diagram's factory creates two labeled
 * shape nodes and one link joining them.
 */
using System.Windows;
using System.Windows.Controls;
using MindFusion.Diagramming;
using MindFusion.Diagramming.Wpf;

namespace MindFusion.Diagramming.Wpf.Samples.CS.MinApp
{
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			// Must run first, because it sets up the named diagram element from the markup that
			// the factory calls below use.
			InitializeComponent();

			ShapeNode node1 = diagram.Factory.CreateShapeNode(50, 50, 100, 100);
			node1.Text = "Hello";

			ShapeNode node2 = diagram.Factory.CreateShapeNode(250, 100, 100, 100);
			node2.Text = "WPF";

			diagram.Factory.CreateDiagramLink(node1, node2);
		}
	}
}
