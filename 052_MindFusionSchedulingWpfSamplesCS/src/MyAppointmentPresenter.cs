/*
 * Draws a calendar item through a templated control with a delete button, an in-place description
 * editor, a clickable reminder image and a margin that follows the view orientation.
 * OnApplyTemplate finds the named template parts and attaches handlers to them. The delete button,
 * description editor, description viewer and reminder image are wired only when found. The editor
 * it stores is shared with the ItemCreating handler, which the calendar holds only while this
 * presenter is loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomItemTemplates {
	public class MyAppointmentPresenter : ItemPresenter {
		/// <summary>
		/// ItemMargin defaults to zero until OnOrientationChanged sets it.
		/// </summary>
		static MyAppointmentPresenter() {
			ItemMarginProperty = DependencyProperty.Register(
				"ItemMargin", 
				typeof(Thickness), 
				typeof(MyAppointmentPresenter), 
				new PropertyMetadata(new Thickness(0)));
		}

		public MyAppointmentPresenter(Calendar calendar)  
			: base(calendar) { 
			DefaultStyleKey = typeof(MyAppointmentPresenter);
			// The calendar holds the handler only while this presenter is loaded, so a discarded
			// presenter is not kept alive by it.
			Loaded += delegate(object s, RoutedEventArgs e) {
				// Removing first means a presenter that is loaded more than once subscribes only
				// once.
				calendar.ItemCreating -= OnItemCreating;
				calendar.ItemCreating += OnItemCreating;
			};
			Unloaded += delegate(object s, RoutedEventArgs e) {
				calendar.ItemCreating -= OnItemCreating;
			};
		}

		/// <summary>
		/// Cancels creating a new item while the description editor has focus.
		/// </summary>
		private void OnItemCreating(object s, ItemConfirmEventArgs e) { 
			if( descriptionEdit != null && descriptionEdit.IsFocused ) 
				e.Confirm = false; 
		}

		public override void OnApplyTemplate() {
			base.OnApplyTemplate();

			Button deleteButton = GetTemplateChild("deleteButton") as Button;
			if( deleteButton != null ) {
				deleteButton.Click+=delegate(object s, RoutedEventArgs e) {
					// Any result other than Cancel confirms the delete.
					if( MessageBox.Show(
							"Are you sure you want to delete this item?", 
							"Confirm Delete", 
							MessageBoxButton.OKCancel) != MessageBoxResult.Cancel ) {

						// A single item leaves the schedule. An occurrence of a recurring item is
						// passed to its recurrence's MarkException instead.
						if( Item.RecurrenceState==RecurrenceState.NotRecurring )
							Calendar.Schedule.Items.Remove(Item);
						else
							Item.Recurrence.MarkException(Item, true);
					} 
				};
			}

			ScrollViewer descriptionEditViewer = GetTemplateChild("DescriptionEditViewer") as ScrollViewer;
			descriptionEdit = GetTemplateChild("DescriptionEdit") as TextBox;
			if( descriptionEdit != null ) {
				// Return stores the text in the item. Both Return and Escape collapse the editor.
				descriptionEdit.KeyDown += delegate(object s, KeyEventArgs e) {
					if( e.Key==Key.Return )
						Item.DescriptionText = descriptionEdit.Text;

					if( e.Key==Key.Return || e.Key==Key.Escape  )
						descriptionEditViewer.Visibility = Visibility.Collapsed;
				};
				// Focuses the editor if its viewer is already visible when it loads.
				descriptionEditViewer.Loaded+=delegate(object s, RoutedEventArgs e) {
					if( descriptionEditViewer.IsVisible )
						descriptionEdit.Focus();
				};
				descriptionEdit.GotFocus += delegate(object s, RoutedEventArgs e) {
					descriptionEdit.SelectAll();
				};
				// Leaving the editor in any way stores the text and hides the editor, so edits are
				// kept without pressing Return.
				descriptionEdit.LostFocus+=delegate(object s, RoutedEventArgs e) {
					Item.DescriptionText = descriptionEdit.Text;
					descriptionEditViewer.Visibility = Visibility.Collapsed;
				};
			}

			ScrollViewer descriptionViewer = GetTemplateChild("DescriptionViewer") as ScrollViewer;
			if( descriptionViewer != null ) {
				(descriptionViewer.GetValue(ContentControl.ContentProperty) as FrameworkElement).MouseLeftButtonUp += 
				delegate(object s, MouseButtonEventArgs e) {
					// Clicking the shown description opens the editor with the item's current text
					// and focuses it, and GotFocus then selects all of that text.
					if( descriptionEdit != null ) {
						descriptionEditViewer.Visibility = System.Windows.Visibility.Visible;
						descriptionEdit.Text = Item.DescriptionText;
						descriptionEdit.Focus();
					}
				};
			}

			Image reminderImage = GetTemplateChild("Reminder") as Image;
			if( reminderImage != null ) {
				reminderImage.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs e) {
					// Marking the press handled keeps it from reaching handlers further up, such
					// as the item's own.
					e.Handled = true;
					MessageBox.Show("Reminder!");
				};
			}
		}

		public static readonly DependencyProperty ItemMarginProperty;	// the item margin depends on the view orientation

		public Thickness ItemMargin {
			get { return (Thickness)GetValue(ItemMarginProperty); }
			set { SetValue(ItemMarginProperty, value); }
		}

		/// <summary>
		/// Example: horizontal views get 5-pixel left and right margins, and vertical views get
		/// 5-pixel top and bottom margins.
		/// </summary>
		protected override void OnOrientationChanged(Orientation oldOrientation, Orientation newOrientation) {
			base.OnOrientationChanged(oldOrientation, newOrientation);
			if( newOrientation==Orientation.Horizontal )
				ItemMargin = new Thickness(5, 0, 5, 0);
			else
				ItemMargin = new Thickness(0, 5, 0, 5);
		}

		/// <summary>
		/// Set by OnApplyTemplate. It stays null before then, or when the template has no
		/// DescriptionEdit, and OnItemCreating checks for that.
		/// </summary>
		private TextBox descriptionEdit;
	}
}
