// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// A drawn part of a chart that a hit test returns.
	/// </summary>
	public abstract class ChartElement
	{
		public Brush Fill { get; set; }

		public Brush Stroke { get; set; }

		public double StrokeThickness { get; set; }
	}

	public class Bar : ChartElement
	{
		public int BarIndex { get; set; }

		public int SeriesIndex { get; set; }

		public double Value { get; set; }
	}

	public class Line : ChartElement
	{
		public List<Point> DataPoints { get; } = new List<Point>();

		public List<Point> Points
		{
			get { return DataPoints; }
		}
	}

	public class PieSlice : ChartElement
	{
		public int SliceIndex { get; set; }

		public double SliceValue { get; set; }
	}

	public class Scatter : ChartElement
	{
		public int ScatterIndex { get; set; }

		public int SeriesIndex { get; set; }
	}
}
