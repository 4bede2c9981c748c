/*
 * Makes the calendar scroll without end by moving its date range a week whenever the vertical
 * scroll bar reaches either edge. It then puts the scroll position one step back inside the range,
 * so the next scroll toward that edge shifts the range again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MindFusion.Scheduling.Wpf.Samples.CS.UnlimitedScrolling
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Lengthens the range by 20 days beyond the markup's end date, which gives the scroll
            // bar room to move.
            calendar.EndDate += TimeSpan.FromDays(20);
            // Starting at 1 rather than 0 lets the first decrement reach 0 and shift the range
            // back.
            calendar.VScrollPos = 1;
        }

        private void calendar_VScroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollEventType == ScrollEventType.SmallDecrement ||
               e.ScrollEventType == ScrollEventType.LargeDecrement)
            {
                if (e.NewValue == 0)
                {
                    calendar.Date -= TimeSpan.FromDays(7);
                    calendar.EndDate -= TimeSpan.FromDays(7);
                    calendar.VScrollPos = 1;
                }
            }

            if (e.ScrollEventType == ScrollEventType.SmallIncrement ||
               e.ScrollEventType == ScrollEventType.LargeIncrement)
            {
                ScrollBar bar = e.Source as ScrollBar;
                if (e.NewValue == bar.Maximum)
                {
                    calendar.Date += TimeSpan.FromDays(7);
                    calendar.EndDate += TimeSpan.FromDays(7);
                    // Stopping one short of Maximum lets the next increment reach Maximum again.
                    calendar.VScrollPos = bar.Maximum - 1;
                }
            }

            // Catches scrolls that end at an edge by other means, such as dragging the thumb.
            if (e.ScrollEventType == ScrollEventType.EndScroll)
            {
                if (e.NewValue == 0)
                {
                    calendar.Date -= TimeSpan.FromDays(7);
                    calendar.EndDate -= TimeSpan.FromDays(7);
                    calendar.VScrollPos = 1;
                }

                ScrollBar bar = e.Source as ScrollBar;
                if (e.NewValue == bar.Maximum)
                {
                    calendar.Date += TimeSpan.FromDays(7);
                    calendar.EndDate += TimeSpan.FromDays(7);
                    calendar.VScrollPos = bar.Maximum - 1;
                }
            }
        }
    }
}
