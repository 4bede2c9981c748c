// Plain stand-in for the vendor assembly MindFusion.Scheduling.Wpf that the samples reference.
namespace MindFusion.Scheduling.Wpf
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;

	/// <summary>
	/// A calendar showing a schedule's items in one of several views, between Date and EndDate.
	/// </summary>
	public class Calendar : Control
	{
		private readonly Dictionary<Item, string> itemTooltips = new Dictionary<Item, string>();
		private readonly Dictionary<Item, CalendarStyle> itemStyles = new Dictionary<Item, CalendarStyle>();
		private readonly Dictionary<Item, CalendarStyle> selectedItemStyles = new Dictionary<Item, CalendarStyle>();
		private DateTime? viewportStart;
		private DateTime? viewportEnd;

		public Calendar()
		{
			// The view is built once the calendar is loaded.
			Loaded += (s, e) => Rebuilt?.Invoke(this, EventArgs.Empty);
		}

#pragma warning disable CS0067 // raised by the mouse and scroll handling of a drawn view, which the stand-in has not
		public event EventHandler<ItemMouseEventArgs> ItemClick;

		public event EventHandler<ResourceDateEventArgs> DateClick;

		public event ScrollEventHandler HScroll;

		public event ScrollEventHandler VScroll;

		public event EventHandler<CellPresenterEventArgs> CellPresenterCreated;

		public event EventHandler<CellPresenterCreatingEventArgs> CellPresenterCreating;

		public event EventHandler<ItemConfirmEventArgs> ItemCreating;

		public event EventHandler<ItemEventArgs> ItemCreated;

		public event EventHandler<ItemConfirmEventArgs> ItemStartModifying;

		public event EventHandler<QueryHeaderTextEventArgs> QueryHeaderText;

		public event EventHandler VisibleDateChanged;
#pragma warning restore CS0067

		public event EventHandler Rebuilt;

		public Schedule Schedule { get; set; } = new Schedule();

		public CalendarView CurrentView { get; set; }

		public ThemeType Theme { get; set; }

		public bool AllowInplaceCreate { get; set; } = true;

		public bool AllowInplaceEdit { get; set; } = true;

		public GroupType GroupType { get; set; }

		public DateTime Date { get; set; } = DateTime.Today;

		public DateTime EndDate { get; set; } = DateTime.Today.AddMonths(1);

		public Type InteractiveItemType { get; set; } = typeof(Appointment);

		public ContactCollection ItemContacts { get; } = new ContactCollection();

		public ResourceCollection ItemResources { get; } = new ResourceCollection();

		public DateTimeFormatInfo DateTimeFormat { get; } = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();

		public double VScrollPos { get; set; }

		public TimetableSettings TimetableSettings { get; } = new TimetableSettings();

		public ResourceViewSettings ResourceViewSettings { get; } = new ResourceViewSettings();

		public ListViewSettings ListViewSettings { get; } = new ListViewSettings();

		public WeekRangeSettings WeekRangeSettings { get; } = new WeekRangeSettings();

		public MonthSettings MonthSettings { get; } = new MonthSettings();

		public MonthRangeSettings MonthRangeSettings { get; } = new MonthRangeSettings();

		/// <summary>
		/// Ends a drag that a mouse press began.
		/// </summary>
		public void ResetDrag()
		{
			ReleaseMouseCapture();
		}

		public void SetItemTooltip(Item item, string tooltip)
		{
			itemTooltips[item] = tooltip;
		}

		public void SetItemStyle(Item item, CalendarStyle style)
		{
			itemStyles[item] = style;
		}

		public void SetSelectedItemStyle(Item item, CalendarStyle style)
		{
			selectedItemStyles[item] = style;
		}

		/// <summary>
		/// Scrolls the view so that it shows the dates from start to end.
		/// </summary>
		public void SetViewport(DateTime start, DateTime end, bool animate)
		{
			viewportStart = start;
			viewportEnd = end;
		}

		public DateTime GetFirstVisibleDate()
		{
			return viewportStart ?? Date;
		}

		public DateTime GetLastVisibleDate()
		{
			return viewportEnd ?? EndDate;
		}
	}

	/// <summary>
	/// The settings of the timetable view.
	/// </summary>
	public class TimetableSettings
	{
		public Collection<DateTime> Dates { get; } = new Collection<DateTime>();

		public double SubHeaderSize { get; set; }
	}

	/// <summary>
	/// The settings of the resource view.
	/// </summary>
	public class ResourceViewSettings
	{
		public CalendarStyle HeaderStyle { get; } = new CalendarStyle();

		public CalendarStyle CalendarStyle { get; } = new CalendarStyle();
	}

	/// <summary>
	/// The settings of the list view.
	/// </summary>
	public class ListViewSettings
	{
		public bool FreeDrag { get; set; }

		public bool EnableSnapping { get; set; }

		public TimeUnit SnapUnit { get; set; }
	}

	/// <summary>
	/// The settings of the week range view.
	/// </summary>
	public class WeekRangeSettings
	{
		public CellSettings CellSettings { get; } = new CellSettings();

		public CalendarStyle SelectedElementsStyle { get; } = new CalendarStyle();

		public CalendarStyle SelectedElementsHeaderStyle { get; } = new CalendarStyle();

		public CalendarStyle WeekHeaderStyle { get; } = new CalendarStyle();

		public CalendarStyle SubHeaderStyle { get; } = new CalendarStyle();

		public bool GroupWeekends { get; set; } = true;

		public double TimePeriodHeaderHeight { get; set; }

		public MonthWeekHeaderStyle WeekHeaderPosition { get; set; }

		public bool RotateWeekHeaderTexts { get; set; }

		public double WeekNumbersHeaderWidth { get; set; }
	}

	/// <summary>
	/// The settings of the month view.
	/// </summary>
	public class MonthSettings
	{
		public CellSettings DaySettings { get; set; } = new CellSettings();

		public CalendarStyle CalendarStyle { get; set; } = new CalendarStyle();

		public CalendarStyle HeaderStyle { get; set; } = new CalendarStyle();

		public CalendarStyle SubHeaderStyle { get; } = new CalendarStyle();

		public CalendarStyle PaddingDaysStyle { get; } = new CalendarStyle();

		public CalendarStyle PaddingDaysHeaderStyle { get; } = new CalendarStyle();

		public CalendarStyle SelectedElementsHeaderStyle { get; } = new CalendarStyle();

		public MonthHeaderStyles HeaderStyles { get; set; }

		public MonthWeekHeaderStyle WeekHeaderStyle { get; set; }
	}

	/// <summary>
	/// The settings of the month range view.
	/// </summary>
	public class MonthRangeSettings
	{
		public int NumberOfMonths { get; set; }

		public int MonthsPerRow { get; set; }

		public int VisibleRows { get; set; }

		public Thickness MonthSpacing { get; set; }

		public CalendarStyle HeaderStyle { get; } = new CalendarStyle();
	}

	/// <summary>
	/// The settings of the cells of a view.
	/// </summary>
	public class CellSettings
	{
		public CalendarStyle CalendarStyle { get; } = new CalendarStyle();

		public CalendarStyle HeaderStyle { get; } = new CalendarStyle();

		public double HeaderSize { get; set; }

		public string FirstDayOfMonthFormat { get; set; }
	}

	/// <summary>
	/// The appearance of a calendar element.
	/// </summary>
	public class CalendarStyle
	{
		public System.Windows.Media.Brush Background { get; set; } = System.Windows.Media.Brushes.White;

		public System.Windows.Media.Brush BorderBrush { get; set; }

		public Thickness BorderThickness { get; set; }

		public Thickness Margin { get; set; }

		public Thickness ContentMargin { get; set; }

		public Visibility Visibility { get; set; }

		public System.Windows.Media.Brush Foreground { get; set; } = System.Windows.Media.Brushes.Black;

		public System.Windows.Media.FontFamily FontFamily { get; set; } = SystemFonts.MessageFontFamily;

		public double FontSize { get; set; } = SystemFonts.MessageFontSize;

		public FontStyle FontStyle { get; set; } = FontStyles.Normal;

		public FontWeight FontWeight { get; set; } = FontWeights.Normal;

		public FontStretch FontStretch { get; set; } = FontStretches.Normal;

		public TextAlignment TextAlignment { get; set; }

		public HorizontalAlignment HorizontalAlignment { get; set; }

		public VerticalAlignment VerticalAlignment { get; set; }
	}

	/// <summary>
	/// A mouse click on an item.
	/// </summary>
	public class ItemMouseEventArgs : EventArgs
	{
		public Item Item { get; set; }

		public int Clicks { get; set; }

		public System.Windows.Input.MouseButtonState LeftButton { get; set; }

		public System.Windows.Input.MouseButtonState RightButton { get; set; }
	}

	/// <summary>
	/// A mouse click on a date of a resource's row.
	/// </summary>
	public class ResourceDateEventArgs : EventArgs
	{
		public Resource Resource { get; set; }

		public DateTime Date { get; set; }

		public int Clicks { get; set; }

		public System.Windows.Input.MouseButtonState LeftButton { get; set; }
	}

	public class CellPresenterEventArgs : EventArgs
	{
		public CellPresenter CellPresenter { get; set; }
	}

	/// <summary>
	/// Lets the handler supply the presenter of a new cell.
	/// </summary>
	public class CellPresenterCreatingEventArgs : EventArgs
	{
		public CellPresenter CellPresenter { get; set; }
	}

	public class ItemEventArgs : EventArgs
	{
		public Item Item { get; set; }
	}

	/// <summary>
	/// Lets the handler refuse an action on an item.
	/// </summary>
	public class ItemConfirmEventArgs : ItemEventArgs
	{
		public bool Confirm { get; set; } = true;
	}

	/// <summary>
	/// Lets the handler supply the text of a header.
	/// </summary>
	public class QueryHeaderTextEventArgs : EventArgs
	{
		public DateTime Date { get; set; }

		public string Text { get; set; }
	}

	public enum CalendarView
	{
		Timetable,
		ResourceView,
		ListView,
		Month
	}

	public enum ThemeType
	{
		Light,
		Silver,
		Blue
	}

	public enum MonthHeaderStyles
	{
		None
	}

	public enum MonthWeekHeaderStyle
	{
		Left
	}

	public enum GroupType
	{
		None,
		GroupByContacts,
		Resources
	}
}
