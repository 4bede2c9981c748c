// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// A chart axis: its range, interval, labels, title and their fonts and brushes.
	/// </summary>
	public class Axis : DependencyObject
	{
		/// <summary>
		/// Nothing in this stub draws the axis or reacts when these values change, so setting them
		/// only stores them. In MindFusion.Charting.Wpf, the axis settings change the rendered
		/// chart.
		/// </summary>
		public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
			"MinValue", typeof(double), typeof(Axis), new PropertyMetadata(double.NaN));

		public double MinValue
		{
			get { return (double)GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}

		public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
			"MaxValue", typeof(double), typeof(Axis), new PropertyMetadata(double.NaN));

		public double MaxValue
		{
			get { return (double)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}

		public static readonly DependencyProperty IntervalCountProperty = DependencyProperty.Register(
			"IntervalCount", typeof(double), typeof(Axis));

		public double IntervalCount
		{
			get { return (double)GetValue(IntervalCountProperty); }
			set { SetValue(IntervalCountProperty, value); }
		}

		public static readonly DependencyProperty AxisCrossingPointProperty = DependencyProperty.Register(
			"AxisCrossingPoint", typeof(double), typeof(Axis));

		public double AxisCrossingPoint
		{
			get { return (double)GetValue(AxisCrossingPointProperty); }
			set { SetValue(AxisCrossingPointProperty, value); }
		}

		public static readonly DependencyProperty LabelFontFamilyProperty = DependencyProperty.Register(
			"LabelFontFamily", typeof(FontFamily), typeof(Axis));

		public FontFamily LabelFontFamily
		{
			get { return (FontFamily)GetValue(LabelFontFamilyProperty); }
			set { SetValue(LabelFontFamilyProperty, value); }
		}

		public static readonly DependencyProperty LabelFontSizeProperty = DependencyProperty.Register(
			"LabelFontSize", typeof(double), typeof(Axis), new PropertyMetadata(12.0));

		public double LabelFontSize
		{
			get { return (double)GetValue(LabelFontSizeProperty); }
			set { SetValue(LabelFontSizeProperty, value); }
		}

		public static readonly DependencyProperty LabelFontStyleProperty = DependencyProperty.Register(
			"LabelFontStyle", typeof(FontStyle), typeof(Axis), new PropertyMetadata(FontStyles.Normal));

		public FontStyle LabelFontStyle
		{
			get { return (FontStyle)GetValue(LabelFontStyleProperty); }
			set { SetValue(LabelFontStyleProperty, value); }
		}

		public static readonly DependencyProperty LabelFontWeightProperty = DependencyProperty.Register(
			"LabelFontWeight", typeof(FontWeight), typeof(Axis), new PropertyMetadata(FontWeights.Normal));

		public FontWeight LabelFontWeight
		{
			get { return (FontWeight)GetValue(LabelFontWeightProperty); }
			set { SetValue(LabelFontWeightProperty, value); }
		}

		public static readonly DependencyProperty TitleFontFamilyProperty = DependencyProperty.Register(
			"TitleFontFamily", typeof(FontFamily), typeof(Axis));

		public FontFamily TitleFontFamily
		{
			get { return (FontFamily)GetValue(TitleFontFamilyProperty); }
			set { SetValue(TitleFontFamilyProperty, value); }
		}

		public static readonly DependencyProperty TitleFontSizeProperty = DependencyProperty.Register(
			"TitleFontSize", typeof(double), typeof(Axis), new PropertyMetadata(12.0));

		public double TitleFontSize
		{
			get { return (double)GetValue(TitleFontSizeProperty); }
			set { SetValue(TitleFontSizeProperty, value); }
		}

		public static readonly DependencyProperty TitleFontStyleProperty = DependencyProperty.Register(
			"TitleFontStyle", typeof(FontStyle), typeof(Axis), new PropertyMetadata(FontStyles.Normal));

		public FontStyle TitleFontStyle
		{
			get { return (FontStyle)GetValue(TitleFontStyleProperty); }
			set { SetValue(TitleFontStyleProperty, value); }
		}

		public static readonly DependencyProperty TitleFontWeightProperty = DependencyProperty.Register(
			"TitleFontWeight", typeof(FontWeight), typeof(Axis), new PropertyMetadata(FontWeights.Normal));

		public FontWeight TitleFontWeight
		{
			get { return (FontWeight)GetValue(TitleFontWeightProperty); }
			set { SetValue(TitleFontWeightProperty, value); }
		}

		public static readonly DependencyProperty LabelStrokeProperty = DependencyProperty.Register(
			"LabelStroke", typeof(Brush), typeof(Axis));

		public Brush LabelStroke
		{
			get { return (Brush)GetValue(LabelStrokeProperty); }
			set { SetValue(LabelStrokeProperty, value); }
		}

		public static readonly DependencyProperty TitleStrokeProperty = DependencyProperty.Register(
			"TitleStroke", typeof(Brush), typeof(Axis));

		public Brush TitleStroke
		{
			get { return (Brush)GetValue(TitleStrokeProperty); }
			set { SetValue(TitleStrokeProperty, value); }
		}

		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(
			"Stroke", typeof(Brush), typeof(Axis));

		public Brush Stroke
		{
			get { return (Brush)GetValue(StrokeProperty); }
			set { SetValue(StrokeProperty, value); }
		}

		public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
			"StrokeThickness", typeof(double), typeof(Axis), new PropertyMetadata(1.0));

		public double StrokeThickness
		{
			get { return (double)GetValue(StrokeThicknessProperty); }
			set { SetValue(StrokeThicknessProperty, value); }
		}

		public double Interval { get; set; } = double.NaN;

		public double Tick { get; set; }

		public string Title { get; set; }

		public double TitleOffset { get; set; }

		public double TitleRotationAngle { get; set; }

		public LabelType LabelType { get; set; }

		public string LabelPath { get; set; }

		public string LabelFormat { get; set; }

		public double LabelRotationAngle { get; set; }

		public double LabelOffset { get; set; }

		public IList<string> Labels { get; set; }

		public ValueFormat ValueFormat { get; set; }

		public CustomLabelPosition CustomLabelPosition { get; set; }

		public HorizontalAlignment HorLabelAlignment { get; set; }

		public VerticalAlignment VertLabelAlignment { get; set; }

		public Style Style { get; set; }

		public object Tag { get; set; }
	}

	/// <summary>
	/// The axes of one side of a chart.
	/// </summary>
	public class AxesCollection : ObservableCollection<Axis>
	{
	}
}
