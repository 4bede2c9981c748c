/*
 * Shows a horizontal 3D bar chart of one value per weekday, and lets the user annotate bars and
 * shrink them with a progress slider. The constructor builds the three data collections, sets up
 * both axes and a single BarSeries with two-tone fills, and adds it to the chart. The other
 * handlers all work on that one series at Series[0] and index the data by the day combo's
 * selection. The values in yData are the full bar lengths, and progressData holds the drawn
 * lengths, which the slider sets as a fraction of those values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MindFusion.Charting.Wpf;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Media.Effects;


namespace Demo
{
	/// <summary>
	/// Interaction logic for BarChart.xaml
	/// </summary>
	public partial class BarChart : UserControl
	{
        private Random r = new Random();

		private DoubleCollection xData;
		private DoubleCollection yData;
		private DoubleCollection progressData;
		/// <summary>
		/// Chooses the next annotation shape and cycles 0, 1, 2, 0 on every add.
		/// </summary>
		private int index = 0;
		public BarChart()
		{
			InitializeComponent();
			
			// xData holds the bar positions 1–7, yData the weekday values, and progressData starts
			// equal to yData so every bar is first drawn at full length.
			xData = new DoubleCollection{1, 2, 3, 4, 5, 6, 7};
			yData = new DoubleCollection { 25, 20, 33, 36, 24, 15, 19 };
			progressData = new DoubleCollection { 25, 20, 33, 36, 24, 15, 19 };

			List<string> itemsData = new List<string>(){ "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday"};
			
			//The chart's grid should be visible on XY.
			barChart.GridType = GridType.Crossed;	

			//Set AxisX properties.
			barChart.XAxes[0].Title = "";
			barChart.XAxes[0].LabelType = LabelType.Values;
			barChart.XAxes[0].MinValue = 0;
			barChart.XAxes[0].MaxValue = 40;
			barChart.XAxes[0].Interval = 10;
			barChart.XAxes[0].LabelStroke = Brushes.White;
			barChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;

			//Set AxisY properties.
			barChart.YAxes[0].Title = "";
			barChart.YAxes[0].LabelType = LabelType.Labels;
			barChart.YAxes[0].Labels = itemsData;
			barChart.YAxes[0].MinValue = 0;
			barChart.YAxes[0].MaxValue = 7;
			barChart.YAxes[0].Interval = 1;
			barChart.YAxes[0].LabelStroke = Brushes.White;
			barChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;

			//Initialize the chart 's DataSeries object.
			BarSeries currentColumnSeries = new BarSeries();
			currentColumnSeries.Effect = new DropShadowEffect{Opacity = 0.5, ShadowDepth = 3};

			//XData and YData must be set in order to create a chart.

			currentColumnSeries.XData = yData;
			// The values go on the horizontal axis (0–40) and the positions on the vertical axis
			// (0–7, labelled with day names), which lays the bars out horizontally.
			currentColumnSeries.YData = xData;

			//Set Bar Fills.
			BrushCollection c = Utilities.GetGradientFills(true);

			//Get a visual brush using the 2 default colors of the 3D Bars.

			for (int i = 0; i < 8; i++)
			{
				// Each of the first eight fills must be a LinearGradientBrush with at least two
				// stops; stop 0 is taken as the lighter shade and stop 1 as the darker.
				LinearGradientBrush gb = c[i] as LinearGradientBrush;
				Color lighter = gb.GradientStops[0].Color;
				Color darker = gb.GradientStops[1].Color;

				VisualBrush twoTone = Utilities.CreateVisualBrush(darker, lighter, new SolidColorBrush(darker), 0, Orientation.Horizontal, 10);

				currentColumnSeries.Fills.Add(twoTone);
				currentColumnSeries.Strokes.Add(new SolidColorBrush(darker));
			}

			//Set series progress.
			currentColumnSeries.Progress = progressData;

			//Set BarType.	
			barChart.BarType = BarType.Rectangle3D;
			currentColumnSeries.StrokeThickness = 1;
			currentColumnSeries.StrokeLineJoin = PenLineJoin.Round;

			//Add the DataSeries to the Series property.
			barChart.Series.Clear();
			barChart.Series.Add(currentColumnSeries);

			//Set the chart 's grid fills.
			VisualBrush tw = Utilities.CreateVisualBrush(Colors.Gray, Colors.White, new SolidColorBrush(Colors.Gray), 0, Orientation.Vertical, 0);
			// A faint gray-and-white brush fills the grid behind the bars.
			tw.Opacity = 0.2;
			barChart.GridFills.Add(tw);

		}

		private void OnAddAnnotationClick(object sender, RoutedEventArgs e)
		{
			BarSeries bs = barChart.Series[0] as BarSeries;
			Annotation an = new Annotation();
			an.Index = dayOfWeek.SelectedIndex;
			// The count is read before the add, so the first label is "Annotation 0".
			an.Label = "Annotation " + bs.Annotations.Count.ToString();
			// The annotation sits at a fraction of the chosen day's value; for Wednesday (33) with
			// the value slider at 0.5 it is placed at 16.5.
			an.Value = (yData[dayOfWeek.SelectedIndex]) * value.Value;
			an.Size = 10;
			an.StrokeThickness = 2;

			if (index == 0)
			{
				an.AnnotationType = AnnotationType.Triangle;
				an.Stroke = Utilities.GetGradientStrokes()[dayOfWeek.SelectedIndex];
				an.Fill = Utilities.GetGradientFills()[dayOfWeek.SelectedIndex];
			}

			if (index == 1)
			{
				an.AnnotationType = AnnotationType.Circle;
				an.Stroke = Utilities.GetGradientStrokes()[dayOfWeek.SelectedIndex];
				// The circle uses the stroke brush for its fill as well, and the star gets no
				// brushes, so it keeps the Annotation defaults.
				an.Fill = Utilities.GetGradientStrokes()[dayOfWeek.SelectedIndex];
			}

			if (index == 2)
			{
				an.AnnotationType = AnnotationType.Star;
			}

			index++;

			// Wraps after the star so that the shapes repeat.
			if (index > 2)				
					index = 0;

			bs.Annotations.Add(an);
			barChart.UpdateChart();
		}

		private void removeAnnotation_Click(object sender, RoutedEventArgs e)
		{
			BarSeries bs = barChart.Series[0] as BarSeries;
			// Removes the most recently added annotation; with none left it only redraws.
			if (bs.Annotations.Count > 0)
			{
				bs.Annotations.Remove(bs.Annotations[bs.Annotations.Count - 1]);
			}

			barChart.UpdateChart();
		}

		private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// progressData is null until the constructor body runs, so value changes raised during
			// InitializeComponent are ignored.
			if (progressData != null)
			{

				// The slider is a fraction of the full value: at 0.5 for Monday (25), the bar is
				// drawn at 12.5.
				progressData[dayOfWeek.SelectedIndex] = progress.Value * yData[dayOfWeek.SelectedIndex];
				barChart.UpdateChart();
			}
		}

		private void dayOfWeek_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (progressData != null)
					progress.Value = progressData[dayOfWeek.SelectedIndex] / yData[dayOfWeek.SelectedIndex];
		}

		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// The resize handling is shared and passed on to Window1.
			Window1.OnBackPanelSizeChanged(sender);
		}


		private void ComboBox_DropDownOpened(object sender, EventArgs e)
		{
			// Hides the first item while the list is open and shows it again on close, so it can
			// be seen in the closed box but cannot be picked; item 0 must be a ComboBoxItem.
			ComboBoxItem first = (sender as ComboBox).Items[0] as ComboBoxItem;
			first.Visibility = Visibility.Collapsed;
		}

		private void ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			ComboBoxItem first = (sender as ComboBox).Items[0] as ComboBoxItem;
			first.Visibility = Visibility.Visible;
		}
	}
}
