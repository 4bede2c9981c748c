/*
 * Builds a radar chart demo page. The constructor replaces the chart's series with three six-point
 * RadarSeries and derives every brush from fixed slots (7, 0 and 1) of the gradient collections in
 * Utilities. It then styles the axes, labels and section backgrounds and redraws the chart. The
 * remaining handlers respond to page controls: most walk radarChart.Series and change one property
 * on each series (radar shape, area fill, scatter markers or label content), while the sliders set
 * the chart's start angle and angle step. Every handler that touches radarChart returns early
 * while that field is still null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Effects;


namespace Demo 
{
    /// <summary>
    /// Interaction logic for RadarTypes.xaml
    /// </summary>
    public partial class RadarTypes : UserControl
    {
        /// <summary>
        /// Runs once the control is loaded, after the constructor has built all three series.
        /// </summary>
        void RadarTypes_Loaded(object sender, RoutedEventArgs e)
        {
            // In WPF, setting IsChecked to true raises the CheckBox's Checked event if it was
            // false, so the label setting gets applied to series that already exist.
            cbLabels.IsChecked = true; 
        }

        /// <summary>
        /// Gradient fills, indexed by colour slot; series 0, 1 and 2 use slots 7, 0 and 1
        /// respectively.
        /// </summary>
        private BrushCollection brushes = Utilities.GetGradientFills();
        /// <summary>
        /// Gradient outlines matching the fill slots, used for label borders and marker outlines.
        /// </summary>
        private BrushCollection strokes = Utilities.GetGradientStrokes();


        /// <summary>
        /// Reads the first two gradient stops of a LinearGradientBrush and builds a VisualBrush
        /// from them. If the input is not a LinearGradientBrush, the cast returns null and the stop
        /// lookup throws. The input also needs at least two stops.
        /// </summary>
        private VisualBrush TransformBrush(Brush transBrush, double opacity)
        {
            LinearGradientBrush brush = transBrush as LinearGradientBrush;
            Color start = brush.GradientStops[0].Color;
            Color end = brush.GradientStops[1].Color;
            // The stop colours are passed end-first, and the end colour is also supplied as the
            // solid brush argument.
            VisualBrush newBrush = Utilities.CreateVisualBrush(end, start, new SolidColorBrush(end), 0, Orientation.Horizontal, 0);
            newBrush.Opacity = opacity;
            return newBrush;
        }


        /// <summary>
        /// Changes the opacity on a clone, so the brush shared in the collection keeps its own
        /// opacity. The clone is also modifiable even when the source brush is frozen.
        /// </summary>
        private Brush TransparentBrush(Brush transBrush, double opacity)
        {
            Brush brush = transBrush.Clone();
            brush.Opacity = opacity;
            return brush;
        }
        private SolidColorBrush DarkBrush(Brush transBrush)
        {
            SolidColorBrush brush = (transBrush as SolidColorBrush).Clone();
            Color color = brush.Color;
            color.R -= 60;
            color.G -= 60;
            color.B -= 60;
            brush.Color = color;
            return brush;
        }
        /// <summary>
        /// A separate GetGradientFills result that supplies the area fills here and again in
        /// cbArea_Checked.
        /// </summary>
        private BrushCollection brushesTrans = Utilities.GetGradientFills();
        public RadarTypes()
        {
            InitializeComponent();
			
			// Marker size applied to all three series.
			double size = 12;
            // Clears any series declared in markup, so that the three added below sit at indices 0
            // to 2, which is the order cbArea_Checked depends on.
            radarChart.Series.Clear();
            DropShadowEffect shadow = new DropShadowEffect() { Opacity = 0.3, ShadowDepth = 3 };
            // Freezing makes the single effect instance read-only, so all three series can share
            // it.
            shadow.Freeze();
            // Each series gets its own new brush collections, so the Add calls below affect only
            // that series.
            RadarSeries series = new RadarSeries() { Effect = shadow, Fills = new BrushCollection(), Strokes = new BrushCollection(), RadarScatterFills = new BrushCollection(), RadarScatterStrokes = new BrushCollection() };
            series.Data = new DoubleCollection() { 50, 57, 85, 66, 80, 88 };
            Brush bg = TransformBrush(brushes[7], 1);
            // The initial area fill uses opacity 0.7. When the area option is re-enabled,
            // cbArea_Checked rebuilds it at 0.8.
            Brush transBg = TransformBrush(brushesTrans[7], 0.7);
            SolidColorBrush darkBrush = new SolidColorBrush((brushes[7] as GradientBrush).GradientStops[1].Color);
            series.Fills.Add(transBg);
            series.Strokes.Add(TransparentBrush(brushes[7], 1));
            // This overrides the opacity of 1 passed to TransparentBrush, leaving the outline at
            // 70%.
            series.Strokes[0].Opacity = 0.7;
            series.StrokeThickness = 4;
            series.LabelBackground = bg;
            series.LabelBorderBrush = strokes[7];
            series.LabelForeground = Brushes.White;
        
            {
                // The marker fill reuses the label background brush, so markers and value labels
                // share a colour.
                series.RadarScatterFills.Add(bg);
                series.RadarScatterStrokes.Add(strokes[7]);

                series.ScatterSize = size;
                radarChart.Series.Add(series);
            }

            RadarSeries series1 = new RadarSeries() { Effect = shadow,Fills = new BrushCollection(), Strokes = new BrushCollection(), RadarScatterFills = new BrushCollection(), RadarScatterStrokes = new BrushCollection() };
            series1.Data = new DoubleCollection() { 20, 30, 45, 90, 60, 58 };
            Brush bg1 = TransformBrush(brushes[0], 1);
            Brush transBg1 = TransformBrush(brushesTrans[0], 0.8);
            SolidColorBrush darkBrush1 = new SolidColorBrush((brushes[0] as GradientBrush).GradientStops[1].Color);
            series1.Fills.Add(transBg1);
            series1.Strokes.Add(TransparentBrush(brushes[0], 1));
            series1.Strokes[0].Opacity = 0.7;
            series1.StrokeThickness = 4;
            series1.LabelBackground = bg1;
            series1.LabelBorderBrush = strokes[0];
            series1.LabelForeground = Brushes.White;
            {
                series1.RadarScatterFills.Add(bg1);
                series1.RadarScatterStrokes.Add(strokes[0]);

                series1.ScatterSize = size;
                // Of the three series, only this one sets LabelBorderThickness explicitly.
                series1.LabelBorderThickness = new Thickness(1);
                radarChart.Series.Add(series1);
            }

            RadarSeries series2 = new RadarSeries() { Effect = shadow,Fills = new BrushCollection(), Strokes = new BrushCollection(), RadarScatterFills = new BrushCollection(), RadarScatterStrokes = new BrushCollection() };
            series2.Data = new DoubleCollection() { 80, 90, 65, 46, 23, 30 };
            Brush bg2 = TransformBrush(brushes[1], 1);
            Brush transBg2 = TransformBrush(brushesTrans[1], 0.8);
            SolidColorBrush darkBrush2 = new SolidColorBrush((brushes[1] as GradientBrush).GradientStops[1].Color);
            series2.Fills.Add(transBg2);
            series2.Strokes.Add(TransparentBrush(brushes[1], 1));
            series2.Strokes[0].Opacity = 0.7;
            series2.StrokeThickness = 4;
            series2.LabelBackground = bg2;
            series2.LabelBorderBrush = strokes[1];
            series2.LabelForeground = Brushes.White;
        
            {
                series2.RadarScatterFills.Add(bg2);
                series2.RadarScatterStrokes.Add(strokes[1]);

                series2.ScatterSize = size;
                radarChart.Series.Add(series2);
            }

            radarChart.TitleVisibility = Visibility.Collapsed;
            this.radarChart.InnerLabelAngle = 90;
            this.radarChart.OuterStrokeDashArray = null;
            this.radarChart.InnerStrokeDashArray = null;

            this.radarChart.OuterLabelBackground = null;
            this.radarChart.OuterLabelForeground = Brushes.White;
            this.radarChart.OuterLabelBorderThickness = new Thickness(0);
            this.radarChart.OuterLabelOffset = 30;
            this.radarChart.InnerLabelBorderThickness = new Thickness(1);
            this.radarChart.InnerLabelBorderBrush = Brushes.Black;
            this.radarChart.InnerLabelBackground = Brushes.White;
            this.radarChart.OuterAxisStroke = Brushes.White;

            this.radarChart.InnerAxisStroke = Brushes.White;
            this.radarChart.SectionBrushes = new List<Brush>() { Brushes.Transparent };
            this.radarChart.SectionStrokes = new List<Brush>() { Brushes.White };
            

            // back gradient
            VisualBrush backGradientBrush = Utilities.CreateVisualBrush(Colors.Gray, Colors.White, new SolidColorBrush(Colors.Gray), 0, Orientation.Horizontal, 0);
            backGradientBrush.Opacity = 0.2; 
            // Replaces the single transparent list assigned just above. Section 0 gets the faint
            // gray-to-white gradient at 0.2 opacity, and the next four sections are transparent.
            radarChart.SectionBrushes = new List<Brush>();
            radarChart.SectionBrushes.Add(backGradientBrush);
            radarChart.SectionBrushes.Add(Brushes.Transparent);
            radarChart.SectionBrushes.Add(Brushes.Transparent);
            radarChart.SectionBrushes.Add(Brushes.Transparent);
            radarChart.SectionBrushes.Add(Brushes.Transparent);

			// Redraws once, after every series and chart property has been set.
			radarChart.UpdateChart();
            // Subscribing at the end means RadarTypes_Loaded runs only after construction has
            // finished.
            this.Loaded += new RoutedEventHandler(RadarTypes_Loaded);
        }

        private void cbRadarType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Handlers can fire while InitializeComponent is still applying initial control
            // values, before the radarChart field has been assigned.
            if (radarChart == null)
                return;

            ComboBox cb = sender as ComboBox;
            foreach (ChartSeries item in radarChart.Series)
                if (item is RadarSeries)
                {
                    RadarSeries series = item as RadarSeries;

                    // Index 0 maps to Pentagonal, 1 to Circular and 2 to Rectangular. Any other
                    // index, such as -1 with nothing selected, leaves the style unchanged.
                    if (cb.SelectedIndex == 0)
                        series.RadarStyle = RadarStyle.Pentagonal;
                    if (cb.SelectedIndex == 1)
                        series.RadarStyle = RadarStyle.Circular;
                    if (cb.SelectedIndex == 2)
                        series.RadarStyle = RadarStyle.Rectangular;

                }
        }

        private void cbArea_Checked(object sender, RoutedEventArgs e)
        {
            if (radarChart == null)
                return;

            // The loop is index-based because the fill brush is chosen by the series position.
            for (int i = 0; i < radarChart.Series.Count; i++)
            {
                ChartSeries item = radarChart.Series[i];
                if (item is RadarSeries)
                {
                    RadarSeries series = item as RadarSeries;
                    // Clearing first makes the new fill replace the old one rather than being
                    // appended. A series at index 3 or above would be left with no fill.
                    series.Fills.Clear();
                    if (i == 0)
                        series.Fills.Add(TransformBrush(brushesTrans[7],0.8));
                    if (i == 1)
                        series.Fills.Add(TransformBrush(brushesTrans[0], 0.8));
                    if (i == 2)
                        series.Fills.Add(TransformBrush(brushesTrans[1], 0.8));
                }
            }

            radarChart.UpdateChart();
        }

        /// <summary>
        /// Hides the filled areas by replacing each radar series' fill with a single transparent
        /// brush. Outlines and markers stay as they are.
        /// </summary>
        private void cbArea_UnChecked(object sender, RoutedEventArgs e)
        {
            if (radarChart == null)
                return;
         
            for (int i = 0; i < radarChart.Series.Count; i++ )
            {
                ChartSeries item = radarChart.Series[i];
                if (item is RadarSeries)
                {
                    RadarSeries series = item as RadarSeries;
                    series.Fills.Clear();
                    series.Fills.Add(Brushes.Transparent);
                }
            }
            
            radarChart.UpdateChart();
        }


        /// <summary>
        /// Shows diamond markers on every series, sized by the ScatterSize set in the constructor.
        /// </summary>
        private void cbScatters_Checked(object sender, RoutedEventArgs e)
        {
            if (radarChart == null)
                return;
           

            foreach (ChartSeries item in radarChart.Series)
                (item as RadarSeries).ScatterType = ScatterType.Diamond;
            
        }

        /// <summary>
        /// Hides the markers by setting the scatter type back to None. Each series keeps its marker
        /// brushes, so re-checking restores the same look.
        /// </summary>
        private void cbScatters_UnChecked(object sender, RoutedEventArgs e)
        {
           if (radarChart == null)
                return;

            

            foreach (ChartSeries item in radarChart.Series)
                (item as RadarSeries).ScatterType = ScatterType.None;
            
        }

        /// <summary>
        /// Copies the slider value straight into the chart's StartAngle.
        /// </summary>
        private void sliderAngle_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (radarChart == null)
                return;
            radarChart.StartAngle = (sender as Slider).Value;
        }

        private void sliderStep_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (radarChart == null)
                return;
            // The cast truncates the slider value, so 45.7 becomes 45.
            radarChart.AngleStep = (int)(sender as Slider).Value;
        }

        /// <summary>
        /// Switches every radar series to value labels; this is the state RadarTypes_Loaded selects
        /// at startup.
        /// </summary>
        private void cbLabels_Checked(object sender, RoutedEventArgs e)
        {
            if (radarChart == null)
                return;

            for (int i = 0; i < radarChart.Series.Count;i++ )
            {
                ChartSeries item = radarChart.Series[i];
                if (item is RadarSeries)
                {                  
                    (item as RadarSeries).LabelType = LabelType.Value;
                }
            }
        }

        /// <summary>
        /// Switches every radar series back to category labels.
        /// </summary>
        private void cbLabels_UnChecked(object sender, RoutedEventArgs e)
        {
            if (radarChart == null)
                return;

            for (int i = 0; i < radarChart.Series.Count; i++)
            {
                ChartSeries item = radarChart.Series[i];
                if (item is RadarSeries)
                {  
                    (item as RadarSeries).LabelType = LabelType.Category;
                }
            }
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Passes the resized element to Window1's static size handler.
            Window1.OnBackPanelSizeChanged(sender);
        }

        /// <summary>
        /// Collapses the first item only while the list is open, so it cannot be picked from the
        /// drop-down. The code assumes Items[0] is a ComboBoxItem.
        /// </summary>
        private void ComboBox_DropDownOpened(object sender, EventArgs e)
        {
            ((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Restores the first item's visibility when the drop-down closes.
        /// </summary>
        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            ((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Visible;
        }
    }
}
