/*
 * Builds three MindFusion charts in the constructor: a column chart with three series, a line
 * chart with four series, and a doughnut-style pie chart. A click anywhere in the window hit-tests
 * each chart in turn, and whatever is hit is listed in listBox1. AddListBoxItems turns each hit
 * ChartElement into a header row with a colour swatch and the element's runtime type name. When
 * detailedInfo is set, it adds two indented key/value rows for bars, lines, pie slices and scatter
 * markers. The checkbox handlers switch detailedInfo, and button1_Click empties the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Windows = System.Windows;

using MindFusion.Charting.Wpf;


namespace HitTest
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// A drop shadow whose depth and opacity are set in the constructor. The series below each
        /// create their own DropShadowEffect instead.
        /// </summary>
        private DropShadowEffect effect = new DropShadowEffect();
        public Window1()
        {
            // Must run first, because barChart1, lineChart1, pieChart1 and listBox1 are created by
            // the XAML and are null until this call.
            InitializeComponent();

            effect.ShadowDepth = 2;
            effect.Opacity = 0.5;

            // These two collections are indexed by series number for the line chart (0 to 3), and
            // the pie series takes them whole. Note that fills holds GetGradientStrokes and
            // strokes holds GetGradientFills.
            BrushCollection fills = Utilities.GetGradientStrokes();
            BrushCollection strokes = Utilities.GetGradientFills();

            // Add a bar chart with 3 sets of data
            barChart1.BarType = MindFusion.Charting.Wpf.BarType.Column;
            // The first bar series is added empty and then set through Series[0], so it has to be
            // the first series in the chart. The two later series are added after it as indexes 1
            // and 2.
            barChart1.Series.Add(new MindFusion.Charting.Wpf.BarSeries());
            barChart1.Series[0].Effect = new DropShadowEffect { ShadowDepth = 3, Opacity = 0.7 };
            // Every bar series takes brush N from GetGradientFills for its stroke and brush N from
            // GetGradientStrokes for its fill. N is its series position, 0 to 2.
            barChart1.Series[0].Strokes.Add(Utilities.GetGradientFills()[0]);
            barChart1.Series[0].Fills.Add(Utilities.GetGradientStrokes()[0]);

            (barChart1.Series[0] as BarSeries).YData = new DoubleCollection() { 83000, 75000, 87000, 67000 };
            (barChart1.Series[0] as BarSeries).XData = new DoubleCollection() { 1, 2, 3, 4 };

            barChart1.BarType = MindFusion.Charting.Wpf.BarType.Column;
            barChart1.Foreground = Brushes.White;
            barChart1.YAxes[0].Title = "";
            barChart1.XAxes[0].Title = "";
            barChart1.YAxes[0].LabelStroke = Brushes.White;
            barChart1.YAxes[0].TitleStroke = Brushes.White;
            barChart1.XAxes[0].LabelStroke = Brushes.White;
            barChart1.XAxes[0].TitleStroke = Brushes.White;
            // With ticks every 10000 and the format "$ 0,0", a value such as 80000 is labelled
            // with thousands grouping, for example "$ 80,000" in a culture that uses commas.
            barChart1.YAxes[0].Interval = 10000;
            barChart1.YAxes[0].LabelFormat = "$ 0,0";

            // Series 1 and 2 reuse one variable. Each new BarSeries is fully configured before it
            // is added, so the chart ends up with three distinct series. Their SeriesIndex values
            // 0, 1 and 2 become the Revenues, Expenses and Profit/Loss labels in AddListBoxItems.
            BarSeries barSeries;          
            barSeries = new MindFusion.Charting.Wpf.BarSeries();
            barSeries.Effect = new DropShadowEffect { ShadowDepth = 3, Opacity = 0.7 };
            barSeries.XData = new DoubleCollection() { 1, 2, 3, 4 };
            barSeries.YData = new DoubleCollection() { 63000, 45000, 57000, 36000 };
            barSeries.Strokes.Add(Utilities.GetGradientFills()[1]);
            barSeries.Fills.Add(Utilities.GetGradientStrokes()[1]);
            barChart1.Series.Add(barSeries);
            barSeries = new MindFusion.Charting.Wpf.BarSeries();
            barSeries.Effect = new DropShadowEffect { ShadowDepth = 3, Opacity = 0.7 };
            barSeries.XData = new DoubleCollection() { 1, 2, 3, 4 };
            barSeries.YData = new DoubleCollection() { 43000, 25000, 37000, 26000 };
            barSeries.Strokes.Add(Utilities.GetGradientFills()[2]);
            barSeries.Fills.Add(Utilities.GetGradientStrokes()[2]);
            barChart1.Series.Add(barSeries);

            Random random = new Random();

            //setup the line chart
            lineChart1.Padding = new Thickness(0);
            lineChart1.Foreground = Brushes.White;
            lineChart1.XAxes[0].Title = "";
            lineChart1.XAxes[0].LabelStroke = Brushes.White;
            lineChart1.XAxes[0].TitleStroke = Brushes.White;
            lineChart1.YAxes[0].Title = "";
            lineChart1.YAxes[0].Interval = 20000;
            lineChart1.YAxes[0].LabelType = MindFusion.Charting.Wpf.LabelType.DataPoint;
            lineChart1.YAxes[0].LabelStroke = Brushes.White;
            lineChart1.YAxes[0].TitleStroke = Brushes.White;
            lineChart1.YAxes[0].LabelOffset = 10;
            lineChart1.YAxes[0].LabelFormat = "$ 0,0";

            // Add 4 series of line chart
            lineChart1.Series.Clear();
            lineChart1.LineType = LineType.Lines;
            // Four line series are created, one per iteration. The index i chooses the marker
            // shape and the brush taken from fills and strokes, so both collections need at least
            // four entries.
            for (int i = 0; i < 4; i++)
            {
                LineSeries series = new LineSeries();
                series.Effect = new DropShadowEffect { ShadowDepth = 3, Opacity = 0.7 };
                if (i == 0)
                    series.ScatterType = ScatterType.Square;
                if (i == 1)
                    series.ScatterType = ScatterType.Star;
                if (i == 2)
                    series.ScatterType = ScatterType.Circle;
                if (i == 3)
                    series.ScatterType = ScatterType.Triangle;

                // Seeds four points per series with Y = 0 and X = j + 0.2, which gives X values of
                // 0.2, 1.2, 2.2 and 3.2. The Y values are replaced after the loop, while these X
                // values stay.
                for (int j = 0; j < 4; j++)
                {
                    series.YData.Add(0);
                    series.XData.Add(j+0.2);
                }
                    
                series.ScatterSize = 15;

                series.Fills.Add(fills[i]);
                series.Strokes.Add(strokes[i]);

                // Each series has one stroke and one fill at this point, so this loop adds a
                // single marker brush of each kind. The marker fill is the line's stroke brush and
                // the marker stroke is the line's fill brush.
                for (int l = 0; l < series.Strokes.Count; l++)
                {
                    series.ScatterFills.Add(series.Strokes[l]);
                    series.ScatterStrokes.Add(series.Fills[l]);
                }
                lineChart1.Series.Add(series);
            }

            (lineChart1.Series[0] as LineSeries).YData = new DoubleCollection() { 43000, 25000, 37000, 26000 };
            (lineChart1.Series[1] as LineSeries).YData = new DoubleCollection() { 43000, 25000, 37000, 26000 };
            (lineChart1.Series[2] as LineSeries).YData = new DoubleCollection() { 43000, 25000, 37000, 26000 };
            (lineChart1.Series[3] as LineSeries).YData = new DoubleCollection() { 43000, 25000, 37000, 26000 };
            // Redraws the line chart after the YData collections have been replaced wholesale
            // following the series loop.
            lineChart1.UpdateChart();

            // The pie's single series is Series[0]. Its four inner labels, read as
            // LabelType.YName, line up with the four values assigned further down.
            pieChart1.Series.Add( new MindFusion.Charting.Wpf.PieSeries());
            (pieChart1.Series[0] as MindFusion.Charting.Wpf.PieSeries).InnerLabelType = MindFusion.Charting.Wpf.LabelType.YName;
            (pieChart1.Series[0] as MindFusion.Charting.Wpf.PieSeries).InnerLabel = new string[] { 
                "Jan",
                "Feb",
                "March",
                "April" };(pieChart1.Series[0] as MindFusion.Charting.Wpf.PieSeries).OuterLabelOffset = 25;
            // The pie is given the same fills and strokes collections that the line series index
            // per series.
            pieChart1.Series[0].Effect = new DropShadowEffect { ShadowDepth = 3, Opacity = 0.7 };
            pieChart1.Series[0].Fills = fills;
            pieChart1.Series[0].Strokes = strokes;   
            pieChart1.Foreground = Brushes.White;
            (pieChart1.Series[0] as MindFusion.Charting.Wpf.PieSeries).DoughnutThickness = 0.6;
            (pieChart1.Series[0] as MindFusion.Charting.Wpf.PieSeries).InnerLabelLocation = 0.5;
            pieChart1.PlotAreaMargin = new Thickness(0);

            (pieChart1.Series[0] as MindFusion.Charting.Wpf.PieSeries).Data = new DoubleCollection() {43000, 25000, 37000, 26000};
            pieChart1.Series[0].LabelForeground = Brushes.White;
            // Hit testing is wired to the window-level MouseDown, so a click anywhere, not only on
            // a chart, tests all three charts.
            this.MouseDown += new MouseButtonEventHandler(MainWindow_MouseDown);
        }

        /// <summary>
        /// Tests the bar chart, then the line chart, then the pie chart, and appends rows to
        /// listBox1 in that order. e.GetPosition(chart) converts the click into each chart's own
        /// coordinates. Every hit from the bar chart is listed, but only the first hit from the
        /// line and pie charts.
        /// </summary>
        void MainWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            List<ChartElement> results = barChart1.HitTest(e.GetPosition(barChart1));
            AddListBoxItems(results);
            // Clearing and reusing the list returned by the bar chart's HitTest means results
            // holds at most one element for each of the next two sections.
            results.Clear();
            // HitTest is called a second time to fetch the element. The check on Count prevents
            // indexing [0] on an empty result.
            if (lineChart1.HitTest(e.GetPosition(lineChart1)).Count > 0)
                results.Add(lineChart1.HitTest(e.GetPosition(lineChart1))[0]);
            AddListBoxItems(results);
            results.Clear();
            if (pieChart1.HitTest(e.GetPosition(pieChart1)).Count > 0)
                results.Add(pieChart1.HitTest(e.GetPosition(pieChart1))[0]);
            
            AddListBoxItems(results);
        }

        /// <summary>
        /// Appends rows to listBox1 for each element, in list order. An empty list adds nothing,
        /// not even the 5-pixel spacer row.
        /// </summary>
        void AddListBoxItems(List<ChartElement> list)
        {  
            foreach (ChartElement element in list)
            {   
                ListBoxItem lbi = new ListBoxItem();
                lbi.FontSize = 12;
                lbi.FontWeight = FontWeights.Bold;
                lbi.Foreground = Brushes.White;

                Grid grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(40) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                // A 40-pixel swatch drawn with the hit element's own fill, stroke and stroke
                // thickness, so the row matches what was clicked.
                Border indicator = new Border() { Background = element.Fill, BorderBrush = element.Stroke, BorderThickness = new Thickness(element.StrokeThickness), Width = 40 };
                grid.Children.Add(indicator);

                
                // The header text is the full .NET type name of the element, namespace included.
                TextBlock textBlock = new TextBlock() {Text = element.GetType().ToString(), Margin = new Thickness(10,0,0,0)};
                Grid.SetColumn(textBlock, 1);
                grid.Children.Add(textBlock);
                lbi.Content = grid;
                listBox1.Items.Add(lbi);

                // The four type checks below are separate ifs rather than else-ifs. An element
                // matching more than one of those types would get a pair of rows for each match.
                if (detailedInfo)
                {
                    if (element is Bar)
                    {
                        Bar bar = element as Bar;

                        // Each detail block makes exactly two rows: row 0 is a month or a minimum,
                        // row 1 is an amount or a maximum. The key sits in a 120-pixel column and
                        // the value fills the remaining column.
                        for (int i = 0; i < 2; i++)
                        {
                            ListBoxItem lbi2 = new ListBoxItem();
                            lbi2.Foreground = Brushes.White;
                            lbi2.FontStyle = FontStyles.Italic;

                            Grid subGrid = new Grid();
                            subGrid.Margin = new Thickness(50, 0, 0, 0);
                            subGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(120) });
                            subGrid.ColumnDefinitions.Add(new ColumnDefinition());
                            string key = "", value = "";
                            if (i == 0)
                            {
                                key = "Month:";
                                // BarIndex 0 to 3 maps to January through April. Any other index
                                // leaves value as the empty string, so the row shows just
                                // "Month:".
                                if (bar.BarIndex == 0)
                                    value = "'January'";

                                if (bar.BarIndex == 1)
                                    value = "'February'";

                                if (bar.BarIndex == 2)
                                    value = "'March'";

                                if (bar.BarIndex == 3)
                                    value = "'April'";
                            }

                            if (i == 1)
                            {
                                // SeriesIndex 0, 1 and 2 follow the order in which the constructor
                                // added the bar series. A higher index leaves key empty.
                                if (bar.SeriesIndex == 0)
                                    key = "Total Revenues:";
                                else if (bar.SeriesIndex == 1)
                                    key = "Total Expenses:";
                                else if (bar.SeriesIndex == 2)
                                    key = "Profit/Loss:";
                                // Formats the bar's value with the Y axis LabelFormat, so the
                                // detail text matches the axis labels. For example, 83000 becomes
                                // "$ 83,000" with comma grouping.
                                value = bar.Value.ToString(barChart1.YAxes[0].LabelFormat);
                            }

                            TextBlock textBlock1 = new TextBlock() { Text =  key};
                            subGrid.Children.Add(textBlock1);
                            TextBlock textBlock2 = new TextBlock() { Text = value };
                            subGrid.Children.Add(textBlock2);
                            Grid.SetColumn(textBlock2, 1);
                            lbi2.Content = subGrid;
                            listBox1.Items.Add(lbi2);
                        }
                    }

                    if (element is Line)
                    {
                        Line line = element as Line;

                        for (int i = 0; i < 2; i++)
                        {
                            ListBoxItem lbi2 = new ListBoxItem();
                            lbi2.Foreground = Brushes.White;
                            lbi2.FontStyle = FontStyles.Italic;

                            Grid subGrid = new Grid();
                            subGrid.Margin = new Thickness(50, 0, 0, 0);
                            subGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(120) });
                            subGrid.ColumnDefinitions.Add(new ColumnDefinition());
                            string key = "", value = "";
                            if (i == 0)
                            {
                                key = "Minimum Profit:";
                                // The "Minimum" row reads the Y of the line's second data point,
                                // and the "Maximum" row below reads the first. Both are formatted
                                // with the line chart's Y axis format.
                                value = line.DataPoints[1].Y.ToString(lineChart1.YAxes[0].LabelFormat);
                            }

                            if (i == 1)
                            {
                                key = "Maximum Profit:";
                                value = line.DataPoints[0].Y.ToString(lineChart1.YAxes[0].LabelFormat);
                            }

                            TextBlock textBlock1 = new TextBlock() { Text = key };
                            subGrid.Children.Add(textBlock1);
                            TextBlock textBlock2 = new TextBlock() { Text = value };
                            subGrid.Children.Add(textBlock2);
                            Grid.SetColumn(textBlock2, 1);
                            lbi2.Content = subGrid;
                            listBox1.Items.Add(lbi2);
                        }
                    }

                    if (element is PieSlice)
                    {
                        PieSlice pieSlice = element as PieSlice;

                        for (int i = 0; i < 2; i++)
                        {
                            ListBoxItem lbi2 = new ListBoxItem();
                            lbi2.Foreground = Brushes.White;
                            lbi2.FontStyle = FontStyles.Italic;

                            Grid subGrid = new Grid();
                            subGrid.Margin = new Thickness(50, 0, 0, 0);
                            subGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(120) });
                            subGrid.ColumnDefinitions.Add(new ColumnDefinition());
                            string key = "", value = "";
                            if (i == 0)
                            {
                                key = "Month:";
                                // SliceIndex 0 to 3 maps to the pie's four values, with the same
                                // month names used for the bars.
                                if (pieSlice.SliceIndex == 0)
                                    value = "'January'";

                                if (pieSlice.SliceIndex == 1)
                                    value = "'February'";

                                if (pieSlice.SliceIndex == 2)
                                    value = "'March'";

                                if (pieSlice.SliceIndex == 3)
                                    value = "'April'";
                            }

                            if (i == 1)
                            {
                                key = "Profit/Loss:";
                                // Uses a literal "$ 0,0" because the pie has no Y axis to take a
                                // format from. For example, 37000 becomes "$ 37,000".
                                value = pieSlice.SliceValue.ToString("$ 0,0");
                            }

                            TextBlock textBlock1 = new TextBlock() { Text = key };
                            subGrid.Children.Add(textBlock1);
                            TextBlock textBlock2 = new TextBlock() { Text = value };
                            subGrid.Children.Add(textBlock2);
                            Grid.SetColumn(textBlock2, 1);
                            lbi2.Content = subGrid;
                            listBox1.Items.Add(lbi2);
                        }
                    }

                    if (element is Scatter)
                    {
                        Scatter scatter = element as Scatter;

                        for (int i = 0; i < 2; i++)
                        {
                            ListBoxItem lbi2 = new ListBoxItem();
                            lbi2.Foreground = Brushes.White;
                            lbi2.FontStyle = FontStyles.Italic;

                            Grid subGrid = new Grid();
                            subGrid.Margin = new Thickness(50, 0, 0, 0);
                            subGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(120) });
                            subGrid.ColumnDefinitions.Add(new ColumnDefinition());
                            string key = "", value = "";
                            if (i == 0)
                            {
                                key = "Month:";
                                if (scatter.ScatterIndex == 0)
                                    value = "'January'";

                                if (scatter.ScatterIndex == 1)
                                    value = "'February'";

                                if (scatter.ScatterIndex == 2)
                                    value = "'March'";

                                if (scatter.ScatterIndex == 3)
                                    value = "'April'";
                            }

                            if (i == 1)
                            {
                                key = "Profit/Loss:";
                                // Reads the Y value from the line series data and multiplies it by
                                // SeriesIndex + 1, which is not the plotted value. For example,
                                // SeriesIndex 2 and ScatterIndex 1 give 25000 × 3 = 75000, shown
                                // as "$ 75,000".
                                value = ((lineChart1.Series[scatter.SeriesIndex] as LineSeries).YData[scatter.ScatterIndex]*(scatter.SeriesIndex+1)).ToString("$ 0,0");
                            }

                            TextBlock textBlock1 = new TextBlock() { Text = key };
                            subGrid.Children.Add(textBlock1);
                            TextBlock textBlock2 = new TextBlock() { Text = value };
                            subGrid.Children.Add(textBlock2);
                            Grid.SetColumn(textBlock2, 1);
                            lbi2.Content = subGrid;
                            listBox1.Items.Add(lbi2);
                        }
                    }
                }

                // A blank, 5-pixel-high item that separates one hit element's group of rows from
                // the next.
                ListBoxItem lbi1 = new ListBoxItem();
                lbi1.FontWeight = FontWeights.Bold;
                lbi1.Content = "";
                lbi1.Height = 5;
                listBox1.Items.Add(lbi1);
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Removes every row, including header, detail and spacer rows from all earlier clicks.
            // Nothing else ever removes rows.
            listBox1.Items.Clear();
        }

        /// <summary>
        /// Starts as true, so detail rows appear until the checkbox is unchecked. It is read only
        /// when rows are built, so toggling it does not change rows already in the list.
        /// </summary>
        bool detailedInfo = true;
        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
            detailedInfo = true;
        }

        private void checkBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            detailedInfo = false;
        }

    }
}
