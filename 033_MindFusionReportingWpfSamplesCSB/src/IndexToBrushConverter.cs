/*
 * Maps a one-based integer to a brush from the configurable Brushes array. It works only one way:
 * non-integers and out-of-range values yield white, and ConvertBack is unsupported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace MindFusion.Reporting.Wpf.Samples.CS.BarCharts
{
    public class IndexToBrushConverter : DependencyObject, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is int))
                return System.Windows.Media.Brushes.White;

            // The incoming value is one-based, so 1 selects Brushes[0] and 3 selects Brushes[2].
            int index = (int)value - 1;
            if (index < 0 || index >= Brushes.Length)
                return System.Windows.Media.Brushes.White;

            return Brushes[index];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Brushes is stored through the WPF property system, so the array can be assigned in XAML.
        /// </summary>
        public static readonly DependencyProperty BrushesProperty =
            DependencyProperty.Register("Brushes", typeof(Brush[]), typeof(IndexToBrushConverter));

        public Brush[] Brushes
        {
            get { return GetValue(BrushesProperty) as Brush[]; }
            set { SetValue(BrushesProperty, value); }
        }
    }
}
