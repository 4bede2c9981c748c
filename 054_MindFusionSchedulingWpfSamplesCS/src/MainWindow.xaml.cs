/*
 * Builds the sample window: a main calendar and a column of three little month calendars, both
 * heavily restyled. The little calendars drive the main one through VisibleDateChanged, and the
 * back and forward command handlers move both by one month. Per-day counts are read from an inline
 * XML string into a DataSet. Every cell the main calendar creates is replaced with a
 * CustomCellPresenter sharing that DataSet. calendar.Date is the anchor: the handlers set it
 * first, then derive the main EndDate two months later, the little calendars' range and the
 * navigation header text from it.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomMonthCalendar
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared by every CustomCellPresenter the calendar creates; filled from the inline XML at
        /// the end of the constructor.
        /// </summary>
        DataSet cellInfo;
        Random r;
        public MainWindow()
        {
            InitializeComponent();

            // Today's date with midnight time.
            CurrentDate = DateTime.Today;

            // "MMMM, yyyy" gives the full month name, a comma and the four-digit year in the
            // current culture; the same format is reused after every move.
            this.navigationControl.Header = DateTime.Today.ToString("MMMM, yyyy");

            // Four-stop gradient at a 90 degree angle; the stops at 0.45 and 0.55 put a sharp
            // colour step across the middle.
            LinearGradientBrush dayHeaderGradient = new LinearGradientBrush(new GradientStopCollection(new[] {
        new GradientStop(Color.FromArgb(255, 168, 186, 206), 0),

        new GradientStop(Color.FromArgb(255, 154, 176, 201), 0.45),
        new GradientStop(Color.FromArgb(255, 134, 162, 195), 0.55),

        new GradientStop(Color.FromArgb(255, 148, 172, 199),1)
      }), 90);

            LinearGradientBrush weekHeaderGradient = new LinearGradientBrush(new GradientStopCollection(new[] {
        new GradientStop(Color.FromArgb(255, 228, 236, 246), 0),

        new GradientStop(Color.FromArgb(255, 214, 226, 241), 0.45),
        new GradientStop(Color.FromArgb(255, 194, 212, 235), 0.55),

        new GradientStop(Color.FromArgb(255, 208, 222, 239), 1)
      }), 90);

            // Same stops as weekHeaderGradient but at angle 0, so the colours run sideways; used
            // for the week-number headers at the left.
            LinearGradientBrush cellGradient = new LinearGradientBrush(new GradientStopCollection(new[]
      {
        new GradientStop(Color.FromArgb(255, 228, 236, 246), 0),
        new GradientStop(Color.FromArgb(255, 214, 226, 241), 0.45),
        new GradientStop(Color.FromArgb(255, 194, 212, 235), 0.55),
        new GradientStop(Color.FromArgb(255, 208, 222, 239), 1)
      }), 0);

            // Two-stop gradient for the little calendars' month header, which is hidden a few
            // lines below.
            LinearGradientBrush littleHeaderGradient = new LinearGradientBrush(new GradientStopCollection(new[] {
        new GradientStop(Color.FromRgb(144, 179, 225), 0), 
        new GradientStop(Color.FromRgb(78, 113, 155), 1),}), 90);

            // Reads the main calendar's current cell background before the styling below; the cast
            // throws if that background is not a SolidColorBrush.
            Color selectedColor = ((SolidColorBrush)this.calendar.WeekRangeSettings.CellSettings.CalendarStyle.Background).Color;
            // Color is a struct, so lowering the channels by 60, 40 and 20 changes only this local
            // copy, which becomes the selection colour for both calendars.
            selectedColor.R -= 60;
            selectedColor.G -= 40;
            selectedColor.B -= 20;

            // When the little calendars scroll, the main calendar snaps to day 1 of their month
            // and spans two months. A little-calendar date on day 15 of month M gives a main range
            // from day 1 of M to day 1 of M+2. Date and EndDate are set together inside one
            // BeginInit/EndInit block.
            this.littleCalendars.VisibleDateChanged +=
              (s, e) =>
              {
                  this.calendar.BeginInit();
                  this.calendar.Date = new DateTime(this.littleCalendars.Date.Year, this.littleCalendars.Date.Month, 1);
                  this.calendar.EndDate = this.calendar.Date.AddMonths(2);
                  this.calendar.EndInit();

                  // Header follows the main calendar's first month, not the little calendars'
                  // date.
                  this.navigationControl.Header = this.calendar.Date.ToString("MMMM, yyyy");
              };

            // Three months stacked in a single column with three visible rows, and their month
            // headers hidden.
            this.littleCalendars.MonthRangeSettings.NumberOfMonths = 3;
            this.littleCalendars.MonthRangeSettings.MonthsPerRow = 1;
            this.littleCalendars.MonthRangeSettings.MonthSpacing = new Thickness(0.5);
            this.littleCalendars.MonthRangeSettings.HeaderStyle.Visibility = Visibility.Hidden;
            this.littleCalendars.MonthRangeSettings.HeaderStyle.Background = littleHeaderGradient;

            var calendarStyle = new CalendarStyle();
            calendarStyle.Background = weekHeaderGradient;
            calendarStyle.FontSize = 16;
            CellSettings cs = new CellSettings();
            cs.HeaderStyle.Background = new SolidColorBrush(Colors.White);
            cs.HeaderStyle.Margin = new Thickness(0.1);
            cs.CalendarStyle.FontSize = 20;
            // cs replaces the day settings; the lines below then adjust them further through the
            // DaySettings property.
            littleCalendars.MonthSettings.DaySettings = cs;
            this.littleCalendars.MonthRangeSettings.VisibleRows = 3;
            this.littleCalendars.MonthSettings.SelectedElementsHeaderStyle.Background = new SolidColorBrush(selectedColor);
            this.littleCalendars.MonthSettings.DaySettings.HeaderStyle.FontSize = 11;
            this.littleCalendars.MonthSettings.DaySettings.HeaderStyle.Margin = new Thickness(0.6);
            // One CalendarStyle instance serves as both month header style and month body style,
            // giving both the week-header gradient and font size 16.
            this.littleCalendars.MonthSettings.HeaderStyle = calendarStyle;
            this.littleCalendars.MonthSettings.CalendarStyle = calendarStyle;
            // Gives the little calendars' day headers zero size.
            this.littleCalendars.MonthSettings.DaySettings.HeaderSize = 0;
            // Starts at 60 days after the little calendars' Date; the navigation handlers later
            // reset it to two calendar months after the main calendar's Date.
            this.littleCalendars.EndDate = this.littleCalendars.Date + new TimeSpan(60, 0, 0, 0);
            this.littleCalendars.MonthSettings.SelectedElementsHeaderStyle.Foreground = Brushes.Black;

            // Day 1 of the current month; CustomCellPresenter compares each cell's month and year
            // with this Date to decide which cells count as current.
            this.calendar.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            // Selected cells use the darkened colour worked out above, with a dark blue border.
            this.calendar.WeekRangeSettings.SelectedElementsStyle.Background = new SolidColorBrush(selectedColor);
            this.calendar.WeekRangeSettings.SelectedElementsStyle.BorderBrush = new SolidColorBrush(Color.FromRgb(38, 82, 125));

            this.calendar.WeekRangeSettings.SelectedElementsHeaderStyle.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.calendar.WeekRangeSettings.SelectedElementsHeaderStyle.TextAlignment = TextAlignment.Left;
            this.calendar.WeekRangeSettings.SelectedElementsHeaderStyle.FontWeight = FontWeights.Bold;
            this.calendar.WeekRangeSettings.SelectedElementsHeaderStyle.Background = dayHeaderGradient;
            this.calendar.WeekRangeSettings.SelectedElementsHeaderStyle.ContentMargin = new Thickness(2);

            this.calendar.WeekRangeSettings.GroupWeekends = false;
            this.calendar.MonthSettings.HeaderStyle.Foreground = new SolidColorBrush(Colors.Red);
            this.calendar.MonthSettings.HeaderStyles = MonthHeaderStyles.None;
            this.calendar.MonthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.Left;

            // hide day headers
            this.calendar.WeekRangeSettings.TimePeriodHeaderHeight = 0;

            // cell appearance settings
            this.calendar.WeekRangeSettings.CellSettings.CalendarStyle.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 74, 126, 187));
            // Cell borders and headers here are repeated for MonthSettings.DaySettings below, so
            // day cells look alike in both views; change both blocks together.
            this.calendar.WeekRangeSettings.CellSettings.CalendarStyle.BorderThickness = new Thickness(1);
            this.calendar.WeekRangeSettings.CellSettings.HeaderStyle.Background = weekHeaderGradient;
            this.calendar.WeekRangeSettings.CellSettings.HeaderStyle.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 141, 174, 217));
            this.calendar.WeekRangeSettings.CellSettings.HeaderStyle.BorderThickness = new Thickness(0, 0, 0, 1);
            this.calendar.WeekRangeSettings.CellSettings.HeaderStyle.FontWeight = FontWeights.Bold;
            this.calendar.WeekRangeSettings.CellSettings.HeaderStyle.ContentMargin = new Thickness(2);
            this.calendar.WeekRangeSettings.CellSettings.HeaderStyle.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.calendar.WeekRangeSettings.CellSettings.HeaderStyle.TextAlignment = TextAlignment.Left;
            // "MMM d" yields the abbreviated month name followed by the day number.
            this.calendar.WeekRangeSettings.CellSettings.FirstDayOfMonthFormat = "MMM d";
            this.calendar.WeekRangeSettings.SelectedElementsStyle.HorizontalAlignment = HorizontalAlignment.Right;

            // Mirrors the WeekRangeSettings cell settings above for the month view.
            this.calendar.MonthSettings.DaySettings.CalendarStyle.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 74, 126, 187));
            this.calendar.MonthSettings.DaySettings.CalendarStyle.BorderThickness = new Thickness(1);
            this.calendar.MonthSettings.DaySettings.HeaderStyle.Background = weekHeaderGradient;
            this.calendar.MonthSettings.DaySettings.HeaderStyle.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 141, 174, 217));
            this.calendar.MonthSettings.DaySettings.HeaderStyle.BorderThickness = new Thickness(0, 0, 0, 1);
            this.calendar.MonthSettings.DaySettings.HeaderStyle.FontWeight = FontWeights.Bold;
            this.calendar.MonthSettings.DaySettings.HeaderStyle.ContentMargin = new Thickness(2);
            this.calendar.MonthSettings.DaySettings.HeaderStyle.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.calendar.MonthSettings.DaySettings.HeaderStyle.TextAlignment = TextAlignment.Left;
            this.calendar.MonthSettings.DaySettings.FirstDayOfMonthFormat = "MMM d";

            this.calendar.MonthSettings.PaddingDaysStyle.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 74, 126, 187));
            this.calendar.MonthSettings.PaddingDaysStyle.BorderThickness = new Thickness(1);
            // Same ARGB value that CustomCellPresenter gives Background2 for unselected
            // out-of-month cells; keep the two in step.
            this.calendar.MonthSettings.PaddingDaysStyle.Background = new SolidColorBrush(Color.FromArgb(255, 165, 191, 225));
            this.calendar.MonthSettings.PaddingDaysHeaderStyle.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 141, 174, 217));
            this.calendar.MonthSettings.PaddingDaysHeaderStyle.BorderThickness = new Thickness(0, 0, 0, 1);
            this.calendar.MonthSettings.PaddingDaysHeaderStyle.Background = weekHeaderGradient;
            this.calendar.MonthSettings.PaddingDaysHeaderStyle.FontWeight = FontWeights.Bold;
            this.calendar.MonthSettings.PaddingDaysHeaderStyle.ContentMargin = new Thickness(2);
            this.calendar.MonthSettings.PaddingDaysHeaderStyle.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.calendar.MonthSettings.PaddingDaysHeaderStyle.TextAlignment = TextAlignment.Left;
            this.calendar.MonthSettings.PaddingDaysHeaderStyle.Foreground = Brushes.Black;

            this.calendar.MonthSettings.SubHeaderStyle.Background = new SolidColorBrush(Color.FromArgb(255, 227, 239, 255));

            // Week headers sit at the left in a column 24 units wide with rotated text and a
            // 10-point black font.
            this.calendar.WeekRangeSettings.WeekHeaderPosition = MonthWeekHeaderStyle.Left;
            this.calendar.WeekRangeSettings.RotateWeekHeaderTexts = true;
            this.calendar.WeekRangeSettings.WeekHeaderStyle.Background = cellGradient;
            this.calendar.WeekRangeSettings.WeekHeaderStyle.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 74, 126, 187));
            this.calendar.WeekRangeSettings.WeekHeaderStyle.BorderThickness = new Thickness(1);
            this.calendar.WeekRangeSettings.WeekHeaderStyle.Foreground = Brushes.Black;
            this.calendar.WeekRangeSettings.WeekHeaderStyle.FontSize = 10;
            this.calendar.WeekRangeSettings.WeekHeaderStyle.Margin = new Thickness(6, 18, 0, 0);
            this.calendar.WeekRangeSettings.WeekNumbersHeaderWidth = 24;

            this.calendar.WeekRangeSettings.SubHeaderStyle.Foreground = new SolidColorBrush(Color.FromArgb(255, 101, 147, 207));
            this.calendar.WeekRangeSettings.SubHeaderStyle.Background = new SolidColorBrush(Color.FromArgb(255, 227, 239, 255));

            // Shows the start as month and two-digit day and the day six days later as a two-digit
            // day only, using the current culture's date separator. A week starting on the 5th of
            // month 3 gives "3/05 - 11"; across a month end, the end month is not shown.
            this.calendar.QueryHeaderText += (s, e) => { e.Text = string.Format("{0:M/dd} - {1:dd}", e.Date, e.Date.AddDays(6)); };

            // Subscribed so every cell of the main calendar is built by
            // calendar_CellPresenterCreating.
            this.calendar.CellPresenterCreating += calendar_CellPresenterCreating;

            r = new Random(DateTime.Now.Millisecond);

            // Inline per-day counts, one data element per day, with dates written as dd/MM/yyyy.
            StringReader sr = new StringReader(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
<info>
<data date=""24/04/2014"" New=""12"" Refill=""238"" Change=""230"" Extend=""240"" />
<data date=""25/04/2014"" New=""11"" Refill=""233"" Change=""240"" Extend=""140"" />
<data date=""26/04/2014"" New=""15"" Refill=""248"" Change=""220"" Extend=""160"" />
<data date=""27/04/2014"" New=""32"" Refill=""241"" Change=""210"" Extend=""180"" />
<data date=""28/04/2014"" New=""32"" Refill=""231"" Change=""130"" Extend=""320"" />
<data date=""29/04/2014"" New=""34"" Refill=""221"" Change=""430"" Extend=""325"" />
<data date=""30/04/2014"" New=""45"" Refill=""123"" Change=""230"" Extend=""114"" />
<data date=""31/04/2014"" New=""54"" Refill=""234"" Change=""130"" Extend=""118"" />
<data date=""01/05/2014"" New=""65"" Refill=""234"" Change=""235"" Extend=""112"" />
<data date=""02/05/2014"" New=""56"" Refill=""342"" Change=""236"" Extend=""120"" />
<data date=""03/05/2014"" New=""32"" Refill=""345"" Change=""248"" Extend=""310"" />
<data date=""04/05/2014"" New=""11"" Refill=""365"" Change=""258"" Extend=""311"" />
<data date=""05/05/2014"" New=""10"" Refill=""456"" Change=""230"" Extend=""121"" />
</info>");
            cellInfo = new DataSet();
            // ReadXml infers one table from the repeated data elements, with each attribute
            // becoming a string column; CustomCellPresenter reads Tables[0] and parses those
            // strings itself.
            cellInfo.ReadXml(sr);
        }

        #region CurrentDateProperty
        /// <summary>
        /// A dependency property, so it can serve as a binding source; registered without metadata,
        /// so it holds DateTime's default until the constructor sets it.
        /// </summary>
        public DateTime CurrentDate
        {
            get { return (DateTime)GetValue(CurrentDateProperty); }
            set { SetValue(CurrentDateProperty, value); }

        }
        /// <summary>
        /// CurrentDateProperty Dependency Property
        /// </summary>
        public static readonly DependencyProperty CurrentDateProperty =
            DependencyProperty.Register("CurrentDate", typeof(DateTime), typeof(MainWindow));
        #endregion

        private void CanBrowseBack(object sender, CanExecuteRoutedEventArgs e)
        {
            // Back navigation is never disabled; there is no lower bound on the month.
            e.CanExecute = true;
        }

        /// <summary>
        /// Moves the main calendar back one month, keeps its two-month span, then starts the little
        /// calendars one month before it. Example: a main range from month 6 becomes month 5 to
        /// month 7, and the little calendars run from month 4 to month 7. The little range is
        /// computed from the new main Date, so the main calendar must change first.
        /// </summary>
        private void OnBrowseBack(object sender, ExecutedRoutedEventArgs e)
        {
            this.calendar.Date = this.calendar.Date.AddMonths(-1);
            this.calendar.EndDate = this.calendar.Date.AddMonths(2);

            this.littleCalendars.Date = this.calendar.Date.AddMonths(-1);
            this.littleCalendars.EndDate = this.calendar.Date.AddMonths(2);

            this.navigationControl.Header = this.calendar.Date.ToString("MMMM, yyyy");
        }

        private void CanBrowseForward(object sender, CanExecuteRoutedEventArgs e)
        {
            // Forward navigation is never disabled either.
            e.CanExecute = true;
        }

        private void OnBrowseForward(object sender, ExecutedRoutedEventArgs e)
        {
            // Shifts the main range forward one month, keeping its two-month width.
            this.calendar.Date = this.calendar.Date.AddMonths(1);
            this.calendar.EndDate = this.calendar.Date.AddMonths(2);
            // As in OnBrowseBack, the little calendars start one month before the new main date,
            // e.g. main 1 June gives little calendars from 1 May.
            this.littleCalendars.Date = this.calendar.Date.AddMonths(-1);
            this.littleCalendars.EndDate = this.calendar.Date.AddMonths(2);

            this.navigationControl.Header = this.calendar.Date.ToString("MMMM, yyyy");
        }
        /// <summary>
        /// Swaps in a CustomCellPresenter for each cell the main calendar creates. It passes the
        /// cellInfo field as it stands at that moment, and the presenter needs a loaded DataSet
        /// with at least one table once its start time is set.
        /// </summary>
        void calendar_CellPresenterCreating(object sender, CellPresenterCreatingEventArgs e)
        {
            e.CellPresenter = new CustomCellPresenter(this.calendar, cellInfo);
        }
    }
}
