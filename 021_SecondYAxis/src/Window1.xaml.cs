/*
 * Builds a bar chart of five categories with a secondary value axis and lets a checkbox flip it
 * between vertical and horizontal bars. The constructor adds one secondary X and one secondary Y
 * axis, then styles a single BarSeries. applyVertSettings and applyHorizontalSettings both rewrite
 * the shared primary axes, data and plot border. Each first hides the other orientation's
 * secondary axis through a reset method, so only the secondary axis on the value side keeps its
 * labels.
 */
using System.Windows;
using System.Windows.Controls;
using MindFusion.Charting.Wpf;
using System.Windows.Media;

namespace SecondYAxis
{
	public partial class Window1 : Window
	{
		public Window1()
		{
			InitializeComponent();

            // the secondary axes must be added manually

            barChart1.X2Axes.Add( new Axis() );
            barChart1.Y2Axes.Add( new Axis() );

            // This call returns at once because no series exists yet; the call after the series is
            // added does the real setup.
            applyVertSettings();

            BarSeries series = new BarSeries();
            barChart1.Series.Add( series );            
            
            series.Effect = new System.Windows.Media.Effects.DropShadowEffect() { Opacity=0.7, ShadowDepth=3 };

            series.StrokeThickness = 0;
            series.TopLabelType = LabelType.Data;

            series.Fills = new BrushCollection();
            series.Fills.Add( new SolidColorBrush( Color.FromRgb(153, 0, 102 ) ) );
            series.Fills.Add( new SolidColorBrush( Color.FromRgb(255, 20, 177 ) ) );
            series.Fills.Add( new SolidColorBrush( Color.FromRgb(20, 255, 99 ) ) );
            series.Fills.Add( new SolidColorBrush( Color.FromRgb(102, 153, 0 ) ) );
            series.Fills.Add( new SolidColorBrush( Color.FromRgb(0, 102, 153 ) ) );

            // Now that Series[0] exists, the guard passes and the data, labels and axes are set
            // for the default vertical layout.
            applyVertSettings();
        }

        void applyVertSettings()
        {
            // Guards the Series[0] cast below, which is needed because the constructor calls this
            // before any series is added.
            if ( barChart1.Series.Count == 0 )
                return;

            // In vertical mode the value axis is Y, so the secondary X axis is hidden.
            resetX2AxisSettings();

            barChart1.YAxes[0].Title = "Kilometers";
            barChart1.YAxes[0].TitleOffset = 10;
            barChart1.YAxes[0].Interval = 20;
            barChart1.YAxes[0].LabelType = LabelType.AutoScale;
            barChart1.XAxes[0].Title = "";
            barChart1.XAxes[0].Interval = 1;
            barChart1.XAxes[0].LabelType = LabelType.Annotation;

            barChart1.Y2Axes[0].MinValue = 0;
            barChart1.Y2Axes[0].MaxValue = 50;
            // Over the fixed 0 to 50 range, an interval of 12.5 gives ticks at 0, 12.5, 25, 37.5
            // and 50.
            barChart1.Y2Axes[0].Interval = 12.5;
            barChart1.Y2Axes[0].LabelType = LabelType.AutoScale;
            barChart1.Y2Axes[0].Title = "Miles";
            barChart1.Y2Axes[0].TitleOffset = 10;

            // This is set only here, and the horizontal layout keeps it.
            barChart1.GridStrokeThickness = 1;

            barChart1.BarType = BarType.Vertical;
            
            BarSeries series = barChart1.Series[0] as BarSeries;
            series.YData = new DoubleCollection() { 25, 38, 45, 62, 51 };
            // Positions 1 to 5 at interval 1 line up with the five annotation labels, so the bar
            // at 1 gets "Shoes".
            series.XData = new DoubleCollection() { 1, 2, 3, 4, 5 };
            barChart1.XAxes[0].Labels = new string[] { "Shoes", "Food", "Clothes", "Furniture", "Appliances" };

            // Thickness runs left, top, right, bottom, so this leaves the top edge of the plot
            // area unstroked.
            barChart1.PlotAreaStrokeThickness = new Thickness( 2, 0, 2, 2 );
        }

        void applyHorizontalSettings()
        {
            // Unlike the vertical layout, this has no series guard and needs Series[0] to exist
            // already.
            resetY2AxisSettings();

            barChart1.XAxes[0].Title = "Kilometers";
            barChart1.XAxes[0].TitleOffset = 10;
            barChart1.XAxes[0].LabelType = LabelType.AutoScale;
            barChart1.XAxes[0].Interval = 20;
            barChart1.YAxes[0].Title = "";
            barChart1.YAxes[0].LabelType = LabelType.Annotation;
            barChart1.YAxes[0].Interval = 1;

            // second axes settings
            barChart1.X2Axes[0].MinValue = 0;
            barChart1.X2Axes[0].MaxValue = 50;
            barChart1.X2Axes[0].Interval = 12.5;
            barChart1.X2Axes[0].LabelType = LabelType.AutoScale;
            barChart1.X2Axes[0].Title = "Miles";
            barChart1.X2Axes[0].TitleOffset = 10;

            BarSeries series = barChart1.Series[0] as BarSeries;
            barChart1.BarType = BarType.Horizontal;
            // The same values and positions as the vertical layout, swapped between X and Y.
            series.XData = new DoubleCollection() { 25, 38, 45, 62, 51 };
            series.YData = new DoubleCollection() { 1, 2, 3, 4, 5 };
            barChart1.YAxes[0].Labels = new string[] { "Shoes", "Food", "Clothes", "Furniture", "Appliances" };
            // The right edge is left unstroked here.
            barChart1.PlotAreaStrokeThickness = new Thickness( 2, 2, 0, 2 );
        }

        void resetX2AxisSettings()
        {
            // NaN replaces the fixed 0 to 50 range and 12.5 interval set by the horizontal layout.
            barChart1.X2Axes[0].MinValue = double.NaN;
            barChart1.X2Axes[0].MaxValue = double.NaN;
            barChart1.X2Axes[0].Interval = double.NaN;
            barChart1.X2Axes[0].Title = "";

            // the axis will not be drawn when LabelType is None
            barChart1.X2Axes[0].LabelType = LabelType.None;
        }

        void resetY2AxisSettings()
        {
            barChart1.Y2Axes[0].MinValue = double.NaN;
            barChart1.Y2Axes[0].MaxValue = double.NaN;
            barChart1.Y2Axes[0].Interval = double.NaN;
            barChart1.Y2Axes[0].Title = "";

            // the axis will not be drawn when LabelType is None
            barChart1.Y2Axes[0].LabelType = LabelType.None;
        }        

		private void cbHorizontal_CheckChanged(object sender, RoutedEventArgs e)
		{
			// Both branches fully rewrite the shared axes, so toggling back and forth restores
			// each layout.
			if (cbHorizontal.IsChecked.Value)
				applyHorizontalSettings();
			else applyVertSettings();
		}
	}
}
