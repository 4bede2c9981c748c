/*
 * Builds four demo charts (bar, line, pie and radar) that share one gradient palette and a
 * drop-shadow look, then lets the user swap that visual effect at run time. The constructor fills
 * each series with data and with brushes derived from the first two stops of each gradient fill
 * from Utilities. The effect combo box replaces the Effect on the first series of every chart and
 * shows only the slider that fits the chosen effect. The two slider handlers then edit that same
 * effect object in place, so they rely on the combo box having installed the matching effect type.
 * Every change ends with UpdateChart on all four charts.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Demo
{
	public partial class Effects : UserControl
	{
		/// <summary>
		/// The palette source for all four charts. The constructor reads indexes 0 to 5, so it
		/// needs at least six entries, each a LinearGradientBrush with at least two gradient stops.
		/// </summary>
		private MindFusion.Charting.Wpf.BrushCollection brushes = Utilities.GetGradientFills();
		/// <summary>
		/// Handed whole to the bar series; entry 0 is also used as the radar label border.
		/// </summary>
		private MindFusion.Charting.Wpf.BrushCollection strokes = Utilities.GetGradientStrokes();

		public Effects()
		{
			InitializeComponent();

			MindFusion.Charting.Wpf.BarSeries barseries = new MindFusion.Charting.Wpf.BarSeries();
			barChart.Series.Add(barseries);
			barseries.XData = new DoubleCollection() { 1, 2, 3, 4 };
			barseries.YData = new DoubleCollection() { 28, 42, 17, 82 };
			barseries.InnerLabelType = MindFusion.Charting.Wpf.LabelType.Percentage;

			// Turns each palette gradient into a visual brush with its stops swapped: the second
			// stop colour is passed first and also becomes the solid brush argument. The bar
			// version passes 4, Vertical and 10, while the other charts pass 0, Horizontal and 0.
			for (int i = 0; i < 6; i++)
			{
				LinearGradientBrush brush = brushes[i] as LinearGradientBrush;
				Color color1 = brush.GradientStops[0].Color;
				Color color2 = brush.GradientStops[1].Color;

				VisualBrush visual = Utilities.CreateVisualBrush(
					color2, color1, new SolidColorBrush(color2),
					4, Orientation.Vertical, 10);

				barseries.Fills.Add(visual);
			}

			barseries.Strokes = strokes;
			// The starting shadow has opacity 0.3 and depth 3. Choosing the shadow in the combo
			// box later replaces it with opacity 0.5 and the slider's current depth.
			barseries.Effect = new DropShadowEffect() {Opacity = 0.3, ShadowDepth = 3};
			barseries.StrokeThickness = 0;
			barseries.ToolTipType = MindFusion.Charting.Wpf.ToolTipType.Data;
			barChart.XAxes[0].Title = "";
			barChart.XAxes[0].LabelType = MindFusion.Charting.Wpf.LabelType.Data;
			barChart.YAxes[0].Title = "";
			barChart.YAxes[0].LabelStroke = Brushes.White;
			barChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;

			MindFusion.Charting.Wpf.LineSeries series = new MindFusion.Charting.Wpf.LineSeries();
			lineChart.Series.Add(series);
			series.Labels = new string[0];
			series.Effect = new DropShadowEffect() {Opacity = 0.3, ShadowDepth = 3};

			// Unlike the bar series, the line series gets one solid stroke per palette entry. It
			// also reuses each visual brush for the fills of the star markers.
			for (int i = 0; i < 6; i++)
			{
				LinearGradientBrush brush = brushes[i] as LinearGradientBrush;
				Color color1 = brush.GradientStops[0].Color;
				Color color2 = brush.GradientStops[1].Color;

				VisualBrush visual = Utilities.CreateVisualBrush(
					color2, color1, new SolidColorBrush(color2),
					0, Orientation.Horizontal, 0);

				series.Fills.Add(visual);
				series.Strokes.Add(new SolidColorBrush(color2));
				series.ScatterFills.Add(visual);
				series.ScatterStrokes.Add(new SolidColorBrush(color2));
			}

			series.ScatterType = MindFusion.Charting.Wpf.ScatterType.Star;
			series.ScatterSize = 15;
			series.StrokeThickness = 4;

			lineChart.LineType = MindFusion.Charting.Wpf.LineType.Straight;
			series.XData = new DoubleCollection() { 0, 1, 2, 3 };
			series.YData = new DoubleCollection() { 28, 42, 17, 82 };
			lineChart.XAxes[0].Title = "";
			lineChart.XAxes[0].LabelType = MindFusion.Charting.Wpf.LabelType.Data;
			lineChart.YAxes[0].Title = "";
			lineChart.YAxes[0].LabelStroke = Brushes.White;
			lineChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;

			MindFusion.Charting.Wpf.PieSeries pieSeries = new MindFusion.Charting.Wpf.PieSeries();
			pieChart.Series.Add(pieSeries);
			pieSeries.Data = new DoubleCollection() { 28, 42, 37, 82 };
			pieSeries.Effect = new DropShadowEffect() {Opacity = 0.3, ShadowDepth = 3};

			for (int i = 0; i < 6; i++)
			{
				LinearGradientBrush brush = brushes[i] as LinearGradientBrush;
				Color color1 = brush.GradientStops[0].Color;
				Color color2 = brush.GradientStops[1].Color;

				VisualBrush visual = Utilities.CreateVisualBrush(
					color2, color1, new SolidColorBrush(color2),
					0, Orientation.Horizontal, 0);

				pieSeries.Fills.Add(visual);
				pieSeries.Strokes.Add(new SolidColorBrush(color2));
			}

			// Outer labels show each slice's share and inner labels its raw value; for example, 82
			// of the total 189 shows as about 43%.
			pieSeries.OuterLabelType = MindFusion.Charting.Wpf.LabelType.Percentage;
			pieSeries.InnerLabelType = MindFusion.Charting.Wpf.LabelType.Value;
			pieSeries.StrokeThickness = 4;

			MindFusion.Charting.Wpf.RadarSeries radarSeries = new MindFusion.Charting.Wpf.RadarSeries();
			radarChart.Series.Add(radarSeries);
			radarSeries.Data = new DoubleCollection() { 28, 42, 37, 82, 60 };
			radarSeries.Effect = new DropShadowEffect() {Opacity = 0.3, ShadowDepth = 3};

			for (int i = 0; i < 6; i++)
			{
				LinearGradientBrush brush = brushes[i] as LinearGradientBrush;
				Color color1 = brush.GradientStops[0].Color;
				Color color2 = brush.GradientStops[1].Color;

				VisualBrush visual = Utilities.CreateVisualBrush(
					color2, color1, new SolidColorBrush(color2),
					0, Orientation.Horizontal, 0);

				radarSeries.Fills.Add(visual);
				radarSeries.Strokes.Add(new SolidColorBrush(color2));
				radarSeries.RadarScatterFills.Add(visual);
				radarSeries.RadarScatterStrokes.Add(new SolidColorBrush(color2));
			}

			// Radar point labels take the first palette fill and stroke, with white text.
			radarSeries.LabelBackground = brushes[0];
			radarSeries.LabelBorderBrush = strokes[0];
			radarSeries.LabelForeground = Brushes.White;
			radarSeries.StrokeThickness = 4;
			radarSeries.ScatterSize = 15;

			radarChart.TitleVisibility = Visibility.Collapsed;
			radarChart.InnerLabelAngle = 90;
			radarChart.OuterStrokeDashArray = null;
			radarChart.InnerStrokeDashArray = null;
			radarChart.OuterLabelBackground = null;
			radarChart.OuterLabelType = MindFusion.Charting.Wpf.LabelType.Percentage;
			radarChart.OuterLabelBorderThickness = new Thickness(0);
			radarChart.InnerLabelBackground = Brushes.White;
			radarChart.InnerLabelBorderThickness = new Thickness(1);
			radarChart.InnerLabelBorderBrush = Brushes.Black;
			// A single gray-to-white brush at 20% opacity is shared by the line and bar grids and
			// by the first radar section. The radar gets six section brushes in all, the other
			// five transparent.
			VisualBrush visualBrush = Utilities.CreateVisualBrush(
					Colors.Gray, Colors.White, new SolidColorBrush(Colors.Gray),
					0, Orientation.Horizontal, 0);

			visualBrush.Opacity = 0.2;
			lineChart.GridFills.Add(visualBrush);
			barChart.GridFills.Add(visualBrush);
			radarChart.SectionBrushes.Add(visualBrush);
			radarChart.SectionBrushes.Add(Brushes.Transparent);
			radarChart.SectionBrushes.Add(Brushes.Transparent);
			radarChart.SectionBrushes.Add(Brushes.Transparent);
			radarChart.SectionBrushes.Add(Brushes.Transparent);
			radarChart.SectionBrushes.Add(Brushes.Transparent);
		}

		private void cbEffect_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SelectionChanged can fire while InitializeComponent is still applying the initial
			// selection, before the chart fields are assigned. Returning at that point keeps the
			// code below from dereferencing null.
			if (barChart == null)
				return;

			ComboBox cb = sender as ComboBox;

			// Each branch builds a new effect object rather than editing the current one, because
			// the previous effect may be of another type. The slider handlers later change these
			// objects in place, and only the slider for the active effect is left visible.
			if (cb.SelectedIndex == 0)
			{
				barChart.Series[0].Effect = new DropShadowEffect() {Opacity = 0.5, ShadowDepth = shadowSlider.Value};
				lineChart.Series[0].Effect = new DropShadowEffect() {Opacity = 0.5, ShadowDepth = shadowSlider.Value};
				pieChart.Series[0].Effect = new DropShadowEffect() {Opacity = 0.5, ShadowDepth = shadowSlider.Value};
				radarChart.Series[0].Effect = new DropShadowEffect() {Opacity = 0.5, ShadowDepth = shadowSlider.Value};

				blurSlider.Visibility = Visibility.Collapsed;
				blurText.Visibility = Visibility.Collapsed;

				shadowSlider.Visibility = Visibility.Visible;
				shadowText.Visibility = Visibility.Visible;
			}

			if (cb.SelectedIndex == 1)
			{
				barChart.Series[0].Effect = new BlurEffect() {Radius = blurSlider.Value};
				lineChart.Series[0].Effect = new BlurEffect() {Radius = blurSlider.Value};
				pieChart.Series[0].Effect = new BlurEffect() {Radius = blurSlider.Value};
				radarChart.Series[0].Effect = new BlurEffect() {Radius = blurSlider.Value};

				blurSlider.Visibility = Visibility.Visible;
				blurText.Visibility = Visibility.Visible;

				shadowSlider.Visibility = Visibility.Collapsed;
				shadowText.Visibility = Visibility.Collapsed;
			}

			if (cb.SelectedIndex == 2)
			{
				barChart.Series[0].Effect = null;
				lineChart.Series[0].Effect = null;
				pieChart.Series[0].Effect = null;
				radarChart.Series[0].Effect = null;

				blurSlider.Visibility = Visibility.Collapsed;
				blurText.Visibility = Visibility.Collapsed;

				shadowSlider.Visibility = Visibility.Collapsed;
				shadowText.Visibility = Visibility.Collapsed;
			}

			// Redraws every chart so the replaced Effect values show.
			barChart.UpdateChart();
			lineChart.UpdateChart();
			pieChart.UpdateChart();
			radarChart.UpdateChart();
		}

		private void shadowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// The guard ties this handler to the shadow choice, whose branch in
			// cbEffect_SelectionChanged puts a DropShadowEffect on each first series. The new
			// slider value is written straight into those objects instead of creating new ones.
			// The barChart check covers value changes raised during initialization.
			if (barChart == null || cbEffect.SelectedIndex != 0)
				return;

			(barChart.Series[0].Effect as DropShadowEffect).ShadowDepth = e.NewValue;
			(lineChart.Series[0].Effect as DropShadowEffect).ShadowDepth = e.NewValue;
			(pieChart.Series[0].Effect as DropShadowEffect).ShadowDepth = e.NewValue;
			(radarChart.Series[0].Effect as DropShadowEffect).ShadowDepth = e.NewValue;

			barChart.UpdateChart();
			lineChart.UpdateChart();
			pieChart.UpdateChart();
			radarChart.UpdateChart();
		}

		private void blurSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Mirrors the shadow handler: index 1 is the blur choice, so each first series holds
			// the BlurEffect whose Radius receives the slider value.
			if (barChart == null || cbEffect.SelectedIndex != 1)
				return;

			(barChart.Series[0].Effect as BlurEffect).Radius = e.NewValue;
			(lineChart.Series[0].Effect as BlurEffect).Radius = e.NewValue;
			(pieChart.Series[0].Effect as BlurEffect).Radius = e.NewValue;
			(radarChart.Series[0].Effect as BlurEffect).Radius = e.NewValue;

			barChart.UpdateChart();
			lineChart.UpdateChart();
			pieChart.UpdateChart();
			radarChart.UpdateChart();
		}

		internal void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Forwards the resized border to a static handler on Window1.
			Window1.OnBackPanelSizeChanged(sender);
		}

		private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Sets the first row to half the grid height, rounded. For a height of 601, the half
			// is 300.5, which Math.Round takes to the even neighbour, 300.
			double height = e.NewSize.Height;

			for (int i = 0; i < 2; i++)
			{
				chartGrid.RowDefinitions[0].Height = new GridLength(System.Math.Round(height / 2));
			}
		}
	}
}
