/*
 * Shows the same random data sets on a 2D line chart and a 3D bar chart side by side. Each
 * AddSeries call builds a line/bar series pair over one shared x/y data set and stores it in two
 * parallel lists. UpdateBarChart then clears both charts and rebuilds their series from those
 * lists. The orientation check box and the bar-type combo box also route to UpdateBarChart, so
 * chart layout follows the stored lists plus the current control state. The count field cycles
 * brush slots 0–7 across successive AddSeries calls.
 */
using System;
using System.Collections.Generic;
using MindFusion.Charting.Wpf;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Resources;

namespace Demo
{
	/// <summary>
	/// Interaction logic for MultipleSeries.xaml
	/// </summary>

	public partial class MultipleSeries : UserControl
	{
		/// <summary>
		/// Parallel lists: index i of each holds the pair made by one AddSeries call, and
		/// UpdateBarChart reads both at the same index, so they must stay the same length.
		/// </summary>
		List<BarSeries> barSeries;
		List<LineSeries> lineSeries;
		/// <summary>
		/// Brush slot for the next added pair; AddSeries wraps it from 8 back to 0.
		/// </summary>
		int count;
		/// <summary>
		/// Fetched once here; bar series take their fill and stroke from these by slot.
		/// </summary>
		BrushCollection Fills;
		BrushCollection Strokes;


		public MultipleSeries()
		{
			this.InitializeComponent();

			Fills = Utilities.GetGradientFills();
			Strokes = Utilities.GetGradientStrokes();

			lineChart1.Title = "";
			barSeries = new List<BarSeries>();
			lineSeries = new List<LineSeries>();

			barChart3D1.SideWallThickness = 0.5;
			barChart3D1.ModelWidth = 120;
			barChart3D1.ModelHeight = 40;
			barChart3D1.RotationAngle = 0;
			barChart3D1.Scale = 180;
			barChart3D1.YAxisSettings.LabelOffset = 3.0;
			barChart3D1.ModelDepth = 20;

			// White at alpha 25 of 255 gives a faint grid band; the same brush object is added to
			// both charts.
			barChart3D1.GridFills = new List<Brush>();
			Brush gridFill1 = new SolidColorBrush(Color.FromArgb(25, 255, 255, 255));
			barChart3D1.GridFills.Add(gridFill1);
			barChart3D1.YAxisSettings.LabelStroke = Brushes.White;
			lineChart1.GridFills.Add(gridFill1);
			lineChart1.YAxes[0].LabelStroke = Brushes.White;
			lineChart1.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;

			// Adds one pair so the charts are not empty at start; it needs the brush fields set
			// above.
			AddSeries();

			
		}

		private void AddSeries()
		{
			if (lineChart1 == null)
				return;

			Random random = new Random();

			DoubleCollection xData = new DoubleCollection() { 1, 2, 3, 4, 5, 6 };
			DoubleCollection yData = new DoubleCollection();

			// On the first branch each value is NextDouble() in [0,1) times 25 plus 10, so it
			// falls in [10,35); for example 0.4 gives 20.
			for (int i = 0; i < xData.Count; i++)
			{
				if (random.Next(100) <= 100)
					yData.Add(random.NextDouble() * 25 + 10);
				else
					yData.Add(-random.NextDouble() * 25 + 10);
			}


			// The bar series gets the single fill and stroke at slot count from the cached
			// collections.
			BarSeries barSeries = new BarSeries()
			{
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};

			barSeries.Fills.Add(Fills[count]);
			barSeries.Strokes.Add(Strokes[count]);
			
			LineSeries lineSeries = new LineSeries()
			{
				Fills = new BrushCollection(),
				Strokes = new BrushCollection(),
				ScatterFills = new BrushCollection(),
				ScatterStrokes = new BrushCollection()
			};

			// The line fill comes from a fresh GetGradientFills call rather than the cached Fills,
			// and the colour of its second gradient stop becomes the solid line stroke; the cast
			// needs a LinearGradientBrush with at least two stops, or this throws.
			Brush brush = Utilities.GetGradientFills()[count];
			Color transformColor = (brush as LinearGradientBrush).GradientStops[1].Color;

			brush = Window1.TransformBrush(brush, 255);
			brush.Opacity = 0.7;

			lineSeries.Fills.Add(brush);
			lineSeries.Strokes.Add(new SolidColorBrush(transformColor));
			lineSeries.StrokeThickness = 3.0;

			// Slots run 0..7, so the ninth pair reuses the first pair's brushes; the brush
			// collections need at least eight entries.
			count++;
			if (count == 8)
				count = 0;

			// Both series of the pair reference the same xData and yData collection objects.
			barSeries.XData = xData;
			barSeries.YData = yData;

			lineSeries.XData = xData;
			lineSeries.YData = yData;

			// Stored as templates only; UpdateBarChart puts copies into the charts.
			this.barSeries.Add(barSeries);
			this.lineSeries.Add(lineSeries);
			UpdateBarChart();
		}

		/// <summary>
		/// Rebuilds both charts from the stored pairs; wrapped in BeginInit/EndInit on the 3D chart
		/// so changes apply as one batch.
		/// </summary>
		private void UpdateBarChart()
		{
			if (lineChart1 == null || barChart3D1 == null)
				return;

			barChart3D1.BeginInit();

			lineChart1.YAxes[0].Interval = 10;
			lineChart1.YAxes[0].Title = "";
			lineChart1.YAxes[0].LabelType = LabelType.AutoScale;
			lineChart1.XAxes[0].LabelType = LabelType.DataLabel;
			lineChart1.XAxes[0].Interval = 1;
			lineChart1.XAxes[0].Title = "";

			// When horizontal, values run along X, so X gets auto-scaled labels every 10 and Y
			// gets data labels every 1; otherwise the roles are swapped.
			if (cbHorizontal.IsChecked.GetValueOrDefault())
			{
				barChart3D1.XAxisSettings.Interval = 10;
				barChart3D1.XAxisSettings.Title = "";

				barChart3D1.XAxisSettings.LabelType = LabelType.AutoScale;
				barChart3D1.YAxisSettings.LabelType = LabelType.DataLabel;
				barChart3D1.YAxisSettings.Interval = 1;
				barChart3D1.YAxisSettings.Title = "";
			}
			else
			{
				barChart3D1.YAxisSettings.Interval = 10;
				barChart3D1.YAxisSettings.Title = "";

				barChart3D1.YAxisSettings.LabelType = LabelType.AutoScale;
				barChart3D1.XAxisSettings.LabelType = LabelType.DataLabel;
				barChart3D1.XAxisSettings.Interval = 1;
				barChart3D1.XAxisSettings.Title = "";
			}

			// Charts are cleared and filled with new series each time, so stored templates are
			// never placed in a chart themselves.
			lineChart1.Series.Clear();
			barChart3D1.Series.Clear();

			for (int i = 0; i < this.barSeries.Count; i++)
			{
				BarSeries bs = this.barSeries[i];
				LineSeries ls = this.lineSeries[i];

				// Fresh copy with a drop shadow; it shares brush objects and data collections with
				// the stored series.
				BarSeries barSeries = new BarSeries()
				{
					Fills = new BrushCollection(),
					Strokes = new BrushCollection()
				};
				barSeries.Effect = new DropShadowEffect() { Opacity = .3, ShadowDepth = 3.0 };
				barSeries.Fills.Add(bs.Fills[0]);
				barSeries.Strokes.Add(bs.Strokes[0]);

				LineSeries lineSeries = new LineSeries()
				{
					Fills = new BrushCollection(),
					Strokes = new BrushCollection(),
					ScatterFills = new BrushCollection(),
					ScatterStrokes = new BrushCollection()
				};
				lineSeries.Effect = new DropShadowEffect() { Opacity = .3, ShadowDepth = 3.0 };
				lineSeries.Fills.Add(ls.Fills[0]);
				lineSeries.Strokes.Add(ls.Strokes[0]);
				lineSeries.StrokeThickness = ls.StrokeThickness;

				lineChart1.Series.Add(lineSeries);
				barChart3D1.Series.Add(barSeries);

				barSeries.XData = bs.XData;
				barSeries.YData = bs.YData;

				lineSeries.XData = ls.XData;
				lineSeries.YData = ls.YData;

				// These chart-wide settings repeat each iteration with the same values; with no
				// stored series they keep their earlier values.
				lineChart1.LineType = LineType.Straight;
				lineChart1.YAxes[0].MinValue = 0;
				lineChart1.XAxes[0].MinValue = 1;

				// Horizontal bars swap the stored X and Y data, so values lie along X; the line
				// series keeps its original orientation.
				if (cbHorizontal.IsChecked.GetValueOrDefault()) // horizontal
				{
					barSeries.XData = bs.YData;
					barSeries.YData = bs.XData;

					// Index 0 is clustered, 1 stacked, 2 stacked to 100 percent, set on both
					// charts; any other index, such as −1 with no selection, leaves the bar type
					// unchanged.
					if (cbBarType.SelectedIndex == 0)
					{
						lineChart1.BarType = BarType.HorizontalClustered;
						barChart3D1.BarType3D = BarType3D.HorizontalClustered;
					}
					else if (cbBarType.SelectedIndex == 1)
					{
						lineChart1.BarType = BarType.HorizontalStacked;
						barChart3D1.BarType3D = BarType3D.HorizontalStacked;
					}
					else if (cbBarType.SelectedIndex == 2)
					{
						lineChart1.BarType = BarType.HorizontalStacked100;
						barChart3D1.BarType3D = BarType3D.HorizontalStacked100;
					}
				}
				else
				{
					if (cbBarType.SelectedIndex == 0)
					{
						lineChart1.BarType = BarType.Clustered;
						barChart3D1.BarType3D = BarType3D.Clustered;
					}
					else if (cbBarType.SelectedIndex == 1)
					{
						lineChart1.BarType = BarType.Stacked;
						barChart3D1.BarType3D = BarType3D.Stacked;
					}
					else if (cbBarType.SelectedIndex == 2)
					{
						lineChart1.BarType = BarType.Stacked100;
						barChart3D1.BarType3D = BarType3D.Stacked100;
					}
				}
			}

			// Redraws the line chart, then EndInit closes the batch opened by BeginInit.
			lineChart1.UpdateChart();
			barChart3D1.EndInit();

		}

		private void cbHorizontal_Checked(object sender, RoutedEventArgs e)
		{
			UpdateBarChart();
		}

		private void cbHorizontal_Unchecked(object sender, RoutedEventArgs e)
		{
			UpdateBarChart();
		}

		/// <summary>
		/// Any selection change rebuilds both charts.
		/// </summary>
		private void cbLineType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UpdateBarChart();
		}

		/// <summary>
		/// Adds one more pair and rebuilds both charts.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			AddSeries();
		}

		/// <summary>
		/// Passes the resized element to the shared handler on Window1.
		/// </summary>
		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Window1.OnBackPanelSizeChanged(sender);
		}

		/// <summary>
		/// Hides the first item while the list is open and shows it again on close; the first item
		/// must be a ComboBoxItem.
		/// </summary>
		private void ComboBox_DropDownOpened(object sender, EventArgs e)
		{
			((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Collapsed;
		}

		private void ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Visible;
		}

		private void chartGrid_SizeChanged(object sender, SizeChangedEventArgs e)
		{

		}
	}
}
