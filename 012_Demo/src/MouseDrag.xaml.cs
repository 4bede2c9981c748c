/*
 * Builds two MindFusion charts in the constructor: a bar chart of six fixed values with striped
 * visual-brush fills, and a line chart of two series of twelve random points. The combo box
 * handler switches the bar chart between vertical bars with scrolling and horizontal bars with
 * zooming by swapping the bar data and labels between the axes, and index 0 also sets up the line
 * chart's axes. A check box turns the crosshair on or off on both charts together.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using MindFusion.Charting.Wpf;

namespace Demo
{
	public partial class MouseDrag
	{
		/// <summary>
		/// In the vertical mode these are the bars' X positions and values; the horizontal mode
		/// swaps them between XData and YData.
		/// </summary>
		private DoubleCollection xDataBar, yDataBar;
		private List<string> labelsBar;

		private DoubleCollection xDataLine0 = new DoubleCollection();
		private DoubleCollection yDataLine0 = new DoubleCollection();
		private DoubleCollection xDataLine1 = new DoubleCollection();
		private DoubleCollection yDataLine1 = new DoubleCollection();
		private List<string> labelsLine;
		public MouseDrag()
		{
			InitializeComponent();

			BrushCollection gradientFills = Utilities.GetGradientFills();
			BrushCollection gradientStrokes = Utilities.GetGradientStrokes();

			xDataBar = new DoubleCollection { 20, 40, 60, 80, 100, 120 };
			// The negative values draw bars on the other side of the zero line.
			yDataBar = new DoubleCollection { 72, -60, 73, 59, -58, 63 };
			labelsBar = new List<string> { "March", "April", "May", "June", "July", "August" };
			labelsLine = new List<string>() { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
			// Charts settings.
			barChart.TitleVisibility = System.Windows.Visibility.Collapsed;
			barChart.YAxes[0].Title = "";
			barChart.XAxes[0].Title = "";


			BarSeries series = new BarSeries
			{
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			series.Effect = new DropShadowEffect() { Opacity = 0.3, ShadowDepth = 3 };
			// The loop runs eight times for six bars, so GetGradientFills must return at least
			// eight LinearGradientBrush items, each with two or more stops; any other brush type
			// makes lgb null and the next line throws.
			for (int i = 0; i < 8; i++)
			{

				var lgb = gradientFills[i] as LinearGradientBrush;
				var cl1 = lgb.GradientStops[0].Color;
				var cl2 = lgb.GradientStops[1].Color;

				// The two stop colors are passed in reverse order, second stop first.
				var vb2 = Utilities.CreateVisualBrush(cl2, cl1, new SolidColorBrush(cl2), 4, Orientation.Vertical, 4);

				series.Fills.Add(vb2);
			}
			series.StrokeThickness = 0;

			barChart.Series.Clear();

			barChart.Series.Add(series);
			barChart.YAxes[0].LabelStroke = Brushes.White;
			barChart.XAxes[0].LabelStroke = Brushes.White;

			barChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
			barChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;
			// Charts settings.
			lineChart.TitleVisibility = System.Windows.Visibility.Collapsed;
			lineChart.YAxes[0].Title = "";
			lineChart.XAxes[0].Title = "";
			lineChart.LineType = LineType.Piecewise;
			// The Random is unseeded, so the line data differs on each run.
			Random rnd = new Random();
			lineChart.Series.Clear();
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < 12; j++)
				{
					// Rnd.Next(1, 3) returns 1 or 2, so about half the points get a value in [0.1,
					// 25.1) instead of [0.1, 4.1). The offset then adds 10 for series 0 and 5 for
					// series 1. For example, 3.0 becomes 13.0 in series 0 and 8.0 in series 1.
					double yVal = rnd.NextDouble() * 4 + 0.1;
					if (rnd.Next(1, 3) == 1)
					{
						yVal = rnd.NextDouble() * 25 + 0.1;
					}

					yVal += (1 - i) * 5 + 5;
					if (i == 0)
					{
						yDataLine0.Add(yVal);
						xDataLine0.Add(j);
					}
					else
					{
						yDataLine1.Add(yVal);
						xDataLine1.Add(j);
					}
				}
			}


			LineSeries lSeries = new LineSeries
			{
				Fills = new BrushCollection(),
				Strokes = new BrushCollection(),
				ScatterStrokes = new BrushCollection(),
				ScatterFills = new BrushCollection()
			};
			lSeries.Effect = new DropShadowEffect() { Opacity = 0.3, ShadowDepth = 3 };
			// The line color is the second stop of the same gradient that fills the area and the
			// markers, so each series keeps one hue.
			lSeries.Strokes.Add(new SolidColorBrush(((LinearGradientBrush)gradientFills[0]).GradientStops[1].Color));
			lSeries.Fills.Add(Window1.TransformBrush(gradientFills[0], 255));
			lSeries.ScatterFills.Add(Window1.TransformBrush(gradientFills[0], 255));
			lSeries.ScatterStrokes.Add(gradientStrokes[0]);


			lSeries.ScatterType = ScatterType.Square;
			lSeries.XData = xDataLine0;
			lSeries.YData = yDataLine0;
			lSeries.ScatterSize = 15;
			lSeries.StrokeThickness = 4;
			lineChart.Series.Add(lSeries);


			LineSeries lSeries1 = new LineSeries
			{
				Fills = new BrushCollection(),
				Strokes = new BrushCollection(),
				ScatterStrokes = new BrushCollection(),
				ScatterFills = new BrushCollection()
			};
			lSeries1.Effect = new DropShadowEffect() { Opacity = 0.5, ShadowDepth = 3 };
			lSeries1.Strokes.Add(new SolidColorBrush(((LinearGradientBrush)gradientFills[1]).GradientStops[1].Color));
			lSeries1.Fills.Add(Window1.TransformBrush(gradientFills[1], 255));
			lSeries1.ScatterFills.Add(Window1.TransformBrush(gradientFills[1], 255));
			lSeries1.ScatterStrokes.Add(gradientStrokes[1]);
			lSeries1.ScatterType = ScatterType.Square;
			lSeries1.XData = xDataLine1;
			lSeries1.YData = yDataLine1;
			lSeries1.ScatterSize = 15;
			lSeries1.StrokeThickness = 4;
			lineChart.Series.Add(lSeries1);

			lineChart.YAxes[0].LabelStroke = Brushes.White;
			lineChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;

			// Index 0 is the vertical-bar layout in comboBox_SelectionChanged.
			comboBox.SelectedIndex = 0;
			VisualBrush v = Utilities.CreateVisualBrush(Colors.Gray, Colors.White, new SolidColorBrush(Colors.Gray), 0, Orientation.Horizontal, 0);
			v.Opacity = 0.2;
			// The same translucent brush instance is shared by the grids of both charts.
			lineChart.GridFills.Add(v);
			barChart.GridFills.Add(v);
		}

		/// <summary>
		/// The crosshair is shown for one forced layout pass and then hidden for a second one, so
		/// both charts end with the crosshair off.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			barChart.ShowCrosshair = true;
			lineChart.ShowCrosshair = true;
			this.InvalidateMeasure();
			this.InvalidateArrange();
			this.UpdateLayout();
			barChart.ShowCrosshair = false;
			lineChart.ShowCrosshair = false;
			this.InvalidateMeasure();
			this.InvalidateArrange();
			this.UpdateLayout();
		}

		private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

			// This relies on the constructor having cleared the series and added the BarSeries as
			// the only one.
			BarSeries series = barChart.Series[0] as BarSeries;
			if (comboBox.SelectedIndex == 0)
			{
				// Only fills that are LinearGradientBrush get a new direction, here left to right;
				// other brush types are left unchanged.
				foreach (var item in series.Fills)
				{
					if (item is LinearGradientBrush)
					{
						(item as LinearGradientBrush).StartPoint = new Point(0, 0);
						(item as LinearGradientBrush).EndPoint = new Point(1, 0);
					}
				}
				barChart.GridType = GridType.Vertical;
				barChart.Behavior = Behavior.Scroll;

				barChart.YAxes[0].Labels = new List<string>();
				barChart.XAxes[0].Labels = labelsBar;

				barChart.YAxes[0].LabelType = LabelType.None;
				barChart.XAxes[0].LabelType = LabelType.AxisLabels;

				barChart.BarType = BarType.Vertical;
				series.XData = xDataBar;
				series.YData = yDataBar;
				// All four limits are reset to NaN before the X range is set. Without this, the Y
				// range of 0 to 120 left by the horizontal mode would stay on the value axis.
				barChart.YAxes[0].MaxValue = Double.NaN;
				barChart.YAxes[0].MinValue = Double.NaN;
				barChart.XAxes[0].MaxValue = Double.NaN;
				barChart.XAxes[0].MinValue = Double.NaN;

				barChart.YAxes[0].Interval = 20;
				// A range of 0 to 120 with interval 20 puts one tick at each bar position from 20
				// to 120.
				barChart.XAxes[0].MinValue = 0;
				barChart.XAxes[0].MaxValue = 120;
				barChart.XAxes[0].Interval = 20;

				// Only the left edge of the plot area is drawn, along the value axis. The
				// horizontal mode draws the bottom edge instead.
				barChart.PlotAreaStrokeThickness = new Thickness(2, 0, 0, 0);
				//Line chart.
				lineChart.GridType = GridType.Vertical;
				lineChart.Behavior = Behavior.Narrow;
				// With interval 1, every X value from 0 to 11 gets a label.
				lineChart.XAxes[0].LabelType = LabelType.SeriesX;
				lineChart.XAxes[0].Interval = 1;
				lineChart.YAxes[0].LabelType = LabelType.None;
				lineChart.YAxes[0].Labels = new List<string>();



				lineChart.YAxes[0].Interval = 10;


			}
			else if (comboBox.SelectedIndex == 1)
			{
				foreach (var item in series.Fills)
				{
					if (item is LinearGradientBrush)
					{
						(item as LinearGradientBrush).StartPoint = new Point(0, 0);
						(item as LinearGradientBrush).EndPoint = new Point(0, 1);
					}
				}
				barChart.GridType = GridType.Horizontal;
				barChart.Behavior = Behavior.Zoom;

				barChart.XAxes[0].Labels = new List<string>();
				barChart.YAxes[0].Labels = labelsBar;

				barChart.YAxes[0].LabelType = LabelType.AxisLabels;
				barChart.XAxes[0].LabelType = LabelType.None;

				barChart.BarType = BarType.Horizontal;
				// The values move to X and the positions 20 to 120 move to Y, which matches the 0
				// to 120 Y range set below.
				series.XData = yDataBar;
				series.YData = xDataBar;
				barChart.XAxes[0].MaxValue = Double.NaN;
				barChart.XAxes[0].MinValue = Double.NaN;
				barChart.YAxes[0].MaxValue = Double.NaN;
				barChart.YAxes[0].MinValue = Double.NaN;
				barChart.XAxes[0].Interval = 20;
				barChart.YAxes[0].MinValue = 0;
				barChart.YAxes[0].MaxValue = 120;
				barChart.YAxes[0].Interval = 20;

				barChart.PlotAreaStrokeThickness = new Thickness(0, 0, 0, 2);
			}
		}

		/// <summary>
		/// Resizing is passed on to the shared handler in Window1 with the resized border.
		/// </summary>
		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Window1.OnBackPanelSizeChanged(sender);
		}

		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			// One check box controls both charts, so their crosshairs are always on or off
			// together.
			barChart.ShowCrosshair = true;
			lineChart.ShowCrosshair = true;
		}

		private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			barChart.ShowCrosshair = false;
			lineChart.ShowCrosshair = false;
		}
	}
}
