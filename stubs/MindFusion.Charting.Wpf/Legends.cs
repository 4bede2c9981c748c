// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// The base of chart legends.
	/// </summary>
	public abstract class Legend : ItemsControl
	{
		public CornerRadius CornerRadius { get; set; }
	}

	/// <summary>
	/// A legend listing a chart's series.
	/// </summary>
	public class ChartLegend : Legend
	{
		public IList<ChartSeries> Series { get; set; }
	}

	/// <summary>
	/// A legend pairing labels with brushes.
	/// </summary>
	public class SeriesLegend : Legend
	{
		public IEnumerable LabelsSource { get; set; }

		public IEnumerable BrushesSource { get; set; }
	}
}
