// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Media;

	/// <summary>
	/// The base of all charts: title, fonts, series, legends and data source.
	/// </summary>
	[ContentProperty("Series")]
	public abstract class Chart : Control
	{
		public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
			"DataSource", typeof(object), typeof(Chart));

		public object DataSource
		{
			get { return (object)GetValue(DataSourceProperty); }
			set { SetValue(DataSourceProperty, value); }
		}

		public static readonly DependencyProperty LabelFontFamilyProperty = DependencyProperty.Register(
			"LabelFontFamily", typeof(FontFamily), typeof(Chart));

		public FontFamily LabelFontFamily
		{
			get { return (FontFamily)GetValue(LabelFontFamilyProperty); }
			set { SetValue(LabelFontFamilyProperty, value); }
		}

		public static readonly DependencyProperty LabelFontSizeProperty = DependencyProperty.Register(
			"LabelFontSize", typeof(double), typeof(Chart), new PropertyMetadata(12.0));

		public double LabelFontSize
		{
			get { return (double)GetValue(LabelFontSizeProperty); }
			set { SetValue(LabelFontSizeProperty, value); }
		}

		public static readonly DependencyProperty LabelFontStyleProperty = DependencyProperty.Register(
			"LabelFontStyle", typeof(FontStyle), typeof(Chart), new PropertyMetadata(FontStyles.Normal));

		public FontStyle LabelFontStyle
		{
			get { return (FontStyle)GetValue(LabelFontStyleProperty); }
			set { SetValue(LabelFontStyleProperty, value); }
		}

		public static readonly DependencyProperty LabelFontWeightProperty = DependencyProperty.Register(
			"LabelFontWeight", typeof(FontWeight), typeof(Chart), new PropertyMetadata(FontWeights.Normal));

		public FontWeight LabelFontWeight
		{
			get { return (FontWeight)GetValue(LabelFontWeightProperty); }
			set { SetValue(LabelFontWeightProperty, value); }
		}

		public static readonly DependencyProperty TitleFontFamilyProperty = DependencyProperty.Register(
			"TitleFontFamily", typeof(FontFamily), typeof(Chart));

		public FontFamily TitleFontFamily
		{
			get { return (FontFamily)GetValue(TitleFontFamilyProperty); }
			set { SetValue(TitleFontFamilyProperty, value); }
		}

		public static readonly DependencyProperty TitleFontSizeProperty = DependencyProperty.Register(
			"TitleFontSize", typeof(double), typeof(Chart), new PropertyMetadata(12.0));

		public double TitleFontSize
		{
			get { return (double)GetValue(TitleFontSizeProperty); }
			set { SetValue(TitleFontSizeProperty, value); }
		}

		public static readonly DependencyProperty TitleFontStyleProperty = DependencyProperty.Register(
			"TitleFontStyle", typeof(FontStyle), typeof(Chart), new PropertyMetadata(FontStyles.Normal));

		public FontStyle TitleFontStyle
		{
			get { return (FontStyle)GetValue(TitleFontStyleProperty); }
			set { SetValue(TitleFontStyleProperty, value); }
		}

		public static readonly DependencyProperty TitleFontWeightProperty = DependencyProperty.Register(
			"TitleFontWeight", typeof(FontWeight), typeof(Chart), new PropertyMetadata(FontWeights.Normal));

		public FontWeight TitleFontWeight
		{
			get { return (FontWeight)GetValue(TitleFontWeightProperty); }
			set { SetValue(TitleFontWeightProperty, value); }
		}

		public string Title { get; set; }

		public Thickness TitleMargin { get; set; }

		public Visibility TitleVisibility { get; set; }

		public Thickness PlotAreaMargin { get; set; }

		public ChartEffect ChartEffect { get; set; }

		public ChartSeriesCollection Series { get; } = new ChartSeriesCollection();

		public ObservableCollection<Legend> Legends { get; } = new ObservableCollection<Legend>();

		/// <summary>
		/// Asks the chart to draw itself anew.
		/// </summary>
		public void UpdateChart()
		{
			// Unlike the real chart, which lays out and draws its series again, this only marks
			// the control for a new render pass; the stub has no template and overrides no
			// OnRender, so nothing new appears.
			InvalidateVisual();
		}

		/// <summary>
		/// Returns the chart elements under the point; the stand-in draws none, so the list is empty.
		/// </summary>
		public List<ChartElement> HitTest(Point point)
		{
			return new List<ChartElement>();
		}

		/// <summary>
		/// Reads the theme file at the path and applies it to this chart.
		/// </summary>
		public void LoadTheme(string fileName)
		{
			ChartTheme theme = new ChartTheme();
			theme.LoadFromXml(fileName);
			theme.Apply(this);
		}
	}

	/// <summary>
	/// The series of a chart.
	/// </summary>
	public class ChartSeriesCollection : ObservableCollection<ChartSeries>
	{
	}

	/// <summary>
	/// A chart with X, Y, X2 and Y2 axes and a grid behind its plot area.
	/// </summary>
	public abstract class AxesChart : Chart
	{
		public static readonly DependencyProperty GridFillsProperty = DependencyProperty.Register(
			"GridFills", typeof(List<Brush>), typeof(AxesChart));

		public List<Brush> GridFills
		{
			get { return (List<Brush>)GetValue(GridFillsProperty); }
			set { SetValue(GridFillsProperty, value); }
		}

		public static readonly DependencyProperty GridStrokesProperty = DependencyProperty.Register(
			"GridStrokes", typeof(List<Brush>), typeof(AxesChart));

		public List<Brush> GridStrokes
		{
			get { return (List<Brush>)GetValue(GridStrokesProperty); }
			set { SetValue(GridStrokesProperty, value); }
		}

		public static readonly DependencyProperty GridStrokeThicknessProperty = DependencyProperty.Register(
			"GridStrokeThickness", typeof(double), typeof(AxesChart));

		public double GridStrokeThickness
		{
			get { return (double)GetValue(GridStrokeThicknessProperty); }
			set { SetValue(GridStrokeThicknessProperty, value); }
		}

		public static readonly DependencyProperty PlotAreaFillProperty = DependencyProperty.Register(
			"PlotAreaFill", typeof(Brush), typeof(AxesChart));

		public Brush PlotAreaFill
		{
			get { return (Brush)GetValue(PlotAreaFillProperty); }
			set { SetValue(PlotAreaFillProperty, value); }
		}

		public static readonly DependencyProperty PlotAreaStrokeProperty = DependencyProperty.Register(
			"PlotAreaStroke", typeof(Brush), typeof(AxesChart));

		public Brush PlotAreaStroke
		{
			get { return (Brush)GetValue(PlotAreaStrokeProperty); }
			set { SetValue(PlotAreaStrokeProperty, value); }
		}

		public static readonly DependencyProperty PlotAreaStrokeThicknessProperty = DependencyProperty.Register(
			"PlotAreaStrokeThickness", typeof(Thickness), typeof(AxesChart));

		public Thickness PlotAreaStrokeThickness
		{
			get { return (Thickness)GetValue(PlotAreaStrokeThicknessProperty); }
			set { SetValue(PlotAreaStrokeThicknessProperty, value); }
		}

		protected AxesChart()
		{
			XAxes.Add(new Axis());
			YAxes.Add(new Axis());
			GridFills = new List<Brush>();
			GridStrokes = new List<Brush>();
		}

#pragma warning disable CS0067 // the stand-in draws nothing, so nothing raises these
		public event PropertyChangedEventHandler AppearanceChanged;

		public event EventHandler DataChanged;
#pragma warning restore CS0067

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

		public BarType BarType { get; set; }

		public Behavior Behavior { get; set; }

		public bool ShowCrosshair { get; set; }

		public bool ClipToPlotArea { get; set; } = true;

		/// <summary>
		/// Returns to the axes' own ranges; the stand-in keeps no zoom, so there is nothing to undo.
		/// </summary>
		public void ResetZoom()
		{
		}

		/// <summary>
		/// Undoes the last zoom step; the stand-in keeps no zoom, so there is nothing to undo.
		/// </summary>
		public void ZoomOut()
		{
		}
	}

	public class LineChart : AxesChart
	{
		public LineType LineType { get; set; }
	}

	public class BarChart : AxesChart
	{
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
