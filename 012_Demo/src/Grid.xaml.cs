/*
 * Sets up a single line chart and lets the user change its axis intervals and grid style at run
 * time. The constructor fixes both axes to 0–100, adds one eleven-point series with rectangle
 * markers and two translucent grid fills, then moves the grid-type combo box and both interval
 * sliders to their starting values. After that, the slider handler writes slider values back into
 * the axis intervals, and the combo box handler turns the selected index into a GridType. The
 * drop-down handlers hide the first combo item while the list is open.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using MindFusion.Charting.Wpf;

using System.Windows.Media.Effects;

namespace Demo
{
    /// <summary>
    /// Interaction logic for Grid.xaml
    /// </summary>
    public partial class Grid : UserControl
    {
        public Grid()
        {
            InitializeComponent();

            this.lineChart.TitleVisibility = Visibility.Collapsed;
            this.lineChart.XAxes[0].LabelType = LabelType.Numeric;
            this.lineChart.XAxes[0].Title = "";
            this.lineChart.XAxes[0].LabelOffset = 20;
            this.lineChart.XAxes[0].MinValue = 0;
            this.lineChart.XAxes[0].MaxValue = 100;
            this.lineChart.XAxes[0].Interval = 20;
            this.lineChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;
            this.lineChart.XAxes[0].LabelStroke = Brushes.White;

            this.lineChart.YAxes[0].LabelType = LabelType.Numeric;
            this.lineChart.YAxes[0].Title = "";
            this.lineChart.YAxes[0].LabelOffset = 20;
            this.lineChart.YAxes[0].MinValue = 0;
            this.lineChart.YAxes[0].MaxValue = 100;
            this.lineChart.YAxes[0].Interval = 20;
            this.lineChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            this.lineChart.YAxes[0].LabelStroke = Brushes.White;

            LineSeries series = new LineSeries();
            // Fresh, empty collections are assigned so the series draws only the brushes added
            // below.
            series.Fills = new BrushCollection();
            series.Strokes = new BrushCollection();
            series.ScatterFills = new BrushCollection();
            series.ScatterStrokes = new BrushCollection();
            series.Effect = new System.Windows.Media.Effects.DropShadowEffect
            {
                Opacity = 0.3,
                ShadowDepth = 3.0,
            };

            // Each Y value pairs with the X value at the same position, so the points run from (0,
            // 82) to (100, 22) in steps of 10 and span the whole X range set above.
            series.YData = new System.Windows.Media.DoubleCollection() { 82, 60, 91, 73, 13, 62, 33, 38, 47, 59, 22 };
            series.XData = new System.Windows.Media.DoubleCollection() { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 };
            // Gradient stroke 3 is used for both the line and the marker outlines, so they match.
            series.Strokes.Add(Utilities.GetGradientStrokes()[3]);
            series.StrokeThickness = 3;
            series.ScatterFills.Add(Window1.TransformBrush(Utilities.GetGradientFills()[3], 255));
            series.ScatterStrokes.Add(Utilities.GetGradientStrokes()[3]);
            series.ScatterType = ScatterType.Rectangle;
            series.ScatterSize = 20;

            // Clearing first leaves this series as the only one in the chart.
            this.lineChart.Series.Clear();
            this.lineChart.Series.Add(series);

            this.lineChart.GridFills = new List<Brush>();
            // The first FromArgb argument is alpha, so both gray fills are drawn at 100 of 255
            // opacity.
            this.lineChart.GridFills.Add(new SolidColorBrush(Color.FromArgb(100, 200, 200, 200)));
            this.lineChart.GridFills.Add(new SolidColorBrush(Color.FromArgb(100, 230, 230, 230)));

            // In gridType_SelectionChanged, index 1 corresponds to GridType.Vertical.
            this.gridType.SelectedIndex = 1;
            // The sliders start at the axes' current interval of 20.
            this.intervalSliderY.Value = this.lineChart.YAxes[0].Interval;
            this.intervalSliderX.Value = this.lineChart.XAxes[0].Interval;
        }

        private void intervalSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
	        // This check skips the update if lineChart has not been assigned yet, for example when
	        // a slider value changes while InitializeComponent is still running.
	        if(lineChart!=null)
	        {	
		        // Only the slider named intervalSliderY drives the Y axis; any other sender falls
		        // through and sets the X axis interval.
		        if((sender as Slider).Name=="intervalSliderY")
		        {
			        lineChart.YAxes[0].Interval = intervalSliderY.Value;	
			        return;
		        }
	
		        lineChart.XAxes[0].Interval = intervalSliderX.Value;	
	        }
        }

        private void gridType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
	        // Indices 0, 1 and 2 map to Horizontal, Vertical and HorizontalVertical. Any other
	        // index, such as -1 with nothing selected, leaves the grid type unchanged.
	        if(gridType.SelectedIndex==0)
	        {
		        lineChart.GridType = GridType.Horizontal;
	        }
            if (gridType.SelectedIndex == 1)
            {
                lineChart.GridType = GridType.Vertical;
            }
            if (gridType.SelectedIndex == 2)
            {
                lineChart.GridType = GridType.HorizontalVertical;
            }
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }

        /// <summary>
        /// The first item is collapsed only while the list is open; DropDownClosed makes it visible
        /// again.
        /// </summary>
        private void ComboBox_DropDownOpened(object sender, EventArgs e)
        {
            (((ComboBox)sender).Items[0] as ComboBoxItem).Visibility = Visibility.Collapsed;
        }

        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            (((ComboBox)sender).Items[0] as ComboBoxItem).Visibility = Visibility.Visible;
        }
    }
}
