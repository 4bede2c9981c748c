/*
 * Fills a new diagram with a 100 by 100 grid of 10,000 numbered rectangle nodes, linking each node
 * to its left neighbour, then attaches the finished diagram to the view so the view receives it
 * only once it is complete.
 */
using System;
using System.Windows;

using MindFusion.Diagramming.Wpf;



namespace StressTest
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
		}

		private void OnCreateItems(object sender, RoutedEventArgs e)
		{
			Diagram diag = new Diagram();

			diag.DefaultShape = Shapes.Rectangle;

			diag.ValidityChecks = false;
			diag.AutoResize = AutoResize.None;
			diag.SelectionOnTop = false;
			diag.SelectAfterCreate = false;

			int numItems = 10000;
			// With 10,000 items this gives 100 per row, and the bounds become 100 × 120 = 12,000
			// units square.
			int itemsPerRow = (int)Math.Sqrt(numItems);
			int itemSize = 80;
			int outerDist = 120;
			int boundDim = itemsPerRow * outerDist;

			diag.Bounds = new Rect(0, 0, boundDim, boundDim);

			double x = diag.Bounds.Left;
			double y = diag.Bounds.Top;

			for (int i = 0; i < numItems; i++)
			{
				DiagramItem node = diag.Factory.CreateShapeNode(x, y, itemSize, itemSize);
				node.Text = i.ToString();

				// The first node of each row gets no link, so every row forms its own chain.
				if (x > diag.Bounds.Left)
				{
					diag.Factory.CreateDiagramLink(diag.Nodes[i - 1], diag.Nodes[i]);
				}


				x += outerDist;
				// After 100 nodes x reaches 12,000, equal to Right, so placement wraps to the next
				// row.
				if (x >= diag.Bounds.Right)
				{
					x = diag.Bounds.Left;
					y += outerDist;
				}
			}

			diag.EnableSpatialIndex = true;
			diagramView.LightweightPresenters = true;
			diagramView.Diagram = diag;
		}

	}
}
