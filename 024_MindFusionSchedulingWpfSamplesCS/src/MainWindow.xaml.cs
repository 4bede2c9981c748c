/*
 * Fills a resource-grouped calendar with three resources and twenty random appointments, then
 * keeps a range-selector timeline and the calendar's visible viewport in step. The timeline works
 * in DateTime tick counts. Its bounds are set from the calendar's range each time the calendar
 * rebuilds. Its selection is pulled from the calendar's visible dates when scrolling ends or the
 * window resizes. Moving the selection pushes it back into the calendar through SetViewport, and
 * the timeline background marks and labels each month.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.UI.Wpf;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ResourceTimeline
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            Appointment appointment;
            Random random = new Random();

            // Create resources
            this._calendar.ItemResources.Add(new Resource() { Name = "Resource #1" });
            this._calendar.ItemResources.Add(new Resource() { Name = "Resource #2" });
            this._calendar.ItemResources.Add(new Resource() { Name = "Resource #3" });
            this._calendar.GroupType = GroupType.Resources;

            // Add some random appointments
            for (int i = 0; i < 20; i++)
            {
                appointment = new Appointment();
                // random.Next(10) yields 0 to 9, so each start falls 3 to 12 days after the
                // calendar's Date.
                appointment.StartTime = this._calendar.Date + TimeSpan.FromDays(random.Next(10) + 3);
                // Duration is 24 to 47 hours, so each appointment spans at least one full day.
                appointment.EndTime = appointment.StartTime + TimeSpan.FromHours(24 + random.Next(24));
                appointment.HeaderText = "Resource " + i.ToString();
                // Next(3) returns 0 to 2, matching the indexes of the three resources added above,
                // so each appointment gets exactly one of them.
                appointment.Resources.Add(this._calendar.ItemResources[random.Next(3)]);
                this._calendar.Schedule.Items.Add(appointment);
            }

            // Respond to scrolling 
            this._calendar.HScroll += delegate (object s, System.Windows.Controls.Primitives.ScrollEventArgs e)
            {
                // Only the final EndScroll event updates the timeline, so the selection is not
                // reset on every intermediate scroll step.
                if (e.ScrollEventType == System.Windows.Controls.Primitives.ScrollEventType.EndScroll)
                    UpdateTimeline();
            };

            // Init Timeline after loaded calendar
            this._calendar.Rebuilt += delegate (object s, EventArgs e)
            {
                // InitTimeline must run first, because UpdateTimeline clamps to the Minimum and
                // Maximum that InitTimeline sets.
                InitTimeline();
                UpdateTimeline();

                // Calendar can't immediately set dates to values outside
                // its current range, because the range itself depends on the scroll position
                this._calendar.SetViewport(
                    new DateTime((long)this.timeline.SelectionStart),
                    new DateTime((long)this.timeline.SelectionEnd), true);
            };

            //Respond to changes in the selection
            this.timeline.ValueChanged += delegate (object s, EventArgs e)
            {
                // The selection values are tick counts, so casting them to long rebuilds the
                // DateTime values the calendar expects.
                this._calendar.SetViewport(
                    new DateTime((long)this.timeline.SelectionStart),
                    new DateTime((long)this.timeline.SelectionEnd), true);
            };

            // Draw background that indicates months
            this.timeline.DrawBackground += delegate (object s, DrawEventArgs e)
            {
                Rect zone = new Rect(0, 0, e.Control.ActualWidth, e.Control.ActualHeight);

                // Each step adds the days left in the month plus one, so January 20 advances 31 -
                // 20 + 1 = 12 days to February 1. The first line is drawn at the calendar's Date
                // even if that falls mid-month, and later ones fall on the first of each month.
                for (DateTime d = this._calendar.Date; d < this._calendar.EndDate; d = d.AddDays(DateTime.DaysInMonth(d.Year, d.Month) - d.Day + 1))
                {
                    // This is the fraction of the calendar range elapsed at d: 0 at Date,
                    // approaching 1 near EndDate. The next line scales it to the control's width.
                    double relative = (double)(d.Ticks - this._calendar.Date.Ticks) / (double)(this._calendar.EndDate.Ticks - this._calendar.Date.Ticks);
                    double x = zone.X + relative * zone.Width;
                    Pen pen = new Pen(this.timeline.BorderBrush, 1);

                    // Draw a line at the start of each month
                    e.Context.DrawLine(pen, new Point(x, zone.Top), new Point(x, zone.Bottom));

                    // Output month's names
                    FormattedText text = new FormattedText(
                        d.ToString("MMM"),
                        System.Globalization.CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight,
                        new Typeface(
        _calendar.ResourceViewSettings.HeaderStyle.FontFamily,
        _calendar.ResourceViewSettings.CalendarStyle.FontStyle,
        _calendar.ResourceViewSettings.CalendarStyle.FontWeight,
        _calendar.ResourceViewSettings.CalendarStyle.FontStretch),
                        this._calendar.ResourceViewSettings.HeaderStyle.FontSize,
                        this._calendar.ResourceViewSettings.HeaderStyle.Foreground);

                    // The month name is drawn at the top edge, starting just right of its line.
                    e.Context.DrawText(text, new Point(x, zone.Top));
                }
            };

            // Re-position the timeline when the window is resized
            this.SizeChanged += delegate (object s, SizeChangedEventArgs e)
            {
                // A resize changes which dates are visible, so the selection is re-read from the
                // calendar.
                UpdateTimeline();
            };
        }

        private void InitTimeline()
        {
            DateTime start = this._calendar.Date;
            DateTime end = this._calendar.EndDate;

            // Init timeline with calendar range
            this.timeline.Minimum = start.Ticks;
            this.timeline.Maximum = end.Ticks;

            // The minimum selection is one thirtieth of the whole range, so a 90-day range gives a
            // 3-day minimum. Step then moves the selection by one day's ticks.
            this.timeline.MinimumSelectionLength = (this.timeline.Maximum - this.timeline.Minimum) / 30;
            this.timeline.Step = TimeSpan.TicksPerDay;

            this.timeline.SelectionStart = this.timeline.Minimum;
            // The initial selection covers the minimum length from the start of the range.
            this.timeline.SelectionEnd = this.timeline.SelectionStart + this.timeline.MinimumSelectionLength;
        }

        /// <summary>
        /// Updates the range selector with respect to current calendar view.
        /// </summary>
        private void UpdateTimeline()
        {
            // The visible dates are converted to ticks and clamped to the timeline bounds, so the
            // selection never leaves the range InitTimeline set.
            double from = this._calendar.GetFirstVisibleDate().Ticks;
            double to = this._calendar.GetLastVisibleDate().Ticks;

            if (from < this.timeline.Minimum)
                from = this.timeline.Minimum;

            if (to > this.timeline.Maximum)
                to = this.timeline.Maximum;

            this.timeline.SelectionStart = from;
            this.timeline.SelectionEnd = to;
        }
    }
}
