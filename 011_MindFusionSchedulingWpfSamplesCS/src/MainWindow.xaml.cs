/*
 * Shows a schedule control for today with one sample MyEvent, and lets the user open and save
 * schedule files and double-click items. The constructor registers MyEvent as the item type users
 * create interactively, and it does so before any Open click can load a file. A double-click on a
 * MyEvent shows its CustomField in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using MindFusion.Scheduling;
using MindFusion.Scheduling.Wpf;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomEvents {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created once in the constructor and reused by every Open and Save click.
        /// </summary>
        private SaveFileDialog _saveDialog;
        private OpenFileDialog _openDialog;

        public MainWindow()
        {
			InitializeComponent();

			_menuSave.Click += _menuSave_Click;
			_menuOpen.Click += _menuOpen_Click;

			_saveDialog = new SaveFileDialog();
			_openDialog = new OpenFileDialog();

			// register our custom event class
			Schedule.RegisterItemClass(typeof(MyEvent), "customEvent", 1);
			// tell the schedule to create instances of this class when the user
			// interactively creates new events
			_schedule.InteractiveItemType = typeof(MyEvent);

			DateTime day = DateTime.Today;
			// Clearing before adding leaves today as the only date in the timetable.
			_schedule.TimetableSettings.Dates.Clear();
			_schedule.TimetableSettings.Dates.Add(day);

			MyEvent ce = new MyEvent();
			ce.HeaderText = "My Event";
			ce.DescriptionText = "This is the event's description.";
			ce.CustomField = "This is my event.\nCool, isn't it?";
			// For example, this gives an event from 03:00 to 04:00 today.
			ce.StartTime = day + new TimeSpan(3, 0, 0);
			ce.EndTime = day + new TimeSpan(4, 0, 0);

			_schedule.Schedule.Items.Add(ce);
		}

		private void _schedule_ItemClick(object sender, ItemMouseEventArgs e)
		{
			// Reacts only to a left-button click with two or more clicks, so single clicks are
			// left to the control.
			if (e.LeftButton == MouseButtonState.Pressed && e.Clicks > 1)
			{
				_schedule.ResetDrag();

				if (e.Item is MyEvent)
					MessageBox.Show(this, (e.Item as MyEvent).CustomField,
						"Custom Event");
				else
					MessageBox.Show(this,
						"This is not a custom event.");
			}
		}

		private void _menuOpen_Click(object sender, RoutedEventArgs e)
		{
			// ShowDialog returns a nullable bool, so a cancelled dialog (false) and null both skip
			// loading.
			if (_openDialog.ShowDialog() == true)
			{
				try
				{
					// load the schedule
					_schedule.Schedule.LoadFrom(_openDialog.FileName);
				}
				catch
				{
					// Every exception from LoadFrom is reported with this same message.
					MessageBox.Show("Invalid file format.");
				}
			}
		}

		private void _menuSave_Click(object sender, RoutedEventArgs e)
		{
			if (_saveDialog.ShowDialog() == true)
			{
				// save the schedule
				_schedule.Schedule.SaveTo(_saveDialog.FileName);
            }
		}

		private void OnExit(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
