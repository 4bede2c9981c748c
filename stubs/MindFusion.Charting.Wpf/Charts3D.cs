// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Media3D;

	/// <summary>
	/// The base of the 3D charts: model size, axis settings, lights and mouse behaviour.
	/// </summary>
	public abstract class Chart3D : Chart
	{
		public AxisSettings XAxisSettings { get; } = new AxisSettings();

		public AxisSettings YAxisSettings { get; } = new AxisSettings();

		public AxisSettings ZAxisSettings { get; } = new AxisSettings();

		public double ModelWidth { get; set; } = double.NaN;

		public double ModelHeight { get; set; } = double.NaN;

		public double ModelDepth { get; set; } = double.NaN;

		public double MeshFaceSize { get; set; }

		public double SideWallThickness { get; set; }

		public Behavior3D Behavior { get; set; }

		public double Scale { get; set; }

		public double RotationAngle { get; set; }

		public Vector3D RotationAxis { get; set; }

		public GridType GridType { get; set; }

		public List<Brush> GridFills { get; set; } = new List<Brush>();

		public List<Brush> GridStrokes { get; set; } = new List<Brush>();

		public Collection<Light> Lights { get; } = new Collection<Light>();

		public Collection<Light> StaticLights { get; } = new Collection<Light>();

		/// <summary>
		/// Returns what lies under the point; the stand-in draws nothing, so the result holds no hit.
		/// </summary>
		public new ChartHitTestResult3D HitTest(Point point)
		{
			return new ChartHitTestResult3D();
		}
	}

	public class BarChart3D : Chart3D
	{
		public BarType3D BarType3D { get; set; }

		public double SeriesWidth { get; set; }

		public double CornerRadius3D { get; set; }

		public RoundCornerType RoundCornerType { get; set; }

		public string XLabelPath { get; set; }

		public string YLabelPath { get; set; }
	}

	public class PieChart3D : Chart3D
	{
		public SliceLayout SliceLayout { get; set; }

		public double StartAngle { get; set; }

		public double CornerRadius3D { get; set; }

		public RoundCornerType RoundCornerType { get; set; }

		public double DoughnutThickness { get; set; }

		public Orientation DetachOrientation { get; set; }
	}

	/// <summary>
	/// A surface interpolated through the points of its series.
	/// </summary>
	public class SurfaceChart : Chart3D
	{
		public double PointMergeThreshold { get; set; }

		public double InterpolationSensitivity { get; set; }

		public InterpolationType InterpolationType { get; set; }

		public bool ShowSurface { get; set; } = true;

		public bool ShowScatters { get; set; }

		public bool ShowWireFrame { get; set; }

		public double WireFrameThickness { get; set; }

		public bool CloseModelFigure { get; set; }

		public CameraType CameraType { get; set; }

		public TextureType TextureType { get; set; }

		public ChartEffect3D Effect3D { get; set; }

		public double GroundLevel { get; set; }

		public SortedList<double, Color> ColorMapList { get; set; }

		public Brush MeshSelectionBrush { get; set; }

		public bool AllowMeshSelection { get; set; }
	}

	public class SurfaceSeries : ChartSeries
	{
		public DoubleCollection ZData { get; set; } = new DoubleCollection();

		public ToolTipType ToolTipType { get; set; }

		public double ClipMinimum { get; set; }

		public double ClipMaximum { get; set; }

		public double GroundLevelMargin { get; set; }
	}

	/// <summary>
	/// The settings of one axis of a 3D chart.
	/// </summary>
	public class AxisSettings
	{
		public double MinValue { get; set; } = double.NaN;

		public double MaxValue { get; set; } = double.NaN;

		public double Interval { get; set; } = double.NaN;

		public double Tick { get; set; }

		public string Title { get; set; }

		public double TitleFontSize { get; set; }

		public double TitleOffset { get; set; }

		public double TitleRotationAngle { get; set; }

		public Brush TitleStroke { get; set; }

		public LabelType LabelType { get; set; }

		public string LabelFormat { get; set; }

		public double LabelFontSize { get; set; }

		public double LabelOffset { get; set; }

		public Brush LabelStroke { get; set; }
	}

	/// <summary>
	/// What a 3D hit test found: the mesh and data points, the closest peak and the series.
	/// </summary>
	public class ChartHitTestResult3D
	{
		public Point3D MeshPoint { get; set; }

		public Point3D DataPoint { get; set; }

		public Point3D? ClosestPeak { get; set; }

		public ChartSeries Series { get; set; }
	}
}
