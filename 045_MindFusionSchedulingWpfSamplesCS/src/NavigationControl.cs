/*
 * Content control that adds a string Header dependency property and looks up its default style by
 * its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomTimetableGrid
{
	public class NavigationControl : ContentControl
	{
		static NavigationControl()
		{
				// Registered in the static constructor, before any instance exists, so the
				// readonly field is assigned exactly once.
				HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(NavigationControl), new PropertyMetadata(""));
				DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationControl), new FrameworkPropertyMetadata(typeof(NavigationControl)));
		}

		public NavigationControl()
		{
		}

		public static readonly DependencyProperty HeaderProperty;

		public string Header
		{
			get { return (string)GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}

	}
}
