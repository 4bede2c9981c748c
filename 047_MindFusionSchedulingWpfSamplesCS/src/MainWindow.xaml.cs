/*
 * Builds a calendar preloaded with two weeks of week-long appointments, and wires a Tools menu
 * that reads and changes the list view's drag and snapping settings. The constructor adds every
 * item between BeginInit and EndInit. The menu handlers share one piece of state,
 * calendar1.ListViewSettings: click handlers write FreeDrag, EnableSnapping and SnapUnit, and the
 * submenu-opened handler reads them back into the check marks. The marks therefore refresh only
 * when the menu is next opened.
 */
using System;
using System.Windows;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ListView
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

			// Setup between BeginInit and EndInit follows the ISupportInitialize pattern, letting
			// the control defer work until all items are added. The EndInit call at the end must
			// stay paired with this one.
			calendar1.BeginInit();

			// 27 October 2008 is a Monday, matching the first day of week set next, so each
			// appointment below starts on a week's first day.
			calendar1.Date = new DateTime(2008, 10, 27);
			calendar1.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;

			// The one variable is reassigned to a new Appointment for each item. Items already
			// added keep their own objects, so later assignments never change them.
			Appointment apt;

			// Six appointments cover the first week, each starting at midnight on 27 October and
			// ending at midnight on 3 November, exactly seven days later. Priority drops by one
			// per item, from 0 to -5.
			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			// Concatenating the '\n' char puts the second part on its own line of the header text.
			apt.HeaderText = "Naruto #35" + '\n' +
				"M 10/27 - F 11/10";
			apt.Priority = 0;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "Dragon Ball #10" + '\n' +
				"M 10/27 - F 11/10";
			apt.Priority = -1;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "Hikaru No Go #38" + '\n' +
				"M 10/27 - F 11/10";
			apt.Priority = -2;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "MAR #5" + '\n' +
				"M 10/27 - F 11/10";
			apt.Priority = -3;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "Pokemnon: Johto..." + '\n' +
				"M 10/27 - F 11/10";
			apt.Priority = -4;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "One Piece" + '\n' +
				"M 10/27 - F 11/10";
			apt.Priority = -5;
			calendar1.Schedule.Items.Add(apt);


			// Eleven appointments cover the following seven days, 3 to 10 November at midnight,
			// with priorities from 0 down to -10. No two items in the same week share a priority.
			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Naruto #36" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = 0;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Dragon Ball #11" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -1;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Hikaru No Go" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -2;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "MAR #39" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -3;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Pokemon: Johto..." + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -4;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "One Piece" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -5;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Dragon Ball" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -6;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Hikaru No Go" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -7;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "MAR" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -8;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Pokemon: Johto..." + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -9;
			calendar1.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "One Piece" + '\n' +
				"M 11/6 - F 11/17";
			apt.Priority = -10;
			calendar1.Schedule.Items.Add(apt);

			// Closes the batch opened by BeginInit.
			calendar1.EndInit();
        }

		/// <summary>
		/// Runs each time the Tools submenu opens, copying the current settings into the check
		/// marks so they reflect changes made since the last opening.
		/// </summary>
		private void _menuItemTools_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			_menuItemToggleFreeDrag.IsChecked = calendar1.ListViewSettings.FreeDrag;
			// Snap-to-cell stands for snapping turned off, so it is checked exactly when
			// EnableSnapping is false. The other three need snapping on and a matching SnapUnit.
			// At most one snap item shows a check, and none does if snapping is on with any other
			// unit.
			_menuItemSnapToCell.IsChecked = !calendar1.ListViewSettings.EnableSnapping;
			_menuItemSnapToSecond.IsChecked = calendar1.ListViewSettings.EnableSnapping &&
				calendar1.ListViewSettings.SnapUnit == TimeUnit.Second;
			_menuItemSnapToHour.IsChecked = calendar1.ListViewSettings.EnableSnapping &&
				calendar1.ListViewSettings.SnapUnit == TimeUnit.Hour;
			_menuItemSnapToDay.IsChecked = calendar1.ListViewSettings.EnableSnapping &&
				calendar1.ListViewSettings.SnapUnit == TimeUnit.Day;
		}

		/// <summary>
		/// Flips FreeDrag: true becomes false and false becomes true.
		/// </summary>
		private void _menuItemToggleFreeDrag_Click(object sender, RoutedEventArgs e)
		{
			if (calendar1.ListViewSettings.FreeDrag)
			{
				calendar1.ListViewSettings.FreeDrag = false;
			}
			else
			{
				calendar1.ListViewSettings.FreeDrag = true;
			}
		}

		/// <summary>
		/// Turning snapping off leaves SnapUnit as it was.
		/// </summary>
		private void _menuItemSnapToCell_Click(object sender, RoutedEventArgs e)
		{
			calendar1.ListViewSettings.EnableSnapping = false;
		}

		/// <summary>
		/// Each snap-unit handler sets both properties, so picking a unit also turns snapping back
		/// on after snap-to-cell was chosen.
		/// </summary>
		private void _menuItemSnapToSecond_Click(object sender, RoutedEventArgs e)
		{
			calendar1.ListViewSettings.EnableSnapping = true;
			calendar1.ListViewSettings.SnapUnit = TimeUnit.Second;
		}

		private void _menuItemSnapToHour_Click(object sender, RoutedEventArgs e)
		{
			calendar1.ListViewSettings.EnableSnapping = true;
			calendar1.ListViewSettings.SnapUnit = TimeUnit.Hour;
		}

		private void _menuItemSnapToDay_Click(object sender, RoutedEventArgs e)
		{
			calendar1.ListViewSettings.EnableSnapping = true;
			calendar1.ListViewSettings.SnapUnit = TimeUnit.Day;
		}
    }
}
