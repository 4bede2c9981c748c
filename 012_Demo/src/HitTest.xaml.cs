/*
 * Builds a demo with three charts and reports which chart parts the user clicks. The constructor
 * fills a 3D bar chart with two four-bar series, a line chart with four points and ring markers,
 * and a pie chart with four slices. Most of their brushes come from the first two gradient stops
 * of Utilities' gradient fills, passed to Utilities.CreateVisualBrush. A mouse-down handler on the
 * whole control hit-tests all three charts at the click point and shows one message box for each
 * element it finds. The two grid-line charts share a single translucent VisualBrush.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using MindFusion.Charting.Wpf;

namespace Demo
{
    /// <summary>
    /// Interaction logic for HitTest.xaml
    /// </summary>
    public partial class HitTest : UserControl
    {
        public HitTest()
        {
            // The code below reads gradientFills[0] to gradientFills[7]. Each of these must be a
            // LinearGradientBrush with at least two stops, or the `as` cast yields null and the
            // GradientStops access throws.
            BrushCollection gradientFills = Utilities.GetGradientFills();
            BrushCollection gradientStrokes = Utilities.GetGradientStrokes();

            InitializeComponent();

            // BarChart
            BarSeries barSeries1 = new BarSeries();
            barChart.Series.Add(barSeries1);
            barSeries1.XData = new System.Windows.Media.DoubleCollection() { 1, 2, 3, 4 };
            barSeries1.YData = new System.Windows.Media.DoubleCollection() { 28, 42, 17, 82 };
            barSeries1.InnerLabelType = LabelType.YValue;

            barSeries1.Fills = new BrushCollection();
            barSeries1.Strokes = new BrushCollection();

            // series visual style

            LinearGradientBrush concretBrush = gradientFills[7] as LinearGradientBrush;
            // Stop 0 becomes the light color and stop 1 the dark color. The dark color also serves
            // as the solid stroke.
            Color lightColor = concretBrush.GradientStops[0].Color;
            Color darkColor = concretBrush.GradientStops[1].Color;
            VisualBrush vbrush = Utilities.CreateVisualBrush(darkColor, lightColor, new SolidColorBrush(darkColor), 4, Orientation.Vertical, 4);

            barSeries1.Fills.Add(vbrush);
            barSeries1.Strokes.Add(new SolidColorBrush(darkColor));
            // Both bar series use stroke thickness 0, while the line and pie series use 4.
            barSeries1.StrokeThickness = 0;

            // chart
            barSeries1.YData = new System.Windows.Media.DoubleCollection() { 51, 72, 64, 87 };
            barChart.BarType = BarType.ThreeD;

            // series2
            BarSeries barSeries2 = new BarSeries();
            barSeries2.Fills = new BrushCollection();
            barSeries2.Strokes = new BrushCollection();
            barSeries2.Effect = new System.Windows.Media.Effects.DropShadowEffect
            {
                Opacity = 0.3,
                ShadowDepth = 3.0,
            };

            // series visual style
            LinearGradientBrush rockyBrush = gradientFills[6] as LinearGradientBrush;
            // The same light/dark split is applied to gradient 6, reusing the variables from the
            // first series.
            lightColor = rockyBrush.GradientStops[0].Color;
            darkColor = rockyBrush.GradientStops[1].Color;
            vbrush = Utilities.CreateVisualBrush(darkColor, lightColor, new SolidColorBrush(darkColor), 4, Orientation.Vertical, 4);
            barSeries2.Fills.Add(vbrush);
            barSeries2.Strokes.Add(new SolidColorBrush(darkColor));
            barSeries2.StrokeThickness = 0;

            barSeries2.XData = new System.Windows.Media.DoubleCollection() { 1, 2, 3, 4 };
            barSeries2.YData = new System.Windows.Media.DoubleCollection() { 37, 59, 44, 70 };
            barChart.BarType = BarType.ThreeD;
            barChart.Series.Add(barSeries2);

            barChart.XAxes[0].Title = "";
            // X axis labels use LabelType.YValue, the same label type as the line chart's X axis.
            barChart.XAxes[0].LabelType = LabelType.YValue;
            barChart.YAxes[0].Title = "";
            barChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            barChart.YAxes[0].LabelStroke = Brushes.White;

            // LineChart
            LineSeries ls = new LineSeries();
            lineChart.Series.Add(ls);
            ls.Labels = new string[] { }; // overwrite default labels
            ls.Effect = new System.Windows.Media.Effects.DropShadowEffect
            {
                Opacity = 0.3,
                ShadowDepth = 3.0,
            };

            lineChart.LineType = LineType.Simple;
            ls.Fills = new BrushCollection();
            ls.Strokes = new BrushCollection();
            ls.ScatterStrokes = new BrushCollection();
            ls.ScatterFills = new BrushCollection();

            // The area fill comes from gradient 0 passed through Window1.TransformBrush. The line
            // stroke is a solid brush in that gradient's second-stop color.
            ls.Fills.Add(Window1.TransformBrush(gradientFills[0], 255));
            ls.Strokes.Add(new SolidColorBrush(((gradientFills[0]) as LinearGradientBrush).GradientStops[1].Color));
            ls.StrokeThickness = 4;

            // Eight marker fills are built from gradients 0 through 7, although the series has
            // only four points.
            for (int i = 0; i < 8; i++)
            {
                LinearGradientBrush concretFill = gradientFills[i] as LinearGradientBrush;
                lightColor = concretFill.GradientStops[0].Color;
                darkColor = concretFill.GradientStops[1].Color;
                vbrush = Utilities.CreateVisualBrush(darkColor, lightColor, new SolidColorBrush(darkColor), 0, Orientation.Horizontal, 0);
                ls.ScatterFills.Add(vbrush);
            }
            // The empty collection created above is replaced by the gradientStrokes returned from
            // Utilities.
            ls.ScatterStrokes = gradientStrokes;
            ls.ScatterType = ScatterType.Ring;
            ls.ScatterSize = 15;

            lineChart.LineType = LineType.Simple;
            // The series has four points. MainWindow_MouseDown reads exactly Points[0] to
            // Points[3] of a hit Line, so changing the point count here means changing that
            // handler too.
            ls.XData = new System.Windows.Media.DoubleCollection() { 0, 1, 2, 3 };
            ls.YData = new System.Windows.Media.DoubleCollection() { 28, 82, 60, 25 };

            lineChart.XAxes[0].Title = "";
            lineChart.XAxes[0].LabelType = LabelType.YValue;
            lineChart.YAxes[0].Title = "";
            lineChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            lineChart.YAxes[0].LabelStroke = Brushes.White;

            // PieChart
            PieSeries ps = new PieSeries();
            pieChart.Series.Add(ps);
            // The slices total 149, so the YPercent inner label for 62 shows about 41.6% and the
            // one for 28 about 18.8%. The outer labels show the raw values.
            ps.Data = new System.Windows.Media.DoubleCollection() { 28, 42, 17, 62 };
            ps.Effect = new System.Windows.Media.Effects.DropShadowEffect
            {
                Opacity = 0.3,
                ShadowDepth = 3.0,
            };

            ps.Fills = new BrushCollection();
            ps.Strokes = new BrushCollection();
            // Eight fill and stroke pairs are added for four slices, each built the same way as
            // the line markers.
            for (int i = 0; i < 8; i++)
            {
                LinearGradientBrush concretFill = gradientFills[i] as LinearGradientBrush;
                lightColor = concretFill.GradientStops[0].Color;
                darkColor = concretFill.GradientStops[1].Color;
                vbrush = Utilities.CreateVisualBrush(darkColor, lightColor, new SolidColorBrush(darkColor), 0, Orientation.Horizontal, 0);

                ps.Fills.Add(vbrush);
                ps.Strokes.Add(new SolidColorBrush(darkColor));
            }
            ps.StrokeThickness = 4;
            ps.OuterLabelType = LabelType.YValue;
            ps.InnerLabelType = LabelType.YPercent;
            // The Thickness values are left 30, top 0, right 30, bottom 10.
            this.pieChart.PlotAreaMargin = new Thickness(30, 0, 30, 10);

            // The handler is attached to the UserControl itself, so a click anywhere inside it
            // runs the hit tests on all three charts.
            this.MouseDown += new MouseButtonEventHandler(MainWindow_MouseDown);

            // grid lines
            VisualBrush vb = Utilities.CreateVisualBrush(Colors.Gray, Colors.White, new SolidColorBrush(Colors.Gray), 0, Orientation.Horizontal, 0);
            // The same brush instance goes into both charts' GridFills at 0.2 opacity, so changing
            // vb affects both grids.
            vb.Opacity = 0.2;
            lineChart.GridFills.Add(vb);
            barChart.GridFills.Add(vb);
        }

        void MainWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each chart receives the click point in its own coordinate space. Every element
            // returned by any chart produces a separate message box, in the order bar, pie, then
            // line.
            List<ChartElement> barElements = barChart.HitTest(e.GetPosition(barChart));
            List<ChartElement> pieElements = pieChart.HitTest(e.GetPosition(pieChart));
            List<ChartElement> lineElements = lineChart.HitTest(e.GetPosition(lineChart));

            for (int i = 0; i < barElements.Count; i++)
            {
                // Every element returned by the bar chart is treated as a Bar, and its Value is
                // shown.
                Bar b = barElements[i] as Bar;
                System.Windows.MessageBox.Show(b.GetType().ToString() + " {Value: " + b.Value.ToString() + "}");
            }

            for (int i = 0; i < pieElements.Count; i++)
            {
                // Every pie element is treated as a PieSlice and reports its SliceValue.
                PieSlice ps = pieElements[i] as PieSlice;
                System.Windows.MessageBox.Show(ps.GetType().ToString() + " {Value: " + ps.SliceValue.ToString() + "}");
            }

            for (int i = 0; i < lineElements.Count; i++)
            {
                // A line chart element is either a Scatter marker, reported by ScatterIndex, or is
                // otherwise handled as a Line.
                if (lineElements[i] is Scatter)
                {
                    Scatter sc = lineElements[i] as Scatter;
                    System.Windows.MessageBox.Show(sc.GetType().ToString() + " {Index: " + sc.ScatterIndex.ToString() + "}");
                }
                else
                {
                    // This branch prints the Y of the Line's first four Points, matching the four
                    // data points set in the constructor.
                    MindFusion.Charting.Wpf.Line l = lineElements[i] as MindFusion.Charting.Wpf.Line;
                    System.Windows.MessageBox.Show(l.GetType().ToString() + " {Values: " +
                        l.Points[0].Y.ToString() + ", " +
                        l.Points[1].Y.ToString() + ", " +
                        l.Points[2].Y.ToString() + ", " +
                        l.Points[3].Y.ToString() + "}");
                }
            }
        }

        /// <summary>
        /// The sender is forwarded unchanged to Window1.OnBackPanelSizeChanged, as in the Grid
        /// view.
        /// </summary>
        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }
    }
}
