/*
 * Shows twelve monthly values as one 3D doughnut series, with combo boxes choosing what the inner
 * and outer slice labels show and a slider moving the inner labels. Every handler reaches the
 * series through Series[0], so it relies on the constructor adding it as the only series.
 */
using System;
using System.Collections.Generic;
using MindFusion.Charting.Wpf;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Demo
{
	/// <summary>
	/// Interaction logic for PieChart.xaml
	/// </summary>

	public partial class PieChart : UserControl
	{
		public PieChart()
		{
			this.InitializeComponent();
			pieChart.TitleVisibility = Visibility.Collapsed;

			// Values pair by index with the month names, which serve as both inner and outer
			// labels.
			DoubleCollection cData = new DoubleCollection() { 35, 16, 28.32, 45, 19, 33, 28.6, 16.92, 42.12, 5.05, 9.16, 8.33 };
			List<string> data2 = new List<string>(new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun",
				"Jul", "Aug", "Sep", "Oct", "Nov", "Dec" });
			PieSeries cSeries = new PieSeries()
			{
				Effect = new DropShadowEffect(){Opacity = .5, ShadowDepth = 3.0},
				Data = cData,
				PieType = PieType.Doughnut3D,
				InnerLabel = data2,
				OuterLabel = data2,
				LabelForeground = Brushes.White,
				OuterLabelOffset = 30
			};
			// Fills are the first eight gradient fills, each passed through
			// Window1.TransformBrush.
			for (int i = 0; i < 8; i++)
				cSeries.Fills.Add(Window1.TransformBrush(Utilities.GetGradientFills()[i], 255));
			cSeries.Strokes = Utilities.GetGradientStrokes();

			pieChart.Series.Clear();
			pieChart.Series.Add(cSeries);

			// Set after the series is added, because the selection handlers read Series[0].
			innerLabelType.SelectedIndex = 1;
			outerLabelType.SelectedIndex = 0;
			// The slider starts at the series' current inner label location.
			slider.Value = cSeries.InnerLabelLocation;

			pieChart.PlotAreaMargin = new Thickness(40, 20, 40, 20);
		}
		/// <summary>
		/// Index 0 shows percent, 1 value, 2 data label, 3 series; any other index leaves the label
		/// type unchanged.
		/// </summary>
		private void innerLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			PieSeries series = pieChart.Series[0] as PieSeries;
			if (innerLabelType.SelectedIndex == 0)
				series.InnerLabelType = LabelType.Percent;
			if (innerLabelType.SelectedIndex == 1)
				series.InnerLabelType = LabelType.Value;
			if (innerLabelType.SelectedIndex == 2)
				series.InnerLabelType = LabelType.DataLabel;
			if (innerLabelType.SelectedIndex == 3)
				series.InnerLabelType = LabelType.Series;
		}


		/// <summary>
		/// Same index mapping as the inner labels, applied to the outer labels.
		/// </summary>
		private void outerLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			PieSeries series = pieChart.Series[0] as PieSeries;
			if (outerLabelType.SelectedIndex == 0)
				series.OuterLabelType = LabelType.Percent;

			if (outerLabelType.SelectedIndex == 1)
				series.OuterLabelType = LabelType.Value;

			if (outerLabelType.SelectedIndex == 2)
				series.OuterLabelType = LabelType.DataLabel;

			if (outerLabelType.SelectedIndex == 3)
				series.OuterLabelType = LabelType.Series;
		}

		/// <summary>
		/// Moves the inner labels to the slider position.
		/// </summary>
		private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			PieSeries series = pieChart.Series[0] as PieSeries;
			series.InnerLabelLocation = slider.Value;
		}

		private void outerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			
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
	}
}
