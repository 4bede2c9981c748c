/*
 * Binds a bar chart to six months of sales figures and rebuilds its series and axes whenever the
 * bar-type combo box or the horizontal check box changes. SalesList supplies MonthlySales rows
 * whose Profit, Turnover and Margin the series read through data paths, while the shared data
 * collection gives each bar its position. The event handlers route to setHorSettings or
 * setVertSettings, which pick a BarType from the combo index, replace the series, reconfigure both
 * axes and then call UpdateChart. The horizontal and vertical paths swap which axis carries sales
 * values and which carries month names.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

using MindFusion.Charting.Wpf;

// Scenario: Using the BarChart component to create different types of charts.
// You can alter the settings via code or via xaml.

namespace BarChart {
	public partial class App : Application {
	}

	public partial class Window1 : Window {
        /// <summary>
        /// Bound as the chart's DataSource, so the names given to YDataPath, XDataPath and
        /// LabelPath are looked up on its MonthlySales items.
        /// </summary>
        private SalesList sales;
        /// <summary>
        /// Bar positions shared by every series, six values for the six rows SalesList adds.
        /// </summary>
        private DoubleCollection data;

		public Window1()
		{
			this.InitializeComponent();
            sales = new SalesList();
            barChart1.DataSource = sales;
            // The "f0" format shows labels with no decimal places, so 145.62 is shown as 146.
            barChart1.XAxes[0].LabelFormat = "f0";
            barChart1.YAxes[0].LabelFormat = "f0";
            data = new DoubleCollection() { 1, 2, 3, 4, 5, 6 };

            InitializeControls();
            // The axes start in the vertical layout, but no series are added here, so bars appear
            // only after a handler builds them.
            setVertAxesSettings();
        }

        /// <summary>
        /// The item order matters: indexes 0 to 3 are the cases that setHorSettings and
        /// setVertSettings switch on.
        /// </summary>
        private void InitializeControls()
		{
            cbBarType.Items.Add("Single Series");
            cbBarType.Items.Add("Multiple Series");
            cbBarType.Items.Add("Overlay");
            cbBarType.Items.Add("Stacked");
        }

        /// <summary>
        /// Builds one vertical series: XData gives each bar its position from data, and YDataPath
        /// reads each bar's height from the Profit of the bound rows. The series are cleared first,
        /// so switching modes never leaves earlier series on the chart.
        /// </summary>
        private void addSingleVertSeries(MindFusion.Charting.Wpf.BarType barType)
		{
            barChart1.Series.Clear();
            BarSeries barSeries = new BarSeries();
            // A zero stroke removes the bar outlines, leaving the drop shadow as the only edge
            // effect.
            barSeries.StrokeThickness = 0;
            barSeries.Effect = new DropShadowEffect()
			{
                Opacity = 0.7,
                ShadowDepth = 3
            };

            // Callers already set the same BarType, so this assignment repeats it.
            barChart1.BarType = barType;
            barSeries.XData = data;
            barSeries.Title = "Profit";
            barSeries.YDataPath = "Profit";
            barSeries.Fills.Add(Brushes.Tomato);
            barChart1.Series.Add(barSeries);
        }

        /// <summary>
        /// Mirrors addSingleVertSeries with the axes swapped: YData holds the positions and
        /// XDataPath reads Profit as the bar length.
        /// </summary>
        private void addSingleHorSeries(MindFusion.Charting.Wpf.BarType barType)
		{
            barChart1.Series.Clear();
            BarSeries barSeries = new BarSeries();
            barSeries.StrokeThickness = 0;
            barSeries.Effect = new DropShadowEffect()
			{
                Opacity = 0.7,
                ShadowDepth = 3
            };

            barChart1.BarType = barType;
            barSeries.YData = data;
            barSeries.Title = "Profit";
            barSeries.XDataPath = "Profit";
            barSeries.Fills.Add(Brushes.Tomato);
            barChart1.Series.Add(barSeries);
        }

        /// <summary>
        /// Three series share the same positions and each reads a different property, so the chosen
        /// barType decides whether they are drawn side by side, overlaid or stacked.
        /// </summary>
        private void addMultipleVertSeries(MindFusion.Charting.Wpf.BarType barType)
		{
            barChart1.Series.Clear();
            
            BarSeries series = new BarSeries();
            series.StrokeThickness = 0;
            series.Effect = new DropShadowEffect()
			{
                Opacity = 0.7,
                ShadowDepth = 3
            };

            BarSeries series2 = new BarSeries();
            series2.StrokeThickness = 0;
            series2.Effect = new DropShadowEffect()
			{
                Opacity = 0.7,
                ShadowDepth = 3
            };

            BarSeries series3 = new BarSeries();
            series3.StrokeThickness = 0;
            series3.Effect = new DropShadowEffect()
			{
                Opacity = 0.7,
                ShadowDepth = 3
            };

         
            // BarType is assigned once per series below, always with the same value.
            series.XData = data;
            barChart1.BarType = barType;
            series.Title = "Profit";
            series.YDataPath = "Profit";
            series.Fills.Add(Brushes.Tomato);

            series2.XData = data;
            barChart1.BarType = barType; 
            series2.Title = "Turnover";
            series2.YDataPath = "Turnover";
            series2.Fills.Add(Brushes.Yellow);

            series3.XData = data;
            barChart1.BarType = barType;
            series3.Title = "Margin";
            series3.YDataPath = "Margin";
            series3.Fills.Add(Brushes.Green);

			// The order of these Add calls sets the order of the series within the chart.
			barChart1.Series.Add(series);
            barChart1.Series.Add(series2);
            barChart1.Series.Add(series3);
        }

        /// <summary>
        /// Horizontal counterpart of addMultipleVertSeries: positions go to YData and the sales
        /// values are read into X through XDataPath.
        /// </summary>
        private void addMultipleHorSeries(MindFusion.Charting.Wpf.BarType barType)
		{
            barChart1.Series.Clear();
            BarSeries series = new BarSeries();
            series.StrokeThickness = 0;
            series.Effect = new DropShadowEffect()
			{
                Opacity = 0.7,
                ShadowDepth = 3
            };

            BarSeries series2 = new BarSeries();
            series2.StrokeThickness = 0;
            series2.Effect = new DropShadowEffect()
			{
                Opacity = 0.7,
                ShadowDepth = 3
            };

            BarSeries series3 = new BarSeries();
            series3.StrokeThickness = 0;
            series3.Effect = new DropShadowEffect()
			{
                Opacity = 0.7,
                ShadowDepth = 3
            };


            barChart1.BarType = barType;
            series.YData = data;
            series.Title = "Profit";
            series.XDataPath = "Profit";
            series.Fills.Add(Brushes.Tomato);

            barChart1.BarType = barType; 
			series2.Title = "Turnover";
            series2.XDataPath = "Turnover";
            series2.YData = data;
            series2.Fills.Add(Brushes.Yellow);

            barChart1.BarType = barType; 
            series3.Title = "Margin";
            series3.YData = data;
            series3.XDataPath = "Margin";
            series3.Fills.Add(Brushes.Green);

			barChart1.Series.Add(series);
            barChart1.Series.Add(series2);
            barChart1.Series.Add(series3);
        }

        /// <summary>
        /// Horizontal layout: the X axis shows sales values with steps of 50, and the Y axis shows
        /// one month name per bar position.
        /// </summary>
        private void setHorAxesSettings()
		{
            barChart1.XAxes[0].Interval = 50;
            barChart1.XAxes[0].Title = "Sales";
            barChart1.XAxes[0].LabelType = MindFusion.Charting.Wpf.LabelType.Labels;
            barChart1.XAxes[0].Tick = 3;

            // DataLabels with LabelPath "Month" takes each label's text from a row's Month,
            // centred on its bar.
            barChart1.YAxes[0].LabelType = MindFusion.Charting.Wpf.LabelType.DataLabels;
            barChart1.YAxes[0].CustomLabelPosition = MindFusion.Charting.Wpf.CustomLabelPosition.Middle;
            // An interval of 1 matches the step between the positions in data (1, 2, ... 6),
            // giving one label per bar.
            barChart1.YAxes[0].Interval = 1;
            barChart1.YAxes[0].Title = "Month";
            barChart1.YAxes[0].LabelPath = "Month";
            // No ticks on the month axis, while the value axis uses 3.
            barChart1.YAxes[0].Tick = 0;
        }

        /// <summary>
        /// Vertical counterpart of setHorAxesSettings: values on Y, month names on X.
        /// </summary>
        private void setVertAxesSettings()
		{
            barChart1.YAxes[0].Interval = 50;
            barChart1.YAxes[0].Title = "Sales";
            barChart1.YAxes[0].LabelType = MindFusion.Charting.Wpf.LabelType.Labels;
            barChart1.YAxes[0].Tick = 3;

            barChart1.XAxes[0].LabelType = MindFusion.Charting.Wpf.LabelType.DataLabels;
            barChart1.XAxes[0].CustomLabelPosition = MindFusion.Charting.Wpf.CustomLabelPosition.Middle;
            barChart1.XAxes[0].Interval = 1;
            barChart1.XAxes[0].Title = "Month";
            barChart1.XAxes[0].LabelPath = "Month";
            barChart1.XAxes[0].Tick = 0;
        }

        /// <summary>
        /// Maps the combo index to a horizontal layout: 0 is one clustered series, 1 is three
        /// clustered series, 2 is overlay and 3 is stacked. Any other index, such as -1 when
        /// nothing is selected, leaves the series and axes unchanged.
        /// </summary>
        private void setHorSettings()
		{
            switch (cbBarType.SelectedIndex)
			{
                case 0:
                    barChart1.BarType = BarType.HorizClustered;
                    addSingleHorSeries(BarType.HorizClustered);
                    setHorAxesSettings();
                    break;

                case 1:
                    barChart1.BarType = BarType.HorizClustered;
                    addMultipleHorSeries(BarType.HorizClustered);
                    setHorAxesSettings();
                    break;

                case 2:
                    barChart1.BarType = BarType.HorizOverlay;
                    addMultipleHorSeries(BarType.HorizOverlay);
                    setHorAxesSettings();
                    break;

                case 3:
                    barChart1.BarType = BarType.HorizStacked;
                    addMultipleHorSeries(BarType.HorizStacked);
                    setHorAxesSettings();
                    break;

                default:
                    break;
            }
            

            // Runs on every path, including the default case, so the chart is redrawn after the
            // series and axis changes.
            barChart1.UpdateChart();
        }

        /// <summary>
        /// Same index mapping as setHorSettings, using the vertical Clustered, Overlay and Stacked
        /// types.
        /// </summary>
        private void setVertSettings()
		{
            switch (cbBarType.SelectedIndex)
			{
                case 0:
                    barChart1.BarType = BarType.Clustered;
                    addSingleVertSeries(BarType.Clustered);
                    setVertAxesSettings();
                    break;

                case 1:
                    barChart1.BarType = BarType.Clustered;
                    addMultipleVertSeries(BarType.Clustered);
                    setVertAxesSettings();
                    break;

                case 2:
                    barChart1.BarType = BarType.Overlay;
                    addMultipleVertSeries(BarType.Overlay);
                    setVertAxesSettings();
                    break;

                case 3:
                    barChart1.BarType = BarType.Stacked;
                    addMultipleVertSeries(BarType.Stacked);
                    setVertAxesSettings();
                    break;

                default:
                    break;
            }

            barChart1.UpdateChart();
        }

        private void cbBarType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            // IsChecked is a nullable bool; GetValueOrDefault treats null as false, so an
            // indeterminate box takes the vertical path.
            if (checkBoxHorizontal.IsChecked.GetValueOrDefault())
			{
                setHorSettings();
                
            }
            else
			{
                setVertSettings();
            }
        }

        /// <summary>
        /// Toggling the box rebuilds the chart in the new orientation, using the bar type currently
        /// selected in the combo.
        /// </summary>
        private void checkBoxHorizontal_Checked(object sender, RoutedEventArgs e)
		{
            setHorSettings();
        }

        private void checkBoxHorizontal_Unchecked(object sender, RoutedEventArgs e)
		{
            setVertSettings();
        }
	}

    /// <summary>
    /// One month's figures; each setter raises PropertyChanged with its own property name so that
    /// bound views can see the change.
    /// </summary>
    public class MonthlySales : INotifyPropertyChanged
    {
        private string month;
        private double profit;
        private double turnover;
        private double margin;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gives default values to a row created without arguments.
        /// </summary>
        public MonthlySales()
        { 
            month = "January";
            profit = 10;
            turnover = 30;
            margin = 10;
        }

        public MonthlySales(string month, double profit, double turnover, double margin)
        {
            this.month = month;
            this.profit = profit;
            this.turnover = turnover;
            this.margin = margin;
        }

        public override string ToString()
        {
            // Returns the month name; if month is null, the ToString call throws
            // NullReferenceException.
            return month.ToString();
        }

        public String Month
        {
            get { return month; }
            set
            {
                month = value;
                // The string passed must match the property name exactly, since data paths such as
                // "Month" and "Profit" bind by that name.
                OnPropertyChanged("Month");
            }
        }

        public double Profit
        {
            get { return profit; }
            set
            {
                profit = value;
                OnPropertyChanged("Profit");
            }
        }

        public double Turnover
        {
            get { return turnover; }
            set
            {
                turnover = value;
                OnPropertyChanged("Turnover");
            }
        }

        public double Margin
        {
            get { return margin; }
            set
            {
                margin = value;
                OnPropertyChanged("Margin");
            }
        }

        /// <summary>
        /// The event is raised only when it has subscribers, with info naming the property that
        /// changed.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }

        }

    }

    /// <summary>
    /// Observable list of sales rows, so the bound chart is notified when rows are added or
    /// removed.
    /// </summary>
    public class SalesList : ObservableCollection<MonthlySales>
    {
        public SalesList()
        {
            // Rows are added in calendar order, six in all, the same count as the values in
            // Window1's data collection.
            Add(new MonthlySales("Jan", 145.62, 212.88, 27.66));
            Add(new MonthlySales("Feb", 105.88, 242.08, 18.04));
            Add(new MonthlySales("March", 313.45, 442.66, 32.12));
            Add(new MonthlySales("April", 298.28, 367.52, 25.43));
            Add(new MonthlySales("May", 303.15, 402.12, 23.19));
            Add(new MonthlySales("June", 219.14, 338.04, 19.44));
        }
    }
}
