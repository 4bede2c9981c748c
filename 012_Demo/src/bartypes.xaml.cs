/*
 * Shows a MindFusion bar chart of sales data in a WPF user control, and rebuilds its series
 * whenever the horizontal check box is toggled or a bar type is picked. The constructor styles the
 * axes, binds a SalesList as the data source and draws one vertical Profit series. Every toggle or
 * selection goes through SetVertSettings or SetHorSettings. These pick a BarType from cbBarType's
 * selected index, replace all series through one of four Add*Series methods, set the axis titles
 * and label sources, then call UpdateChart. Shared fields hold the gradient brushes, one frozen
 * drop shadow and the six category positions that every series reuses.
 */
using MindFusion.Charting.Wpf;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Demo
{
    /// <summary>
    /// Interaction logic for BarTypes.xaml
    /// </summary>
    public partial class BarTypes : UserControl
    {
        SalesList sales;
        /// <summary>
        /// Profit bars take their colors from the last entry, Turnover from the second-to-last and
        /// Margin from index 3. Each entry read this way must be a LinearGradientBrush with at
        /// least two gradient stops, or the cast and the GradientStops lookup fail.
        /// </summary>
        BrushCollection brushes = Utilities.GetGradientFills();
        BrushCollection strokes = Utilities.GetGradientStrokes();
        /// <summary>
        /// Category positions 1 to 6 go into XData (vertical) or YData (horizontal) on every
        /// series, so each series has six bars. The six fills added per series match this count.
        /// </summary>
        DoubleCollection data;
        /// <summary>
        /// One instance is assigned to every series the control creates.
        /// </summary>
        DropShadowEffect effect;

        public BarTypes()
        {
            InitializeComponent();

            effect = new DropShadowEffect()
            {
                Opacity = 0.3,
                ShadowDepth = 3
            };
            // Freezing makes the effect read-only, so the single instance can be shared by all
            // series without change tracking.
            effect.Freeze();

            // A transparent grid fill leaves the control's background visible behind the plot
            // area.
            _barChart.GridFills.Add(Brushes.Transparent);
            _barChart.XAxes[0].LabelStroke = Brushes.White;
            _barChart.YAxes[0].LabelStroke = Brushes.White;
            _barChart.XAxes[0].TitleStroke = Brushes.White;
            _barChart.YAxes[0].TitleStroke = Brushes.White;
            // "0.##" shows at most two decimals and drops trailing zeros: 12.5 shows "12.5" and
            // 3.0 shows "3".
            _barChart.YAxes[0].LabelFormat = "0.##";
            _barChart.XAxes[0].LabelFormat = "0.##";
            _barChart.YAxes[0].TitleOffset = 10;
            _barChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            _barChart.YAxes[0].HorLabelAlignment = HorizontalAlignment.Left;
            _barChart.XAxes[0].VertLabelAlignment = VerticalAlignment.Bottom;
            _barChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;
            _barChart.Title = "";

            // Each series reads its values by property name (YDataPath or XDataPath) from the
            // items of this list.
            sales = new SalesList();
            _barChart.DataSource = sales;

            data = new DoubleCollection(new double[] { 1, 2, 3, 4, 5, 6 });

            // The starting chart is one vertical Profit series, with Sales on the Y axis and Month
            // on the X axis.
            AddSingleVertSeries(BarType.Bar);
            SetVertAxesSettings();
        }

        private void cbHorizontal_Checked(object sender, RoutedEventArgs e)
        {
            SetHorSettings();
        }

        private void cbHorizontal_Unchecked(object sender, RoutedEventArgs e)
        {
            SetVertSettings();
        }

        private void cbLineType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while the XAML is still loading, before cbHorizontal has
            // been assigned.
            if (cbHorizontal == null) return;
            // IsChecked is a nullable bool, so an indeterminate (null) state is handled as
            // vertical.
            if (cbHorizontal.IsChecked == true)
                SetHorSettings();
            else
                SetVertSettings();
        }

        private void SetVertSettings()
        {
            // Index 0 gives one Profit series, 1 gives three side-by-side series, 2 stacks them
            // and 3 uses the stacked-full type. Any other index, such as -1, leaves the series as
            // they are but still redraws.
            switch (cbBarType.SelectedIndex)
            {
                case 0:
                    _barChart.BarType = BarType.Bar;
                    AddSingleVertSeries(BarType.Bar);
                    SetVertAxesSettings();
                    break;
                case 1:
                    _barChart.BarType = BarType.Bar;
                    AddMultipleVertSeries(BarType.Bar);
                    SetVertAxesSettings();
                    break;
                case 2:
                    _barChart.BarType = BarType.StackedBar;
                    AddMultipleVertSeries(BarType.StackedBar);
                    SetVertAxesSettings();
                    break;
                case 3:
                    _barChart.BarType = BarType.StackedFullBar;
                    AddMultipleVertSeries(BarType.StackedFullBar);
                    SetVertAxesSettings();
                    break;
            }

            // The chart is redrawn only after both the series and the axis settings have been
            // replaced.
            _barChart.UpdateChart();
        }

        private void SetHorSettings()
        {
            // Uses the same index mapping as SetVertSettings, with the horizontal bar types.
            switch (cbBarType.SelectedIndex)
            {
                case 0:
                    _barChart.BarType = BarType.HorizontalBar;
                    AddSingleHorSeries(BarType.HorizontalBar);
                    SetHorAxesSettings();
                    break;
                case 1:
                    _barChart.BarType = BarType.HorizontalBar;
                    AddMultipleHorSeries(BarType.HorizontalBar);
                    SetHorAxesSettings();
                    break;
                case 2:
                    _barChart.BarType = BarType.StackedHorBar;
                    AddMultipleHorSeries(BarType.StackedHorBar);
                    SetHorAxesSettings();
                    break;
                case 3:
                    _barChart.BarType = BarType.StackedFullHorBar;
                    AddMultipleHorSeries(BarType.StackedFullHorBar);
                    SetHorAxesSettings();
                    break;
            }

            _barChart.UpdateChart();
        }

        private void AddSingleVertSeries(BarType barType)
        {
            // Clearing first makes each mode switch replace the series instead of adding to them.
            _barChart.Series.Clear();
            BarSeries barSeries = new BarSeries
            {
                Effect = effect,
                Fills = new BrushCollection(),
                Strokes = new BrushCollection()
            };

            _barChart.BarType = barType;
            // In vertical mode the positions lie along X and the Profit values along Y. The
            // horizontal methods swap these two roles.
            barSeries.XData = data;
            barSeries.Title = "Profit";
            barSeries.YDataPath = "Profit";

            // The stop colors are passed in reverse order: stop 1 goes first, then stop 0, and
            // stop 1 also becomes the solid brush.
            LinearGradientBrush brush = brushes[brushes.Count - 1] as LinearGradientBrush;
            Color startColor = brush.GradientStops[0].Color;
            Color endColor = brush.GradientStops[1].Color;

            // Adds one fill per bar, six in total, to match the six positions in data.
            for (int i = 0; i < 6; i++)
            {
                // Among the Add*Series methods, only the last argument changes: 10 for single
                // series, 5 for multiple vertical and 3 for multiple horizontal.
                VisualBrush brush1 = Utilities.CreateVisualBrush(endColor, startColor, new SolidColorBrush(endColor), 4, Orientation.Vertical, 10);
                barSeries.Fills.Add(brush1);
            }

            // With zero thickness the bars are drawn by their fills alone, and the Strokes
            // collection stays empty.
            barSeries.StrokeThickness = 0;
            _barChart.Series.Add(barSeries);
        }

        private void AddSingleHorSeries(BarType barType)
        {
            _barChart.Series.Clear();
            BarSeries barSeries = new BarSeries
            {
                Effect = effect,
                Fills = new BrushCollection(),
                Strokes = new BrushCollection()
            };

            _barChart.BarType = barType;
            // Horizontal mode: positions on Y, Profit values on X.
            barSeries.YData = data;
            barSeries.Title = "Profit";
            barSeries.XDataPath = "Profit";

            LinearGradientBrush brush = brushes[brushes.Count - 1] as LinearGradientBrush;
            Color startColor = brush.GradientStops[0].Color;
            Color endColor = brush.GradientStops[1].Color;

            for (int i = 0; i < 6; i++)
            {
                VisualBrush brush1 = Utilities.CreateVisualBrush(endColor, startColor, new SolidColorBrush(endColor), 4, Orientation.Horizontal, 10);
                barSeries.Fills.Add(brush1);
            }

            barSeries.StrokeThickness = 0;
            _barChart.Series.Add(barSeries);
        }

        private void AddMultipleVertSeries(BarType barType)
        {
            // Builds the Profit, Turnover and Margin series one after another. None of them is
            // added to the chart until all three are complete.
            _barChart.Series.Clear();
            BarSeries barSeries = new BarSeries
            {
                Effect = effect,
                Fills = new BrushCollection(),
                Strokes = new BrushCollection()
            };

            _barChart.BarType = barType;
            barSeries.XData = data;
            barSeries.Title = "Profit";
            barSeries.YDataPath = "Profit";

            LinearGradientBrush brush = brushes[brushes.Count - 1] as LinearGradientBrush;
            Color startColor = brush.GradientStops[0].Color;
            Color endColor = brush.GradientStops[1].Color;

            for (int i = 0; i < 6; i++)
            {
                VisualBrush brush1 = Utilities.CreateVisualBrush(endColor, startColor, new SolidColorBrush(endColor), 4, Orientation.Vertical, 5);
                barSeries.Fills.Add(brush1);
            }

            barSeries.StrokeThickness = 0;


            BarSeries barSeries1 = new BarSeries
            {
                Effect = effect,
                Fills = new BrushCollection(),
                Strokes = new BrushCollection()
            };

            barSeries1.XData = data;

            _barChart.BarType = barType;
            barSeries1.Title = "Turnover";
            barSeries1.YDataPath = "Turnover";

            // Needs at least two brushes. Margin uses the fixed index 3, so the collection needs
            // at least four entries. With exactly four, index 3 equals Count - 1, and Margin and
            // Profit get the same colors.
            LinearGradientBrush turnoverBrush = brushes[brushes.Count - 2] as LinearGradientBrush;
            startColor = turnoverBrush.GradientStops[0].Color;
            endColor = turnoverBrush.GradientStops[1].Color;

            for (int i = 0; i < 6; i++)
            {
                VisualBrush brush2 = Utilities.CreateVisualBrush(endColor, startColor, new SolidColorBrush(endColor), 4, Orientation.Vertical, 5);
                barSeries1.Fills.Add(brush2);
            }

            barSeries1.StrokeThickness = 0;

            BarSeries barSeries2 = new BarSeries
            {
                Effect = effect,
                Fills = new BrushCollection(),
                Strokes = new BrushCollection()
            };

            _barChart.BarType = barType;
            barSeries2.Title = "Margin";
            barSeries2.YDataPath = "Margin";
            barSeries2.XData = data;

            // This is a fixed index rather than one counted from the end, unlike the Profit and
            // Turnover brushes.
            LinearGradientBrush brush3 = brushes[3] as LinearGradientBrush;
            startColor = brush3.GradientStops[0].Color;
            endColor = brush3.GradientStops[1].Color;

            for (int i = 0; i < 6; i++)
            {
                VisualBrush brush4 = Utilities.CreateVisualBrush(endColor, startColor, new SolidColorBrush(endColor), 4, Orientation.Vertical, 5);
                barSeries2.Fills.Add(brush4);
            }

            barSeries2.StrokeThickness = 0;

            // The series are added in the order Profit, Turnover, Margin.
            _barChart.Series.Add(barSeries);
            _barChart.Series.Add(barSeries1);
            _barChart.Series.Add(barSeries2);
        }

        private void AddMultipleHorSeries(BarType barType)
        {
            // Mirrors AddMultipleVertSeries with the axes swapped: values come through XDataPath
            // and positions go into YData.
            _barChart.Series.Clear();
            BarSeries barSeries = new BarSeries
            {
                Effect = effect,
                Fills = new BrushCollection(),
                Strokes = new BrushCollection()
            };

            _barChart.BarType = barType;
            barSeries.YData = data;
            barSeries.Title = "Profit";
            barSeries.XDataPath = "Profit";

            LinearGradientBrush brush = brushes[brushes.Count - 1] as LinearGradientBrush;
            Color startColor = brush.GradientStops[0].Color;
            Color endColor = brush.GradientStops[1].Color;

            for (int i = 0; i < 6; i++)
            {
                VisualBrush brush1 = Utilities.CreateVisualBrush(endColor, startColor, new SolidColorBrush(endColor), 4, Orientation.Horizontal, 3);
                barSeries.Fills.Add(brush1);
            }

            barSeries.StrokeThickness = 0;


            BarSeries barSeries1 = new BarSeries
            {
                Effect = effect,
                Fills = new BrushCollection(),
                Strokes = new BrushCollection()
            };

            _barChart.BarType = barType;
            barSeries1.Title = "Turnover";
            barSeries1.XDataPath = "Turnover";
            barSeries1.YData = data;

            LinearGradientBrush turnoverBrush = brushes[brushes.Count - 2] as LinearGradientBrush;
            startColor = turnoverBrush.GradientStops[0].Color;
            endColor = turnoverBrush.GradientStops[1].Color;

            for (int i = 0; i < 6; i++)
            {
                VisualBrush brush2 = Utilities.CreateVisualBrush(endColor, startColor, new SolidColorBrush(endColor), 4, Orientation.Horizontal, 3);
                barSeries1.Fills.Add(brush2);
            }

            barSeries1.StrokeThickness = 0;

            BarSeries barSeries2 = new BarSeries
            {
                Effect = effect,
                Fills = new BrushCollection(),
                Strokes = new BrushCollection()
            };

            _barChart.BarType = barType;
            barSeries2.Title = "Margin";
            barSeries2.YData = data;
            barSeries2.XDataPath = "Margin";

            // Margin uses index 3 here too, so both orientations give it the same colors.
            LinearGradientBrush brush3 = brushes[3] as LinearGradientBrush;
            startColor = brush3.GradientStops[0].Color;
            endColor = brush3.GradientStops[1].Color;

            for (int i = 0; i < 6; i++)
            {
                VisualBrush brush4 = Utilities.CreateVisualBrush(endColor, startColor, new SolidColorBrush(endColor), 4, Orientation.Horizontal, 3);
                barSeries2.Fills.Add(brush4);
            }

            barSeries2.StrokeThickness = 0;

            _barChart.Series.Add(barSeries);
            _barChart.Series.Add(barSeries1);
            _barChart.Series.Add(barSeries2);
        }

        /// <summary>
        /// X becomes the value axis, with automatic labels every 50, titled Sales. Y gets one label
        /// per position, taken from each item's Month property. Vertical grid lines cross the value
        /// axis.
        /// </summary>
        private void SetHorAxesSettings()
        {
            _barChart.XAxes[0].Interval = 50;
            _barChart.XAxes[0].Title = "Sales";
            _barChart.XAxes[0].LabelType = LabelType.Auto;
            _barChart.YAxes[0].LabelType = LabelType.Data;
            _barChart.YAxes[0].Interval = 1;
            _barChart.YAxes[0].Title = "Month";
            _barChart.YAxes[0].LabelPath = "Month";
            _barChart.GridType = GridType.Vertical;
        }

        /// <summary>
        /// Mirror of SetHorAxesSettings: Y is the Sales value axis, X shows the Month labels and
        /// the grid lines run horizontally.
        /// </summary>
        private void SetVertAxesSettings()
        {
            _barChart.YAxes[0].Interval = 50;
            _barChart.YAxes[0].Title = "Sales";
            _barChart.YAxes[0].LabelType = LabelType.Auto;
            _barChart.XAxes[0].LabelType = LabelType.Data;
            _barChart.XAxes[0].Interval = 1;
            _barChart.XAxes[0].Title = "Month";
            _barChart.XAxes[0].LabelPath = "Month";
            _barChart.GridType = GridType.Horizontal;
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Passes the resized element on to Window1's shared size handler. The combo box and
            // button handlers below do the same.
            Window1.OnBackPanelSizeChanged(sender);
        }

        private void ComboBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }

        /// <summary>
        /// Hides the first item while the list is open and shows it again on close. The first item
        /// must be a ComboBoxItem, or the cast gives null.
        /// </summary>
        private void ComboBox_DropDownOpened(object sender, EventArgs e)
        {
            ((sender as ComboBox).Items[0] 
                as ComboBoxItem).Visibility = Visibility.Collapsed;
        }

        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            ((sender as ComboBox).Items[0] 
                as ComboBoxItem).Visibility = Visibility.Visible;
        }

        private void Button_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }
    }
}
