/*
 * Despite its name, this converter returns Visibility and not a Boolean. It decides from a
 * BrushType value and a parameter string naming an editor control. Stop-related controls show only
 * for Linear and Radial brushes. Color controls also show for Solid. The angle controls show only
 * for Linear, and the radius controls only for Radial. Any other BrushType value collapses the
 * control, and an unlisted parameter returns null.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace WpfChartThemeEditor
{
    public class IsEnabledConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is unboxed as BrushType before the parameter is checked, so every binding
            // must supply a BrushType.
            BrushType b = (BrushType)value;
            string s = (string)parameter;
            // Adding, removing, selecting and offsetting stops only makes sense for gradient
            // brushes.
            if(s == "AddButton" ||s == "RemoveButton" || s == "SelectStop" || s == "OffsetSlider")
            {
                if(b == BrushType.Linear || b == BrushType.Radial)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            if (s == "ColorBorderBack")
            {
                // Solid is included here, so the color area stays visible for all three editable
                // brush types.
                if (b == BrushType.Linear || b == BrushType.Radial||b == BrushType.Solid)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            if(s == "SelectStopBorder")
            {
                if (b == BrushType.Linear || b == BrushType.Radial)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            if(s == "SelectColor"||s == "ColorValue" || s == "ColorSlider")
            {
                if (b == BrushType.Linear || b == BrushType.Radial || b == BrushType.Solid)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            // The angle slider applies only to linear gradients.
            if(s == "AngleSlider")
            {
                if(b == BrushType.Linear)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            // The radius slider applies only to radial gradients.
            if(s == "RadiusSlider")
            {
                if(b == BrushType.Radial)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            if(s == "StopsTitle" || s == "SelectedStopTitle"||s == "OffsetTitle")
            {
                if (b == BrushType.Linear || b == BrushType.Radial)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            if(s == "ColorTitle")
            {
                if (b == BrushType.Linear || b == BrushType.Radial || b == BrushType.Solid)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            if(s == "AngleTitle")
            {
                if(b == BrushType.Linear)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            if (s == "RadiusTitle")
            {
                if (b == BrushType.Radial)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            // An unlisted parameter returns null, which WPF does not treat as a Visibility value.
            return null;
        }

        /// <summary>
        /// The conversion is one-way only. Any attempt to write back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
