/*
 * Builds a radar chart in code when the window is created. It sets the title, the inner percentage
 * labels and the outer month labels, then replaces any existing series with two series whose
 * points sit at explicit angles. Each series uses one stroke brush and one fill brush for both its
 * area and its scatter markers. Its data values are scaled by 0.82 in place, and per-point labels
 * are built from the scaled numbers. Section and axis brushes are set last.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MindFusion.Charting.Wpf;

namespace RadarChartCustomAngles
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // This call creates radarChart from the XAML, so it must run before any line below
            // touches the chart.
            InitializeComponent();

            Brush coldsealStroke = Brushes.DodgerBlue;
            RadialGradientBrush coldsealFill = new RadialGradientBrush(Colors.LightSkyBlue, Colors.DodgerBlue) { Opacity = 0.6 };
            Brush danaweStroke = Brushes.Violet;
            RadialGradientBrush danaweFill = new RadialGradientBrush(Colors.BlueViolet, Colors.Violet) { Opacity = 0.6 };

            //
            // Radar Properties
            //
            radarChart.Title = "Monthly Sales";
            radarChart.TitleMargin = new Thickness(20);

            radarChart.InnerLabelBackground = Brushes.White;
            radarChart.InnerLabelBorderBrush = new SolidColorBrush(Color.FromArgb(255, 50, 50, 50));
            radarChart.InnerLabelBorderThickness = new Thickness(1);
            radarChart.InnerLabelForeground = new SolidColorBrush(Color.FromArgb(255, 50, 50, 50));
            // 360 / 60 gives six steps, which matches the six entries in each of the inner and
            // outer label arrays.
            radarChart.AngleStep = 60;
            radarChart.Foreground = Brushes.White;
            radarChart.MinValue = 0;
            // The largest raw value is 107, which lies above this maximum; after the 0.82 scaling
            // below it becomes 87.74, inside the 0 to 100 range.
            radarChart.MaxValue = 100;
            radarChart.InnerLabelAngle = 90;
            radarChart.InnerLabelType = LabelType.HorizontalText;
            radarChart.InnerLabels = new string[] { "0%", "20%", "40%", "60%", "80%", "100%" };
            radarChart.OuterLabelType = LabelType.HorizontalText;
            radarChart.OuterLabelOffset = 40;
            radarChart.OuterLabels = new string[] { "January", "February", "March", "April", "May", "June" };
            radarChart.OuterLabelForeground = Brushes.White;
            radarChart.OuterLabelBackground = null;
            radarChart.OuterLabelBorderBrush = null;
            radarChart.OuterLabelBorderThickness = new Thickness(0);

            // Removes any series declared elsewhere, so only the two series built here are drawn.
            radarChart.Series.Clear();

            //
            // Radar Series - Coldseal
            //
            RadarSeries s1 = new RadarSeries()
            {
                Title = "Coldseal",
                Fills = new BrushCollection(),
                Strokes = new BrushCollection(),
                RadarScatterFills = new BrushCollection(),
                RadarScatterStrokes = new BrushCollection(),
                Effect = new DropShadowEffect()
                {
                    Opacity = 0.7,
                    ShadowDepth = 3,
                },
                ScatterSize = 15
            };

            // Both collections receive the same brush object, so the area outline and the marker
            // outlines share one color.
            s1.Strokes.Add(coldsealStroke);
            s1.RadarScatterStrokes.Add(coldsealStroke);
            s1.RadarScatterFills.Add(coldsealFill);
            s1.Fills.Add(coldsealFill);

            s1.LabelBackground = null;
            s1.LabelBorderBrush = null;
            s1.LabelForeground = Brushes.White;
            s1.LabelOffset = 30;

            s1.Data = new DoubleCollection() { 46, 55, 66, 89, 107, 66, 77, 20, 30 };
            List<string> newLabels = new List<string>();
            // Each value is scaled in place and then labeled from its scaled form. For example, 46
            // becomes about 37.7, and its label is the double's default string form followed by
            // "%".
            for ( int i = 0; i < s1.Data.Count; i++)
            {
                s1.Data[i] = s1.Data[i] * 0.82;

                string label = s1.Data[i] + "%";
                newLabels.Add(label);
            }
            // Labels line up with Data by index, one label for each of the nine points.
            s1.Labels = newLabels.ToArray();
            s1.LabelType = LabelType.HorizontalText;

            // Nine angles in degrees, one for each data value by index, so each point is placed by
            // its own angle rather than by AngleStep.
            s1.Angles = new DoubleCollection() { 0, 23, 75, 99, 137, 158, 211, 265, 300 };

            radarChart.Series.Add(s1);

            //
            // Radar Series - Danawe
            RadarSeries s2 = new RadarSeries()
            {
                Title = "Danawe",
                Fills = new BrushCollection(),
                Strokes = new BrushCollection(),
                RadarScatterFills = new BrushCollection(),
                RadarScatterStrokes = new BrushCollection(),
                Effect = new DropShadowEffect()
                {
                    Opacity = 0.7,
                    ShadowDepth = 3,
                },
                ScatterSize = 15
            };

            s2.Strokes.Add(danaweStroke);
            s2.RadarScatterStrokes.Add(danaweStroke);
            s2.RadarScatterFills.Add(danaweFill);
            s2.Fills.Add(danaweFill);

            s2.LabelBackground = null;
            s2.LabelBorderBrush = null;
            s2.LabelForeground = Brushes.White;
            s2.LabelOffset = 30;

            s2.Data = new DoubleCollection() { 92, 100, 77, 44, 19, 24, 53, 98, 81 };
            s2.LabelType = LabelType.HorizontalText;
            List<string> newLabels2 = new List<string>();
            for (int i = 0; i < s2.Data.Count; i++)
            {
                // This applies the same scaling as the first series; for example, 100 becomes 82.
                s2.Data[i] = s2.Data[i] * 0.82;

                string label = s2.Data[i] + "%";
                newLabels2.Add(label);
            }
            s2.Labels = newLabels2.ToArray();

            // The angles differ from the first series except at 0, 211, 265 and 300, where points
            // of both series sit on the same spoke.
            s2.Angles = new DoubleCollection() { 0, 33, 55, 109, 147, 208, 211, 265, 300 };

            radarChart.Series.Add(s2);

            //
            // RadarChart Adjustments
            //
            radarChart.SectionBrushes = new List<Brush>();
            radarChart.SectionStrokes = new List<Brush>();

            // An alpha of 0 makes the section fill fully transparent, while the section strokes
            // stay opaque white.
            radarChart.SectionBrushes.Add(new SolidColorBrush(Color.FromArgb(0, 128, 128, 128)));
            radarChart.SectionStrokes.Add(new SolidColorBrush(Color.FromArgb(255, 255, 255, 255)));

            // Both axes are opaque white, matching the white label foregrounds set above.
            radarChart.OuterAxisStroke = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            radarChart.InnerAxisStroke = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        }
    }
}
