// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Media;

	/// <summary>
	/// The base of all charts: title, series, legends and data source.
	/// </summary>
	[ContentProperty("Series")]
	public abstract class Chart : Control
	{
		public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
			"DataSource", typeof(object), typeof(Chart));

		public string Title { get; set; }

		public double TitleFontSize { get; set; }

		public FontFamily TitleFontFamily { get; set; }

		public object DataSource
		{
			get { return GetValue(DataSourceProperty); }
			set { SetValue(DataSourceProperty, value); }
		}

		public ObservableCollection<ChartSeries> Series { get; } = new ObservableCollection<ChartSeries>();

		public ObservableCollection<UIElement> Legends { get; } = new ObservableCollection<UIElement>();

		public Thickness PlotAreaMargin { get; set; }

		/// <summary>
		/// Asks the chart to draw itself anew.
		/// </summary>
		public void UpdateChart()
		{
			InvalidateVisual();
		}

		/// <summary>
		/// Returns the chart elements under the point; the stand-in draws none, so the list is empty.
		/// </summary>
		public List<ChartElement> HitTest(Point point)
		{
			return new List<ChartElement>();
		}
	}

	/// <summary>
	/// A chart with X, Y, X2 and Y2 axes and a grid behind its plot area.
	/// </summary>
	public abstract class AxesChart : Chart
	{
		protected AxesChart()
		{
			XAxes.Add(new Axis());
			YAxes.Add(new Axis());
		}

		public AxesCollection XAxes { get; } = new AxesCollection();

		public AxesCollection YAxes { get; } = new AxesCollection();

		public AxesCollection X2Axes { get; } = new AxesCollection();

		public AxesCollection Y2Axes { get; } = new AxesCollection();

		public string XAxisTitle { get; set; }

		public string YAxisTitle { get; set; }

		public string X2AxisTitle { get; set; }

		public string Y2AxisTitle { get; set; }

		public bool X2Visible { get; set; }

		public bool Y2Visible { get; set; }

		public GridType GridType { get; set; }

		public List<Brush> GridFills { get; set; } = new List<Brush>();

		public List<Brush> GridStrokes { get; set; } = new List<Brush>();

		public double GridStrokeThickness { get; set; }

		public Brush PlotAreaStroke { get; set; }

		public Thickness PlotAreaStrokeThickness { get; set; }
	}

	public class LineChart : AxesChart
	{
		public LineType LineType { get; set; }
	}

	public class BarChart : AxesChart
	{
		public BarType BarType { get; set; }
	}

	public class PieChart : Chart
	{
	}

	/// <summary>
	/// Docks legends around a chart's plot area.
	/// </summary>
	public class LayoutPanel : DockPanel
	{
	}
}
