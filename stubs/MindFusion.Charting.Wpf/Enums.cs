// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	/// <summary>
	/// These enums only carry names for the samples to compile against; no stub code acts on any
	/// member, whereas the real library picks its drawing by them.
	/// </summary>
	public enum AnnotationType
	{
		Arrow,
		Bar,
		Circle,
		Star,
		Triangle
	}

	public enum BarType
	{
		Bar,
		Clustered,
		Column,
		HorizClustered,
		HorizOverlay,
		HorizStacked,
		Horizontal,
		HorizontalBar,
		HorizontalClustered,
		HorizontalStacked,
		HorizontalStacked100,
		Overlay,
		Rectangle3D,
		Stacked,
		Stacked100,
		StackedBar,
		StackedFullBar,
		StackedFullHorBar,
		StackedHorBar,
		ThreeD,
		Vertical
	}

	public enum CustomLabelPosition
	{
		Between,
		Center,
		Middle,
		RightTop,
		Start
	}

	public enum GridType
	{
		Crossed,
		HorDepth,
		Horizontal,
		HorizontalVertical,
		VertDepth,
		Vertical
	}

	public enum LabelType
	{
		None,
		Angles,
		Annotation,
		Auto,
		AutoScale,
		AutoValue,
		AxisLabels,
		BoundingBox,
		Canvas,
		Category,
		ChartData,
		Custom,
		CustomText,
		Data,
		DataLabel,
		DataLabels,
		DataPath,
		DataPoint,
		Default,
		Empty,
		External,
		HorizontalText,
		Index,
		Inline,
		InternalCenter,
		InternalOutside,
		Interval,
		Label,
		Labels,
		Legend,
		Linear,
		Manual,
		Month,
		Name,
		Number,
		Numeric,
		Ordinal,
		Percent,
		Percentage,
		Series,
		SeriesX,
		Text,
		Title,
		Value,
		Values,
		YName,
		YPercent,
		YValue,
		Year,
		Yvalue
	}

	public enum LineType
	{
		Area2D,
		Area2DStack,
		ClosedBezier,
		Curve,
		Line,
		Linear,
		Lines,
		Piecewise,
		PolyBezier,
		Polygon,
		Scatter,
		Simple,
		Spline,
		Straight
	}

	public enum PieType
	{
		Pie,
		Doughnut,
		Doughnut3D,
		Exploded
	}

	public enum ScatterType
	{
		None,
		Circle,
		Diamond,
		Ellipse,
		Grid,
		Hexagon,
		Pie,
		Random,
		Rectangle,
		Ring,
		Square,
		Star,
		Star5,
		StarMarker,
		Triangle
	}

	public enum ValueFormat
	{
		Number,
		DateTime
	}

	public enum Behavior3D
	{
		None,
		Mouse,
		Rotate,
		Walk,
		WaveView
	}

	public enum BarType3D
	{
		Vertical,
		Bar,
		Clustered,
		Cylinder,
		Dome,
		Horizontal,
		HorizontalBar,
		HorizontalClustered,
		HorizontalCylinder,
		HorizontalStacked,
		HorizontalStacked100,
		Stacked,
		Stacked100,
		StackedBar,
		StackedHorizontalBar,
		Tetra,
		Tower
	}

	public enum CameraType
	{
		Ortho,
		Orthographic,
		Perspective
	}

	public enum ChartEffect3D
	{
		None,
		Flat,
		Legacy,
		Real,
		Reflection,
		Shaded
	}

	public enum InnerLabelPosition
	{
		Default,
		Circle,
		Polygon
	}

	public enum InterpolationType
	{
		Linear,
		Radial,
		Spherical
	}

	public enum RadarStyle
	{
		Polygon,
		Circular,
		Line,
		Pentagonal,
		Rectangular,
		Star
	}

	public enum RadarType
	{
		Radar,
		Compass,
		Normal
	}

	public enum RoundCornerType
	{
		None,
		AllCorners,
		FrontCorners,
		TopCorners,
		TopFrontCorners,
		X,
		XZ,
		Z
	}

	public enum SliceLayout
	{
		Concentric,
		ChainedVertical,
		Hierarchical,
		Stacked
	}

	public enum TextureType
	{
		ImageBrush,
		Mesh,
		Quads,
		RadialGradientBrush,
		Series,
		Splines
	}

	public enum ToolTipType
	{
		CurrentPoint,
		Data
	}

	public enum Behavior
	{
		None,
		Narrow,
		Scroll,
		Zoom
	}

	public enum ChartEffect
	{
		None,
		Glass,
		Shadows
	}
}
