// Plain stand-in for the vendor assembly MindFusion.Gauges.Wpf that the samples reference.
namespace MindFusion.Gauges.Wpf
{
	using System;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// A linear gauge; its content is its scale.
	/// </summary>
	public class LinearGauge : ContentControl
	{
	}

	/// <summary>
	/// A scale from MinValue to MaxValue with a label every LabelInterval; its content is its
	/// pointer. When loaded it creates its labels, raising QueryLabelValue for each, so that the
	/// handler can replace a label's text.
	/// </summary>
	public class LinearScale : ContentControl
	{
		public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
			"MinValue", typeof(double), typeof(LinearScale), new PropertyMetadata(0.0));

		public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
			"MaxValue", typeof(double), typeof(LinearScale), new PropertyMetadata(100.0));

		public static readonly DependencyProperty LabelIntervalProperty = DependencyProperty.Register(
			"LabelInterval", typeof(double), typeof(LinearScale), new PropertyMetadata(10.0));

		public LinearScale()
		{
			Loaded += (sender, e) => CreateLabels();
		}

		public event EventHandler<QueryLabelValueEventArgs> QueryLabelValue;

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

		public double LabelInterval
		{
			get { return (double)GetValue(LabelIntervalProperty); }
			set { SetValue(LabelIntervalProperty, value); }
		}

		/// <summary>
		/// The texts of the labels, from MinValue up.
		/// </summary>
		public ObservableCollection<string> Labels { get; } = new ObservableCollection<string>();

		private void CreateLabels()
		{
			Labels.Clear();
			int count = (int)Math.Round((MaxValue - MinValue) / LabelInterval);
			for (int i = 0; i <= count; i++)
			{
				double value = MinValue + i * LabelInterval;
				QueryLabelValueEventArgs args = new QueryLabelValueEventArgs(value);
				QueryLabelValue?.Invoke(this, args);
				Labels.Add(args.NewValue);
			}
		}
	}

	/// <summary>
	/// Points at its Value on the scale that holds it.
	/// </summary>
	public class Pointer : Control
	{
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value", typeof(double), typeof(Pointer));

		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
	}

	/// <summary>
	/// The value of a label; NewValue is the text shown, the value itself unless a handler sets it.
	/// </summary>
	public class QueryLabelValueEventArgs : EventArgs
	{
		public QueryLabelValueEventArgs(double calculatedLabelValue)
		{
			CalculatedLabelValue = calculatedLabelValue;
			NewValue = calculatedLabelValue.ToString(CultureInfo.CurrentCulture);
		}

		public double CalculatedLabelValue { get; }

		public string NewValue { get; set; }
	}
}
