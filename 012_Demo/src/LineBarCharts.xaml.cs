/*
 * Builds a user control holding a line chart and a bar chart that share one palette entry, the
 * same axis ranges and the month label list. UI controls then change the bar label modes and turn
 * the line's point labels on or off. The constructor sets both charts up between BeginInit and
 * EndInit, clearing each Series collection and adding a single series. The event handlers later
 * read Series[0] of each chart, so they depend on the series the constructor added. Size changes
 * of the back panel are passed on to Window1.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Effects;

namespace Demo
{
    /// <summary>
    /// Interaction logic for LineBarCharts.xaml
    /// </summary>
    public partial class LineBarCharts : UserControl
    {
        public LineBarCharts()
        {
            this.InitializeComponent();

            // The second gradient stop of palette entry 3 becomes a solid outline colour for the
            // line and its markers, which relies on that entry being a LinearGradientBrush.
            SolidColorBrush lineBorder = new SolidColorBrush((Utilities.GetGradientFills()[3] as LinearGradientBrush).GradientStops[1].Color);
            // Both charts stay in initialization mode until the EndInit calls at the end of the
            // constructor, so the many property changes below are batched.
            lineChart.BeginInit();
            barChart.BeginInit();

            #region line chart
            // X values step by 6 from 0 to 60, matching the X axis Interval and range set below,
            // so each point lands on a tick; the 11 x values pair with the 11 y values.
            xData = new DoubleCollection(new double[] { 0, 6, 12, 18, 24, 30, 36, 42, 48, 54, 60 });
            yData = new DoubleCollection(new double[] { 20, 73, 31, 49, 15, 87, 25, 76, 48, 71, 59 });
            // Bars start at 6, giving 10 positions that pair with the 10 values in ybarData, which
            // are the first ten line y values.
            xbarData = new DoubleCollection(new double[] { 6, 12, 18, 24, 30, 36, 42, 48, 54, 60 });
            // These month names are used by both X axes and by the bar series as its inner and top
            // label text.
            xLabelData = new List<string>() { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            barInnerLabelData = new List<double>(new double[] { 6, 12, 18, 24, 30, 36, 42, 48, 54, 60 });
            ybarData = new DoubleCollection(new double[] { 20, 73, 31, 49, 15, 87, 25, 76, 48, 71 });

            lineChart.TitleVisibility = Visibility.Collapsed;

            // Clearing first means the series added below is Series[0], which the handlers cast
            // and modify.
            lineChart.Series.Clear();

            lineChart.LineType = LineType.Linear;

            // The brush collections are created here because brushes are added to them right
            // after.
            LineSeries linear = new LineSeries
            {
                Fills = new BrushCollection(),
                Strokes = new BrushCollection(),
                ScatterFills = new BrushCollection(),
                ScatterStrokes = new BrushCollection(),
            };
            linear.Effect = new DropShadowEffect
            {
                Opacity = 0.5,
                ShadowDepth = 3
            };
            linear.Fills.Add(Window1.TransformBrush(Utilities.GetGradientFills()[3], 255));
            linear.Strokes.Add(lineBorder);
            linear.ScatterFills.Add(Window1.TransformBrush(Utilities.GetGradientFills()[3], 255));
            linear.ScatterStrokes.Add(lineBorder);
            linear.ScatterType = ScatterType.Ellipse;
            linear.ScatterSize = 20;
            linear.XData = xData;
            linear.YData = yData;
            // Labels share the yData instance, so each point shows its own y value;
            // CheckBox_Checked assigns this same collection again.
            linear.Labels = yData;
            linear.StrokeThickness = 4;
            linear.LabelForeground = Brushes.White;
            lineChart.Series.Add(linear);

            // A 0 to 100 range with interval 20 gives ticks at 0, 20, 40, 60, 80 and 100, above
            // the largest value of 87.
            lineChart.YAxes[0].Interval = 20;
            lineChart.YAxes[0].LabelType = LabelType.AutoValue;
            lineChart.YAxes[0].MinValue = 0;
            lineChart.YAxes[0].MaxValue = 100;
            lineChart.YAxes[0].Title = "";
            lineChart.YAxes[0].LabelOffset = 10;
            lineChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            lineChart.YAxes[0].LabelStroke = Brushes.White;

            lineChart.XAxes[0].Interval = 6;
            lineChart.XAxes[0].LabelType = LabelType.Label;
            lineChart.XAxes[0].MinValue = 0;
            lineChart.XAxes[0].MaxValue = 60;
            lineChart.XAxes[0].Title = "";
            lineChart.XAxes[0].LabelOffset = 10;
            lineChart.XAxes[0].Labels = xLabelData;
            lineChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;
            lineChart.XAxes[0].LabelStroke = Brushes.White;
            #endregion

            #region bar chart
            barChart.TitleVisibility = Visibility.Collapsed;

            barChart.Series.Clear();

            BarSeries bar = new BarSeries
            {
                Fills = new BrushCollection(),
                Strokes = new BrushCollection(),
            };
            bar.Effect = new DropShadowEffect
            {
                Opacity = 0.5,
                ShadowDepth = 3
            };
            // Ten fills are added, one for each of the ten bar positions in xbarData.
            for (int i = 0; i < 10; ++i)
            {
                LinearGradientBrush gradient = Utilities.GetGradientFills()[3] as LinearGradientBrush;
                Color lightColor = gradient.GradientStops[0].Color;
                Color darkColor = gradient.GradientStops[1].Color;
                VisualBrush visual = Utilities.CreateVisualBrush(darkColor, lightColor, new SolidColorBrush(darkColor), 4, Orientation.Vertical, 4);
                bar.Fills.Add(visual);
            }
            bar.StrokeThickness = 0;
            bar.XData = xbarData;
            bar.YData = ybarData;
            // Both label slots use the month names; what actually appears depends on the label
            // type, which the combo boxes change.
            bar.InnerLabel = xLabelData;
            bar.InnerLabelType = LabelType.Label;
            bar.TopLabel = xLabelData;
            bar.TopLabelType = LabelType.Label;
            bar.LabelForeground = Brushes.White;
            barChart.Series.Add(bar);

            barChart.YAxes[0].Interval = 20;
            barChart.YAxes[0].LabelType = LabelType.AutoValue;
            barChart.YAxes[0].MinValue = 0;
            barChart.YAxes[0].MaxValue = 100;
            barChart.YAxes[0].Title = "";
            barChart.YAxes[0].LabelOffset = 10;
            barChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            barChart.YAxes[0].LabelStroke = Brushes.White;

            barChart.XAxes[0].Interval = 6;
            barChart.XAxes[0].LabelType = LabelType.Label;
            barChart.XAxes[0].MinValue = 0;
            barChart.XAxes[0].MaxValue = 60;
            barChart.XAxes[0].Title = "";
            barChart.XAxes[0].LabelOffset = 10;
            barChart.XAxes[0].Labels = xLabelData;
            barChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;
            barChart.XAxes[0].LabelStroke = Brushes.White;

            // Index 0 is the position the inner handler maps to Empty, and index 3 is the one the
            // top handler maps to Percent; if those handlers run on this change, they replace the
            // Label types set above.
            innerLabelType.SelectedIndex = 0;
            topLabelType.SelectedIndex = 3;
            // Starting checked matches the point labels already assigned to the line series.
            checkBox.IsChecked = true;
            #endregion

            // One brush object is added to the grid fills of both charts, so any change to it
            // shows in both.
            VisualBrush metalGraph = Utilities.CreateVisualBrush(Colors.Gray,
                Colors.White, new SolidColorBrush(Colors.Gray), 0, Orientation.Horizontal, 0);
            metalGraph.Opacity = 0.2;
            lineChart.GridFills.Add(metalGraph);
            barChart.GridFills.Add(metalGraph);

            lineChart.EndInit();
            barChart.EndInit();
        }

        private void labelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Indices 0 to 3 map to Empty, Label, Value and Percent; any other index, such as -1 when
        /// nothing is selected, leaves the current type unchanged.
        /// </summary>
        private void innerLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BarSeries currentBarSeries = barChart.Series[0] as BarSeries;
            if (innerLabelType.SelectedIndex == 0)
            {
                currentBarSeries.InnerLabelType = LabelType.Empty;
            }
            if (innerLabelType.SelectedIndex == 1)
            {
                currentBarSeries.InnerLabelType = LabelType.Label;
            }
            if (innerLabelType.SelectedIndex == 2)
            {
                currentBarSeries.InnerLabelType = LabelType.Value;
            }
            if (innerLabelType.SelectedIndex == 3)
            {
                currentBarSeries.InnerLabelType = LabelType.Percent;
            }
        }

        /// <summary>
        /// Uses the same index mapping as the inner label handler, but applies it to the bar tops.
        /// </summary>
        private void topLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BarSeries currentBarSeries = barChart.Series[0] as BarSeries;
            if (topLabelType.SelectedIndex == 0)
            {
                currentBarSeries.TopLabelType = LabelType.Empty;
            }
            if (topLabelType.SelectedIndex == 1)
            {
                currentBarSeries.TopLabelType = LabelType.Label;
            }
            if (topLabelType.SelectedIndex == 2)
            {
                currentBarSeries.TopLabelType = LabelType.Value;
            }
            if (topLabelType.SelectedIndex == 3)
            {
                currentBarSeries.TopLabelType = LabelType.Percent;
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            LineSeries currentLineSeries = lineChart.Series[0] as LineSeries;
            // Reassigns the shared yData collection, so the labels again show the plotted y
            // values.
            currentLineSeries.Labels = yData;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            LineSeries currentLineSeries = lineChart.Series[0] as LineSeries;
            // A new empty list hides every point label without touching yData, which Checked puts
            // back.
            currentLineSeries.Labels = new List<double>();
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }

        /// <summary>
        /// These fields are set only in the constructor; yData serves as both the line's y data and
        /// its point labels.
        /// </summary>
        private DoubleCollection xData;
        private DoubleCollection yData;

        private DoubleCollection xbarData;
        private List<string> xLabelData;
        private List<double> barInnerLabelData;
        private DoubleCollection ybarData;
    }
}
