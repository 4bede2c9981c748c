/*
 * Builds a two-series profit/loss line chart in code, on the chart declared in the window's
 * markup. Each series stores its dates as OLE Automation day numbers, and the two series cover
 * different periods. The first series is drawn against the bottom X axis and the second against an
 * added top axis. Each axis gets its own date range, its own label colour and eight label steps.
 */
namespace DateTimeValues {
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Ink;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Effects;
using System.Windows.Interop;

public partial class Window1 : System.Windows.Window {

		public Window1 ()
		{
			// Must run first, because it creates lineChart1 from the markup; every later line
			// reads or changes that chart.
			InitializeComponent ();

			lineChart1.Title = "Profit/Loss";
			lineChart1.TitleFontSize = 18;

			// The first series is added to the chart before it is filled; only its configuration,
			// not the order of adding, decides how it is drawn.
			LineSeries lineSeries1 = new LineSeries ();
			lineChart1.Series.Add (lineSeries1);
			lineSeries1.Effect = new DropShadowEffect () {Opacity = 0.7, ShadowDepth=3};
			lineSeries1.Strokes.Add (Brushes.Red);
			lineSeries1.StrokeThickness = 2;
			lineSeries1.ScatterType = ScatterType.Star;
			lineSeries1.ScatterSize = 12;
			lineSeries1.ScatterFills.Add (Brushes.Pink);
			lineSeries1.ScatterStrokes.Add (Brushes.Red);
			lineSeries1.StrokeDashArray = new DoubleCollection(new double[2] {4, 1});
			System.DateTime d1 = new DateTime (2011, 3, 31);
			System.DateTime d2 = new DateTime (2011, 4, 30);
			System.DateTime d3 = new DateTime (2011, 5, 31);
			System.DateTime d4 = new DateTime (2011, 6, 30);
			System.DateTime d5 = new DateTime (2011, 7, 31);
			System.DateTime d6 = new DateTime (2011, 8, 31);
			System.DateTime d7 = new DateTime (2011, 9, 30);
			System.DateTime d8 = new DateTime (2011, 10, 31);

			// Leaves only the eight X values added below, so they match the eight Y values one for
			// one.
			lineSeries1.XData.Clear();
			// ToOADate turns each date into a double that counts days, which an axis with
			// ValueFormat.DateTime can show again as a date.
			lineSeries1.XData.Add(d1.ToOADate());
			lineSeries1.XData.Add(d2.ToOADate());
			lineSeries1.XData.Add(d3.ToOADate());
			lineSeries1.XData.Add(d4.ToOADate());
			lineSeries1.XData.Add(d5.ToOADate());
			lineSeries1.XData.Add(d6.ToOADate());
			lineSeries1.XData.Add(d7.ToOADate());
			lineSeries1.XData.Add(d8.ToOADate());
			lineSeries1.YData = new DoubleCollection (){ 228, 213, -34, -56, 109, -40, -69, 38 };

			LineSeries lineSeries2 = new LineSeries ();
			lineSeries2.Effect = new DropShadowEffect () {Opacity = 0.7, ShadowDepth=3};
			lineSeries2.Strokes.Add (Brushes.Blue);
			lineSeries2.StrokeThickness = 2;
			lineSeries2.ScatterType = ScatterType.Triangle;
			lineSeries2.ScatterSize = 12;
			lineSeries2.ScatterFills.Add (Brushes.LightBlue);
			lineSeries2.ScatterStrokes.Add (Brushes.Blue);
			lineSeries2.StrokeDashArray = new DoubleCollection(new double[4] {3, 1, 0.5, 1});
			System.DateTime d9 = new DateTime (2012, 1, 15);
			System.DateTime d10 = new DateTime (2012, 1, 31);
			System.DateTime d11 = new DateTime (2012, 3, 10);
			System.DateTime d12 = new DateTime (2012, 3, 31);
			System.DateTime d13 = new DateTime (2012, 4, 10);
			System.DateTime d14 = new DateTime (2012, 4, 25);
			System.DateTime d15 = new DateTime (2012, 4, 30);
			System.DateTime d16 = new DateTime (2012, 5, 2);

			lineSeries2.XData.Add(d9.ToOADate());
			lineSeries2.XData.Add(d10.ToOADate());
			lineSeries2.XData.Add(d11.ToOADate());
			lineSeries2.XData.Add(d12.ToOADate());
			lineSeries2.XData.Add(d13.ToOADate());
			lineSeries2.XData.Add(d14.ToOADate());
			lineSeries2.XData.Add(d15.ToOADate());
			lineSeries2.XData.Add(d16.ToOADate());
			lineSeries2.YData = new DoubleCollection (){ 128, 113, 134, 156, -45, 109, 88, -54 };
			lineChart1.Series.Add (lineSeries2);

			// Top Axis is for lineSeries2
			lineChart1.X2Axes.Add (new Axis ());
			// Index 0 is the axis added just above, so this series uses the top axis's range and
			// not the bottom one's.
			lineSeries2.XAxis = lineChart1.X2Axes [0];
			lineChart1.X2Axes [0].ValueFormat = ValueFormat.DateTime;
			System.DateTime dx1 = new DateTime (2012, 1, 1);
			System.DateTime dx2 = new DateTime (2012, 5, 7);
			lineChart1.X2Axes [0].MinValue = dx1.ToOADate();
			lineChart1.X2Axes [0].MaxValue = dx2.ToOADate();
			lineChart1.X2Axes [0].LabelFormat = "MMMM dd";
			lineChart1.X2Axes [0].LabelType = LabelType.Custom;
			// The span of 127 days is cut into eight label steps of 15.875 days each.
			lineChart1.X2Axes [0].Interval = (dx2.ToOADate()- dx1.ToOADate() ) / 8;
			lineChart1.X2Axes [0].LabelRotationAngle = 35;
			lineChart1.X2Axes [0].Title = "";
			lineChart1.X2Axes [0].Tick = 5.0;
			lineChart1.X2Axes [0].LabelStroke = Brushes.Blue;
			lineChart1.X2Axes [0].TitleStroke = Brushes.Blue;
			lineChart1.X2Axes [0].Title = "2012";

			// Bottom axis is for lineSeries1
			lineChart1.XAxes [0].ValueFormat = ValueFormat.DateTime;
			System.DateTime d101 = new DateTime (2011, 3, 1);
			System.DateTime d102 = new DateTime (2011, 10, 31);
			lineChart1.XAxes [0].MinValue = d101.ToOADate();
			lineChart1.XAxes [0].MaxValue = d102.ToOADate();
			lineChart1.XAxes [0].LabelFormat = "MMMM dd";
			lineChart1.XAxes [0].LabelType = LabelType.Custom;
			// The span of 244 days divided by 8 gives one label every 30.5 days, about one a
			// month.
			lineChart1.XAxes [0].Interval = (d102.ToOADate() - d101.ToOADate()) / 8;
			lineChart1.XAxes [0].LabelRotationAngle = 35;
			lineChart1.XAxes [0].Title = "";
			lineChart1.XAxes [0].Tick = 5.0;
			lineChart1.XAxes [0].Title = "2011";
			lineChart1.XAxes [0].LabelStroke = Brushes.Red;
			lineChart1.XAxes [0].TitleStroke = Brushes.Red;

			
			// The Y values of both series run from -69 to 228, so a step of 30 gives about ten
			// gridlines.
			lineChart1.YAxes [0].Interval = 30;
			lineChart1.YAxes [0].Title = "USD, in Mlns.";
		}
}
}
