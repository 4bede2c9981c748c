// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// A chart axis: its range, interval, labels and title.
	/// </summary>
	public class Axis : DependencyObject
	{
		public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
			"MinValue", typeof(double), typeof(Axis), new PropertyMetadata(double.NaN));

		public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
			"MaxValue", typeof(double), typeof(Axis), new PropertyMetadata(double.NaN));

		public static readonly DependencyProperty IntervalCountProperty = DependencyProperty.Register(
			"IntervalCount", typeof(double), typeof(Axis));

		public static readonly DependencyProperty AxisCrossingPointProperty = DependencyProperty.Register(
			"AxisCrossingPoint", typeof(double), typeof(Axis));

		public double MinValue
		{
			get { return (double)GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}

		public double MaxValue
		{
			get { return (double)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}

		public double IntervalCount
		{
			get { return (double)GetValue(IntervalCountProperty); }
			set { SetValue(IntervalCountProperty, value); }
		}

		public double AxisCrossingPoint
		{
			get { return (double)GetValue(AxisCrossingPointProperty); }
			set { SetValue(AxisCrossingPointProperty, value); }
		}

		public double Interval { get; set; } = double.NaN;

		public double Tick { get; set; }

		public string Title { get; set; }

		public double TitleOffset { get; set; }

		public double TitleRotationAngle { get; set; }

		public double TitleFontSize { get; set; }

		public Brush TitleStroke { get; set; }

		public LabelType LabelType { get; set; }

		public string LabelPath { get; set; }

		public string LabelFormat { get; set; }

		public double LabelRotationAngle { get; set; }

		public double LabelOffset { get; set; }

		public Brush LabelStroke { get; set; }

		public IList<string> Labels { get; set; }

		public ValueFormat ValueFormat { get; set; }

		public CustomLabelPosition CustomLabelPosition { get; set; }

		public HorizontalAlignment HorLabelAlignment { get; set; }

		public object Tag { get; set; }
	}

	/// <summary>
	/// The axes of one side of a chart.
	/// </summary>
	public class AxesCollection : ObservableCollection<Axis>
	{
	}
}
