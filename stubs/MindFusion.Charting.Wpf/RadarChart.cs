// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// A radar (polar) chart: values along radii at set or automatic angles.
	/// </summary>
	public class RadarChart : Chart
	{
		public RadarType RadarType { get; set; }

		public double MinValue { get; set; } = double.NaN;

		public double MaxValue { get; set; } = double.NaN;

		public double Interval { get; set; }

		public double AngleStep { get; set; } = double.NaN;

		public double StartAngle { get; set; }

		public Thickness TitleMargin { get; set; }

		public double InnerLabelAngle { get; set; }

		public double InnerLabelOffset { get; set; }

		public InnerLabelPosition InnerLabelPosition { get; set; }

		public LabelType InnerLabelType { get; set; }

		public IList<string> InnerLabels { get; set; }

		public Brush InnerLabelBackground { get; set; }

		public Brush InnerLabelBorderBrush { get; set; }

		public Thickness InnerLabelBorderThickness { get; set; }

		public Brush InnerLabelForeground { get; set; }

		public double OuterLabelOffset { get; set; }

		public LabelType OuterLabelType { get; set; }

		public IList<string> OuterLabels { get; set; }

		public Brush OuterLabelBackground { get; set; }

		public Brush OuterLabelBorderBrush { get; set; }

		public Thickness OuterLabelBorderThickness { get; set; }

		public Brush OuterLabelForeground { get; set; }

		public List<Brush> SectionBrushes { get; set; } = new List<Brush>();

		public List<Brush> SectionStrokes { get; set; } = new List<Brush>();

		public Brush InnerAxisStroke { get; set; }

		public Brush OuterAxisStroke { get; set; }
	}

	public class RadarSeries : ChartSeries
	{
		public DoubleCollection Data { get; set; } = new DoubleCollection();

		public DoubleCollection Angles { get; set; }

		public IList<string> Labels { get; set; }

		public LabelType LabelType { get; set; }

		public double LabelOffset { get; set; }

		public Brush LabelBackground { get; set; }

		public Brush LabelBorderBrush { get; set; }

		public RadarStyle RadarStyle { get; set; }

		public ScatterType ScatterType { get; set; }

		public double ScatterSize { get; set; }

		public BrushCollection RadarScatterFills { get; set; } = new BrushCollection();

		public BrushCollection RadarScatterStrokes { get; set; } = new BrushCollection();
	}
}
