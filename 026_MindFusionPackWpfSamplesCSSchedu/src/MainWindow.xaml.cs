using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;

using MindFusion.Reporting.Wpf;
using MindFusion.Scheduling;
using MindFusion.Scheduling.Wpf;

namespace MindFusion.Pack.Wpf.Samples.CS.ScheduleReports
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // The calendar shows a row for each contact, and the report a section for each.
            foreach (string name in new[] { "Anna", "Boris", "Clara" })
            {
                ExtendedContact contact = new ExtendedContact
                {
                    Id = name,
                    Name = name,
                    FirstName = name,
                    Image = new BitmapImage(new Uri("pack://application:,,,/Images/" + name + ".png"))
                };
                calendar.ItemContacts.Add(contact);
                calendar.Schedule.Contacts.Add(contact);
            }

            // Subscribed once here, so each Create Report click runs the item query once.
            scheduleReport.QueryDetails += (s, ea) => 
            {
                DataRange itemsRange = s as DataRange;
                // Only the range named "ItemsRange" gets details; other data ranges are left as
                // they are.
                if (itemsRange != null && itemsRange.Name == "ItemsRange")
                {
                    // The full DateTime range collects every item of the master row's contact,
                    // whatever its date.
                    ea.Details = this.calendar.Schedule.GetAllItems(DateTime.MinValue, DateTime.MaxValue, ea.MasterRow as ExtendedContact);
                }
            };
        }

        private void createMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The report is filled before it is handed to the printer for preview.
            scheduleReport.Run();
            new ReportPrinter(scheduleReport) { PreviewWindowTitle = "Schedule Report Preview" }.Preview();
        }
    }
}
