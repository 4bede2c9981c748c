/*
 * Builds a bar chart of eight monthly values with two Y axes: a left axis in kilograms and a
 * second right axis whose labels show the same 0–100 scale converted to pounds. The chart is
 * styled in white on a transparent grid, and each bar gets a VisualBrush built from a shared
 * gradient palette. Three click handlers open a modal settings dialog on the live X, Y or Y2 axis
 * object, so edits act on the chart itself. Size changes of the background elements are forwarded
 * to Window1.OnBackPanelSizeChanged, and the Unloaded handler detaches that forwarding.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MindFusion.Charting.Wpf;

namespace Demo
{
    public partial class Axes : UserControl
    {
        public Axes()
        {
            this.InitializeComponent();

            // title
            barChart.Title = "Fruit Sales";
 
            // create a second Y axis
            barChart.Y2Axes.Add(new Axis());

            // y axis labels need separation
            List<string> lbls = new List<string>();
            // Builds 110 strings, "0" to "1090" in steps of 10, which the axis shows in place of
            // its own numbers; index 3, for example, reads "30".
            for (int i = 0; i < 100 + 10; ++i)
                lbls.Add((i * 10).ToString());

            // configure y axis
            barChart.YAxes[0].Labels = lbls; 
            // CustomText makes the axis show the Labels list rather than computed values, while
            // the range 0–100 with interval 10 places steps at 0, 10, …, 100.
            barChart.YAxes[0].LabelType = LabelType.CustomText;
            barChart.YAxes[0].CustomLabelPosition = CustomLabelPosition.RightTop;
            barChart.YAxes[0].MinValue = 0;
            barChart.YAxes[0].MaxValue = 100;
            barChart.YAxes[0].Interval = 10;
            barChart.YAxes[0].Title = "kilograms";
            barChart.YAxes[0].TitleRotationAngle = 270;

            barChart.YAxes[0].LabelOffset = 10;
            barChart.YAxes[0].TitleOffset = 10;

            barChart.GridFills.Add(Brushes.Transparent);
            barChart.Foreground = Brushes.White;
            barChart.XAxes[0].LabelStroke = Brushes.White;
            barChart.XAxes[0].TitleStroke = Brushes.White;
            barChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;
            barChart.YAxes[0].LabelStroke = Brushes.White;
            barChart.YAxes[0].TitleStroke = Brushes.White;
            barChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            // Y2Axes[0] exists only because an Axis was added above, so this styling must come
            // after that Add.
            barChart.Y2Axes[0].LabelStroke = Brushes.White;
            barChart.Y2Axes[0].TitleStroke = Brushes.White;
            barChart.Y2Axes[0].VertLabelAlignment = VerticalAlignment.Center;

            // same scale as y1 axis, converted to pounds
            lbls = new List<string>();
            // Each label is i*10*2.2, the kilogram label at the same index times 2.2, so both axes
            // share the range 0–100 and only their text differs; at index 5 the left axis reads 50
            // and the right reads 110.
            for (int i = 0; i < 100 + 10; ++i)
                lbls.Add((i * 10 * 2.2).ToString());

            // configure y2 axis
            barChart.Y2Axes[0].Labels = lbls; 
            barChart.Y2Axes[0].LabelType = LabelType.CustomText;
            barChart.Y2Axes[0].CustomLabelPosition = CustomLabelPosition.RightTop;
            barChart.Y2Axes[0].MinValue = 0;
            barChart.Y2Axes[0].MaxValue = 100;
            barChart.Y2Axes[0].Interval = 10;
            barChart.Y2Axes[0].Title = "pounds";
            barChart.Y2Axes[0].TitleRotationAngle = 270;

            barChart.Y2Axes[0].LabelOffset = 10;
            barChart.Y2Axes[0].TitleOffset = 10;

            // configure x axis
            barChart.XAxes[0].Labels = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug" };
            // The range 0–8 covers the XData positions 1 to 8 given to the bars below, one per
            // month name.
            barChart.XAxes[0].LabelType = LabelType.CustomText;
            barChart.XAxes[0].MinValue = 0;
            barChart.XAxes[0].MaxValue = 8;
            barChart.XAxes[0].Title = "Months";
            barChart.XAxes[0].LabelOffset = 10;
            barChart.XAxes[0].TitleOffset = 10;

            // prepare data series
            BarSeries series = new BarSeries();
            series.YData = new DoubleCollection(new double[] { 82, 60, 91, 73, 13, 62, 33, 38 });
            series.XData = new DoubleCollection(new double[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            // Requires at least eight palette entries, each a LinearGradientBrush with two or more
            // stops, because neither the index nor the cast is checked; the second stop's colour
            // is passed first, giving one brush per bar.
            var array = Utilities.GetGradientFills();
            for (int i = 0; i < 8; i++)
            {
                var brush = array[i] as LinearGradientBrush;
                var fromColor = brush.GradientStops[0].Color;
                var toColor = brush.GradientStops[1].Color;
                var visBrush = Utilities.CreateVisualBrush(toColor, fromColor, new SolidColorBrush(toColor), 4, Orientation.Vertical, 4);
                series.Fills.Add(visBrush);
            }
            // Zero stroke plus a light shadow (opacity 0.3, depth 3) matches the shadow settings
            // Window1 uses for its own panels.
            series.StrokeThickness = 0;
            series.Effect = new DropShadowEffect { Opacity = 0.3, ShadowDepth = 3 };

            // draw data series
            barChart.Series.Clear();
            // Adding after the Clear leaves this bar series as the chart's only series.
            barChart.Series.Add(series);

            this.Unloaded += new RoutedEventHandler(Axes_Unloaded);
        }

        /// <summary>
        /// Removes Border_SizeChanged from Root and the three buttons; a new delegate over the same
        /// instance method compares equal to the attached one, so -= finds and removes it.
        /// </summary>
        void Axes_Unloaded(object sender, RoutedEventArgs e)
        {
            Root.SizeChanged -= new SizeChangedEventHandler(Border_SizeChanged);
            But1.SizeChanged -= new SizeChangedEventHandler(Border_SizeChanged);
            But2.SizeChanged -= new SizeChangedEventHandler(Border_SizeChanged);
            But3.SizeChanged -= new SizeChangedEventHandler(Border_SizeChanged);
        }

        /// <summary>
        /// Hands the live axis object to a modal dialog; ShowDialog blocks until the dialog is
        /// closed.
        /// </summary>
        private void OnXAxisSettingsClick(object sender, RoutedEventArgs e)
        {
            AxisSettingsWindow window = new AxisSettingsWindow(barChart.XAxes[0]);
            window.Title = "XAxisSettings";
            window.ShowDialog();
        }

        private void OnYAxisSettingsClick(object sender, RoutedEventArgs e)
        {
            AxisSettingsWindow window = new AxisSettingsWindow(barChart.YAxes[0]);
            window.Title = "YAxisSettings";
            window.ShowDialog();
        }

        private void OnY2AxisSettingsClick(object sender, RoutedEventArgs e)
        {
            AxisSettingsWindow window = new AxisSettingsWindow(barChart.Y2Axes[0]);
            window.Title = "Y2AxisSettings";
            window.ShowDialog();
        }

        /// <summary>
        /// Every background element of this control routes here, and the static helper picks how to
        /// paint and size it by the sender's type.
        /// </summary>
        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }
    }
}
