/*
 * Value converters for WPF bindings. They turn keys, modifier keys and dash styles into display
 * text, any object into its type name, bools into combo indexes or visibility, dash styles into
 * combo indexes and back, and an integer into a left margin. BoolToIndexConverter and
 * DashStyleToIndexConverter convert both ways. OneWayConverter, BoolToVisibilityConverter and
 * IntToThicknessConverter throw NotSupportedException on ConvertBack, so they fit one-way bindings
 * only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Input;

namespace WpfChartThemeEditor
{
      /// <summary>
      /// Passes every value through unchanged, except a Key, ModifierKeys or DashStyle bound to a
      /// string target, which becomes display text.
      /// </summary>
      public class BindingConverter : IValueConverter
      {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  if (value is Key && targetType == typeof(string))
                  {
                        return ((Key)value).ToString();
                  }
                  else if (value is ModifierKeys && targetType == typeof(string))
                  {
                        // ModifierKeys is a flags enum, so a combination reads like "Control,
                        // Shift".
                        return ((ModifierKeys)value).ToString();
                  }
                  else if (value is DashStyle && targetType == typeof(string))
                  {
                        // The == operator compares DashStyle references, so a name is returned
                        // only for the instances that DashStyles hands out. Any other dash style
                        // falls back to ToString.
                        if ((DashStyle)value == DashStyles.Solid)
                              return "Solid";
                        else if ((DashStyle)value == DashStyles.Dash)
                              return "Dash";
                        else if ((DashStyle)value == DashStyles.Dot)
                              return "Dot";
                        else if ((DashStyle)value == DashStyles.DashDot)
                              return "DashDot";
                        else if ((DashStyle)value == DashStyles.DashDotDot)
                              return "DashDotDot";
                        else
                              return value.ToString();
                  }
                  else
                  {
                        return value;
                  }
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  // Returns the value unchanged, so a string produced above is not turned back
                  // into a Key or DashStyle.
                  return value;
            }
      }

      public class OneWayConverter : IValueConverter
      {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  if(value==null)
                  {
                        return "(null)";
                  }
                  else
                  {
                        // Type.ToString gives the full name, for example
                        // System.Windows.Media.SolidColorBrush.
                        return value.GetType().ToString();
                  }
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  throw new NotSupportedException();
            }
      }

      public class BoolToIndexConverter : IValueConverter
      {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  // true maps to index 0 and false to 1, so the bound list must show True first.
                  // ConvertBack treats every index other than 0 as false.
                  return (bool)value ? 0 : 1;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  return (int)value==0 ? true : false;
            }
      }

      public class DashStyleToIndexConverter : IValueConverter
      {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  // Indexes 0 to 4 follow Solid, Dash, Dot, DashDot, DashDotDot, and the bound
                  // list must use the same order. Any other style gives -1, which a selector reads
                  // as no selection.
                  if ((DashStyle)value == DashStyles.Solid)
                        return 0;
                  else if ((DashStyle)value == DashStyles.Dash)
                        return 1;
                  else if ((DashStyle)value == DashStyles.Dot)
                        return 2;
                  else if ((DashStyle)value == DashStyles.DashDot)
                        return 3;
                  else if ((DashStyle)value == DashStyles.DashDotDot)
                        return 4;
                  else
                        return -1;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  // Indexes outside 0 to 4, including -1, convert back to null.
                  if ((int)value == 0)
                        return DashStyles.Solid;
                  else if ((int)value == 1)
                        return DashStyles.Dash;
                  else if ((int)value == 2)
                        return DashStyles.Dot;
                  else if ((int)value == 3)
                        return DashStyles.DashDot;
                  else if ((int)value == 4)
                        return DashStyles.DashDotDot;
                  else
                        return null;
            }
      }

      public class BoolToVisibilityConverter : IValueConverter
      {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  // false gives Collapsed, so the element also gives up its layout space.
                  return (bool)value ? Visibility.Visible : Visibility.Collapsed;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  throw new NotSupportedException();
            }
      }

      public class IntToThicknessConverter : IValueConverter
      {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  // Each unit adds 20 device-independent pixels of left margin: 3 gives
                  // Thickness(60, 0, 0, 0).
                  return new Thickness((int)value * 20, 0, 0, 0);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                  throw new NotSupportedException();
            }
      }
}
