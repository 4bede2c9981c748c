/*
 * Supplies the demo's data types and a line chart of monthly values plotted against dates.
 * CustomData is a value/label pair used as the pie chart's bound item type. DataProvider produces
 * random numbers in a range, optionally limiting how far each one moves from the previous result.
 * DataTimeValues builds two curved LineSeries that share twelve monthly X positions, a
 * date-formatted X axis spanning those months, and a secondary Y axis whose custom labels show
 * centimetre equivalents of the inch scale.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MindFusion.Charting.Wpf;

namespace Demo
{
    public class CustomData
    {
        private double value;
        private string label;

        public CustomData() { }

        public CustomData(double d, string label)
        {
            value = d;
            this.Label = label;
        }

        /// <summary>
        /// Value and Label are read by name through the pie series' data and label paths, so they
        /// must remain public properties with these names.
        /// </summary>
        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
            }
        }

        public string Label
        {
            get { return label; }
            set
            {
                label = value;
            }
        }
    }


    public class DataProvider
    {
        private Random _r;
        private double _min;
        private double _max;
        /// <summary>
        /// Last returned value, starting at the midpoint of the range; each Get call measures its
        /// step against it and then replaces it.
        /// </summary>
        private double _prev;

        public DataProvider(double min, double max)
        {
            // Seeded from the current clock second, so instances created within the same second
            // produce identical sequences.
            _r = new Random(DateTime.Now.Second);
            _min = min;
            _max = max;
            _prev = (min + max) / 2;
        }

        public double Get()
        {
            // Passes NaN as the amplitude; any greater-than comparison with NaN is false, so the
            // result is returned unclamped.
            return Get(double.NaN);
        }

        public double Get(double ampl)
        {
            // Scales a uniform sample in [0, 1) into [_min, _max); for min 0 and max 100, a sample
            // of 0.42 gives 42.
            double d = _r.NextDouble();
            d = d * (_max - _min);
            d = d + _min;

            // A value more than ampl away from _prev is pulled back to exactly ampl from it, in
            // the same direction, then kept inside the range. With min 0, max 100, _prev 50 and
            // ampl 10, a raw 80 becomes 60 and a raw 5 becomes 40.
            if (ampl != double.NaN && System.Math.Abs(d - _prev) > ampl)
            {
                if (d > _prev)
                {
                    d = _prev + ampl;
                    if (d > _max) d = _max;
                }
                else
                {
                    d = _prev - ampl;
                    if (d < _min) d = _min;
                }
            }

            // Stores the possibly clamped value so the next call limits its step from this one.
            _prev = d;

            return d;

        }

    }

    /// <summary>
    /// Interaction logic for datatimevalues.xaml
    /// </summary>
    public partial class DataTimeValues : UserControl
    {
        public DataTimeValues()
        {
            InitializeComponent();

            // All series and axis settings are made between BeginInit and EndInit so the chart
            // applies them together; EndInit must stay after the last setting.
            lineChart1.BeginInit();

            // One effect instance is shared by both series.
            DropShadowEffect es = new DropShadowEffect() { ShadowDepth = 3, Opacity = 0.3 };
            lineChart1.Series.Clear();

            // Both stay at MinValue until the first loop records the first and last month, which
            // later set the X axis range and interval.
            DateTime startDate = DateTime.MinValue, endDate = DateTime.MinValue;

            BrushCollection gradFills = Utilities.GetGradientFills();
            BrushCollection gradStrokes = Utilities.GetGradientStrokes();

            LineSeries ls1 = new LineSeries
            {
                Fills = new BrushCollection(),
                Strokes = new BrushCollection(),
                ScatterFills = new BrushCollection(),
                ScatterStrokes = new BrushCollection()
            };
            ls1.Effect = es;
            lineChart1.LineType = LineType.Curve;
            ls1.Strokes.Add(gradStrokes[3]);
            ls1.Fills.Add(Window1.TransformBrush(gradFills[3], 255));
            ls1.ScatterType = ScatterType.Diamond;
            ls1.ScatterSize = 15;
            ls1.ScatterFills.Add(Window1.TransformBrush(gradFills[3], 255));
            ls1.ScatterStrokes.Add(gradStrokes[3]);

            // The twelve Y values pair by index with the twelve X values added below, one per
            // month.
            ls1.YData = new System.Windows.Media.DoubleCollection(new double[] { 228, 213, 34, 56, 109, 40, 69, 38, 48, 111, 95, 73 });
            for (int i = 0; i < 12; i++)
            {
                // Each X value is the OLE Automation date (days as a double) of the first day of
                // month i + 1, which the axis later formats as a date.
                DateTime dt = new DateTime(2012, i + 1, 1);
                ls1.XData.Add(dt.ToOADate());

                if (i == 0)
                {
                    startDate = dt;
                }
                if (i == 11)
                {
                    endDate = dt;
                }
            }
            lineChart1.Series.Add(ls1);

            LineSeries ls2 = new LineSeries
                {
                    Fills = new BrushCollection(),
                    Strokes = new BrushCollection(),
                    ScatterFills = new BrushCollection(),
                    ScatterStrokes = new BrushCollection()
                };
            ls2.Effect = es;
            lineChart1.LineType = LineType.Curve;
            ls2.Strokes.Add(gradStrokes[2]);
            ls2.Fills.Add(Window1.TransformBrush(gradFills[2], 255));

            ls2.ScatterType = ScatterType.Star5;
            ls2.ScatterSize = 15;
            ls2.ScatterFills.Add(Window1.TransformBrush(gradFills[2], 255));
            ls2.ScatterStrokes.Add(gradStrokes[2]);
            // Uses the same twelve monthly X positions as the first series, so both curves share
            // the date axis.
            ls2.YData = new System.Windows.Media.DoubleCollection(new double[] { 128, 113, 134, 156, 45, 109, 88, 54, 57, 81, 142, 123 });
            for (int i = 0; i < 12; i++)
            {
                DateTime dt = new DateTime(2012, i + 1, 1);
                ls2.XData.Add(dt.ToOADate());
            }
            lineChart1.Series.Add(ls2);

            lineChart1.XAxes[0].ValueFormat = ValueFormat.DateTime;
            // The axis runs exactly from the first to the last month.
            lineChart1.XAxes[0].MinValue = startDate.ToOADate();
            lineChart1.XAxes[0].MaxValue = endDate.ToOADate();
            lineChart1.XAxes[0].LabelFormat = "MMMM dd";
            lineChart1.XAxes[0].LabelType = LabelType.Auto;
            // In this leap year the first and last points are 335 days apart, so dividing by 8
            // gives an interval of about 41.9 days rather than one per month.
            lineChart1.XAxes[0].Interval = (endDate.ToOADate() - startDate.ToOADate()) / 8;
            lineChart1.XAxes[0].LabelRotationAngle = 35;
            lineChart1.XAxes[0].Title = "";

            lineChart1.XAxes[0].Tick = 5;
            lineChart1.XAxes[0].Title = startDate.Year.ToString();

            lineChart1.YAxes[0].Title = "(inches)";

            // Use secondary axis for another set of labels
            lineChart1.Y2Axes.Add(new Axis());
            lineChart1.Y2Axes[0].Title = "(centimeters)";
            List<string> labels = new List<string>();
            // Twenty labels convert the inch scale's steps of 20 to centimetres: i = 1 gives 20 ×
            // 2.54 = 50.80, and i = 18 gives 914.40.
            for (int i = 0; i < 20; i++)
            {
                labels.Add((i * 20 * 2.54).ToString("0.00")); // inch to cm
            }

            lineChart1.Y2Axes[0].Labels = labels;
            lineChart1.Y2Axes[0].LabelType = LabelType.Custom;
            lineChart1.Y2Axes[0].CustomLabelPosition = CustomLabelPosition.Start;
            // The secondary axis is fixed at 0 to 360 in steps of 20, the same inch steps the
            // labels were computed from.
            lineChart1.Y2Axes[0].MaxValue = 360;
            lineChart1.Y2Axes[0].MinValue = 0;
            lineChart1.Y2Axes[0].Interval = 20;

            lineChart1.Title = "Monthly rainfall and averages";
            lineChart1.TitleFontSize = 18;
            // A transparent grid fill leaves the background behind the plot area visible.
            lineChart1.GridFills.Add(System.Windows.Media.Brushes.Transparent);
            lineChart1.XAxes[0].LabelStroke = System.Windows.Media.Brushes.White;
            lineChart1.YAxes[0].LabelStroke = System.Windows.Media.Brushes.White;
            lineChart1.XAxes[0].TitleStroke = System.Windows.Media.Brushes.White;
            lineChart1.YAxes[0].TitleStroke = System.Windows.Media.Brushes.White;
            lineChart1.YAxes[0].LabelOffset = 10;
            lineChart1.YAxes[0].TitleOffset = 10;
            lineChart1.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            lineChart1.YAxes[0].HorLabelAlignment = HorizontalAlignment.Left;
            lineChart1.XAxes[0].VertLabelAlignment = VerticalAlignment.Bottom;
            lineChart1.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;

            lineChart1.Y2Axes[0].LabelStroke = System.Windows.Media.Brushes.White;
            lineChart1.Y2Axes[0].LabelOffset = 10;
            lineChart1.Y2Axes[0].TitleStroke = System.Windows.Media.Brushes.White;
            lineChart1.Foreground = System.Windows.Media.Brushes.White;
            lineChart1.Y2Axes[0].VertLabelAlignment = VerticalAlignment.Center;
            lineChart1.EndInit();
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Passes the resized border to the window's shared handler rather than handling the
            // size change here.
            Window1.OnBackPanelSizeChanged(sender);
        }

    }
}
