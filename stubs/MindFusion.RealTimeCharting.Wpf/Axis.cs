// Plain stand-in for the vendor assembly MindFusion.RealTimeCharting.Wpf that the samples reference.
namespace MindFusion.RealTimeCharting.Wpf
{
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// An axis: the range from Origin over Length, its interval, ticks, labels and title.
	/// </summary>
	public class Axis
	{
		public double Origin { get; set; }

		public double Length { get; set; }

		public double Interval { get; set; }

		public double TickLength { get; set; }

		public string Title { get; set; }

		public double TitleRotationAngle { get; set; }

		public double TitleOffset { get; set; }

		public FontFamily TitleFontFamily { get; set; }

		public FontFamily LabelFontFamily { get; set; }

		public HorizontalAlignment LabelHorizontalAlignment { get; set; }

		public bool PinLabels { get; set; }
	}
}
