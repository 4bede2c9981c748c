/*
 * Code-behind for the main window. The constructor points the calendar at the first of the current
 * month and turns off in-place creation, in-place editing and item modification. It then adds
 * seven half-hour CustomItem appointments back to back. The browse back and browse forward command
 * handlers shift the calendar one month at a time and reset EndDate two months past the new Date.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomTimetableGrid
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Now is read once, so the year and month below come from the same instant.
            DateTime now = DateTime.Now;

            // Midnight on day 1 of the current month. For example, 15 March at 14:20 gives 1 March
            // 00:00, so the sample items land in the first hours of that day.
            DateTime startDate = new DateTime(now.Year, now.Month, 1);
            calendar.Date = startDate;

            calendar.AllowInplaceCreate = false;
            calendar.AllowInplaceEdit = false;
            // Setting Confirm to false rejects each attempt to start modifying an item, so items
            // keep the times assigned below.
            calendar.ItemStartModifying += (s, e) =>
                {
                    e.Confirm = false;
                };

            // One variable is reused, but each block creates a fresh instance before Items.Add, so
            // earlier items are not overwritten.
            CustomItem item = new CustomItem();
            item.Auth = Colors.Red;
            // Start times step by 0.5 hours from calendar.Date and each item lasts 0.5 hours, so
            // the seven items tile 00:00 to 03:30 without overlap.
            item.StartTime = calendar.Date;
            item.EndTime = item.StartTime.AddHours(0.5);
            item.Site = "C017";
            item.Patient = "Bellic, Nikko";
            item.Drug = "Zosyn 4.5g q6h x6 days thru 11/24";
            item.Qty = 24;
            item.Type = DataType.ChangeRx;
            item.Status = DataStatus.Confirmed;
            calendar.Schedule.Items.Add(item);

            item = new CustomItem();
            item.Auth = Colors.Green;
            item.StartTime = calendar.Date.AddHours(0.5);
            item.EndTime = item.StartTime.AddHours(0.5);
            item.Site = "C017";
            item.Patient = "Clinton, Franklin";
            item.Drug = "Ertapenem 500mg x2 doses weekly";
            item.Qty = 2;
            item.Type = DataType.Refill;
            item.Status = DataStatus.Confirmed;
            // HasAttachment and HasPrescription default to false, so the items that skip these
            // lines show neither.
            item.HasAttachment = true;
            item.HasPrescription = true;
            calendar.Schedule.Items.Add(item);

            item = new CustomItem();
            item.Auth = Colors.Orange;
            item.StartTime = calendar.Date.AddHours(1.0);
            item.EndTime = item.StartTime.AddHours(0.5);
            item.Site = "C017";
            item.Patient = "Phillips, Trevor";
            item.Drug = "Ceftriaxone 2mg q24h x4 days";
            item.Qty = 4;
            item.Type = DataType.Refill;
            item.Status = DataStatus.Confirmed;
            item.HasAttachment = true;
            item.HasPrescription = true;
            calendar.Schedule.Items.Add(item);

            item = new CustomItem();
            item.Auth = Colors.Green;
            item.StartTime = calendar.Date.AddHours(1.5);
            item.EndTime = item.StartTime.AddHours(0.5);
            item.Site = "C017";
            item.Patient = "Johnson, Carl";
            item.Drug = "Daptomycin 350mg q24h x7 days";
            item.Qty = 7;
            item.Type = DataType.New;
            item.Status = DataStatus.Cancelled;
            calendar.Schedule.Items.Add(item);

            item = new CustomItem();
            item.Auth = Colors.Green;
            item.StartTime = calendar.Date.AddHours(2.0);
            item.EndTime = item.StartTime.AddHours(0.5);
            item.Site = "C018";
            item.Patient = "Speed, Claude";
            item.Drug = "Daptomycin 750mg q24h x7 days";
            item.Qty = 7;
            item.Type = DataType.Refill;
            item.Status = DataStatus.Confirmed;
            item.HasAttachment = true;
            calendar.Schedule.Items.Add(item);

            item = new CustomItem();
            item.Auth = Colors.Green;
            item.StartTime = calendar.Date.AddHours(2.5);
            item.EndTime = item.StartTime.AddHours(0.5);
            item.Site = "C018";
            item.Patient = "Lawson, Miranda";
            item.Drug = "Vancomycin 1800mg q12h x7 days";
            item.Qty = 14;
            item.Type = DataType.Extend;
            item.Status = DataStatus.Rescheduled;
            calendar.Schedule.Items.Add(item);

            item = new CustomItem();
            item.Auth = Colors.Green;
            item.StartTime = calendar.Date.AddHours(3.0);
            item.EndTime = item.StartTime.AddHours(0.5);
            item.Site = "C018";
            item.Patient = "Taylor, Jacob";
            item.Drug = "Invanz 1g q24h x4 days";
            item.Qty = 4;
            item.Type = DataType.ChangeSch;
            item.Status = DataStatus.Confirmed;
            item.HasAttachment = true;
            item.HasPrescription = true;
            calendar.Schedule.Items.Add(item);
        }

        /// <summary>
        /// Both browse commands can always execute, so there is no lower or upper month limit.
        /// </summary>
        private void CanBrowseBack(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnBrowseBack(object sender, ExecutedRoutedEventArgs e)
        {
            // Date moves first and EndDate is then derived from the new value. A Date of 1 March
            // becomes 1 February, with EndDate 1 April, which keeps a two-month span.
            calendar.Date = calendar.Date.AddMonths(-1);
            calendar.EndDate = calendar.Date.AddMonths(2);
        }

        private void CanBrowseForward(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnBrowseForward(object sender, ExecutedRoutedEventArgs e)
        {
            // Mirror of browse back: a Date of 1 March becomes 1 April, with EndDate 1 June.
            calendar.Date = calendar.Date.AddMonths(1);
            calendar.EndDate = calendar.Date.AddMonths(2);
        }
    }
}
