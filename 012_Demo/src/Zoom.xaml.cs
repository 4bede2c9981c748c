/*
 * Builds a demo page with a zoomable line chart. The constructor styles both axes and builds one
 * series of 31 random points with markers and a drop shadow. It then adds a faint grid fill and
 * hooks chart events. The button handlers reset the zoom or zoom out one step, and the border
 * resize handler passes its sender to Window1.
 */
using MindFusion.Charting.Wpf;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;

namespace Demo
{
	public partial class Zoom : UserControl
	{
		public Zoom()
		{
			this.InitializeComponent();

			BrushCollection gradFills = Utilities.GetGradientFills();
			BrushCollection gradStrokes = Utilities.GetGradientStrokes();

            lineChart.Behavior = Behavior.Zoom;
			lineChart.TitleVisibility = Visibility.Collapsed;

			lineChart.YAxes[0].Title = "";
			lineChart.XAxes[0].Title = "";
			lineChart.XAxes[0].LabelType = LabelType.Linear;
			lineChart.XAxes[0].LabelRotationAngle = 90;
			// The X range 0–30 with interval 1 matches the X values 0 through 30 added below,
			// giving one label per point.
			lineChart.XAxes[0].MinValue = 0;
			lineChart.XAxes[0].MaxValue = 30;
			lineChart.XAxes[0].Interval = 1;
			lineChart.XAxes[0].LabelStroke = Brushes.White;
			lineChart.XAxes[0].HorLabelAlignment = System.Windows.HorizontalAlignment.Center;
			lineChart.YAxes[0].LabelType = LabelType.Linear;
			// The Y range 0–40 holds every generated value, since each lands between 5.1 and 30.1.
			lineChart.YAxes[0].MinValue = 0;
			lineChart.YAxes[0].MaxValue = 40;
			lineChart.YAxes[0].Interval = 5;
			lineChart.YAxes[0].LabelStroke = Brushes.White;
			lineChart.YAxes[0].VertLabelAlignment = System.Windows.VerticalAlignment.Center;

			Random rndGen = new Random();

			lineChart.LineType = LineType.Straight;
			lineChart.Series.Clear();

			LineSeries series = new LineSeries {
				Fills = new BrushCollection(),
				Strokes = new BrushCollection(),
				ScatterStrokes = new BrushCollection(),
				ScatterFills = new BrushCollection()
			};
			series.Effect = new DropShadowEffect() { Opacity = 0.3, ShadowDepth = 3 };

			// The cast needs gradFills[7] to be a LinearGradientBrush with at least two stops, or
			// this line throws.
			series.Strokes.Add(new SolidColorBrush((gradFills[7] as LinearGradientBrush).GradientStops[1].Color));
			series.Fills.Add(Window1.TransformBrush(gradFills[7], 255));

			series.ScatterFills.Add(Window1.TransformBrush(gradFills[7], 255));
			series.ScatterStrokes.Add(gradStrokes[7]);
			series.ScatterSize = 17;
			series.ScatterType = ScatterType.Ellipse;
			series.StrokeThickness = 4;

			lineChart.ClipToPlotArea = false;

			for (int i = 0; i < 31; i++)
			{
				// Next(1, 3) returns 1 or 2, so about half the points get a base in [0.1, 25.1)
				// instead of [0.1, 4.1). For example, a base of 12.0 becomes 17.0 after the +5
				// shift.
				double val = rndGen.NextDouble() * 4 + 0.1;

				if (rndGen.Next(1, 3) == 1)
					val = rndGen.NextDouble() * 25 + 0.1;

                val += 5;

				series.YData.Add(val);
				series.XData.Add(i);

			}


			lineChart.Series.Add(series);


			VisualBrush br = Utilities.CreateVisualBrush(Colors.Gray, Colors.White, new SolidColorBrush(Colors.Gray), 0, Orientation.Horizontal, 0);
			br.Opacity = 0.2;

			lineChart.GridFills.Add(br);

            this.lineChart.AppearanceChanged += lineChart_AppearanceChanged;
            this.lineChart.DataChanged += lineChart_DataChanged;
            this.lineChart.DragLeave += lineChart_DragLeave;
        }

        private void lineChart_DragLeave(object sender, DragEventArgs e)
        {
        }

        private void lineChart_DataChanged(object sender, EventArgs e)
        {
        }

        private void lineChart_AppearanceChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only appearance changes reported under the name "Zoom" show the message box.
            if (e.PropertyName == "Zoom")
            {
                MessageBox.Show("opa");
            }
        }

        private void OnResetZoomClick(object sender, RoutedEventArgs e)
		{
			this.lineChart.ResetZoom();
		}

		private void OnZoomOutClick(object sender, RoutedEventArgs e)
		{
			this.lineChart.ZoomOut();
		}

		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Window1.OnBackPanelSizeChanged(sender);
		}
	}
}
