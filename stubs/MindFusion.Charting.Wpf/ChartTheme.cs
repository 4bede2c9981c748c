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

	/// <summary>
	/// A chart look: a style whose setters hold the charts' appearance values. A theme file is that
	/// style written as XAML.
	/// </summary>
	public class ChartTheme
	{
		private static readonly DependencyProperty[] ControlProperties =
		{
			Control.BackgroundProperty, Control.ForegroundProperty, Control.BorderBrushProperty,
			Control.BorderThicknessProperty, Control.FontFamilyProperty, Control.FontSizeProperty,
			Control.FontStyleProperty, Control.FontWeightProperty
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
		/// Adds to the theme every appearance value set on the chart, replacing a value the theme
		/// already holds for the same property.
		/// </summary>
		public void BasedOn(Chart chart)
		{
			IEnumerable<DependencyProperty> chartProperties = chart.GetType()
				.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
				.Where(f => f.FieldType == typeof(DependencyProperty) && f.DeclaringType.Assembly == typeof(Chart).Assembly)
				.Select(f => (DependencyProperty)f.GetValue(null))
				.Where(p => p != Chart.DataSourceProperty);

			foreach (DependencyProperty property in ControlProperties.Concat(chartProperties))
			{
				// XamlWriter cannot write generic types, so generic lists stay out of the theme.
				object value = chart.GetValue(property);
				if (chart.ReadLocalValue(property) == DependencyProperty.UnsetValue || (value != null && value.GetType().IsGenericType))
					continue;

				Setter old = ThemeStyle.Setters.OfType<Setter>().FirstOrDefault(s => s.Property == property);
				if (old != null)
					ThemeStyle.Setters.Remove(old);
				ThemeStyle.Setters.Add(new Setter(property, value));
			}
		}

		/// <summary>
		/// Sets the theme's values on the chart: the framework's appearance properties on every
		/// chart, a chart property only on the charts that have it.
		/// </summary>
		public void Apply(Chart chart)
		{
			foreach (Setter setter in ThemeStyle.Setters.OfType<Setter>())
			{
				Assembly owner = setter.Property.OwnerType.Assembly;
				if (owner != typeof(Chart).Assembly || setter.Property.OwnerType.IsInstanceOfType(chart))
					chart.SetValue(setter.Property, setter.Value);
			}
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
