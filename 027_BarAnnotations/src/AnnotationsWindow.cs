/*
 * Builds a horizontal bar chart with one row per weekday against an hour axis, then adds labelled
 * markers to individual bars. All setup runs once in the constructor, after InitializeComponent.
 * The axes are configured first. A single BarSeries then gets its data, its colours and its
 * annotations.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MindFusion.Charting.Wpf;

namespace BarAnnotations {
    public partial class AnnotationsWindow : Window {
        public AnnotationsWindow() {
            InitializeComponent();

            barChart1.TitleFontSize = 18;


            barChart1.GridType = GridType.Crossed;
            barChart1.PlotAreaStroke = Brushes.LightGray;

            barChart1.BarType = BarType.Horizontal;

            barChart1.XAxes[0].LabelType = LabelType.CustomText;
            barChart1.XAxes[0].CustomLabelPosition = CustomLabelPosition.Center;
            // The hour axis spans 9 to 19 at interval 1, which gives (19 - 9) / 1 + 1 = 11 ticks,
            // matching the eleven strings assigned to Labels below.
            barChart1.XAxes[0].MinValue = 9;
            barChart1.XAxes[0].MaxValue = 19;
            barChart1.XAxes[0].Interval = 1;
            barChart1.XAxes[0].Title = "Hour";
            barChart1.XAxes[0].TitleFontSize = 14;

            // The day axis runs from 0 to 5, so the YData values 1 through 5 all fall inside it.
            barChart1.YAxes[0].MinValue = 0;
            barChart1.YAxes[0].MaxValue = 5;
            barChart1.YAxes[0].Interval = 1;
            barChart1.YAxes[0].LabelType = LabelType.CustomText;
            barChart1.YAxes[0].Labels = new string[] 
            { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday" };
            barChart1.YAxes[0].Title = "";

            // Setting custom labels to the x-axis.
            barChart1.XAxes[0].LabelType = LabelType.CustomText;
            barChart1.XAxes[0].Labels = new string[] 
            { "9:00", "10:00", "11:00", "12:00", "13:00", "14:00",
              "15:00", "16:00", "17:00", "18:00", "19:00" };

            barChart1.BarType = BarType.Horizontal;

            BarSeries s = new BarSeries();
            barChart1.Series.Add(s);

            // The shadow applies to the whole series, at 70% opacity and an offset of 3.
            s.Effect = new DropShadowEffect { Opacity = 0.7, ShadowDepth = 3 };

            // The two collections pair by position: XData gives each bar's value on the hour axis
            // and YData its place on the day axis, so the first bar reaches 11 at day value 1 and
            // the last reaches 17 at day value 5.
            s.XData = new DoubleCollection() { 11, 16, 14.3, 12.3, 17 };
            s.YData = new DoubleCollection() { 1, 2, 3, 4, 5 };

            // Clearing first leaves exactly five fills, one for each of the five data points; the
            // strokes below follow the same pattern, each a darker shade of the fill at the same
            // position.
            s.Fills.Clear();
            s.Fills.Add(new SolidColorBrush(Color.FromRgb(188, 255, 188)));
            s.Fills.Add(new SolidColorBrush(Color.FromRgb(255, 255, 128)));
            s.Fills.Add(new SolidColorBrush(Color.FromRgb(235, 181, 235)));
            s.Fills.Add(new SolidColorBrush(Color.FromRgb(255, 167, 167)));
            s.Fills.Add(new SolidColorBrush(Color.FromRgb(193, 193, 255)));

            s.Strokes.Clear();
            s.Strokes.Add(new SolidColorBrush(Color.FromRgb(165, 232, 165)));
            s.Strokes.Add(new SolidColorBrush(Color.FromRgb(235, 235, 108)));
            s.Strokes.Add(new SolidColorBrush(Color.FromRgb(215, 161, 215)));
            s.Strokes.Add(new SolidColorBrush(Color.FromRgb(235, 147, 147)));
            s.Strokes.Add(new SolidColorBrush(Color.FromRgb(173, 173, 235)));

            // Index values run 0 to 4, matching the zero-based positions of the five data points,
            // and Value uses the hour-axis scale, so 10 sits at the 10:00 tick.
            Annotation a1 = new Annotation();
            a1.Index = 0;
            a1.Label = "Break";
            a1.Value = 10;
            a1.AnnotationType = AnnotationType.Triangle;
            a1.Fill = Brushes.Green;
            a1.Stroke = Brushes.Green;
            s.Annotations.Add(a1);

            // Several annotations may share an Index: Index 1 gets two markers and Index 4 gets
            // three, each at a different hour.
            Annotation a2 = new Annotation();
            a2.Index = 1;
            a2.Label = "Lunch";
            a2.Value = 12;
            a2.AnnotationType = AnnotationType.Arrow;
            // No Fill or Size is set for this arrow, so both keep the values a new Annotation
            // starts with.
            a2.Stroke = Brushes.Orange;
            s.Annotations.Add(a2);

            Annotation a3 = new Annotation();
            a3.Index = 1;
            a3.Label = "Snack";
            a3.Value = 15;
            a3.AnnotationType = AnnotationType.Triangle;
            a3.Fill = Brushes.Orange;
            a3.Stroke = Brushes.Orange;
            // Size is set on only some annotations; the rest keep the initial Size of a new
            // Annotation.
            a3.Size = 10;
            s.Annotations.Add(a3);

            Annotation a4 = new Annotation();
            a4.Index = 2;
            a4.Label = "Meeting";
            // Fractional values place a marker between ticks: 11.3 lies three tenths of the way
            // from 11:00 to 12:00.
            a4.Value = 11.3;
            a4.AnnotationType = AnnotationType.Arrow;
            a4.Stroke = Brushes.Purple;
            s.Annotations.Add(a4);

            Annotation a5 = new Annotation();
            a5.Index = 2;
            a5.Label = "? Call";
            a5.Value = 13.3;
            a5.AnnotationType = AnnotationType.Bar;
            a5.Stroke = Brushes.Purple;
            s.Annotations.Add(a5);

            Annotation a6 = new Annotation();
            a6.Index = 3;
            a6.Label = "Interview";
            a6.Value = 11;
            a6.AnnotationType = AnnotationType.Triangle;
            a6.Stroke = Brushes.DarkRed;
            a6.Size = 7;
            s.Annotations.Add(a6);

            Annotation a7 = new Annotation();
            a7.Index = 4;
            a7.Label = "Conference";
            a7.Value = 10;
            a7.AnnotationType = AnnotationType.Triangle;
            a7.Stroke = Brushes.Blue;
            a7.Fill = Brushes.LightBlue;
            a7.Size = 8;
            s.Annotations.Add(a7);

            Annotation a8 = new Annotation();
            a8.Index = 4;
            a8.Label = "[Pause]";
            a8.Value = 13;
            a8.AnnotationType = AnnotationType.Bar;
            a8.Stroke = Brushes.Blue;
            s.Annotations.Add(a8);

            Annotation a9 = new Annotation();
            a9.Index = 4;
            a9.Label = "Wrap Up";
            a9.Value = 16;
            a9.AnnotationType = AnnotationType.Arrow;
            a9.Stroke = Brushes.Blue;
            a9.Size = 7;
            s.Annotations.Add(a9);
        }
    }
}
