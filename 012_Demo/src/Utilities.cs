/*
 * Builds brush sets and decorative brushes for WPF chart series. Each of the four collection
 * methods returns exactly eight brushes, so a series index picks its fill and stroke by position.
 * The overloads chain down to one full version and fill in defaults. CreateVisualBrush builds a
 * Grid of Borders and a Path and wraps it in a VisualBrush, using the two private helpers at the
 * end to make the linear and radial gradients. Nothing is cached or shared, so every call creates
 * new brush objects that the caller owns.
 */
using MindFusion.Charting.Wpf;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Demo
{
	public class Utilities
	{
		/// <summary>
		/// Gives horizontal (left-to-right), fully opaque gradients by passing false and then alpha
		/// 255 down the overload chain.
		/// </summary>
		public static BrushCollection GetGradientFills()
		{
			return GetGradientFills(false);
		}

		public static BrushCollection GetGradientFills(bool vertical)
		{
			return GetGradientFills(vertical, 255);
		}

		/// <summary>
		/// Makes eight two-stop gradient brushes, one per series index 0 to 7. The transparency
		/// byte becomes the alpha of both stops of every brush, so 255 is opaque and 0 is
		/// invisible.
		/// </summary>
		public static BrushCollection GetGradientFills(bool vertical, byte transparency)
		{
			BrushCollection brushes = new BrushCollection();

			// Exactly eight passes, each matching one of the color branches below, so both colors
			// are always set before the stops are built.
			for (int i = 0; i < 8; i++)
			{
				LinearGradientBrush brush = new LinearGradientBrush();
				brush.StartPoint = new Point(0, 0);

				// StartPoint and EndPoint use the default relative mapping, so (0,0) to (0,1) runs
				// the gradient top to bottom and (0,0) to (1,0) runs it left to right over
				// whatever area the brush paints.
				if (vertical)
				{
					brush.EndPoint = new Point(0, 1);
				}
				else
				{
					brush.EndPoint = new Point(1, 0);
				}


				Color startColor = new Color();
				Color endColor = new Color();

				// color(s) per series

				if (i == 0)
				{
					startColor = Color.FromArgb(transparency, 189, 252, 189);
					endColor = Color.FromArgb(transparency, 145, 191, 141);
				}

				if (i == 1)
				{
					startColor = Color.FromArgb(transparency, 255, 222, 190);
					endColor = Color.FromArgb(transparency, 255, 194, 132);
				}

				if (i == 2)
				{
					startColor = Color.FromArgb(transparency, 188, 189, 250);
					endColor = Color.FromArgb(transparency, 116, 131, 149);
				}

				if (i == 3)
				{
					startColor = Color.FromArgb(transparency, 235, 181, 235);
					endColor = Color.FromArgb(transparency, 194, 6, 194);
				}

				if (i == 4)
				{
					startColor = Color.FromArgb(transparency, 245, 244, 218);
					endColor = Color.FromArgb(transparency, 238, 233, 173);
				}

				if (i == 5)
				{
					startColor = Color.FromArgb(transparency, 171, 234, 234);
					endColor = Color.FromArgb(transparency, 98, 161, 163);
				}
				if (i == 6)
				{
					startColor = Color.FromArgb(transparency, 252, 214, 165);
					endColor = Color.FromArgb(transparency, 172, 134, 85);
				}

				if (i == 7)
				{
					startColor = Color.FromArgb(transparency, 91, 232, 255);
					endColor = Color.FromArgb(transparency, 91, 144, 255);
				}

				// Offsets 0 and 1 put the start color at the first edge and the end color at the
				// opposite edge, with an even blend between them.
				GradientStop start = new GradientStop(startColor, 0);
				GradientStop end = new GradientStop(endColor, 1);

				brush.GradientStops.Add(start);
				brush.GradientStops.Add(end);

				brushes.Add(brush);
			}

			return brushes;
		}

		public static BrushCollection GetGradientStrokes()
		{
			return GetGradientStrokes(255);
		}

		/// <summary>
		/// Makes eight solid brushes whose index order matches GetGradientFills. Each color is that
		/// index's gradient end color with 50 taken off every channel, so strokes draw darker than
		/// their fills. For index 0, the end color (145,191,141) becomes (95,141,91). The only
		/// exception is the green of index 3, which is 1, because 6 minus 50 would go below zero.
		/// </summary>
		public static BrushCollection GetGradientStrokes(byte transparency)
		{
			BrushCollection brushes = new BrushCollection();

			for (int i = 0; i < 8; i++)
			{
				// The loop covers only 0 to 7 and each value has a branch, so no null is added to
				// the collection.
				SolidColorBrush brush = null;

				if (i == 0)
				{
					brush = new SolidColorBrush(Color.FromArgb(transparency, 95, 141, 91));
				}

				if (i == 1)
				{
					brush = new SolidColorBrush(Color.FromArgb(transparency, 205, 144, 82));
				}

				if (i == 2)
				{
					brush = new SolidColorBrush(Color.FromArgb(transparency, 66, 81, 99));
				}

				if (i == 3)
				{
					brush = new SolidColorBrush(Color.FromArgb(transparency, 144, 1, 144));
				}

				if (i == 4)
				{
					brush = new SolidColorBrush(Color.FromArgb(transparency, 188, 183, 123));
				}

				if (i == 5)
				{
					brush = new SolidColorBrush(Color.FromArgb(transparency, 48, 111, 113));
				}

				if (i == 6)
				{
					brush = new SolidColorBrush(Color.FromArgb(transparency, 122, 84, 35));
				}

				if (i == 7)
				{
					brush = new SolidColorBrush(Color.FromArgb(transparency, 41, 94, 205));
				}

				brushes.Add(brush);
			}

			return brushes;
		}

		/// <summary>
		/// Eight opaque solid fills with no gradient, listed in series order.
		/// </summary>
		public static BrushCollection GetFills()
		{
			BrushCollection brushes = new BrushCollection();

			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 223, 115, 102)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 170, 164, 98)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 197, 175, 197)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 169, 191, 213)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 133, 173, 130)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 107, 120, 134)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 213, 204, 125)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 218, 147, 86)));

			return brushes;
		}

		/// <summary>
		/// Each channel is 0x32 (50), so all eight series get the same opaque dark gray stroke.
		/// </summary>
		public static BrushCollection GetStrokes()
		{
			BrushCollection brushes = new BrushCollection();

			// gray stroke for each series

			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 0x32, 0x32, 0x32)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 0x32, 0x32, 0x32)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 0x32, 0x32, 0x32)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 0x32, 0x32, 0x32)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 0x32, 0x32, 0x32)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 0x32, 0x32, 0x32)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 0x32, 0x32, 0x32)));
			brushes.Add(new SolidColorBrush(Color.FromArgb(255, 0x32, 0x32, 0x32)));

			return brushes;
		}

		/// <summary>
		/// A horizontal brush with no frame and no inner shadows.
		/// </summary>
		public static VisualBrush CreateVisualBrush(Color darkColor, Color lightColor, Brush borderBrush)
		{
			// The 0 border thickness also becomes the corner radius through the next overload, so
			// the grid's fixed rows and columns collapse to zero size.
			return CreateVisualBrush(darkColor, lightColor, borderBrush, 0, Orientation.Horizontal, 0);
		}

		public static VisualBrush CreateVisualBrush(Color darkColor, Color lightColor,
			Brush borderBrush, double borderThickness, Orientation orientation, double shadowSize)
		{
			// The corner radius is not supplied here, so it reuses the border thickness. A
			// thickness of 3 gives corners rounded by 3.
			return CreateVisualBrush(darkColor, lightColor, borderBrush, borderThickness, orientation, shadowSize, borderThickness);
		}

		/// <summary>
		/// Builds a bar-like look in layers, added in order: a full-size background Border painted
		/// with borderBrush, an inner Border with a radial light-to-dark gradient, four translucent
		/// black edge shadows, and a white reflection Path. Later children draw on top, so this
		/// order sets the stacking. The background shows only in the outer borderThickness ring,
		/// because the inner layers cover the rest.
		/// </summary>
		public static VisualBrush CreateVisualBrush(Color darkColor, Color lightColor,
			Brush borderBrush, double borderThickness, Orientation orientation, double shadowSize, double cornerRadius)
		{
			VisualBrush brush = new VisualBrush();

			// A vertical brush uses 6 columns and 5 rows, while a horizontal one uses 5 columns
			// and 6 rows. The extra star track sits next to the leading edge and holds the
			// reflection.
			if (orientation == Orientation.Vertical)
			{
				// column definitions
				// 
				// __3 4 5____
				// |         |
				// 1         2
				// __________|
				//

				var grid = new System.Windows.Controls.Grid();
				// Column order is border, shadow, a star column capped at 50, a plain star column,
				// shadow, border. Fixed widths come straight from the arguments, so 0 makes a
				// column disappear.
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { Width = new GridLength(borderThickness) });
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { Width = new GridLength(shadowSize) });
				// The capped column shares the star space with column 3 but can never be wider
				// than 50. This limits how far the reflection reaches across wide bars.
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { MaxWidth = 50 });
				grid.ColumnDefinitions.Add(
					new ColumnDefinition());
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { Width = new GridLength(shadowSize) });
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { Width = new GridLength(borderThickness) });


				// Rows are border, shadow, star, shadow, border, so the body rows 1 to 3 sit
				// inside the frame ring.
				grid.RowDefinitions.Add(
					new RowDefinition() { Height = new GridLength(borderThickness) });
				grid.RowDefinitions.Add(
					new RowDefinition() { Height = new GridLength(shadowSize) });
				grid.RowDefinitions.Add(
					new RowDefinition());
				grid.RowDefinitions.Add(
					new RowDefinition() { Height = new GridLength(shadowSize) });
				grid.RowDefinitions.Add(
					new RowDefinition() { Height = new GridLength(borderThickness) });
				// background border
				Border border = new Border();
				border.CornerRadius = new CornerRadius(cornerRadius);
				border.Background = borderBrush;
				border.BorderThickness = new Thickness(0);
				// A span of 5 rows by 6 columns covers the whole grid, so the border color fills
				// the outer ring.
				System.Windows.Controls.Grid.SetRowSpan(border, 5);
				System.Windows.Controls.Grid.SetColumnSpan(border, 6);
				grid.Children.Add(border);

				// middle border
				Border middleBorder = new Border();
				middleBorder.CornerRadius = new CornerRadius(cornerRadius);
				System.Windows.Controls.Grid.SetColumn(middleBorder, 1);
				System.Windows.Controls.Grid.SetRow(middleBorder, 1);
				System.Windows.Controls.Grid.SetRowSpan(middleBorder, 3);
				System.Windows.Controls.Grid.SetColumnSpan(middleBorder, 4);
				middleBorder.BorderThickness = new Thickness(0);
				// Columns 1 to 4 and rows 1 to 3 cover everything inside the frame. Radius 1.2 is
				// relative to that area. With origin and center at (1, .5), the middle of the
				// right edge, the light color peaks near the right side and turns fully dark at
				// offset .5 further left.
				middleBorder.Background = GetRadialGradientBrush(1.2, 1.2, new Point(1, .5), new Point(1, .5),
					new Color[] { lightColor, darkColor }, new double[] { .2, .5 });

				grid.Children.Add(middleBorder);

				// 4 shadows
				for (int i = 0; i < 4; i++)
				{
					// Each shadow is black with alpha 64 at its outer edge, fading to alpha 0
					// inward. It sits in the shadowSize strip, so a shadowSize of 0 hides it.
					Border shadow = new Border();
					shadow.CornerRadius = new CornerRadius(cornerRadius);
					shadow.BorderThickness = new Thickness(0);

					// Top strip in row 1 across the body columns: dark at the top, fading
					// downward.
					if (i == 0)
					{
						System.Windows.Controls.Grid.SetColumn(shadow, 1);
						System.Windows.Controls.Grid.SetColumnSpan(shadow, 4);
						System.Windows.Controls.Grid.SetRow(shadow, 1);

						shadow.Background = GetLinearGradientBrush(Orientation.Vertical,
							new Color[] { Color.FromArgb(64, 0, 0, 0), Color.FromArgb(0, 0, 0, 0) }, new double[] { 0, 1 });
					}
					// Bottom strip in row 3: transparent at its top and dark at the bottom edge.
					if (i == 1)
					{
						System.Windows.Controls.Grid.SetColumn(shadow, 1);
						System.Windows.Controls.Grid.SetColumnSpan(shadow, 4);
						System.Windows.Controls.Grid.SetRow(shadow, 3);

						shadow.Background = GetLinearGradientBrush(Orientation.Vertical,
							new Color[] { Color.FromArgb(0, 0, 0, 0), Color.FromArgb(64, 0, 0, 0) }, new double[] { 0, 1 });
					}
					// Left strip in column 1 across body rows 1 to 3: dark at the left edge.
					if (i == 2)
					{
						System.Windows.Controls.Grid.SetColumn(shadow, 1);
						System.Windows.Controls.Grid.SetRowSpan(shadow, 3);
						System.Windows.Controls.Grid.SetRow(shadow, 1);

						shadow.Background = GetLinearGradientBrush(Orientation.Horizontal,
							new Color[] { Color.FromArgb(64, 0, 0, 0), Color.FromArgb(0, 0, 0, 0) }, new double[] { 0, 1 });
					}

					// Right strip in column 4: dark at the right edge.
					if (i == 3)
					{
						System.Windows.Controls.Grid.SetColumn(shadow, 4);
						System.Windows.Controls.Grid.SetRowSpan(shadow, 3);
						System.Windows.Controls.Grid.SetRow(shadow, 1);
						shadow.Background = GetLinearGradientBrush(Orientation.Horizontal,
							new Color[] { Color.FromArgb(0, 0, 0, 0), Color.FromArgb(64, 0, 0, 0) }, new double[] { 0, 1 });
					}

					grid.Children.Add(shadow);
				}

				// The shape is drawn in a 0 to 100 box: a left-hand region 70 wide at the bottom
				// and 35 at the top, with a curved right side. Only the proportions matter,
				// because Stretch.Fill later scales it to its cells.
				PathFigure pf = new PathFigure() { StartPoint = new Point(0, 100) };
				pf.Segments.Add(new LineSegment() { Point = new Point(70, 100) });
				pf.Segments.Add(new BezierSegment() { Point1 = new Point(35, 77), Point2 = new Point(20, 33), Point3 = new Point(35, 000) });
				pf.Segments.Add(new LineSegment() { Point = new Point(0, 00) });

				PathGeometry geom = new PathGeometry();
				geom.Figures.Add(pf);
				Path reflection = new Path();
				// Fill stretches the geometry's bounds onto the whole cell area, ignoring aspect,
				// so the curve keeps its relative shape at any bar size.
				reflection.Stretch = Stretch.Fill;

				// Columns 1 and 2 are the shadow column and the column capped at 50, and rows 1 to
				// 3 are the body, so the reflection hugs the left part of the bar.
				System.Windows.Controls.Grid.SetColumnSpan(reflection, 2);
				System.Windows.Controls.Grid.SetRowSpan(reflection, 3);
				System.Windows.Controls.Grid.SetRow(reflection, 1);
				System.Windows.Controls.Grid.SetColumn(reflection, 1);

				// The White stop at 0 and the Transparent stop at .7 make the highlight fade out
				// 70% of the way across, leaving its right part clear.
				reflection.Fill = GetLinearGradientBrush(
					Orientation.Horizontal,
					new Color[] { Colors.White, Colors.Transparent },
					new double[] { 0, .7 });
				reflection.Data = geom;

				grid.Children.Add(reflection);

				brush.Visual = grid;
			}
			else if (orientation == Orientation.Horizontal)
			{
				// column definitions
				// 
				// 
				// 1    2
				// |    |
				// 4 3 5
				//

				var grid = new System.Windows.Controls.Grid();
				// Mirror of the vertical layout, with tracks swapped: columns are border, shadow,
				// star, shadow, border.
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { Width = new GridLength(borderThickness) });
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { Width = new GridLength(shadowSize) });
				grid.ColumnDefinitions.Add(
					new ColumnDefinition());
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { Width = new GridLength(shadowSize) });
				grid.ColumnDefinitions.Add(
					new ColumnDefinition() { Width = new GridLength(borderThickness) });


				grid.RowDefinitions.Add(
					new RowDefinition() { Height = new GridLength(borderThickness) });
				grid.RowDefinitions.Add(
					new RowDefinition() { Height = new GridLength(shadowSize) });
				// This row is capped at 50 and shares the star height with the next row, so it
				// limits how far the top reflection reaches down.
				grid.RowDefinitions.Add(
					new RowDefinition() { MaxHeight = 50 });
				grid.RowDefinitions.Add(
					new RowDefinition());
				grid.RowDefinitions.Add(
					new RowDefinition() { Height = new GridLength(shadowSize) });
				grid.RowDefinitions.Add(
					new RowDefinition() { Height = new GridLength(borderThickness) });

				// background border
				Border border = new Border();
				border.CornerRadius = new CornerRadius(cornerRadius);
				border.Background = borderBrush;
				border.BorderThickness = new Thickness(0);
				// The span is 6 rows by 5 columns here, matching this orientation's grid, so the
				// background again covers every cell.
				System.Windows.Controls.Grid.SetRowSpan(border, 6);
				System.Windows.Controls.Grid.SetColumnSpan(border, 5);
				grid.Children.Add(border);

				// middle border
				Border middleBorder = new Border();
				middleBorder.CornerRadius = new CornerRadius(cornerRadius);
				System.Windows.Controls.Grid.SetColumn(middleBorder, 1);
				System.Windows.Controls.Grid.SetRow(middleBorder, 1);
				System.Windows.Controls.Grid.SetRowSpan(middleBorder, 4);
				System.Windows.Controls.Grid.SetColumnSpan(middleBorder, 3);
				middleBorder.BorderThickness = new Thickness(0);

				// The inner body covers columns 1 to 3 and rows 1 to 4. The radial origin at (.5,
				// 1) puts the light highlight at the bottom center, fading to dark upward.
				middleBorder.Background = GetRadialGradientBrush(1.2, 1.2, new Point(.5, 1), new Point(.5, 1),
					new Color[] { lightColor, darkColor }, new double[] { .2, .5 });

				grid.Children.Add(middleBorder);

				// 4 shadows
				for (int i = 0; i < 4; i++)
				{
					Border shadow = new Border();
					shadow.CornerRadius = new CornerRadius(cornerRadius);
					shadow.BorderThickness = new Thickness(0);

					if (i == 0)
					{
						System.Windows.Controls.Grid.SetColumn(shadow, 1);
						System.Windows.Controls.Grid.SetColumnSpan(shadow, 3);
						System.Windows.Controls.Grid.SetRow(shadow, 1);

						shadow.Background = GetLinearGradientBrush(Orientation.Vertical,
							new Color[] { Color.FromArgb(64, 0, 0, 0), Color.FromArgb(0, 0, 0, 0) }, new double[] { 0, 1 });
					}
					if (i == 1)
					{
						System.Windows.Controls.Grid.SetColumn(shadow, 1);
						System.Windows.Controls.Grid.SetColumnSpan(shadow, 3);
						System.Windows.Controls.Grid.SetRow(shadow, 4);

						shadow.Background = GetLinearGradientBrush(Orientation.Vertical,
							new Color[] { Color.FromArgb(0, 0, 0, 0), Color.FromArgb(64, 0, 0, 0) }, new double[] { 0, 1 });
					}
					if (i == 2)
					{
						System.Windows.Controls.Grid.SetColumn(shadow, 1);
						System.Windows.Controls.Grid.SetRowSpan(shadow, 4);
						System.Windows.Controls.Grid.SetRow(shadow, 1);

						shadow.Background = GetLinearGradientBrush(Orientation.Horizontal,
							new Color[] { Color.FromArgb(64, 0, 0, 0), Color.FromArgb(0, 0, 0, 0) }, new double[] { 0, 1 });
					}

					if (i == 3)
					{
						// Column 3 is the right shadow column in this 5-column grid, so the right
						// strip moves here from column 4.
						System.Windows.Controls.Grid.SetColumn(shadow, 3);
						System.Windows.Controls.Grid.SetRowSpan(shadow, 4);
						System.Windows.Controls.Grid.SetRow(shadow, 1);

						shadow.Background = GetLinearGradientBrush(Orientation.Horizontal,
							new Color[] { Color.FromArgb(0, 0, 0, 0), Color.FromArgb(64, 0, 0, 0) }, new double[] { 0, 1 });
					}

					grid.Children.Add(shadow);
				}

				// reflection
				PathFigure pf = new PathFigure() { StartPoint = new Point(0, 0) };
				// The top region runs from the top-left corner down 70 on the left, curves to 35
				// on the right, and closes along the top. It is scaled by Stretch.Fill like the
				// vertical version.
				pf.Segments.Add(new LineSegment() { Point = new Point(0, 70) });
				pf.Segments.Add(new BezierSegment() { Point1 = new Point(33, 35), Point2 = new Point(66, 20), Point3 = new Point(100, 35) });
				pf.Segments.Add(new LineSegment() { Point = new Point(100, 0) });

				PathGeometry geom = new PathGeometry();
				geom.Figures.Add(pf);
				Path reflection = new Path();
				reflection.Stretch = Stretch.Fill;

				// Columns 1 to 3 and rows 1 and 2 (the shadow row plus the row capped at 50) put
				// the highlight across the top of the bar.
				System.Windows.Controls.Grid.SetColumnSpan(reflection, 3);
				System.Windows.Controls.Grid.SetRowSpan(reflection, 2);
				System.Windows.Controls.Grid.SetRow(reflection, 1);
				System.Windows.Controls.Grid.SetColumn(reflection, 1);

				// White fades to transparent from the top down and is fully clear past 70% of the
				// height.
				reflection.Fill = GetLinearGradientBrush(
					Orientation.Vertical,
					new Color[] { Colors.White, Colors.Transparent },
					new double[] { 0, .7 });
				reflection.Data = geom;
				grid.Children.Add(reflection);

				brush.Visual = grid;
			}

			return brush;
		}

		/// <summary>
		/// Pairs colors[i] with positions[i] as gradient stops, so the two arrays are read in
		/// parallel. A positions array shorter than colors throws IndexOutOfRangeException, and
		/// extra positions are ignored.
		/// </summary>
		private static LinearGradientBrush GetLinearGradientBrush(Orientation orientation, Color[] colors, double[] positions)
		{
			LinearGradientBrush gb = new LinearGradientBrush();

			for (int i = 0; i < colors.Length; i++)
			{
				GradientStop gs = new GradientStop(colors[i], positions[i]);
				gb.GradientStops.Add(gs);
			}

			// With relative mapping, Horizontal runs the gradient left to right and anything else
			// runs it top to bottom.
			gb.StartPoint = new Point(0, 0);

			if (orientation == Orientation.Horizontal)
			{
				gb.EndPoint = new Point(1, 0);
			}
			else
			{
				gb.EndPoint = new Point(0, 1);
			}

			return gb;
		}

		/// <summary>
		/// Builds stops the same parallel way as the linear helper, with the same rule that
		/// positions must be at least as long as colors.
		/// </summary>
		private static RadialGradientBrush GetRadialGradientBrush(double rX, double rY, Point origin, Point center, Color[] colors, double[] positions)
		{
			RadialGradientBrush gb = new RadialGradientBrush();

			for (int i = 0; i < colors.Length; i++)
			{
				GradientStop gs = new GradientStop(colors[i], positions[i]);
				gb.GradientStops.Add(gs);
			}

			// The origin is where offset 0 starts, and the center plus radii define the outer
			// ellipse at offset 1. All are fractions of the painted area, so 1.2 reaches past the
			// edges.
			gb.GradientOrigin = origin;
			gb.Center = center;
			gb.RadiusX = rX;
			gb.RadiusY = rY;

			return gb;
		}
	}
}
