// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// Brushes that series and legends take in turn, one an element.
	/// </summary>
	public class BrushCollection : List<Brush>
	{
	}

	/// <summary>
	/// The base of all series: data, data paths, brushes, strokes and labels.
	/// </summary>
	public abstract class ChartSeries : FrameworkElement
	{
		public static readonly DependencyProperty FillsSourceProperty = DependencyProperty.Register(
			"FillsSource", typeof(BrushCollection), typeof(ChartSeries));

		public BrushCollection FillsSource
		{
			get { return (BrushCollection)GetValue(FillsSourceProperty); }
			set { SetValue(FillsSourceProperty, value); }
		}

		public static readonly DependencyProperty StrokesSourceProperty = DependencyProperty.Register(
			"StrokesSource", typeof(BrushCollection), typeof(ChartSeries));

		public BrushCollection StrokesSource
		{
			get { return (BrushCollection)GetValue(StrokesSourceProperty); }
			set { SetValue(StrokesSourceProperty, value); }
		}

		public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
			"StrokeThickness", typeof(double), typeof(ChartSeries), new PropertyMetadata(1.0));

		public double StrokeThickness
		{
			get { return (double)GetValue(StrokeThicknessProperty); }
			set { SetValue(StrokeThicknessProperty, value); }
		}

		public static readonly DependencyProperty StrokeDashArrayProperty = DependencyProperty.Register(
			"StrokeDashArray", typeof(DoubleCollection), typeof(ChartSeries));

		public DoubleCollection StrokeDashArray
		{
			get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
			set { SetValue(StrokeDashArrayProperty, value); }
		}

		public static readonly DependencyProperty StrokeDashCapProperty = DependencyProperty.Register(
			"StrokeDashCap", typeof(PenLineCap), typeof(ChartSeries));

		public PenLineCap StrokeDashCap
		{
			get { return (PenLineCap)GetValue(StrokeDashCapProperty); }
			set { SetValue(StrokeDashCapProperty, value); }
		}

		public static readonly DependencyProperty StrokeDashOffsetProperty = DependencyProperty.Register(
			"StrokeDashOffset", typeof(double), typeof(ChartSeries));

		public double StrokeDashOffset
		{
			get { return (double)GetValue(StrokeDashOffsetProperty); }
			set { SetValue(StrokeDashOffsetProperty, value); }
		}

		public static readonly DependencyProperty StrokeEndLineCapProperty = DependencyProperty.Register(
			"StrokeEndLineCap", typeof(PenLineCap), typeof(ChartSeries));

		public PenLineCap StrokeEndLineCap
		{
			get { return (PenLineCap)GetValue(StrokeEndLineCapProperty); }
			set { SetValue(StrokeEndLineCapProperty, value); }
		}

		public static readonly DependencyProperty StrokeLineJoinProperty = DependencyProperty.Register(
			"StrokeLineJoin", typeof(PenLineJoin), typeof(ChartSeries));

		public PenLineJoin StrokeLineJoin
		{
			get { return (PenLineJoin)GetValue(StrokeLineJoinProperty); }
			set { SetValue(StrokeLineJoinProperty, value); }
		}

		public static readonly DependencyProperty StrokeMiterLimitProperty = DependencyProperty.Register(
			"StrokeMiterLimit", typeof(double), typeof(ChartSeries), new PropertyMetadata(10.0));

		public double StrokeMiterLimit
		{
			get { return (double)GetValue(StrokeMiterLimitProperty); }
			set { SetValue(StrokeMiterLimitProperty, value); }
		}

		public static readonly DependencyProperty StrokeStartLineCapProperty = DependencyProperty.Register(
			"StrokeStartLineCap", typeof(PenLineCap), typeof(ChartSeries));

		public PenLineCap StrokeStartLineCap
		{
			get { return (PenLineCap)GetValue(StrokeStartLineCapProperty); }
			set { SetValue(StrokeStartLineCapProperty, value); }
		}

		public static readonly DependencyProperty LabelFontFamilyProperty = DependencyProperty.Register(
			"LabelFontFamily", typeof(FontFamily), typeof(ChartSeries));

		public FontFamily LabelFontFamily
		{
			get { return (FontFamily)GetValue(LabelFontFamilyProperty); }
			set { SetValue(LabelFontFamilyProperty, value); }
		}

		public static readonly DependencyProperty LabelFontSizeProperty = DependencyProperty.Register(
			"LabelFontSize", typeof(double), typeof(ChartSeries), new PropertyMetadata(12.0));

		public double LabelFontSize
		{
			get { return (double)GetValue(LabelFontSizeProperty); }
			set { SetValue(LabelFontSizeProperty, value); }
		}

		public static readonly DependencyProperty LabelFontStyleProperty = DependencyProperty.Register(
			"LabelFontStyle", typeof(FontStyle), typeof(ChartSeries), new PropertyMetadata(FontStyles.Normal));

		public FontStyle LabelFontStyle
		{
			get { return (FontStyle)GetValue(LabelFontStyleProperty); }
			set { SetValue(LabelFontStyleProperty, value); }
		}

		public static readonly DependencyProperty LabelFontWeightProperty = DependencyProperty.Register(
			"LabelFontWeight", typeof(FontWeight), typeof(ChartSeries), new PropertyMetadata(FontWeights.Normal));

		public FontWeight LabelFontWeight
		{
			get { return (FontWeight)GetValue(LabelFontWeightProperty); }
			set { SetValue(LabelFontWeightProperty, value); }
		}

		public static readonly DependencyProperty LabelForegroundProperty = DependencyProperty.Register(
			"LabelForeground", typeof(Brush), typeof(ChartSeries));

		public Brush LabelForeground
		{
			get { return (Brush)GetValue(LabelForegroundProperty); }
			set { SetValue(LabelForegroundProperty, value); }
		}

		public static readonly DependencyProperty LabelBackgroundProperty = DependencyProperty.Register(
			"LabelBackground", typeof(Brush), typeof(ChartSeries));

		public Brush LabelBackground
		{
			get { return (Brush)GetValue(LabelBackgroundProperty); }
			set { SetValue(LabelBackgroundProperty, value); }
		}

		public static readonly DependencyProperty LabelBorderBrushProperty = DependencyProperty.Register(
			"LabelBorderBrush", typeof(Brush), typeof(ChartSeries));

		public Brush LabelBorderBrush
		{
			get { return (Brush)GetValue(LabelBorderBrushProperty); }
			set { SetValue(LabelBorderBrushProperty, value); }
		}

		public static readonly DependencyProperty LabelBorderThicknessProperty = DependencyProperty.Register(
			"LabelBorderThickness", typeof(Thickness), typeof(ChartSeries));

		public Thickness LabelBorderThickness
		{
			get { return (Thickness)GetValue(LabelBorderThicknessProperty); }
			set { SetValue(LabelBorderThicknessProperty, value); }
		}

		public string Title { get; set; }

		public BrushCollection Fills { get; set; } = new BrushCollection();

		public BrushCollection Strokes { get; set; } = new BrushCollection();

		/// <summary>
		/// In this stub XData and YData only hold values and no points are drawn from them, unlike
		/// a real series, which plots its data on the chart.
		/// </summary>
		public DoubleCollection XData { get; set; } = new DoubleCollection();

		public DoubleCollection YData { get; set; } = new DoubleCollection();

		public string XDataPath { get; set; }

		public string YDataPath { get; set; }

		public string LabelPath { get; set; }
	}

	/// <summary>
	/// A series drawn against an X and a Y axis.
	/// </summary>
	public abstract class AxesSeries : ChartSeries
	{
		public Axis XAxis { get; set; }

		public Axis YAxis { get; set; }
	}

	public class LineSeries : AxesSeries
	{
		public static readonly DependencyProperty ScatterFillsSourceProperty = DependencyProperty.Register(
			"ScatterFillsSource", typeof(BrushCollection), typeof(LineSeries));

		public BrushCollection ScatterFillsSource
		{
			get { return (BrushCollection)GetValue(ScatterFillsSourceProperty); }
			set { SetValue(ScatterFillsSourceProperty, value); }
		}

		public static readonly DependencyProperty ScatterStrokesSourceProperty = DependencyProperty.Register(
			"ScatterStrokesSource", typeof(BrushCollection), typeof(LineSeries));

		public BrushCollection ScatterStrokesSource
		{
			get { return (BrushCollection)GetValue(ScatterStrokesSourceProperty); }
			set { SetValue(ScatterStrokesSourceProperty, value); }
		}

		public static readonly DependencyProperty ScatterStrokeThicknessProperty = DependencyProperty.Register(
			"ScatterStrokeThickness", typeof(double), typeof(LineSeries), new PropertyMetadata(1.0));

		public double ScatterStrokeThickness
		{
			get { return (double)GetValue(ScatterStrokeThicknessProperty); }
			set { SetValue(ScatterStrokeThicknessProperty, value); }
		}

		public ScatterType ScatterType { get; set; }

		public double ScatterSize { get; set; }

		public BrushCollection ScatterFills { get; set; } = new BrushCollection();

		public BrushCollection ScatterStrokes { get; set; } = new BrushCollection();

		public bool Curve { get; set; }

		public IList Labels { get; set; }

		public double Thickness { get; set; }

		public Brush Stroke { get; set; }

		public Brush Fill { get; set; }

		public Brush MouseOverStroke { get; set; }

		public bool UseGradient { get; set; }

		public Collection<SeriesPoint> DataSeries { get; } = new Collection<SeriesPoint>();
	}

	public class BarSeries : AxesSeries
	{
		public double BarWidth { get; set; }

		public LabelType InnerLabelType { get; set; }

		public IList<string> InnerLabel { get; set; }

		public LabelType TopLabelType { get; set; }

		public IList<string> TopLabel { get; set; }

		public DoubleCollection Progress { get; set; }

		public ToolTipType ToolTipType { get; set; }

		public Collection<Annotation> Annotations { get; } = new Collection<Annotation>();
	}

	public class PieSeries : ChartSeries
	{
		public DoubleCollection Data { get; set; } = new DoubleCollection();

		public string DataPath { get; set; }

		public PieType PieType { get; set; }

		public double StartAngle { get; set; }

		public LabelType InnerLabelType { get; set; }

		public IList<string> InnerLabel { get; set; }

		public string InnerLabelPath { get; set; }

		public double InnerLabelLocation { get; set; }

		public LabelType OuterLabelType { get; set; }

		public IList<string> OuterLabel { get; set; }

		public string OuterLabelPath { get; set; }

		public double OuterLabelOffset { get; set; }

		public double DoughnutThickness { get; set; }

		public DoubleCollection DetachedSlicesList { get; set; }
	}

	/// <summary>
	/// One data point of a series given in XAML.
	/// </summary>
	public class SeriesPoint
	{
		public double X { get; set; }

		public double Y { get; set; }
	}

	/// <summary>
	/// A marker placed on a bar series at a data point's index.
	/// </summary>
	public class Annotation
	{
		public int Index { get; set; }

		public string Label { get; set; }

		public double Value { get; set; }

		public AnnotationType AnnotationType { get; set; }

		public Brush Fill { get; set; }

		public Brush Stroke { get; set; }

		public double StrokeThickness { get; set; }

		public double Size { get; set; }
	}
}
