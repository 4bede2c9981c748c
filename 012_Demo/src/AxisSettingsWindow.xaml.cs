/*
 * Lets the user edit a chart Axis in a dialog without touching it until OK is pressed. The
 * constructor hands the caller's axis to GetSettings, which copies eight of its properties into a
 * private working Axis and loads them into the controls. The control handlers then write each edit
 * into that working copy. OK copies the same eight properties back onto the caller's axis through
 * SetSettings, while Cancel just closes, so the caller's axis keeps its old values.
 */
using System.Windows;
using System.Windows.Controls;
using MindFusion.Charting.Wpf;

namespace Demo
{
	/// <summary>
	/// Interaction logic for AxisSettingsWindow.xaml
	/// </summary>
	public partial class AxisSettingsWindow : Window
	{			
				
		/// <summary>
		/// Working copy that every control handler writes to; it is never the caller's object
		/// unless replaced through Settings.
		/// </summary>
		private Axis settings;

		/// <summary>
		/// The caller's axis, kept so SetSettings can write back to it; it is changed only when OK
		/// is clicked.
		/// </summary>
		private Axis originalSettings;

		private void GetSettings(Axis original)
		{
			originalSettings = original;

			// A fresh Axis is used so that edits stay apart from the original; only these eight
			// properties are carried over, and the same eight are written back.
			settings = new Axis();
			settings.MinValue = originalSettings.MinValue;
			settings.MaxValue = originalSettings.MaxValue;			
			settings.Interval = originalSettings.Interval;
			settings.LabelType = originalSettings.LabelType;
			settings.LabelRotationAngle = originalSettings.LabelRotationAngle;
			settings.Title = originalSettings.Title;
			settings.TitleRotationAngle = originalSettings.TitleRotationAngle;
			settings.IntervalCount = originalSettings.IntervalCount;
			
			minValueBox.Text = settings.MinValue.ToString();
			maxValueBox.Text = settings.MaxValue.ToString();
			intervalBox.Text = settings.Interval.ToString();
			intervalCountBox.Text = settings.IntervalCount.ToString();

			// Maps the label type to a combo index (Values 0, None 1, Labels 2, Month 3, Year 4);
			// any other type leaves the selection as the XAML set it.
			if (settings.LabelType == LabelType.Values)			
					labelTypeBox.SelectedIndex = 0;

			if (settings.LabelType == LabelType.None)			
					labelTypeBox.SelectedIndex = 1;	
				
			if (settings.LabelType == LabelType.Labels)			
					labelTypeBox.SelectedIndex = 2;	
				
			if (settings.LabelType == LabelType.Month)			
					labelTypeBox.SelectedIndex = 3;

			if (settings.LabelType == LabelType.Year)
				labelTypeBox.SelectedIndex = 4;

			labelRotationSlider.Value = settings.LabelRotationAngle;

			titleBox.Text = settings.Title;

			titleRotationSlider.Value = settings.TitleRotationAngle;

		}				

		/// <summary>
		/// Copies the working values onto the original field by field, so the caller's object
		/// reference stays the same.
		/// </summary>
		private void SetSettings()
		{
			originalSettings.MinValue = settings.MinValue;
			originalSettings.MaxValue = settings.MaxValue;
			originalSettings.Interval = settings.Interval;
			originalSettings.LabelType = settings.LabelType;
			originalSettings.LabelRotationAngle = settings.LabelRotationAngle;
			originalSettings.Title = settings.Title;
			originalSettings.TitleRotationAngle = settings.TitleRotationAngle;
			originalSettings.IntervalCount = settings.IntervalCount;			
		}

		/// <summary>
		/// Assigning a new Axis here makes the dialog edit that object instead, and OK then copies
		/// from it.
		/// </summary>
		public Axis Settings
		{
			get { return settings; }
			set { this.settings = value; }
		}

		/// <summary>
		/// Validates a numeric box and either stores its value in the working copy or restores the
		/// box from it; the box's Name picks the target property.
		/// </summary>
		private void SetTextBox(TextBox box)
		{
			string b = box.Text;
			bool hasNonDigit = false;
			for (int i = 0; i < b.Length; i++)
			{
				// Any character that is not a decimal digit marks the text invalid, so "-5" or
				// "2.5" is treated the same as "abc" and the box is reset.
				if ((char.IsDigit(b[i]) == false) || ((i == 0) && (b[i] == '-')))
				{
					hasNonDigit = true;
					break;
				}
			}
			if (hasNonDigit == true)
			{
				// Only the min, max and interval boxes have a value to restore to.
				if (box.Name == "minValueBox")
					box.Text = settings.MinValue.ToString();
				if (box.Name == "maxValueBox")
					box.Text = settings.MaxValue.ToString();
				if (box.Name == "intervalBox")
					box.Text = settings.Interval.ToString();
			}
			else
			{
				// An empty box changes nothing, so the last valid value is kept.
				if (box.Text != "")
				{
					if (box.Name == "minValueBox")
						settings.MinValue = double.Parse(box.Text);
					if (box.Name == "maxValueBox")
						settings.MaxValue = double.Parse(box.Text);
					if (box.Name == "intervalBox")
						settings.Interval = double.Parse(box.Text);
					// A digit string too large for an int makes int.Parse throw OverflowException.
					if (box.Name == "intervalCountBox")
						settings.IntervalCount = int.Parse(box.Text);
				}
			}
		}



		public AxisSettingsWindow(Axis set)
		{
			InitializeComponent();

			GetSettings(set);
		}

		private void OnMinValueTextChanged(object sender, TextChangedEventArgs e)
		{			
			SetTextBox(sender as TextBox);			
		}

		private void OnMaxValueTextChanged(object sender, TextChangedEventArgs e)
		{
			SetTextBox(sender as TextBox);			
		}

		private void OnIntervalTextChanged(object sender, TextChangedEventArgs e)
		{
			SetTextBox(sender as TextBox); 
		}

		/// <summary>
		/// The settings must be copied back before the window closes.
		/// </summary>
		private void OnButtonOkClick(object sender, RoutedEventArgs e)
		{
			SetSettings();
			Close();
		}

		private void OnButtonCancelClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void labelRotationSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Slider and title edits go straight into the working copy and only reach the caller's
			// axis on OK.
			settings.LabelRotationAngle = labelRotationSlider.Value;
		}

		private void titleRotationSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			settings.TitleRotationAngle = titleRotationSlider.Value;
		}

		private void titleBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			settings.Title = titleBox.Text;
		}

		private void labelTypeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Inverse of the mapping in GetSettings; an index outside 0–4, such as -1 with nothing
			// selected, leaves the label type unchanged.
			if (labelTypeBox.SelectedIndex == 0)			
					settings.LabelType = LabelType.Values;
				
			if (labelTypeBox.SelectedIndex == 1)			
					settings.LabelType = LabelType.None;

			if (labelTypeBox.SelectedIndex == 2)
				settings.LabelType = LabelType.Labels;

			if (labelTypeBox.SelectedIndex == 3)
				settings.LabelType = LabelType.Month;

			if (labelTypeBox.SelectedIndex == 4)
				settings.LabelType = LabelType.Year;
		}
	}
}
