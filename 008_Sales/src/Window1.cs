/*
 * Builds a line chart of the sales list with a turnover series and a profit series, an axis setup
 * and a legend, then lets check boxes and a combo box restyle it at run time. The constructor
 * fixes the series order (turnover first, profit second), and the label, scatter and curve
 * handlers address the series by that position. The line-type handler and the scatter handlers
 * call UpdateChart after changing settings. The label and curve handlers do not.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MindFusion.Charting.Wpf;
using System.Collections.Generic;

namespace Sales
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>

    public partial class Window1 : System.Windows.Window
    {
        /// <summary>
        /// addScatter looks up scatterTypes by series position, so it needs one entry per series;
        /// the two entries cover the two series the constructor adds.
        /// </summary>
        private List<Brush> scatterFills;
        private List<Brush> scatterStrokes;
        private List<ScatterType> scatterTypes;

        private SalesList sales;

        public Window1()
        {
            // The list is created first because the axis range and the x values below are computed
            // from its Count.
            sales = new SalesList();

            InitializeScatterSettings();

            // InitializeComponent creates the named elements (lineChart1, cbLineType, cbScatter),
            // so nothing may touch them before this call.
            InitializeComponent();

            lineChart1.YAxes[0].Interval = 100;
            lineChart1.YAxes[0].TitleOffset = 10.0;
            lineChart1.YAxes[0].Title = "USD";

            // With six months this gives 7, leaving room after the last point at x = 6, because
            // the x values start at 1.
            lineChart1.XAxes[0].MaxValue = sales.Count + 1;
            lineChart1.XAxes[0].Tick = 5;
            // With LabelType.ChartData the axis takes its labels from the Month property of each
            // item in DataSource, giving "Jan", "Feb" and so on.
            lineChart1.XAxes[0].LabelPath = "Month";
            lineChart1.XAxes[0].LabelType = LabelType.ChartData;

            // bind chart to data
            lineChart1.DataSource = sales;

            // bind series to data
            lineChart1.Series.Clear();

            // Series 0 plots Turnover in red. cbLabels_Checked and addScatter depend on it staying
            // at index 0.
            LineSeries ls = new LineSeries();
            ls.Effect = new DropShadowEffect() { ShadowDepth = 3, Opacity = 0.7 };
            ls.YDataPath = "Turnover";
            ls.Title = "Turnover";
            ls.StrokeThickness = 2;
            ls.Strokes.Add(new SolidColorBrush(Colors.Red));
            ls.Fills.Add(new SolidColorBrush(Colors.Red));

            ls.ScatterStrokes.Add(new SolidColorBrush(Colors.Red));
            ls.ScatterFills.Add(new SolidColorBrush(Colors.Red));
            
            ls.LabelFontFamily = new FontFamily("Verdana");

            lineChart1.Series.Add(ls);

            // Series 1 plots Profit in green. It needs the same per-series settings as series 0,
            // or the two series render differently.
            LineSeries ms = new LineSeries();
            ms.Effect = new DropShadowEffect() { ShadowDepth = 3, Opacity = 0.7 };
            ms.YDataPath = "Profit";
            ms.Title = "Profit";
            ms.Strokes.Add(new SolidColorBrush(Colors.Green));
            ms.Fills.Add(new SolidColorBrush(Colors.Green));

            ms.ScatterStrokes.Add(new SolidColorBrush(Colors.Green));
            ms.ScatterFills.Add(new SolidColorBrush(Colors.Green));
            ms.StrokeThickness = 2;
            ms.LabelFontFamily = new FontFamily("Verdana");
            lineChart1.Series.Add(ms);


            // Gives both series the x values 1 to Count (1 to 6 here), matching the x-axis maximum
            // of Count + 1.
            for (int i = 0; i < sales.Count; i++)
            {
                ls.XData.Add(i + 1);
                ms.XData.Add(i + 1);
            }

            ChartLegend cl = new ChartLegend();
            // The legend shares the chart's own series collection, so the series listed there are
            // the same objects as the ones drawn.
            cl.Series = lineChart1.Series;

            cl.BorderBrush = lineChart1.BorderBrush;
            cl.BorderThickness = new Thickness(1);
            cl.Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
            LayoutPanel.SetDock(cl, Dock.Right);
            cl.VerticalAlignment = VerticalAlignment.Top;
            cl.CornerRadius = new CornerRadius(5);
            cl.Margin = new Thickness(5);

            lineChart1.Legends.Add(cl);

            // The order of these items must match the case numbers in cbLineType_SelectionChanged:
            // 0 Area2D, 1 Area2DStack, 2 Line, 3 Scatter.
            cbLineType.Items.Add("Area2D");
            cbLineType.Items.Add("Area2DStack");
            cbLineType.Items.Add("Line");
            cbLineType.Items.Add("Scatter");
        }

        void InitializeScatterSettings()
        {
            this.scatterFills = new List<Brush>(2);
            this.scatterFills.Add(Brushes.Pink);
            this.scatterFills.Add(Brushes.LightGreen);

            this.scatterStrokes = new List<Brush>(2);
            this.scatterStrokes.Add(Brushes.Red);
            this.scatterStrokes.Add(Brushes.Green);

            this.scatterTypes = new List<ScatterType>(2);
            this.scatterTypes.Add(ScatterType.Grid);
            this.scatterTypes.Add(ScatterType.Star);
        }

        private void cbLineType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The switch reads only the selected index and sets the chart-wide LineType, so each
            // pass sets the same value. With no series the loop body never runs and the type stays
            // unchanged.
            foreach( ChartSeries cs in lineChart1.Series)
            {
                switch (cbLineType.SelectedIndex)
                {
                    case 0:
                        lineChart1.LineType = LineType.Area2D;
                        break;
                    case 1:
                        lineChart1.LineType = LineType.Area2DStack;
                        break;
                    case 2:
                        lineChart1.LineType = LineType.Line;
                        break;
                    case 3:
                        lineChart1.LineType = LineType.Scatter;
                        // Checking cbScatter makes WPF raise Checked if the box was unchecked,
                        // which runs cbScatter_Checked and adds markers to every series.
                        cbScatter.IsChecked = true;
                        break;
                }

            }

            // Runs for any selection, including index -1 or an index with no case, which leave the
            // line type as it was.
            lineChart1.UpdateChart();
        }

        /// <summary>
        /// The series position also picks the marker shape: index 0 gets Grid and index 1 gets
        /// Star.
        /// </summary>
        private void addScatter(int index)
        {
            LineSeries ls = lineChart1.Series[index] as LineSeries;
            ls.ScatterType = scatterTypes[index];
            ls.ScatterSize = 13;
            ls.ScatterStrokeThickness = 1;
        }

        private void removeScatter(int index)
        {
            LineSeries ls = lineChart1.Series[index] as LineSeries;
            ls.ScatterType = ScatterType.None;
        }

        /// <summary>
        /// Turns markers on for every series, then redraws once after all of them are changed.
        /// </summary>
        private void cbScatter_Checked(object sender, System.Windows.RoutedEventArgs e)
        {

            for (int i = 0; i < lineChart1.Series.Count; i++)
            {
                addScatter( i );
            }


            lineChart1.UpdateChart();
        }

        private void cbScatter_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            for (int i = 0; i < lineChart1.Series.Count; i++)
            {
                removeScatter(i);
            }

            lineChart1.UpdateChart();
        }

        private void cbLabels_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Assigns labels by position, so index 0 must be the turnover series and index 1 the
            // profit series, as the constructor adds them. With fewer than two series nothing
            // changes.
            if (lineChart1.Series.Count >= 2)
            {
                LineSeries ls = lineChart1.Series[0] as LineSeries;
                ls.LabelPath = "Turnover";
                LineSeries ls1 = lineChart1.Series[1] as LineSeries;
                ls1.LabelPath = "Profit";
            }
        }

        /// <summary>
        /// Sets an empty label path on every series, whatever its position.
        /// </summary>
        private void cbLabels_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            for ( int i = 0; i < lineChart1.Series.Count; i++ )
            {
                LineSeries ls = lineChart1.Series[i] as LineSeries;
                ls.LabelPath = "";
            }
        }

        private void cbCurve_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only entries that are LineSeries get Curve set; any other series type is skipped
            // rather than cast.
            for (int i = 0; i < lineChart1.Series.Count; i++)
            {
                if( lineChart1.Series[i] is LineSeries )
                    (lineChart1.Series[i] as LineSeries).Curve = true;
            }
        }

        private void cbCurve_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            for (int i = 0; i < lineChart1.Series.Count; i++)
            {
                if (lineChart1.Series[i] is LineSeries)
                    (lineChart1.Series[i] as LineSeries).Curve = false;
            }
        }
    }
}
