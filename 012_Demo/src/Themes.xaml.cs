/*
 * Builds a WPF user control with four MindFusion charts (bar, line, pie, radar). The constructor
 * fills them with fixed sample data and shared Times New Roman styling. Three combo boxes then act
 * on all four charts: one applies a theme, one switches between a single chart filling the grid
 * and a four-quadrant view, and one toggles chart shadows. Theme files are found by walking up
 * parent directories to a "Themes" folder. The value converter at the end reads a File attribute
 * from menu XML nodes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.IO;
using System.Windows.Resources;
using MindFusion.Charting.Wpf;

namespace Demo
{
	/// <summary>
	/// Interaction logic for Themes.xaml
	/// </summary>
	public partial class Themes : UserControl
	{
		public Themes()
		{
			InitializeComponent();

			// One DropShadowEffect instance is assigned to the series of all four charts, so its
			// opacity and depth settings appear identically on each.
			DropShadowEffect effect = new DropShadowEffect ();
			effect.Opacity = 0.5;
			effect.ShadowDepth = 3;
			
			// These BeginInit calls pair with the EndInit calls after every series and axis is
			// configured, so each chart receives its setup as one batch; any new chart setting
			// belongs between the two groups.
			barChart.BeginInit();
			lineChart.BeginInit();
			pieChart.BeginInit();
			radarChart.BeginInit();

			BarSeries barSeries = new BarSeries ();
			barChart.Series.Add (barSeries);
			barSeries.InnerLabelType = LabelType.Yvalue;
			barSeries.Effect = effect;
			barSeries.TopLabelType = LabelType.Value;

			// X values 1 to 8 pair index by index with the eight Y values and with the eight month
			// names given to the X axis below.
			barSeries.XData = new DoubleCollection () { 1, 2, 3, 4, 5, 6, 7, 8 };
			barSeries.YData = new DoubleCollection () { 28, 42, 17, 82, 33, 76, 39, 54 };

			barChart.YAxes [0].LabelFontSize = 12;
			barChart.YAxes [0].TitleFontSize = 12;
			barChart.YAxes [0].VertLabelAlignment = VerticalAlignment.Center;
			barChart.YAxes [0].LabelFormat = "0.##";
			barChart.YAxes [0].LabelFontFamily = new FontFamily ("Times New Roman");
			barChart.YAxes [0].TitleFontFamily = new FontFamily ("Times New Roman");
			barChart.YAxes [0].Tick = 3;
			

			barChart.XAxes [0].LabelFontSize = 12;
			barChart.XAxes [0].TitleFontSize = 12;
			// Custom label type makes the axis show the Labels array ("Jan" to "Aug") rather than
			// numbers formatted with LabelFormat.
			barChart.XAxes [0].LabelType = LabelType.Custom;
			barChart.XAxes [0].HorLabelAlignment = HorizontalAlignment.Center;
			barChart.XAxes [0].LabelFormat = "0.##";
			barChart.XAxes [0].LabelFontFamily = new FontFamily ("Times New Roman");
			barChart.XAxes [0].TitleFontFamily = new FontFamily ("Times New Roman");
			barChart.XAxes [0].Tick = 3;
			barChart.XAxes [0].Labels = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug" };

			barChart.TitleFontSize = 14;
			barChart.TitleMargin = new Thickness (0, 15, 0, 0);
			barChart.TitleFontFamily = new FontFamily ("Times New Roman");
			barChart.FontFamily = new FontFamily ("Times New Roman");

			LineSeries line = new LineSeries ();
						  
			line.Effect = effect;
			line.ScatterType = ScatterType.StarMarker;
			line.ScatterSize = 11;
			lineChart.LineType = LineType.Spline;

			// Line X values are offset by 0.5 so each point sits between whole-number ticks; with
			// MaxValue 8 set below, the last point at 7.5 still lies inside the axis.
			line.XData = new DoubleCollection () { 0.5, 1.5, 2.5, 3.5, 4.5, 5.5, 6.5, 7.5 };
			line.YData = new DoubleCollection () { 28, 42, 17, 82, 33, 76, 39, 54 };
			// Each point's label is its own Y value, so the point at x 3.5 is labelled 82; ToArray
			// takes the values as they are now.
			line.Labels = line.YData.ToArray ();


			lineChart.Series.Add (line);

			lineChart.YAxes [0].LabelFontSize = 12;
			lineChart.YAxes [0].TitleFontSize = 12;
			lineChart.YAxes [0].VertLabelAlignment = VerticalAlignment.Center;
			lineChart.YAxes [0].LabelFormat = "0.##";
			lineChart.YAxes [0].LabelFontFamily = new FontFamily ("Times New Roman");
			lineChart.YAxes [0].TitleFontFamily = new FontFamily ("Times New Roman");
			lineChart.YAxes [0].Tick = 3;

			lineChart.XAxes [0].LabelFontSize = 12;
			lineChart.XAxes [0].TitleFontSize = 12;
			lineChart.XAxes [0].LabelType = LabelType.Custom;
			lineChart.XAxes [0].HorLabelAlignment = HorizontalAlignment.Center;
			lineChart.XAxes [0].LabelFormat = "0.##";
			lineChart.XAxes [0].MaxValue = 8;
			lineChart.XAxes [0].LabelFontFamily = new FontFamily ("Times New Roman");
			lineChart.XAxes [0].TitleFontFamily = new FontFamily ("Times New Roman");
			lineChart.XAxes [0].Tick = 3;
			lineChart.XAxes [0].Labels = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug" };

			lineChart.TitleFontSize = 14;
			lineChart.TitleMargin = new Thickness (0, 15, 0, 0);
			lineChart.TitleFontFamily = new FontFamily ("Times New Roman");
			lineChart.FontFamily = new FontFamily ("Times New Roman");

			PieSeries pieSeries = new PieSeries ();
			// Eight slices, read by index together with DetachedSlicesList below.
			pieSeries.Data = new DoubleCollection () { 28, 42, 27, 82, 33, 76, 39, 54 };
			pieSeries.Effect = effect;
			pieSeries.InnerLabelLocation = 0.4;
			pieSeries.InnerLabelType = LabelType.Value;
			pieSeries.OuterLabelType = LabelType.Index;
			pieSeries.LabelFontSize = 12;

			// Entries match Data by index, so only the eighth slice (value 54) is pulled out, by
			// 50; a zero leaves a slice in place.
			pieSeries.DetachedSlicesList = new DoubleCollection () { 0, 0, 0, 0, 0, 0, 0, 50 };

			pieSeries.LabelFontFamily = new FontFamily ("Times New Roman");

			pieChart.Series.Add (pieSeries);
			pieChart.PlotAreaMargin = new Thickness (40, 10, 40, 10);
			pieChart.TitleMargin = new Thickness (0, 15, 0, 0);
			pieChart.TitleFontFamily = new FontFamily ("Times New Roman");
			pieChart.FontFamily = new FontFamily ("Times New Roman");

			RadarSeries radarSeries = new RadarSeries ();
			radarSeries.LabelFontSize = 12;
			// Ten spokes; with MaxValue 5 and Interval 1 set below, the largest value, 3.5, stays
			// well inside the outer ring.
			radarSeries.Data = new DoubleCollection () { 3.2, 2.1, 3.4, 3.5, 2.6, 3.3, 1.9, 2.7, 3.0, 2.5 };
			radarSeries.Effect = effect;
			radarSeries.ScatterSize = 15;

			radarChart.Series.Add (radarSeries);
			radarChart.FontSize = 12;
			radarChart.InnerLabelAngle = 90;
			radarChart.MaxValue = 5;
			radarChart.Interval = 1;
			radarChart.TitleMargin = new Thickness (0, 15, 0, 0);

			// Charts start without effects, which matches index 0 of the chart effect combo box.
			barChart.ChartEffect = ChartEffect.None;
			lineChart.ChartEffect = ChartEffect.None;
			pieChart.ChartEffect = ChartEffect.None;
			radarChart.ChartEffect = ChartEffect.None;


			barChart.EndInit();
			lineChart.EndInit();
			pieChart.EndInit();
			radarChart.EndInit();

			barChart.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.OnChartMouseDown);
			lineChart.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.OnChartMouseDown);
			pieChart.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.OnChartMouseDown);
			radarChart.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.OnChartMouseDown);
		}

		private void OnChartMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
		}

		private void cbThemes_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Theme paths are looked up again on every selection change, so theme files added
			// while running are picked up.
			ChartTheme theme = new ChartTheme();
			List<string> list = new List<string>();

			string[] names = new string[] {
				"Blue.xml",
				"Green.xml",
				"Gold.xml",
				"Vista.xml",
				"Sand.xml",
				"MultiColor.xml"
				};

			foreach (string name in names)
			{
				// A missing file stays in the list as null, so every theme keeps its slot.
				list.Add (FindTheme (name));
			}

			// Skips all work while barChart is still null, as it is if the event fires before the
			// named elements are assigned.
			if (barChart != null)
			{

				if (cbThemes.SelectedIndex == 0)
				{
					// The "Default" theme is captured from a freshly built BarChart that has one
					// series, so untouched library defaults are what gets applied.
					var defaultChart = new MindFusion.Charting.Wpf.BarChart ();

					defaultChart.Series.Add (new BarSeries ());

					ChartTheme ch = new ChartTheme (defaultChart);

					// The one theme captured from the default bar chart is applied to all four
					// chart types.
					ch.Apply (this.barChart);
					ch.Apply (this.lineChart);
					ch.Apply (this.pieChart);
					ch.Apply (this.radarChart);
				}
				else if (list [cbThemes.SelectedIndex - 1] != null)
				{
					// Combo items 1 to 6 map onto the names array in order; a theme whose file
					// was not found is not applied.
					this.barChart.LoadTheme (list [cbThemes.SelectedIndex - 1]);
					// Example: SelectedIndex 3 reads list[2], the path found for "Gold.xml", and
					// loads it into each chart in turn.
					this.lineChart.LoadTheme (list [cbThemes.SelectedIndex - 1]);
					this.pieChart.LoadTheme (list [cbThemes.SelectedIndex - 1]);
					this.radarChart.LoadTheme (list [cbThemes.SelectedIndex - 1]);
				}
			}

		}

		/// <summary>
		/// Passes the sender on to the static handler of Window1.
		/// </summary>
		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Window1.OnBackPanelSizeChanged (sender);
		}

		/// <summary>
		/// Indexes 0 to 3 each move one chart to cell (0,0) with a 2x2 span and hide the other
		/// three; index 4 lays all four out in quadrants. Any other index changes nothing.
		/// </summary>
		private void cbChart_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Same guard as in the theme handler: does nothing until the charts exist.
			if (barChart == null)
				return;
			if (cbChart.SelectedIndex == 0)
			{

				System.Windows.Controls.Grid.SetColumn (barChart, 0);
				System.Windows.Controls.Grid.SetRow (barChart, 0);
				System.Windows.Controls.Grid.SetColumnSpan (barChart, 2);
				System.Windows.Controls.Grid.SetRowSpan (barChart, 2);


				// A zero margin clears the negative margin that the quadrant layout may have left
				// on this chart.
				barChart.Margin = new Thickness (0);


				barChart.Visibility = Visibility.Visible;
				lineChart.Visibility = Visibility.Hidden;
				pieChart.Visibility = Visibility.Hidden;
				radarChart.Visibility = Visibility.Hidden;
			}
			if (cbChart.SelectedIndex == 1)
			{
				System.Windows.Controls.Grid.SetColumn (lineChart, 0);
				System.Windows.Controls.Grid.SetRow (lineChart, 0);
				System.Windows.Controls.Grid.SetColumnSpan (lineChart, 2);
				System.Windows.Controls.Grid.SetRowSpan (lineChart, 2);


				lineChart.Margin = new Thickness (0);


				barChart.Visibility = Visibility.Hidden;
				lineChart.Visibility = Visibility.Visible;
				pieChart.Visibility = Visibility.Hidden;
				radarChart.Visibility = Visibility.Hidden;
			}
			if (cbChart.SelectedIndex == 2)
			{
				System.Windows.Controls.Grid.SetColumn (pieChart, 0);
				System.Windows.Controls.Grid.SetRow (pieChart, 0);
				System.Windows.Controls.Grid.SetColumnSpan (pieChart, 2);
				System.Windows.Controls.Grid.SetRowSpan (pieChart, 2);


				pieChart.Margin = new Thickness (0);


				barChart.Visibility = Visibility.Hidden;
				lineChart.Visibility = Visibility.Hidden;
				pieChart.Visibility = Visibility.Visible;
				radarChart.Visibility = Visibility.Hidden;
			}
			if (cbChart.SelectedIndex == 3)
			{
				System.Windows.Controls.Grid.SetColumn (radarChart, 0);
				System.Windows.Controls.Grid.SetRow (radarChart, 0);
				System.Windows.Controls.Grid.SetColumnSpan (radarChart, 2);
				System.Windows.Controls.Grid.SetRowSpan (radarChart, 2);


				radarChart.Margin = new Thickness (0);


				barChart.Visibility = Visibility.Hidden;
				lineChart.Visibility = Visibility.Hidden;
				pieChart.Visibility = Visibility.Hidden;
				radarChart.Visibility = Visibility.Visible;
			}
			if (cbChart.SelectedIndex == 4)
			{
				// Quadrant layout: bar top-left, pie top-right, line bottom-left, radar
				// bottom-right, each in one cell.
				System.Windows.Controls.Grid.SetColumn (barChart, 0);
				System.Windows.Controls.Grid.SetRow (barChart, 0);
				System.Windows.Controls.Grid.SetColumnSpan (barChart, 1);
				System.Windows.Controls.Grid.SetRowSpan (barChart, 1);

				System.Windows.Controls.Grid.SetColumn (lineChart, 0);
				System.Windows.Controls.Grid.SetRow (lineChart, 1);
				System.Windows.Controls.Grid.SetColumnSpan (lineChart, 1);
				System.Windows.Controls.Grid.SetRowSpan (lineChart, 1);

				System.Windows.Controls.Grid.SetColumn (pieChart, 1);
				System.Windows.Controls.Grid.SetRow (pieChart, 0);
				System.Windows.Controls.Grid.SetColumnSpan (pieChart, 1);
				System.Windows.Controls.Grid.SetRowSpan (pieChart, 1);

				System.Windows.Controls.Grid.SetColumn (radarChart, 1);
				System.Windows.Controls.Grid.SetRow (radarChart, 1);
				System.Windows.Controls.Grid.SetColumnSpan (radarChart, 1);
				System.Windows.Controls.Grid.SetRowSpan (radarChart, 1);

				barChart.Visibility = Visibility.Visible;
				lineChart.Visibility = Visibility.Visible;
				pieChart.Visibility = Visibility.Visible;
				radarChart.Visibility = Visibility.Visible;
				
				// A right or bottom margin of -1 stretches a chart one pixel into its neighbour,
				// so adjacent charts overlap along the inner edges. The radar chart, in the
				// bottom-right cell, keeps a zero margin.
				barChart.Margin = new Thickness (0, 0, -1, -1);
				lineChart.Margin = new Thickness (0, 0, -1, 0);
				pieChart.Margin = new Thickness (0, 0, 0, -1);
				radarChart.Margin = new Thickness (0, 0, 0, 0);
			}
		}


		private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Row 0 gets a fixed height of half the grid height. Math.Round rounds halves to even:
			// for a height of 601, 300.5 becomes 300.
			double h = e.NewSize.Height;
			for (int i = 0; i < 2; ++i)
			{
				chartGrid.RowDefinitions [0].Height = new System.Windows.GridLength (
						Math.Round(h / 2));
			}
		}

		private void cbChartEffect_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (barChart == null)
				return;
			// Index 0 turns effects off; every other index turns on Shadows for all four charts.
			if (cbChartEffect.SelectedIndex == 0)
			{
				barChart.ChartEffect = ChartEffect.None;
				lineChart.ChartEffect = ChartEffect.None;
				pieChart.ChartEffect = ChartEffect.None;
				radarChart.ChartEffect = ChartEffect.None;
			}
			else
			{
				barChart.ChartEffect = ChartEffect.Shadows;
				lineChart.ChartEffect = ChartEffect.Shadows;
				pieChart.ChartEffect = ChartEffect.Shadows;
				radarChart.ChartEffect = ChartEffect.Shadows;
			}
		}

		/// <summary>
		/// Looks for "Themes\" relative to the working directory, then prefixes "..\" up to ten
		/// times, so levels 0 through 10 are checked. Example: if only "..\..\Themes\" exists, it
		/// returns "..\..\Themes\Charting\" when that subfolder exists. Otherwise it returns the
		/// Themes folder itself. If neither exists it returns an empty string, which leaves the
		/// file name relative to the working directory.
		/// </summary>
		private string FindFolder(string subfolderName)
		{
			string name = "Themes\\";

			int i;
			for (i = 0; i < 10; ++i)
			{
				if (Directory.Exists(name)) // not found, try up-one level
					break;
				name = "..\\" + name;
			}
			// After the loop, name is either the folder that was found or the deepest prefix, so
			// both checks below are still needed.
			string found = name + subfolderName;
			if (Directory.Exists(found))
				return found;
			if (Directory.Exists(name))
				return name;
			return "";
		}

		/// <summary>
		/// Returns null when the file is missing; the theme handler stores that null and then skips
		/// the theme.
		/// </summary>
		private string FindTheme(string fileName)
		{
			string name = FindFolder("Charting\\") + fileName;
			if (File.Exists(name))
				return name;
			return null;
		}

		private BrushCollection strokes = Utilities.GetGradientStrokes ();
		private BrushCollection brushes = Utilities.GetGradientFills ();
	}

	/// <summary>
	/// Summary description for UriConverter.
	/// </summary>
	public class UriConverter : IValueConverter
	{
		public UriConverter()
		{
		}

		/// <summary>
		/// Returns the File attribute of a "MenuItem" or "SubMenuItem" node, and null for a null
		/// value, for other node names, or when the attribute is absent.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			System.Xml.XmlNode xml = value as System.Xml.XmlNode;
			string file = null;
			if (xml.Name == "MenuItem" || xml.Name == "SubMenuItem")
			{
				System.Xml.XmlAttribute fmt = xml.Attributes["File"];
				if (fmt != null)
					file = fmt.Value;
			}

			return file;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Converting back always throws, so this converter only works in bindings that never
			// write back to the source.
			throw new NotSupportedException();
		}
	}
}
