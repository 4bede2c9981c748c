/*
 * Turns bound values into display text, brushes, Visibility values or types for a brush editor UI,
 * choosing the conversion by the string in ConverterParameter. Numeric geometry values become a
 * label plus a number with at most one decimal. Brush values become stop counts, and BrushType
 * values become Visible or Collapsed. Only the "OS" parameter converts in both directions, passing
 * a double through unchanged. Any parameter not listed yields an empty string.
 */
using MindFusion.Charting;
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Media;

namespace WpfChartThemeEditor
{
    public class GradientStopToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter is tested against each name in turn with exact, case-sensitive
            // comparison, and the first match returns.
            string n = (string)parameter;

            if(n == "StartPointXText")
            {
                // Format "0.#" drops a trailing zero and keeps one decimal: 1.0 gives "1" and 0.46
                // gives "0.5". ToString uses the current culture, not the culture argument.
                return "StartPointX = " + ((double)value).ToString("0.#");
            }

            if (n == "StartPointYText")
            {
                return "StartPointY = " + ((double)value).ToString("0.#");
            }

            if (n == "EndPointXText")
            {
                return "EndPointX = " + ((double)value).ToString("0.#");
            }
            if (n == "EndPointYText")
            {
                return "EndPointY = " + ((double)value).ToString("0.#");
            }
            if (n == "AngleText")
            {
                return "Angle = " + ((double)value).ToString("0.#");
            }
            if (n == "RadiusXText")
            {
                return "RadiusX = " + ((double)value).ToString("0.#");
            }
            if (n == "RadiusYText")
            {
                return "RadiusY = " + ((double)value).ToString("0.#");
            }
            if (n == "GradientOriginXText")
            {
                return "OriginX = " + ((double)value).ToString("0.#");
            }
            if (n == "GradientOriginYText")
            {
                return "OriginY = " + ((double)value).ToString("0.#");
            }
            if (n == "CenterXText")
            {
                return "CenterX = " + ((double)value).ToString("0.#");
            }
            if (n == "CenterYText")
            {
                return "CenterY = " + ((double)value).ToString("0.#");
            }
            // A null value or any non-gradient brush falls through to "Stops = 0".
            if (n == "StopsTitleText")
            {
                Brush v = value as Brush;

                if (v is LinearGradientBrush)
                {
                    return "Stops = " + (v as LinearGradientBrush).GradientStops.Count.ToString();
                }
                else if (v is RadialGradientBrush)
                {
                    return "Stops = " + (v as RadialGradientBrush).GradientStops.Count.ToString();
                }
                else return "Stops = 0";
            }
            // A brush that is not a SolidColorBrush yields null.
            if (n == "ColorValueBorder")
            {
                if (value == null)
                {
                   return null;
                }
                return value as SolidColorBrush;
            }
            // A null value returns null rather than a Visibility. Any non-null value is unboxed as
            // BrushType, so another type throws InvalidCastException.
            if (n == "ColorValueBorderVisibility")
            {
               if (value == null)
               {
                   return null;
               }
               BrushType t = (BrushType)(value);

                if(t == BrushType.Solid)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            if (n == "StopValueBorder")
            {
                    if (value == null)
                    {
                        return null;
                    }
                // A new brush is created from the stop's color on each conversion.
                return new SolidColorBrush((value as GradientStop).Color);
            }
            if (n == "StopValueBorderVisibility")
            {
                if (value == null)
                {
                    return null;
                }
                BrushType t = (BrushType)(value);

                if (t == BrushType.Linear || t == BrushType.Radial)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
                if (n == "ListBoxItem")
            {
                // Returns the runtime Type of the bound object, not text.
                return value.GetType();
            }
            if (n == "ListBoxTemplate")
            {
                return value.GetType();
            }
            if (n == "Fake")
            {
                if(value != null) 
                {
                    return value.ToString();
                }
                else
                {
                    return "";
                }
            }
            // This is the same count as StopsTitleText, but with a "Count = " prefix, and an empty
            // string for non-gradient values.
            if (n == "Count")
            {
                if(value is LinearGradientBrush)
                {
                    LinearGradientBrush l = value as LinearGradientBrush;
                    return "Count = " + l.GradientStops.Count.ToString();
                }
                else if(value is RadialGradientBrush)
                {
                    RadialGradientBrush l = value as RadialGradientBrush;
                    return "Count = " + l.GradientStops.Count.ToString();
                }
                else return "";
            }
            if (n == "SelectedStopColor")
            {
                // The value is unboxed directly, so it must be a Color.
                Color l = (Color)value;
                return new SolidColorBrush(l);
            }
            if (n == "SelectedStopColorInfo")
            {
                GradientStop l = value as GradientStop;
                if(l != null)
                {
                    // Color.ToString gives #AARRGGBB hex, so a red stop at 0.5 reads "#FFFF0000,
                    // 0.5".
                    return l.Color.ToString() + ", " + l.Offset.ToString("0.#");
                }
                else
                {
                    return "";
                }
            }
            // Channels print as whole numbers: 127.6 gives "A = 128", the same rounding
            // EditorColor applies.
            if(n == "A")
            {
                 return "A = " + ((double)value).ToString("0");
            }
            if (n == "R")
            {
                return "R = " + ((double)value).ToString("0");
            }
            if (n == "G")
            {
                return "G = " + ((double)value).ToString("0");
            }
            if (n == "B")
            {
                return "B = " + ((double)value).ToString("0");
            }
            if(n == "O")
            {
                GradientStop g = value as GradientStop;
                if (g != null)
                {
                    // Two decimals here: 0.333 gives "Offset = 0.33".
                    return "Offset = " + g.Offset.ToString("0.##");
                }
                else
                {
                    return "Offset = NaN";
                }
            }
            if (n == "OS")
            {
                return (double)value;
            }
            // Unmatched parameters return an empty string, not null or
            // DependencyProperty.UnsetValue.
            return "";

        }

        /// <summary>
        /// Only "OS" converts back. Every other parameter returns null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string s = (string)parameter;
            if (s == "OS")
            {
                return (double)value;
            }

            return null;
        }
    }
}
