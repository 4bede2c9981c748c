using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Scheduling;
using MindFusion.Scheduling.Reporting;
using MindFusion.Scheduling.Wpf.Samples.CS.Report.Properties;

namespace MindFusion.Scheduling.Wpf.Samples.CS.Report
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		// The Report object provides programmatic access
		// to the report generation capabilities. It separates
		// the report-related stuff in the Schedule object.
		MindFusion.Scheduling.Reporting.Report report;

		// By default the report uses the appointment background
		// color when printing. While this may sound good in
		// some cases, coloring the Duration cell may be somewhat
		// confusing. The report's QueryStyle event enables the
		// change of the style for each report cell. Depending
		// on the value of this field the Duration cell styling
		// can be customized.
		bool customPaintDuration = true;

		public MainWindow()
		{
			// Initialize the UI.

			InitializeComponent();

			// Initialize the schedule control by adding
			// some contacts and customizing
			// different aspects of the control.

			calendar.BeginInit();

			// Adds tomorrow and the day after. The appointment generator reads Dates[0] and
			// Dates.Count.
			for (int i = 0; i < 2; i++)
			{
				calendar.TimetableSettings.Dates.Add(
					DateTime.Today.AddDays(i + 1));
			}

			// Create the contacts that divide the schedule into groups
			// and set the size of the group headers.
			calendar.ItemContacts.Add(new Contact { FirstName = "Norman", LastName = "Wright", Name = "Norman Wright" });
			calendar.ItemContacts.Add(new Contact { FirstName = "John", LastName = "Nelson", Name = "John Nelson" });
			calendar.ItemContacts.Add(new Contact { FirstName = "Mark", LastName = "Parker", Name = "Mark Parker" });


			calendar.GroupType = GroupType.GroupByContacts;
			calendar.TimetableSettings.SubHeaderSize = 32;

			calendar.EndInit();

			// Initialize the report object.

			report = new MindFusion.Scheduling.Reporting.Report(calendar.Schedule);

			ReportColumn re = report.CreateColumn();
			re.Property = "HeaderText";
			re.Header = "Appointment";
			re.Width = 100;

			ReportColumn rc = report.CreateColumn();
			rc.Property = "StartTime";
			rc.Header = "From";
			rc.Width = 40;
			// Priority 2 makes this the primary sort, which the options dialog reads back as the
			// primary choice.
			rc.Sort = Sort.Ascending;
			rc.SortPriority = 2;

			// The following code changes the styles of the cells
			// in the StartTime column regardless of the column's group
			// thus creating alternate styles for the cells.

			rc.ContentStyle.Background =
				new SolidColorBrush(Color.FromArgb(255, 245, 245, 255));
			rc.AlternativeContentStyle.Background =
				new SolidColorBrush(Color.FromArgb(255, 230, 230, 255));

			ReportColumn rd = report.CreateColumn();
			rd.Property = "Duration";
			rd.Header = "Duration";
			rd.Width = 20;

			// Subscribe to the QueryText event thus allowing
			// the Duration and StartTime column cells to be customized.

			report.QueryText += new EventHandler<ReportQueryTextEventArgs>(report_QueryText);

			// Subscribe to the QueryStyle event thus allowing
			// the Duration column cells to be customized.

			report.QueryStyle += new EventHandler<ReportQueryStyleEventArgs>(report_QueryStyle);

			// Modify report settings.

			report.Options.HeaderStyle.HorizontalContentAlignment = AlignmentX.Left;

			report.Options.HeaderStyle.Background =
				new LinearGradientBrush(
				new GradientStopCollection(new GradientStop[]{
					new GradientStop( Color.FromArgb(255, 240, 240, 240), 0.0 ),
					new GradientStop( Color.FromArgb(255, 192, 192, 192), 1.0 )}), 90.0);

			report.Options.HeaderStyle.TopBorderBrush = Brushes.WhiteSmoke;
			report.Options.HeaderStyle.TopBorderThickness = 1.0;
			report.Options.HeaderStyle.LeftBorderBrush = Brushes.WhiteSmoke;
			report.Options.HeaderStyle.LeftBorderThickness = 1.0;
			report.Options.HeaderStyle.BottomBorderBrush = Brushes.Gray;
			report.Options.HeaderStyle.BottomBorderThickness = 1.0;
			report.Options.HeaderStyle.RightBorderBrush = Brushes.Gray;
			report.Options.HeaderStyle.RightBorderThickness = 1.0;

			report.Options.ContentStyle.LeftBorderBrush = Brushes.WhiteSmoke;
			report.Options.ContentStyle.LeftBorderThickness = 1.0;
			report.Options.ContentStyle.RightBorderBrush = Brushes.LightGray;
			report.Options.ContentStyle.RightBorderThickness = 1.0;

			report.Options.GroupHeaderStyle.Background = new SolidColorBrush(Colors.LightGray);
			report.Options.GroupHeaderStyle.HorizontalContentAlignment = AlignmentX.Center;

			report.Options.AbsoluteColumnWidth = false;
			report.Options.GroupType = ReportGroupType.Resource;

			report.Options.DocumentName = "MindFusion.Scheduling Test Report";
			report.Options.HeaderSpacing = 0;
		}

		void report_QueryStyle(object sender, ReportQueryStyleEventArgs e)
		{
			// The test is strictly greater than 4 hours, so an appointment of exactly 4 hours is
			// not highlighted.
			if (e.Column.Property == "Duration" &&
				customPaintDuration &&
				e.Item.EndTime - e.Item.StartTime > TimeSpan.FromHours(4))
			{
				// Create a custom style for the cell.

				e.Style = new ReportStyle();
				e.Style.Background =
					new SolidColorBrush(Color.FromArgb(100, 255, 0, 0));
			}
		}

		void report_QueryText(object sender, ReportQueryTextEventArgs e)
		{
			if (e.Column.Property == "Duration")
			{
				// Read the appointment duration in hours.

				TimeSpan ts = e.Item.EndTime - e.Item.StartTime;
				// TotalHours is a double, so 90 minutes prints as "1.5 hours" using the current
				// culture's decimal separator.
				e.Representation = string.Format("{0} hours", ts.TotalHours);
			}
			else if (e.Column.Property == "StartTime")
			{
				// Inside this custom pattern "d" is the day of the month and H is the 24-hour
				// clock, giving for example "5, Mar at 14:30".
				e.Representation = ((DateTime)e.Value).ToString("d, MMM 'at' H:mm");
			}
		}

		private void _menuItemPreview_Click(object sender, EventArgs e)
		{
			// The full DateTime range puts every item of the schedule in the preview.
			report.PrintPreview(DateTime.MinValue, DateTime.MaxValue);
		}

		private void _menuItemPrint_Click(object sender, EventArgs e)
		{
			report.Print(DateTime.MinValue, DateTime.MaxValue);
		}

		private void _menuItemCreateAppointments_Click(object sender, RoutedEventArgs e)
		{
			string[] values = {
				"Visit the dentist", "Meet Laura", "Drive the kids to school",
				"Lunch with the colleagues", "Laundry time", "Dinner at the club",
				"Get the mother-in-law from the airport", "Pay a visit to the fitter",
				"Breakfast at the beach", "Call the neighbours", "Work meeting",
				"Walk about the central park", "Vacation"
			};
			// The cast keeps only the low 32 bits of the tick count, which still seeds a different
			// sequence on each click.
			Random r = new Random((int)DateTime.Now.Ticks);

			calendar.BeginInit();

			for (int i = 0; i < 20; i++)
			{
				// Random.Next never returns a negative value, so the remainder is a valid index
				// from 0 to Count - 1. It throws if ItemContacts is empty.
				Contact con = calendar.ItemContacts[r.Next() % calendar.ItemContacts.Count];

				// The start falls 0 to 47 hours after midnight of the first date when two dates
				// are set, so it can land on either day. This needs at least one entry in Dates.
				Appointment a = new Appointment {
					StartTime = calendar.TimetableSettings.Dates[0].Date.AddHours(r.Next() % (calendar.TimetableSettings.Dates.Count * 24))
				};
				// Durations are 1 to 5 whole hours. Only the 5-hour ones pass the 4-hour test in
				// report_QueryStyle.
				a.EndTime = a.StartTime.AddHours(1 + r.Next() % 5);

				a.Contacts.Add(con);
				a.HeaderText = values[r.Next() % values.Length];

				calendar.Schedule.Items.Add(a);
			}

			calendar.EndInit();
		}

		private void _menuItemOptions_Click(object sender, RoutedEventArgs e)
		{
			OptionsWindow win = new OptionsWindow();

			// Update UI.

			win.enableGrouping.IsChecked =
				(report.Options.GroupType == ReportGroupType.None) ? false : true;
			win.customPaint.IsChecked = customPaintDuration;
			// Index 2 is the Duration column only because the constructor creates HeaderText,
			// StartTime and Duration in that order. Reordering the CreateColumn calls changes
			// every index used in this handler.
			win.displayDuration.IsChecked = report.Columns[2].Visible;

			int sort1 = 0, sort2 = 0;
			// Priority 2 marks the primary sort and any other sorted column is the secondary.
			// Storing index + 1 leaves 0 for "None". The default StartTime sort sits at index 1
			// with priority 2, so sort1 = 2 and "From" is checked.
			for (int columnIndex = 0; columnIndex < report.Columns.Count; columnIndex++)
			{
				if (report.Columns[columnIndex].Sort != Sort.None)
				{
					if (report.Columns[columnIndex].SortPriority == 2)
						sort1 = columnIndex + 1;
					else
						sort2 = columnIndex + 1;
				}
			}

			switch (sort1)
			{
				case 0: win.sort0.IsChecked = true; break;
				case 1: win.sort1.IsChecked = true; break;
				case 2: win.sort2.IsChecked = true; break;
				case 3: win.sort3.IsChecked = true; break;
			}

			switch (sort2)
			{
				case 0: win.sort4.IsChecked = true; break;
				case 1: win.sort5.IsChecked = true; break;
				case 2: win.sort6.IsChecked = true; break;
				case 3: win.sort7.IsChecked = true; break;
			}

			// Open options window.
			if (win.ShowDialog() != true)
				return;

			// Read updated options.

			foreach (ReportColumn col in report.Columns)
			{
				// Clear every column first, so a column left unselected in the dialog stops
				// sorting.
				col.Sort = Sort.None;
				col.SortPriority = 0;
			}

			if (win.sort1.IsChecked.GetValueOrDefault()) { report.Columns[0].Sort = Sort.Ascending; report.Columns[0].SortPriority = 2; }
			if (win.sort2.IsChecked.GetValueOrDefault()) { report.Columns[1].Sort = Sort.Ascending; report.Columns[1].SortPriority = 2; }
			if (win.sort3.IsChecked.GetValueOrDefault()) { report.Columns[2].Sort = Sort.Ascending; report.Columns[2].SortPriority = 2; }
			// The secondary lines run after the primary ones. If both groups pick the same column,
			// it ends up with priority 1.
			if (win.sort5.IsChecked.GetValueOrDefault()) { report.Columns[0].Sort = Sort.Ascending; report.Columns[0].SortPriority = 1; }
			if (win.sort6.IsChecked.GetValueOrDefault()) { report.Columns[1].Sort = Sort.Ascending; report.Columns[1].SortPriority = 1; }
			if (win.sort7.IsChecked.GetValueOrDefault()) { report.Columns[2].Sort = Sort.Ascending; report.Columns[2].SortPriority = 1; }

			report.Options.GroupType = (win.enableGrouping.IsChecked.GetValueOrDefault() == true) ? ReportGroupType.Resource : ReportGroupType.None;
			customPaintDuration = win.customPaint.IsChecked.GetValueOrDefault();
			report.Columns[2].Visible = win.displayDuration.IsChecked.GetValueOrDefault();
		}
	}
}
