using System;
using System.Windows;
using System.Windows.Controls;

using MindFusion.Scheduling;
using MindFusion.Scheduling.Wpf;
using MindFusion.Scheduling.Reporting;


namespace MindFusion.Scheduling.Wpf.Samples.CS.Tutorial6
{
	public class App : System.Windows.Application
	{
		/// <summary>
		/// InitializeComponent
		/// </summary>
		public void InitializeComponent()
		{
			this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
		}
		
		/// <summary>
		/// Application Entry Point.
		/// </summary>
		[System.STAThreadAttribute()]
		public static void Main()
		{
			App app = new App();
			app.InitializeComponent();
			app.Run();
		}
	}
	
	public partial class Window1 : Window
	{
		public Window1()
		{
			InitializeComponent();
		}
		
		private void button2_Click(object sender, RoutedEventArgs e)
		{
			// adding some items
			Appointment appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "120 Birch Lane (1)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "45 Cedar Court (1)";
			appointment.Priority = -1;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "318 Willow Path (1)";
			appointment.Priority = -2;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "77 Aspen Terrace (1)";
			appointment.Priority = -3;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "902 Linden Row (1)";
			appointment.Priority = -4;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "16 Poplar Close (1)";
			appointment.Priority = -5;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "250 Hazel Walk (1)";
			appointment.Priority = -6;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 28);
			appointment.EndTime = new DateTime(2006, 3, 29);

			appointment.HeaderText = "61 Rowan Lane (1)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "430 Juniper Way (17)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "88 Alder Crescent (14)";
			appointment.Priority = -1;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "";
			appointment.Priority = -100;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "";
			appointment.Priority = -100;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 29);
			appointment.EndTime = new DateTime(2006, 3, 30);

			appointment.HeaderText = "1500 Spruce Parkway (43)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "700 Larch Street (?)";
			appointment.Priority = -1;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 29);
			appointment.EndTime = new DateTime(2006, 3, 30);

			appointment.HeaderText = "35 Hawthorn Avenue (17)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "212 Chestnut Place (6)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "940 Magnolia Lane (16)";
			appointment.Priority = -1;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 29);
			appointment.EndTime = new DateTime(2006, 3, 30);

			appointment.HeaderText = "58 Sycamore Court (7)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 30);
			appointment.EndTime = new DateTime(2006, 3, 31);

			appointment.HeaderText = "163 Cypress Hill (16)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 27);
			appointment.EndTime = new DateTime(2006, 3, 28);

			appointment.HeaderText = "505 Hemlock Ridge (21)";
			appointment.Priority = 0;
			calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2006, 3, 30);
			appointment.EndTime = new DateTime(2006, 3, 31);

			appointment.HeaderText = "2200 Oakwood Circle (41)";
			appointment.Priority = -1;
			calendar.Schedule.Items.Add(appointment);
		}
		
		private void button1_Click(object sender, RoutedEventArgs e)
		{
			Report r = new Report(this.calendar.Schedule);

			ReportColumn column1 = r.CreateColumn();
			column1.Property = "HeaderText";
			column1.Width = 100;

			ReportColumn column2 = r.CreateColumn();
			column2.Property = "StartTime";
			column2.Width = 50;

			ReportColumn column3 = r.CreateColumn();
			column3.Property = "EndTime";
			column3.Width = 50;

			r.Options.AbsoluteColumnWidth = false;

			// preview the report for the whole schedule
			r.PrintPreview(DateTime.MinValue, DateTime.MaxValue);
		}
	}
}
