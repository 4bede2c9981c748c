// Plain stand-in for the vendor assembly MindFusion.Scheduling.Wpf that the samples reference.
namespace MindFusion.Scheduling.Wpf
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;

	/// <summary>
	/// A dialog that edits an appointment's header and description.
	/// </summary>
	public class AppointmentForm : Window
	{
		private readonly StackPanel panel = new StackPanel { Margin = new Thickness(8) };

		public AppointmentForm(Schedule schedule)
		{
			Schedule = schedule;
			Title = "Appointment";
			SizeToContent = SizeToContent.WidthAndHeight;
			Content = panel;
		}

		public Schedule Schedule { get; }

		/// <summary>
		/// Shows the appointment's header and description, bound so that edits reach it.
		/// </summary>
		public void SetAppointment(Appointment appointment)
		{
			panel.Children.Clear();
			panel.DataContext = appointment;
			foreach (string property in new[] { "HeaderText", "DescriptionText" })
			{
				TextBox box = new TextBox { MinWidth = 300, Margin = new Thickness(0, 0, 0, 4) };
				box.SetBinding(TextBox.TextProperty, new Binding(property) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				panel.Children.Add(box);
			}
			Button close = new Button { Content = "OK", IsDefault = true, Width = 75, HorizontalAlignment = HorizontalAlignment.Right };
			close.Click += (s, e) => DialogResult = true;
			panel.Children.Add(close);
		}
	}
}
