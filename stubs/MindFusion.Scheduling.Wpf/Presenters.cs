// Plain stand-in for the vendor assembly MindFusion.Scheduling.Wpf that the samples reference.
namespace MindFusion.Scheduling.Wpf
{
	using System;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// The element that draws an item in a calendar view.
	/// </summary>
	public class ItemPresenter : Control
	{
		public ItemPresenter(Calendar calendar)
		{
			Calendar = calendar;
		}

		public Calendar Calendar { get; }

		public Item Item { get; set; }

		/// <summary>
		/// Called when the view the item stands in turns between horizontal and vertical.
		/// </summary>
		protected virtual void OnOrientationChanged(Orientation oldOrientation, Orientation newOrientation)
		{
		}
	}

	/// <summary>
	/// Names the presenter class that draws the items of the class it marks.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ItemPresenterAttribute : Attribute
	{
		public ItemPresenterAttribute(Type presenterType)
		{
			PresenterType = presenterType;
		}

		public Type PresenterType { get; }
	}

	/// <summary>
	/// The element that draws a calendar cell.
	/// </summary>
	public class CellPresenter : Control
	{
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
			"IsSelected", typeof(bool), typeof(CellPresenter));

		public CellPresenter(Calendar calendar)
		{
			Calendar = calendar;
		}

		public Calendar Calendar { get; }

		public bool IsSelected
		{
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}

		/// <summary>
		/// Called when the cell is moved to another time.
		/// </summary>
		protected virtual void OnStartTimeChanged(DateTime oldTime, DateTime newTime)
		{
		}
	}
}
