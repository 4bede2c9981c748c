// Plain stand-in for the vendor assembly MindFusion.RealTimeCharting.Wpf that the samples reference.
namespace MindFusion.RealTimeCharting.Wpf
{
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// A chart for data that keeps arriving: series over a scrolling X axis and any number of Y axes.
	/// </summary>
	public class RealTimeChart : Control
	{
		public double FrameLeftThickness { get; set; }

		public double FrameRightThickness { get; set; }

		public double FrameTopThickness { get; set; }

		public double FrameBottomThickness { get; set; }

		public bool FastScrollMode { get; set; }

		public Visibility TooltipVisibility { get; set; }

		public bool ShowFallbackTooltip { get; set; }

		public Axis TooltipAxis { get; set; }

		public bool ShowLegend { get; set; }

		public Orientation LegendOrientation { get; set; }

		public double LegendWidth { get; set; }

		public double LegendHeight { get; set; }

		public double MajorGridSizeX { get; set; }

		public double MajorGridSizeY { get; set; }

		public double MinorGridSizeX { get; set; }

		public Axis XAxis { get; } = new Axis();

		public Collection<Axis> YAxisCollection { get; } = new Collection<Axis>();

		public Collection<Axis> Y2AxisCollection { get; } = new Collection<Axis>();

		public Collection<Series> SeriesCollection { get; } = new Collection<Series>();

		/// <summary>
		/// Takes in the data added to the series since the last call and scrolls the X axis so that
		/// it starts at the origin given.
		/// </summary>
		public void Commit(double origin)
		{
			XAxis.Origin = origin;
			InvalidateVisual();
		}
	}
}
