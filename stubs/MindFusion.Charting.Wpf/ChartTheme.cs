// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
namespace MindFusion.Charting.Wpf
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Media;

	/// <summary>
	/// A chart look: a style whose setters hold the charts' appearance values, with a style for
	/// the axes and one for each series type in its resources. A theme file is that style written
	/// as XAML.
	/// </summary>
	public class ChartTheme
	{
		private const string AxisKey = "Axis";

		private static readonly DependencyProperty[] ControlProperties =
		{
			Control.BackgroundProperty, Control.ForegroundProperty, Control.BorderBrushProperty,
			Control.BorderThicknessProperty, Control.FontFamilyProperty, Control.FontSizeProperty,
			Control.FontStyleProperty, Control.FontWeightProperty
		};

		private static readonly DependencyProperty[] AxisProperties =
		{
			Axis.LabelFontFamilyProperty, Axis.LabelFontSizeProperty, Axis.LabelFontStyleProperty, Axis.LabelFontWeightProperty,
			Axis.TitleFontFamilyProperty, Axis.TitleFontSizeProperty, Axis.TitleFontStyleProperty, Axis.TitleFontWeightProperty,
			Axis.LabelStrokeProperty, Axis.TitleStrokeProperty, Axis.StrokeProperty, Axis.StrokeThicknessProperty
		};

		public ChartTheme()
		{
		}

		/// <summary>
		/// Creates a theme holding the look of the chart.
		/// </summary>
		public ChartTheme(Chart chart)
		{
			BasedOn(chart);
		}

		public Style ThemeStyle { get; set; } = new Style();

		/// <summary>
		/// Adds to the theme the chart's appearance values as they are, set or default, those of
		/// its first X axis as the look of the axes and those of each of its series as the look of
		/// that series type, replacing the values the theme already holds for the same properties.
		/// </summary>
		public void BasedOn(Chart chart)
		{
			Record(ThemeStyle, chart, ControlProperties.Concat(OwnProperties(chart.GetType())));
			Axis axis = (chart as AxesChart)?.XAxes.FirstOrDefault();
			if (axis != null)
				Record(PartStyle(AxisKey, true), axis, AxisProperties);
			foreach (ChartSeries series in chart.Series)
				Record(PartStyle(series.GetType().Name, true), series, OwnProperties(series.GetType()));
		}

		/// <summary>
		/// Sets the theme's values on the chart: the framework's appearance properties on every
		/// chart, a chart property only on the charts that have it, the axis look on every axis of
		/// the chart and a series type's look on each series of that type.
		/// </summary>
		public void Apply(Chart chart)
		{
			foreach (Setter setter in ThemeStyle.Setters.OfType<Setter>())
			{
				Assembly owner = setter.Property.OwnerType.Assembly;
				if (owner != typeof(Chart).Assembly || setter.Property.OwnerType.IsInstanceOfType(chart))
					chart.SetValue(setter.Property, setter.Value);
			}
			AxesChart axesChart = chart as AxesChart;
			if (axesChart != null)
				foreach (Axis axis in axesChart.XAxes.Concat(axesChart.YAxes).Concat(axesChart.X2Axes).Concat(axesChart.Y2Axes))
					SetValues(PartStyle(AxisKey, false), axis);
			foreach (ChartSeries series in chart.Series)
				SetValues(PartStyle(series.GetType().Name, false), series);
		}

		/// <summary>
		/// The dependency properties that the charting types declare on the type and its bases,
		/// but the data source.
		/// </summary>
		private static IEnumerable<DependencyProperty> OwnProperties(System.Type type)
		{
			return type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
				.Where(f => f.FieldType == typeof(DependencyProperty) && f.DeclaringType.Assembly == typeof(Chart).Assembly)
				.Select(f => (DependencyProperty)f.GetValue(null))
				.Where(p => p != Chart.DataSourceProperty);
		}

		/// <summary>
		/// The style of the theme's resources under the key; a missing one is added when create
		/// is set, and is null otherwise.
		/// </summary>
		private Style PartStyle(string key, bool create)
		{
			Style style = ThemeStyle.Resources[key] as Style;
			if (style == null && create)
				ThemeStyle.Resources[key] = style = new Style();
			return style;
		}

		/// <summary>
		/// Puts the object's values of the properties in the style, replacing a value the style
		/// already holds for the same property.
		/// </summary>
		private static void Record(Style style, DependencyObject source, IEnumerable<DependencyProperty> properties)
		{
			foreach (DependencyProperty property in properties)
			{
				// XamlWriter cannot write generic types, so a brush list is kept as a BrushCollection.
				object value = source.GetValue(property);
				List<Brush> brushes = value as List<Brush>;
				if (brushes != null)
				{
					BrushCollection copy = new BrushCollection();
					copy.AddRange(brushes);
					value = copy;
				}

				Setter old = style.Setters.OfType<Setter>().FirstOrDefault(s => s.Property == property);
				if (old != null)
					style.Setters.Remove(old);
				style.Setters.Add(new Setter(property, value));
			}
		}

		private static void SetValues(Style style, DependencyObject target)
		{
			if (style != null)
				foreach (Setter setter in style.Setters.OfType<Setter>())
					target.SetValue(setter.Property, setter.Value);
		}

		/// <summary>
		/// Reads the theme from a file holding the style as XAML.
		/// </summary>
		public void LoadFromXml(string fileName)
		{
			using (FileStream stream = File.OpenRead(fileName))
			{
				ThemeStyle = (Style)XamlReader.Load(stream);
			}
		}

		/// <summary>
		/// Writes the theme's style to a file as XAML.
		/// </summary>
		public void SaveToXml(string fileName)
		{
			File.WriteAllText(fileName, XamlWriter.Save(ThemeStyle));
		}
	}
}
