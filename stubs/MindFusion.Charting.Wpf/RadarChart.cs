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
		public static readonly DependencyProperty OuterAxisStrokeProperty = DependencyProperty.Register(
			"OuterAxisStroke", typeof(Brush), typeof(RadarChart));

		public Brush OuterAxisStroke
		{
			get { return (Brush)GetValue(OuterAxisStrokeProperty); }
			set { SetValue(OuterAxisStrokeProperty, value); }
		}

		public static readonly DependencyProperty OuterStrokeThicknessProperty = DependencyProperty.Register(
			"OuterStrokeThickness", typeof(double), typeof(RadarChart), new PropertyMetadata(1.0));

		public double OuterStrokeThickness
		{
			get { return (double)GetValue(OuterStrokeThicknessProperty); }
			set { SetValue(OuterStrokeThicknessProperty, value); }
		}

		public static readonly DependencyProperty OuterStrokeDashArrayProperty = DependencyProperty.Register(
			"OuterStrokeDashArray", typeof(DoubleCollection), typeof(RadarChart));

		public DoubleCollection OuterStrokeDashArray
		{
			get { return (DoubleCollection)GetValue(OuterStrokeDashArrayProperty); }
			set { SetValue(OuterStrokeDashArrayProperty, value); }
		}

		public static readonly DependencyProperty OuterLabelForegroundProperty = DependencyProperty.Register(
			"OuterLabelForeground", typeof(Brush), typeof(RadarChart));

		public Brush OuterLabelForeground
		{
			get { return (Brush)GetValue(OuterLabelForegroundProperty); }
			set { SetValue(OuterLabelForegroundProperty, value); }
		}

		public static readonly DependencyProperty OuterLabelBackgroundProperty = DependencyProperty.Register(
			"OuterLabelBackground", typeof(Brush), typeof(RadarChart));

		public Brush OuterLabelBackground
		{
			get { return (Brush)GetValue(OuterLabelBackgroundProperty); }
			set { SetValue(OuterLabelBackgroundProperty, value); }
		}

		public static readonly DependencyProperty OuterLabelBorderBrushProperty = DependencyProperty.Register(
			"OuterLabelBorderBrush", typeof(Brush), typeof(RadarChart));

		public Brush OuterLabelBorderBrush
		{
			get { return (Brush)GetValue(OuterLabelBorderBrushProperty); }
			set { SetValue(OuterLabelBorderBrushProperty, value); }
		}

		public static readonly DependencyProperty OuterLabelBorderThicknessProperty = DependencyProperty.Register(
			"OuterLabelBorderThickness", typeof(Thickness), typeof(RadarChart));

		public Thickness OuterLabelBorderThickness
		{
			get { return (Thickness)GetValue(OuterLabelBorderThicknessProperty); }
			set { SetValue(OuterLabelBorderThicknessProperty, value); }
		}

		public static readonly DependencyProperty InnerAxisStrokeProperty = DependencyProperty.Register(
			"InnerAxisStroke", typeof(Brush), typeof(RadarChart));

		public Brush InnerAxisStroke
		{
			get { return (Brush)GetValue(InnerAxisStrokeProperty); }
			set { SetValue(InnerAxisStrokeProperty, value); }
		}

		public static readonly DependencyProperty InnerStrokeThicknessProperty = DependencyProperty.Register(
			"InnerStrokeThickness", typeof(double), typeof(RadarChart), new PropertyMetadata(1.0));

		public double InnerStrokeThickness
		{
			get { return (double)GetValue(InnerStrokeThicknessProperty); }
			set { SetValue(InnerStrokeThicknessProperty, value); }
		}

		public static readonly DependencyProperty InnerStrokeDashArrayProperty = DependencyProperty.Register(
			"InnerStrokeDashArray", typeof(DoubleCollection), typeof(RadarChart));

		public DoubleCollection InnerStrokeDashArray
		{
			get { return (DoubleCollection)GetValue(InnerStrokeDashArrayProperty); }
			set { SetValue(InnerStrokeDashArrayProperty, value); }
		}

		public static readonly DependencyProperty InnerLabelForegroundProperty = DependencyProperty.Register(
			"InnerLabelForeground", typeof(Brush), typeof(RadarChart));

		public Brush InnerLabelForeground
		{
			get { return (Brush)GetValue(InnerLabelForegroundProperty); }
			set { SetValue(InnerLabelForegroundProperty, value); }
		}

		public static readonly DependencyProperty InnerLabelBackgroundProperty = DependencyProperty.Register(
			"InnerLabelBackground", typeof(Brush), typeof(RadarChart));

		public Brush InnerLabelBackground
		{
			get { return (Brush)GetValue(InnerLabelBackgroundProperty); }
			set { SetValue(InnerLabelBackgroundProperty, value); }
		}

		public static readonly DependencyProperty InnerLabelBorderBrushProperty = DependencyProperty.Register(
			"InnerLabelBorderBrush", typeof(Brush), typeof(RadarChart));

		public Brush InnerLabelBorderBrush
		{
			get { return (Brush)GetValue(InnerLabelBorderBrushProperty); }
			set { SetValue(InnerLabelBorderBrushProperty, value); }
		}

		public static readonly DependencyProperty InnerLabelBorderThicknessProperty = DependencyProperty.Register(
			"InnerLabelBorderThickness", typeof(Thickness), typeof(RadarChart));

		public Thickness InnerLabelBorderThickness
		{
			get { return (Thickness)GetValue(InnerLabelBorderThicknessProperty); }
			set { SetValue(InnerLabelBorderThicknessProperty, value); }
		}

		public static readonly DependencyProperty SectionBrushesProperty = DependencyProperty.Register(
			"SectionBrushes", typeof(List<Brush>), typeof(RadarChart));

		public List<Brush> SectionBrushes
		{
			get { return (List<Brush>)GetValue(SectionBrushesProperty); }
			set { SetValue(SectionBrushesProperty, value); }
		}

		public static readonly DependencyProperty SectionStrokesProperty = DependencyProperty.Register(
			"SectionStrokes", typeof(List<Brush>), typeof(RadarChart));

		public List<Brush> SectionStrokes
		{
			get { return (List<Brush>)GetValue(SectionStrokesProperty); }
			set { SetValue(SectionStrokesProperty, value); }
		}

		/// <summary>
		/// The real radar chart draws axes, sections and labels from the properties of this class;
		/// the stub only stores them and draws nothing from any of them.
		/// </summary>
		public RadarChart()
		{
			SectionBrushes = new List<Brush>();
			SectionStrokes = new List<Brush>();
		}

		public RadarType RadarType { get; set; }

		public double MinValue { get; set; } = double.NaN;

		public double MaxValue { get; set; } = double.NaN;

		public double Interval { get; set; }

		public double AngleStep { get; set; } = double.NaN;

		public double StartAngle { get; set; }

		public double InnerLabelAngle { get; set; }

		public double InnerLabelOffset { get; set; }

		public InnerLabelPosition InnerLabelPosition { get; set; }

		public LabelType InnerLabelType { get; set; }

		public IList<string> InnerLabels { get; set; }

		public double OuterLabelOffset { get; set; }

		public LabelType OuterLabelType { get; set; }

		public IList<string> OuterLabels { get; set; }
	}

	public class RadarSeries : ChartSeries
	{
		public static readonly DependencyProperty RadarScatterFillsSourceProperty = DependencyProperty.Register(
			"RadarScatterFillsSource", typeof(BrushCollection), typeof(RadarSeries));

		public BrushCollection RadarScatterFillsSource
		{
			get { return (BrushCollection)GetValue(RadarScatterFillsSourceProperty); }
			set { SetValue(RadarScatterFillsSourceProperty, value); }
		}

		public static readonly DependencyProperty RadarScatterStrokesSourceProperty = DependencyProperty.Register(
			"RadarScatterStrokesSource", typeof(BrushCollection), typeof(RadarSeries));

		public BrushCollection RadarScatterStrokesSource
		{
			get { return (BrushCollection)GetValue(RadarScatterStrokesSourceProperty); }
			set { SetValue(RadarScatterStrokesSourceProperty, value); }
		}

		public static readonly DependencyProperty RadarScatterStrokeThicknessProperty = DependencyProperty.Register(
			"RadarScatterStrokeThickness", typeof(double), typeof(RadarSeries), new PropertyMetadata(1.0));

		public double RadarScatterStrokeThickness
		{
			get { return (double)GetValue(RadarScatterStrokeThicknessProperty); }
			set { SetValue(RadarScatterStrokeThicknessProperty, value); }
		}

		public DoubleCollection Data { get; set; } = new DoubleCollection();

		public DoubleCollection Angles { get; set; }

		public IList<string> Labels { get; set; }

		public LabelType LabelType { get; set; }

		public double LabelOffset { get; set; }

		public RadarStyle RadarStyle { get; set; }

		public ScatterType ScatterType { get; set; }

		public double ScatterSize { get; set; }

		public BrushCollection RadarScatterFills { get; set; } = new BrushCollection();

		public BrushCollection RadarScatterStrokes { get; set; } = new BrushCollection();
	}
}
