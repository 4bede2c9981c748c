/*
 * Custom day cell for the month calendar. It looks up per-day counts in a shared DataSet and
 * exposes them to its style through dependency properties, together with a visibility flag and an
 * alternate background. Whenever the cell's start time changes, it rescans the first table for a
 * row with the same date and builds a CellInfo with a summed total. It then works out whether the
 * date lies in the calendar's month and recomputes Background2. Selection changes also recompute
 * Background2. BooleanToVisibilityConverter turns such bool flags into Visibility values,
 * optionally inverted.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomMonthCalendar
{
    /// <summary>
    /// CellPresenter which is assigned to calendars with one day per range.
    /// </summary>
    public class CustomCellPresenter : CellPresenter
    {
        /// <summary>
        /// True when the cell's date has the same month and year as the calendar's Date; recomputed
        /// on every start-time change and read by UpdateBackground.
        /// </summary>
        bool isCurrentMonth;
        /// <summary>
        /// Shared per-day data; only Tables[0] is read, so it must hold at least one table by the
        /// time the start time is first set.
        /// </summary>
        private DataSet cellInfo;

        /// <summary>
        /// Registers the three dependency properties and points the default style key at this type,
        /// so a style keyed by CustomCellPresenter applies instead of the base one. Defaults are
        /// CellInfo null, IsInfoVisible true and Background2 null.
        /// </summary>
        static CustomCellPresenter()
        {
            // overridemetadata DefaultStyleKeyProperty -> CustomCellPresenter
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomCellPresenter),
              new FrameworkPropertyMetadata(typeof(CustomCellPresenter)));

            // register CellInfo property
            CellInfoProperty = DependencyProperty.Register("CellInfo", typeof(CellInfo), typeof(CustomCellPresenter), new PropertyMetadata(null));

            // register IsInfoVisible-property
            IsInfoVisibleProperty = DependencyProperty.Register("IsInfoVisible", typeof(bool), typeof(CustomCellPresenter), new PropertyMetadata(true));

            // register Background2-property
            Background2Property = DependencyProperty.Register("Background2", typeof(Brush), typeof(CustomCellPresenter), new PropertyMetadata(null));

            // Adds a change callback to the inherited IsSelected property, so the background is
            // recomputed on selection as well as on date changes.
            CellPresenter.IsSelectedProperty.OverrideMetadata(
              typeof(CustomCellPresenter),
              new PropertyMetadata(OnIsSelectedChanged));
        }

        public CustomCellPresenter(Calendar calendar, DataSet cellInfo)
            : base(calendar)
        {
            this.cellInfo = cellInfo;
        }

        protected override void OnStartTimeChanged(DateTime oldTime, DateTime newTime)
        {
            base.OnStartTimeChanged(oldTime, newTime);
            
            // Cleared first so that a cell whose date moves to one without a matching row does not
            // keep the previous date's counts.
            CellInfo = null;
            // Scans every row without stopping at a match, so if several rows carry the same date
            // the last one that parses fully wins.
            foreach (DataRow row in cellInfo.Tables[0].Rows)
            {
                DateTime dt;
                // The date must be exactly dd/MM/yyyy or the row is skipped; the parsed value has
                // midnight time, hence the comparison with newTime.Date.
                if (DateTime.TryParseExact(row["date"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt) &&
                  newTime.Date == dt)
                {
                    int 
                      @new,
                      refill,
                      change,
                      extend;
                    // All four counts must parse as integers; if any one fails the row is skipped
                    // and CellInfo keeps its earlier value.
                    if (int.TryParse(row["New"].ToString(), out @new) &&
                      int.TryParse(row["Refill"].ToString(), out refill) &&
                      int.TryParse(row["Change"].ToString(), out change) &&
                      int.TryParse(row["Extend"].ToString(), out extend))
                    {
                        // Total is fixed here as the sum, e.g. New 1, Refill 2, Change 3, Extend 4
                        // gives Total 10; later changes to the parts do not update it.
                        this.CellInfo = new CellInfo { New = @new, Refill = refill, Change = change, Extend = extend, Total = @new + refill + change + extend };
                    }
                }
            }

            // calculate if as presenter is showing current month
            DateTime date = Calendar.Date;
            // Both month and year must match, so the same month in another year does not count as
            // current.
            isCurrentMonth = (newTime.Month == date.Month) && (newTime.Year == date.Year);
            // Info shows only for current-month cells that found data.
            IsInfoVisible = isCurrentMonth && CellInfo != null;
            UpdateBackground();
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CustomCellPresenter presenter = (CustomCellPresenter)d;
            presenter.UpdateBackground();
        }

        /// <summary>
        /// Unselected out-of-month cells get a fixed light blue Background2, the same ARGB value
        /// MainWindow uses for padding days. Every other cell binds Background2 to its own
        /// Background, so it follows whatever Background becomes.
        /// </summary>
        private void UpdateBackground()
        {
            if (!isCurrentMonth && !IsSelected)
            {
                Background2 = new SolidColorBrush(Color.FromArgb(255, 165, 191, 225));
            }
            else
            {
                ClearValue(Background2Property);
                SetBinding(Background2Property, new Binding("Background") { Source = this });
            }
        }

        /// <summary>
        /// CellInfo dependency property.
        /// </summary>
        public static readonly DependencyProperty CellInfoProperty;

        /// <summary>
        /// Gets or sets CellInfo
        /// </summary>
        public CellInfo CellInfo
        {
            get { return (CellInfo)GetValue(CellInfoProperty); }
            set { SetValue(CellInfoProperty, value); }
        }

        /// <summary>
        /// Gets or sets IsInfoVisible
        /// </summary>
        public bool IsInfoVisible
        {
            get { return (bool)GetValue(IsInfoVisibleProperty); }
            set { SetValue(IsInfoVisibleProperty, value); }
        }
        /// <summary>
        /// IsInfoVisible dependency property.
        /// </summary>
        public static readonly DependencyProperty IsInfoVisibleProperty;

        /// <summary>
        /// Gets or sets Background2
        /// </summary>
        public Brush Background2
        {
            get { return (Brush)GetValue(Background2Property); }
            set { SetValue(Background2Property, value); }
        }
        /// <summary>
        /// Background2 dependency property.
        /// </summary>
        public static readonly DependencyProperty Background2Property;
    }

    /// <summary>
    /// Counts for one day; CustomCellPresenter sets Total to the sum of the other four.
    /// </summary>
    public class CellInfo
    {
        public int Total { get; set; }

        public int New { get; set; }
        
        public int Refill { get; set; }

        public int Change { get; set; }

        public int Extend { get; set; }
    }

    public class BooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                bool param = false;
                if (parameter != null)
                    if (!bool.TryParse(parameter.ToString(), out param))
                        param = false;

                // XOR with the parameter: value true with no parameter gives Visible, while value
                // true with parameter "True" gives Collapsed. A null or unparsable parameter
                // counts as false.
                return (param ^ (bool)value) ? Visibility.Visible : Visibility.Collapsed;
            }
            // Non-bool values pass through unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The converter works one way only; binding back throws.
            throw new NotSupportedException();
        }
    }
}
