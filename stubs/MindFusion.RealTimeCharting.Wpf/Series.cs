// Plain stand-in for the vendor assembly MindFusion.RealTimeCharting.Wpf that the samples reference.
namespace MindFusion.RealTimeCharting.Wpf
{
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// A series of points drawn against one Y axis.
	/// </summary>
	public class Series
	{
		public Series(Axis yAxis)
		{
			YAxis = yAxis;
		}

		public Axis YAxis { get; }

		public List<Point> Data { get; } = new List<Point>();

		public string Title { get; set; }

		public FontFamily TitleFontFamily { get; set; }

		public double TitleFontSize { get; set; }

		public Brush Stroke { get; set; }

		public Brush Fill { get; set; }

		public ScatterType ScatterType { get; set; }
	}

	/// <summary>
	/// The marker drawn at each point.
	/// </summary>
	public enum ScatterType
	{
		Ellipse,
		Rectangle,
		Plus,
		Triangle
	}
}
