/*
 * ContentControl with a string Header dependency property that MainWindow rewrites with month and
 * year after each move; its static constructor registers Header and points the default style key
 * at this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomMonthCalendar
{
    /// <summary>
    /// Represents a calendar navigation control for the calendars.
    /// </summary>
    public class NavigationControl : ContentControl
    {
        static NavigationControl()
        {
            // Defaults to an empty string.
            HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(NavigationControl), new PropertyMetadata(""));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationControl), new FrameworkPropertyMetadata(typeof(NavigationControl)));
        }

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly DependencyProperty HeaderProperty;
    }
}
