/*
 * Builds a radar chart demo with two six-point series, styled from shared gradient brush
 * collections, and lets combo boxes and sliders change label placement and offsets at runtime. The
 * constructor fills the series, sets the value scale and labels, calls UpdateChart, and then
 * assigns section brushes and outer axis styling. Each event handler returns early while
 * radarChart is still null, so events raised before the named chart field is set do nothing.
 * Loaded sets the series label combo box so that its handler runs once at startup.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MindFusion.Charting.Wpf;

namespace Demo
{
	public partial class RadarChart : UserControl
	{
		/// <summary>
		/// The series take entries from the end of these collections: the first series uses the
		/// last entry and the second uses the one before it. Each collection must therefore hold at
		/// least two brushes.
		/// </summary>
		BrushCollection brushes = Utilities.GetGradientFills();
		BrushCollection strokes = Utilities.GetGradientStrokes();
		BrushCollection brushesTrans = Utilities.GetGradientFills(false, 200);

		public RadarChart()
		{
			InitializeComponent();
			// Both series share this marker size, so their data points draw at the same size.
			double scatterSize = 15;

			// populate chart
			radarChart.Series.Clear();

			// Six values, one for each series label and for each of the six outer labels set
			// further down.
			RadarSeries series = new RadarSeries()
			{
				Fills = new BrushCollection(), 
				Strokes = new BrushCollection(),
				RadarScatterFills = new BrushCollection(),
				RadarScatterStrokes = new BrushCollection(),

				Effect = new DropShadowEffect() {Opacity = 0.5, ShadowDepth = 3},
				Data =
					new DoubleCollection(new double[] {40, 60, 90, 160, 120, 116})
			};

			// first series fill
			Brush strokeGradient1Trans = brushesTrans[brushesTrans.Count - 1];
			// The same index is used in all three collections, so the fill, label background and
			// marker outline come from matching gradient entries.
			Brush strokeGradient1 = brushes[brushes.Count - 1];
			Brush stroke1 = strokes[strokes.Count - 1];

			series.Fills.Add(
				Window1.TransformBrush((strokeGradient1Trans), 170));
			// The opacity is set on the brush after it is added, so fill and stroke are both drawn
			// at 0.7.
			series.Fills[0].Opacity = 0.7;
			// The stroke is a solid brush in the colour of the second gradient stop of the
			// translucent entry. This needs that entry to be a LinearGradientBrush with at least
			// two stops.
			series.Strokes.Add(
				new SolidColorBrush(
					((strokeGradient1Trans) as LinearGradientBrush).GradientStops[1].Color));
			series.Strokes[0].Opacity = 0.7;
			series.StrokeThickness = 4;

			series.LabelBackground = Window1.TransformBrush(strokeGradient1, 170);
			series.LabelBorderBrush = stroke1;
			series.LabelForeground = Brushes.White;

			series.RadarScatterFills.Add(
				Window1.TransformBrush((strokeGradient1Trans), 170));
			series.RadarScatterStrokes.Add(stroke1);

			series.ScatterSize = scatterSize;
			// One label per data value.
			series.Labels = new string[] { "Data 1", "Data 2", "Data 3", "Data 4", "Data 5", "Data 6" };
			series.LabelOffset = 30;

			radarChart.Series.Add(series);

			// second series
			RadarSeries series1 = new RadarSeries()
			{
				Fills = new BrushCollection(), 
				Strokes = new BrushCollection(),
				RadarScatterFills = new BrushCollection(),
				RadarScatterStrokes = new BrushCollection(),
				Effect = new DropShadowEffect() { Opacity = 0.5, ShadowDepth = 3 },
				Data = new DoubleCollection(new double[] { 154, 155, 130, 92, 46, 60 })
			};

			// second series fill
			Brush strokeGradient1Trans2 = brushesTrans[brushesTrans.Count - 2];
			// Index Count - 2 gives the second series the entry just before the first series'
			// entry, so the two series differ in colour.
			Brush strokeGradient12 = brushes[brushes.Count - 2];
			Brush stroke12 = strokes[strokes.Count - 2];

			series1.Fills.Add(Window1.TransformBrush((strokeGradient1Trans2), 170));
			series1.Fills[0].Opacity = 0.7;
			series1.Strokes.Add(
				new SolidColorBrush(
				((strokeGradient1Trans2) as LinearGradientBrush).GradientStops[1].Color));
			series1.Strokes[0].Opacity = 0.7;
			series1.StrokeThickness = 4;

			series1.LabelBackground = Window1.TransformBrush(strokeGradient12, 170);
			series1.LabelBorderBrush = stroke12;
			series1.LabelForeground = Brushes.White;

			series1.RadarScatterFills.Add(
				Window1.TransformBrush((strokeGradient1Trans2), 170));
			series1.RadarScatterStrokes.Add(stroke12);

			series1.ScatterSize = scatterSize;
			series1.Labels = new string[] { "Data 1", "Data 2", "Data 3", "Data 4", "Data 5", "Data 6" };
			series1.LabelOffset = 30;

			radarChart.Series.Add(series1);

            // chart

			radarChart.TitleVisibility = Visibility.Collapsed;
			// With a range of 0 to 200 and an interval of 40, there are tick values 0, 40, 80,
			// 120, 160 and 200. The largest data value, 160, falls inside this range.
			radarChart.MinValue = 0;
			radarChart.MaxValue = 200;
			radarChart.Interval = 40;
			radarChart.InnerLabelOffset = .15;
			radarChart.OuterStrokeDashArray = null;
			radarChart.InnerStrokeDashArray = null;

			radarChart.OuterLabelBackground = null;
			radarChart.OuterLabelBorderThickness = new Thickness(0);

			radarChart.OuterLabels = new string[] { "January", "February", "March", 
												  "April", "May", "June" };
			// Six entries, matching the six tick values from 0 to 200 in steps of 40.
			radarChart.InnerLabels = new string[] { "$1000", "$2000", "$3000", "$4000", 
												  "$5000", "$6000" };
			radarChart.RadarType = RadarType.Normal;

			// inner labels

			radarChart.InnerLabelBackground = Brushes.White;
            radarChart.InnerLabelBorderBrush = Brushes.Black;
            radarChart.InnerLabelBorderThickness = new Thickness(1);

            radarChart.UpdateChart();

			// The initial series label type is set in Loaded, after the template and combo box
			// exist.
			this.Loaded += RadarChart_Loaded;

			// section brushes

            VisualBrush gradientBrshHorizontal = Utilities.CreateVisualBrush(Colors.Gray,
				Colors.White, new SolidColorBrush(Colors.Gray), 0,
                System.Windows.Controls.Orientation.Horizontal, 0);
			gradientBrshHorizontal.Opacity = 0.2;

			// Five brushes are added, the same count as the 40-wide intervals from 0 to 200. Only
			// the first is visible; the other four are transparent.
			radarChart.SectionBrushes = new List<Brush>();
			radarChart.SectionBrushes.Add(gradientBrshHorizontal);
			radarChart.SectionBrushes.Add(Brushes.Transparent);
			radarChart.SectionBrushes.Add(Brushes.Transparent);
			radarChart.SectionBrushes.Add(Brushes.Transparent);
			radarChart.SectionBrushes.Add(Brushes.Transparent);

			radarChart.OuterStrokeThickness = 1;
			radarChart.OuterAxisStroke = new SolidColorBrush(Color.FromArgb(255, 220, 220, 220));
			radarChart.OuterLabelForeground = Brushes.White;
			radarChart.OuterLabelOffset = 25;
		}

		void RadarChart_Loaded(object sender, RoutedEventArgs e)
		{
			// Setting index 3 and then 0 makes SelectionChanged fire even when the box already
			// shows index 0. This gives every series LabelType.Inline at startup.
			SeriesLabelType.SelectedIndex = 3;
			SeriesLabelType.SelectedIndex = 0;
		}

        /// <summary>
        /// Maps combo box indices 0–3 to outer label types. Any other index, including -1 for no
        /// selection, leaves the current type unchanged.
        /// </summary>
        private void OuterLabelType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
			if (radarChart == null)
			{
				return;
			}

            ComboBox comboBox = sender as ComboBox;
			if (comboBox.SelectedIndex == 0)
			{
                radarChart.OuterLabelType = LabelType.External;
            }
            if (comboBox.SelectedIndex == 1)
                radarChart.OuterLabelType = LabelType.InternalOutside;
            if (comboBox.SelectedIndex == 2)
                radarChart.OuterLabelType = LabelType.Canvas;
            if (comboBox.SelectedIndex == 3)
                radarChart.OuterLabelType = LabelType.InternalCenter;
        }

        /// <summary>
        /// Uses the same index-to-type mapping as the outer labels, applied to the inner labels.
        /// </summary>
        private void InnerLabelType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
			if (radarChart == null)
			{
				return;
			}

			ComboBox comboBox = sender as ComboBox;
            if (comboBox.SelectedIndex == 0)
            {
                radarChart.InnerLabelType = LabelType.External;
            }
            if (comboBox.SelectedIndex == 1)
                radarChart.InnerLabelType = LabelType.InternalOutside;
            if (comboBox.SelectedIndex == 2)
                radarChart.InnerLabelType = LabelType.Canvas;
            if (comboBox.SelectedIndex == 3)
                radarChart.InnerLabelType = LabelType.InternalCenter;
        }

        /// <summary>
        /// Index 0 maps to Inline here, not External as for the axis labels. The chosen type is
        /// applied to every radar series in the chart.
        /// </summary>
        private void SeriesLabelType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
			if (radarChart == null)
			{
				return;
			}

			ComboBox comboBox = sender as ComboBox;
            foreach (ChartSeries series in radarChart.Series)
            {
                if (series is RadarSeries)
                {
                    RadarSeries radatSeries = series as RadarSeries;
                    if (comboBox.SelectedIndex == 0)
					{
                        radatSeries.LabelType = LabelType.Inline;
                    }
                    if (comboBox.SelectedIndex == 1)
                        radatSeries.LabelType = LabelType.InternalOutside;
                    if (comboBox.SelectedIndex == 2)
                        radatSeries.LabelType = LabelType.Canvas;
                    if (comboBox.SelectedIndex == 3)
                        radatSeries.LabelType = LabelType.InternalCenter;
                }
            }
        }

        /// <summary>
        /// The slider value becomes the outer label offset unchanged, so the slider's range sets
        /// the allowed offsets.
        /// </summary>
        private void OuterSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
			if (radarChart == null)
			{
				return;
			}

            Slider slider = sender as Slider;
            radarChart.OuterLabelOffset = slider.Value;
        }

        /// <summary>
        /// Writes the slider value straight to the inner offset, which the constructor sets to
        /// 0.15.
        /// </summary>
        private void InnerSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
			if (radarChart == null)
			{
				return;
			}

            Slider slider = sender as Slider;
            radarChart.InnerLabelOffset = slider.Value;
        }

        /// <summary>
        /// Applies one offset to every radar series, replacing the 30 set in the constructor.
        /// Series of other types are skipped.
        /// </summary>
        private void SeriesLabelSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
			if (radarChart == null)
			{
				return;
			}

            Slider slider = sender as Slider;
            foreach (ChartSeries series in radarChart.Series)
            {
                if (series is RadarSeries)
                {
                    (series as RadarSeries).LabelOffset = slider.Value;
                }
            }
        }

		/// <summary>
		/// Passes the resized border to Window1's shared handler.
		/// </summary>
		void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Window1.OnBackPanelSizeChanged(sender);
		}

		/// <summary>
		/// The first item is collapsed while the list is open, so it cannot be picked from the
		/// list. It is restored when the list closes.
		/// </summary>
		void ComboBox_DropDownOpened(object sender, System.EventArgs e)
		{
			((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Collapsed;
		}

		void ComboBox_DropDownClosed(object sender, System.EventArgs e)
		{
			((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Visible;
		}	
    }
}
