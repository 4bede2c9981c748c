/*
 * Sets up the window's calendar so that every newly created item gets a new Reminder and
 * placeholder description text. Two combo boxes switch the calendar's theme and current view by
 * casting their selected items.
 */
using System.Windows;
using System.Windows.Controls;
using MindFusion.Scheduling;
using MindFusion.Scheduling.Wpf;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomItemTemplates {
    public partial class MainWindow : Window {
        public MainWindow() {
            InitializeComponent();
            calendar.ItemCreated += delegate(object s, ItemEventArgs e) {
                e.Item.Reminder = new Reminder();
                e.Item.DescriptionText = "<Click here to enter description.>";
            };
        }

        /// <summary>
        /// The combo box items must be ThemeType values, or this cast throws.
        /// </summary>
        private void OnThemeSelectionChanged(object s, SelectionChangedEventArgs e) {
            calendar.Theme = (ThemeType)ThemeComboBox.SelectedItem;
        }

        private void OnViewSelectionChanged(object s, SelectionChangedEventArgs e) {
            calendar.CurrentView = (CalendarView)ViewComboBox.SelectedItem;
        }
    }
}
