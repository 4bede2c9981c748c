// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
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
	/// The base of all series: data, data paths, brushes and labels.
	/// </summary>
	public abstract class ChartSeries : FrameworkElement
	{
		public string Title { get; set; }

		public BrushCollection Fills { get; set; } = new BrushCollection();

		public BrushCollection Strokes { get; set; } = new BrushCollection();

		public double StrokeThickness { get; set; }

		public DoubleCollection XData { get; set; } = new DoubleCollection();

		public DoubleCollection YData { get; set; } = new DoubleCollection();

		public string XDataPath { get; set; }

		public string YDataPath { get; set; }

		public string LabelPath { get; set; }

		public FontFamily LabelFontFamily { get; set; }

		public Brush LabelForeground { get; set; }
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
		public ScatterType ScatterType { get; set; }

		public double ScatterSize { get; set; }

		public double ScatterStrokeThickness { get; set; }

		public BrushCollection ScatterFills { get; set; } = new BrushCollection();

		public BrushCollection ScatterStrokes { get; set; } = new BrushCollection();

		public bool Curve { get; set; }

		public DoubleCollection StrokeDashArray { get; set; }

		public double Thickness { get; set; }

		public Brush Stroke { get; set; }

		public Brush Fill { get; set; }

		public Brush MouseOverStroke { get; set; }

		public bool UseGradient { get; set; }

		public Collection<SeriesPoint> DataSeries { get; } = new Collection<SeriesPoint>();
	}

	public class BarSeries : AxesSeries
	{
		public LabelType TopLabelType { get; set; }

		public double BarWidth { get; set; }

		public Collection<Annotation> Annotations { get; } = new Collection<Annotation>();
	}

	public class PieSeries : ChartSeries
	{
		public DoubleCollection Data { get; set; } = new DoubleCollection();

		public string DataPath { get; set; }

		public PieType PieType { get; set; }

		public LabelType InnerLabelType { get; set; }

		public IList<string> InnerLabel { get; set; }

		public double InnerLabelLocation { get; set; }

		public LabelType OuterLabelType { get; set; }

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

		public double Size { get; set; }
	}
}
