/*
 * Sets up a window whose chart series, chart grid and legend are painted with framed tile brushes.
 * The constructor calls GetVisualBrush once per wanted brush: six green fills for series0 and one
 * translucent steel-blue background. GetVisualBrush builds a 3x3 Grid from Border and Path
 * elements, colors them through GradientBrush, shapes the corner triangles through PathGeometry,
 * and wraps the grid in a VisualBrush.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

using MindFusion.Charting;
using MindFusion.Charting.Wpf;

namespace MultiChart
{
	public partial class Window1 : Window
	{
		public Window1()
		{
			// This must run first so that Legend, series0 and barChart exist before they are set
			// up below.
			InitializeComponent();
			LayoutPanel.SetDock(Legend, Dock.Right);
			// A zero thickness and a transparent stroke together leave the series with no visible
			// outline.
			series0.StrokeThickness = 0;
			series0.Strokes.Add(Brushes.Transparent);
			// Each pass builds a new brush from the same colors, so the six fills look identical
			// but are separate objects.
			for (int i = 0; i < 6; i++)
			{
				// The cover color works out to ARGB(200, 145, 191, 141), because reading B from a
				// color with alpha 200 still gives 141.
				series0.Fills.Add(GetVisualBrush(
					Color.FromArgb(255, 145, 191, 141),
					Color.FromArgb(255, 189, 252, 189),
					Colors.White,
					Color.FromArgb(200, Color.FromArgb(255, 145, 191, 141).R,
						Color.FromArgb(255, 145, 191, 141).G,
						Color.FromArgb(200, 145, 191, 141).B)));
			}
			VisualBrush background = GetVisualBrush(
				Colors.SteelBlue,
				Colors.LightSteelBlue,
				Colors.White,
				Color.FromArgb(200,
					Colors.SteelBlue.R,
					Colors.SteelBlue.G,
					Colors.SteelBlue.B));
			// The opacity applies to the whole tile, on top of the alpha of 200 already in its
			// cover color.
			background.Opacity = 0.3;

			// The grid fill and the legend share this one brush instance, so any later change to
			// it shows in both places.
			barChart.GridFills.Add(background);
			Legend.Background = background;
			Legend.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 230, 230, 230));
		}
		
		/// <summary>
		/// The tile has 10-unit outer rows and columns around a star-sized center. Children added
		/// later draw over earlier ones, so the order of Add calls decides what shows.
		/// </summary>
		private VisualBrush GetVisualBrush(Color dark, Color light, Color verryLight, Color cover)
		{
			double size = 10;

			Grid visual = new Grid();
			visual.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(size) });
			visual.ColumnDefinitions.Add(new ColumnDefinition());
			visual.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(size) });
			visual.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(size) });
			visual.RowDefinitions.Add(new RowDefinition());
			visual.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(size) });
			
			// Both arrays pair index by index with positions; inverted only swaps the two middle
			// stops.
			Color[] colors = new Color[] { dark, verryLight, light, dark };
			Color[] inverted = new Color[] { dark, light, verryLight, dark };
			double[] positions = new double[] { 0, 0.3, 0.6, 1.0f };
			
			Border border = null;
			System.Windows.Shapes.Path path = null;

			// This solid base spans all nine cells, so any cell left uncovered, such as the
			// center, shows the dark color.
			border = new Border()
			{
				Background = new SolidColorBrush(dark),
				VerticalAlignment = VerticalAlignment.Stretch,
				HorizontalAlignment = HorizontalAlignment.Stretch
			};
			Grid.SetColumnSpan(border, 3);
			Grid.SetRowSpan(border, 3);
			visual.Children.Add(border);
			
			// Rows and columns default to 0, so this is the top-middle band, with its gradient
			// running downward.
			border = new Border();
			border.Background = GradientBrush(Orientation.Vertical, colors, positions);
			Grid.SetColumn(border, 1);
			visual.Children.Add(border);
			
			border = new Border();
			border.Background = GradientBrush(Orientation.Horizontal, colors, positions);
			Grid.SetRow(border, 1);
			visual.Children.Add(border);
			
			// This solid cover sits over the left band in the same cell and tints it.
			border = new Border();
			border.Background = new SolidColorBrush(cover);
			Grid.SetRow(border, 1);
			visual.Children.Add(border);
			
			border = new Border();
			border.Background = GradientBrush(Orientation.Horizontal, inverted, positions);
			Grid.SetRow(border, 1);
			Grid.SetColumn(border, 2);
			visual.Children.Add(border);
			
			border = new Border();
			border.Background = new SolidColorBrush(cover);
			Grid.SetRow(border, 1);
			Grid.SetColumn(border, 2);
			visual.Children.Add(border);
			
			// The two triangles in the top-left corner cell split it along its diagonal, so each
			// half continues the gradient of the band it touches.
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, 0), new Point(size, size), new Point(size, 0) });
			path.Fill = GradientBrush(Orientation.Vertical, colors, positions);
			visual.Children.Add(path);
			
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, 0), new Point(size, size), new Point(0, size) });
			path.Fill = GradientBrush(Orientation.Horizontal, colors, positions);
			visual.Children.Add(path);

			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, 0), new Point(size, size), new Point(0, size) });
			path.Fill = new SolidColorBrush(cover);
			visual.Children.Add(path);
			
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, 0), new Point(0, size), new Point(size, 0) });
			path.Fill = GradientBrush(Orientation.Vertical, colors, positions);
			Grid.SetColumn(path, 2);
			visual.Children.Add(path);
			
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, size), new Point(size, 0), new Point(size, size) });
			path.Fill = GradientBrush(Orientation.Horizontal, inverted, positions);
			Grid.SetColumn(path, 2);
			visual.Children.Add(path);
			
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, size), new Point(size, 0), new Point(size, size) });
			path.Fill = new SolidColorBrush(cover);
			Grid.SetColumn(path, 2);
			visual.Children.Add(path);
			
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, 0), new Point(0, size), new Point(size, 0) });
			path.Fill = GradientBrush(Orientation.Horizontal, colors, positions);
			Grid.SetRow(path, 2);
			visual.Children.Add(path);
			
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, 0), new Point(0, size), new Point(size, 0) });
			path.Fill = new SolidColorBrush(cover);
			Grid.SetRow(path, 2);
			visual.Children.Add(path);
			
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, 0), new Point(size, size), new Point(size, 0) });
			path.Fill = GradientBrush(Orientation.Horizontal, inverted, positions);
			Grid.SetColumn(path, 2);
			Grid.SetRow(path, 2);
			visual.Children.Add(path);
			
			path = new System.Windows.Shapes.Path();
			path.Data = PathGeometry(new Point[] { new Point(0, 0), new Point(size, size), new Point(size, 0) });
			path.Fill = new SolidColorBrush(cover);
			Grid.SetColumn(path, 2);
			Grid.SetRow(path, 2);
			visual.Children.Add(path);

			return new VisualBrush() { Visual = visual };
		}

		/// <summary>
		/// The first point becomes the start and every later point adds a line segment. The
		/// segments are not stroked, and the open figure is still filled as if closed. An empty
		/// array throws on points[0].
		/// </summary>
		private PathGeometry PathGeometry(Point[] points)
		{
			PathFigure figure = new PathFigure();
			figure.StartPoint = points[0];
			for (int i = 1; i < points.Length; i++)
				figure.Segments.Add(new LineSegment(points[i], false));
			return new PathGeometry() { Figures = { figure } };
		}

		/// <summary>
		/// Positions must have at least as many entries as colors. With the default relative
		/// mapping, an end point of (1,0) runs the gradient across the element's width, and (0,1)
		/// runs it down its height.
		/// </summary>
		private LinearGradientBrush GradientBrush(Orientation orientation, Color[] colors, double[] positions)
		{
			LinearGradientBrush brush = new LinearGradientBrush();
			for (int i = 0; i < colors.Length; i++)
			{
				GradientStop stop = new GradientStop(colors[i], positions[i]);
				brush.GradientStops.Add(stop);
			}

			brush.StartPoint = new Point(0, 0);
			if (orientation == Orientation.Horizontal)
				brush.EndPoint = new Point(1, 0);
			else brush.EndPoint = new Point(0, 1);

			return brush;
		}
	}
}
