/*
 * Shows four sample charts (bar, line, pie, radar) and a property grid that edits one shared
 * Settings object, with every chart, axis and series bound to that object so an edit in the grid
 * restyles all four charts together. The constructor fills the charts with sample data once, then
 * runs the "New" path. Each theme load ("New" or "Open") follows a fixed order: clear styles and
 * local values, apply a ChartTheme to each chart, copy the resulting values from representative
 * elements into the settings, then bind everything to the settings again. "Save" builds a theme
 * from the current charts and writes it to XML. The other menu headers switch between a
 * single-chart view and a two-by-two view, or turn a chart effect on or off.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using System.Windows.Markup;

namespace WpfChartThemeEditor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Single instance shared by the property grid and every binding. GetChartPropertyes writes
        /// into its ChartSettings, AxisSettings, RadarChartSettings and SeriesSettings parts, and
        /// BindProperty uses those same parts as binding sources.
        /// </summary>
        private Settings settings = new Settings();

        public MainWindow()
        {
            // Must run first, because the chart fields and propertyGrid used below are only
            // assigned by the generated XAML loading.
            this.InitializeComponent();

            // We need to add axes to double-axes charts
            this.barChart.X2Axes.Add(new Axis());
            // BindChart and ReloadCharts index X2Axes[0] and Y2Axes[0] on both axes charts, so
            // each of these collections needs at least one axis before those methods run, or the
            // indexing fails.
            this.barChart.Y2Axes.Add(new Axis());

            this.lineChart.X2Axes.Add(new Axis());
            this.lineChart.Y2Axes.Add(new Axis());

            ((System.Collections.Specialized.INotifyCollectionChanged)this.barChart.Series).CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.OnChartSeriesCollectionChanged);
            ((System.Collections.Specialized.INotifyCollectionChanged)this.lineChart.Series).CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.OnChartSeriesCollectionChanged);
            ((System.Collections.Specialized.INotifyCollectionChanged)this.pieChart.Series).CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.OnChartSeriesCollectionChanged);
            ((System.Collections.Specialized.INotifyCollectionChanged)this.radarChart.Series).CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.OnChartSeriesCollectionChanged);

            // The grid edits the Settings object itself, so its changes reach the charts only
            // through the bindings that BindAllCharts creates.
            propertyGrid.SelectedObject = settings;
            propertyGrid.PropertyDisplayType = PropertyDisplayType.DeclaredOnly;
            propertyGrid.Header = "Chart Properties";
            // After a collection editor closes, all four charts are redrawn. This makes edits to
            // brush or stroke lists show up on every chart.
            propertyGrid.CollectionEditorClosed += this.OnPropertyGridCollectionEditorClosed;

            // Adds the sample series and axis setup. Each series added here raises
            // CollectionChanged, and the handler attached above binds that series to the settings
            // right away.
            this.InitializeChartSettings(true);
            // Runs the full theme cycle with the built-in default theme, so the window opens with
            // the two-by-two layout, the settings filled in from the charts, and all bindings in
            // place.
            this.MenuItemClick("New");
        }

        #region Helper Function

        /// <summary>
        /// This function is used to create a Radial Gradient Brush for the background of  
        /// charts. 
        /// </summary>
        /// <param name="rX"><b>double</b> value represents RadiusX property</param>
        /// <param name="rY"><b>double</b> value represents RadiusY property</param>
        /// <param name="origin"><b>Point</b> represents GradientOrigin property</param>
        /// <param name="center"><b>Point</b> represents Center property</param>
        /// <returns><b>RadialGradientBrush</b> representing the background of charts</returns>
        static private RadialGradientBrush GetRadialGradientBrush(double rX, double rY, Point origin, Point center, Color[] colors, double[] positions)
        {
            // Pairs colors[i] with positions[i] as one gradient stop. positions must have at least
            // as many entries as colors. For example, colors {A, B} with positions {0.0, 1.0}
            // gives a stop A at 0 and a stop B at 1.
            RadialGradientBrush rgb = new RadialGradientBrush();

            for (int i = 0; i < colors.Length; i++)
            {
                GradientStop gs = new GradientStop(colors[i], positions[i]);
                rgb.GradientStops.Add(gs);
            }

            // The origin, center and radii are set after the stops. All four values are taken as
            // given, with no range checks.
            rgb.GradientOrigin = origin;
            rgb.Center = center;
            rgb.RadiusX = rX;
            rgb.RadiusY = rY;

            return rgb;
        }

        #endregion

        /// <summary>
        /// With newInstance false nothing happens; only the true path fills the charts with series,
        /// data and axis formatting. Properties set here that are not bound later, such as label
        /// types, data and tick values, survive every later theme change.
        /// </summary>
        private void InitializeChartSettings(bool newInstance)
        {
            // initialize properties to "default" chart values
            LinearGradientBrush chartBackground = new LinearGradientBrush()
            {
                GradientStops = new GradientStopCollection(){
                        new GradientStop(Color.FromArgb(255, 205, 220, 240), 0.0),
                        new GradientStop(Color.FromArgb(255, 231, 242, 255), 1.0)}
            };

            // One DropShadowEffect object is assigned to all four series below, so all four series
            // share it.
            DropShadowEffect dsEffect = new DropShadowEffect(){ Opacity = 0.5, ShadowDepth = 3.0};

            // The sample data must be added only once. Running this block again would add a second
            // series to each chart.
            if (newInstance)
            {
                // BarChart
                barChart.BeginInit();

                // Each BeginInit here is matched by an EndInit at the end of this block, so the
                // charts can defer their updates until all four are fully set up.
                lineChart.BeginInit();

                pieChart.BeginInit();

                radarChart.BeginInit();

                BarSeries barSeries1 = new BarSeries();
                // The series is added before its properties are set. The Add raises
                // CollectionChanged, which binds its style properties to the settings; the label
                // type and effect set next are not bound, so they keep these values.
                barChart.Series.Add(barSeries1);

                barSeries1.InnerLabelType = LabelType.Value;
                barSeries1.Effect = dsEffect;
                barSeries1.TopLabelType = LabelType.Percentage;

                // Eight X positions 1 to 8, paired by index with the eight Y values on the next
                // line.
                barSeries1.XData = new DoubleCollection() {1, 2, 3, 4, 5, 6, 7, 8};
                barSeries1.YData = new DoubleCollection() { 28, 42, 17, 82, 33, 76, 39, 54 };

                barChart.YAxes[0].LabelFontSize = 12;
                barChart.YAxes[0].TitleFontSize = 12;
                barChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
                barChart.YAxes[0].LabelFormat = "0.##";
                barChart.YAxes[0].LabelOffset = 10;
                barChart.YAxes[0].TitleOffset = 10;
                // The same tick, offset and font values are repeated for the X axis below and for
                // both axes of the line chart.
                barChart.YAxes[0].Tick = 3;

                barChart.XAxes[0].LabelFontSize = 12;
                barChart.XAxes[0].TitleFontSize = 12;
                barChart.XAxes[0].LabelType = LabelType.Data;
                barChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;
                barChart.XAxes[0].LabelFormat = "0.##";
                barChart.XAxes[0].LabelOffset = 10;
                barChart.XAxes[0].TitleOffset = 10;
                barChart.XAxes[0].Tick = 3;

                // Eight axis labels, one for each of the eight data points above.
                barChart.XAxes[0].Labels = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug" };

                barChart.TitleFontSize = 14;
                barChart.TitleMargin = new Thickness(0, 15, 0, 0);

                // LineChart
                lineChart.LineType = MindFusion.Charting.Wpf.LineType.Lines;

                // Unlike the bar series, this series is fully configured before it is added at the
                // Add call further down, so it gets its bindings only after its data is in place.
                LineSeries lineSeries1 = new LineSeries();
                lineSeries1.Effect = dsEffect;
                lineSeries1.ScatterType = ScatterType.Triangle;
                lineSeries1.ScatterSize = 13;

                // The points sit at half steps, 0.5 to 7.5. The X axis MaxValue of 8.0 set below
                // keeps the last point, at 7.5, inside the axis range.
                lineSeries1.XData = new DoubleCollection() { 0.5, 1.5, 2.5, 3.5, 4.5, 5.5, 6.5, 7.5 };
                lineSeries1.YData = new DoubleCollection() { 28, 42, 17, 82, 33, 76, 39, 54 };

                // ToArray makes a separate array copy of the Y values. Later changes to YData do
                // not change these labels; for example, the first point keeps the label value 28.
                lineSeries1.Labels = lineSeries1.YData.ToArray();

                lineChart.Series.Add(lineSeries1);

                lineChart.YAxes[0].LabelFontSize = 12;
                lineChart.YAxes[0].TitleFontSize = 12;
                lineChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
                lineChart.YAxes[0].LabelFormat = "0.##";
                lineChart.YAxes[0].LabelOffset = 10;
                lineChart.YAxes[0].TitleOffset = 10;
                lineChart.YAxes[0].Tick = 3;

                lineChart.XAxes[0].LabelFontSize = 12;
                lineChart.XAxes[0].TitleFontSize = 12;
                lineChart.XAxes[0].LabelType = LabelType.Data;
                lineChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;
                lineChart.XAxes[0].LabelFormat = "0.##";
                lineChart.XAxes[0].MaxValue = 8.0;
                lineChart.XAxes[0].LabelOffset = 10;
                lineChart.XAxes[0].TitleOffset = 10;
                lineChart.XAxes[0].Tick = 3;
                lineChart.XAxes[0].Labels = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug" };

                lineChart.TitleFontSize = 14;
                lineChart.TitleMargin = new Thickness(0, 15, 0, 0);

                // PieChart
                PieSeries pieSeries1 = new PieSeries();
                
                // Eight slice values. DetachedSlicesList below is matched to them by index.
                pieSeries1.Data = new DoubleCollection() { 28, 42, 27, 82, 33, 76, 39, 54 };

                pieSeries1.Effect = dsEffect;
                pieSeries1.InnerLabelLocation = 0.4;
                pieSeries1.InnerLabelType = LabelType.Percentage;
                pieSeries1.OuterLabelType = LabelType.Title;
                pieSeries1.LabelFontSize = 12;
                // Only the eighth entry is nonzero, so only the slice with value 54 is drawn
                // pulled out, by 50.
                pieSeries1.DetachedSlicesList = new DoubleCollection() { 0, 0, 0, 0, 0, 0, 0, 50 };

                pieChart.Series.Add(pieSeries1);

                pieChart.PlotAreaMargin = new Thickness(20, 10, 20, 10);
                pieChart.TitleMargin = new Thickness(0, 15, 0, 0);

                // RadarChart
                RadarSeries radarSeries1 = new RadarSeries();
                radarSeries1.LabelFontSize = 12;
                // Ten values, so the radar series has ten points, unlike the eight-point series on
                // the other charts.
                radarSeries1.Data = new DoubleCollection() { 65, 42, 67, 70, 53, 66, 39, 54, 60, 50 };

                radarSeries1.Effect = dsEffect;
                radarSeries1.ScatterSize = 15;

                // Adding the series triggers the CollectionChanged handler, which binds the radar
                // scatter properties along with the common series ones.
                radarChart.Series.Add(radarSeries1);

                radarChart.FontSize = 12;
                radarChart.InnerLabelAngle = 90;
                radarChart.TitleMargin = new Thickness(0, 15, 0, 0);

                // Ends the batch begun above, after all four charts have their series and axis
                // setup.
                barChart.EndInit();
                lineChart.EndInit();
                pieChart.EndInit();
                radarChart.EndInit();
            }
        }

        /// <summary>
        /// Reads the effective values of the current theme into the settings. Chart-level values
        /// come from barChart, axis values from its X axis, series values from its first series,
        /// scatter values from the line chart's first series, and radar values from radarChart. The
        /// bar chart stands for all four charts, so values the theme gave only to other charts are
        /// not carried over. StrokeDashCap, the line caps, StrokeLineJoin and StrokeMiterLimit are
        /// bound in BindSeries but not read here, so those settings keep their earlier values.
        /// </summary>
        private void GetChartPropertyes()
        {
            //chart properties
            settings.ChartSettings.Background = barChart.Background;
            settings.ChartSettings.BorderBrush = barChart.BorderBrush;
            settings.ChartSettings.BorderThickness = barChart.BorderThickness;

            settings.ChartSettings.Foreground = barChart.Foreground;
            settings.ChartSettings.FontFamily = barChart.FontFamily;
            settings.ChartSettings.FontSize = barChart.FontSize;
            settings.ChartSettings.FontStyle = barChart.FontStyle;
            settings.ChartSettings.FontWeight = barChart.FontWeight;
            settings.ChartSettings.LabelFontFamily = barChart.LabelFontFamily;
            settings.ChartSettings.LabelFontSize = barChart.LabelFontSize;
            settings.ChartSettings.LabelFontStyle = barChart.LabelFontStyle;
            settings.ChartSettings.LabelFontWeight = barChart.LabelFontWeight;
            settings.ChartSettings.TitleFontFamily = barChart.TitleFontFamily;
            settings.ChartSettings.TitleFontSize = barChart.TitleFontSize;
            settings.ChartSettings.TitleFontStyle = barChart.TitleFontStyle;
            settings.ChartSettings.TitleFontWeight = barChart.TitleFontWeight;

            // Grid and plot-area values are read from the bar chart only. BindChart binds them
            // back only to charts that are AxesChart.
            settings.ChartSettings.GridStrokes = barChart.GridStrokes;
            settings.ChartSettings.GridFills = barChart.GridFills;
            settings.ChartSettings.GridStrokeThickness = barChart.GridStrokeThickness;
            settings.ChartSettings.PlotAreaFill = barChart.PlotAreaFill;
            settings.ChartSettings.PlotAreaStroke = barChart.PlotAreaStroke;
            settings.ChartSettings.PlotAreaStrokeThickness = barChart.PlotAreaStrokeThickness;

            // The radar-only settings come from the radar chart, the only chart that BindChart
            // binds them to.
            settings.RadarChartSettings.OuterAxisStroke = radarChart.OuterAxisStroke;
            settings.RadarChartSettings.OuterStrokeThickness = radarChart.OuterStrokeThickness;
            settings.RadarChartSettings.OuterStrokeDashArray = radarChart.OuterStrokeDashArray;
            settings.RadarChartSettings.OuterLabelForeground = radarChart.OuterLabelForeground;
            settings.RadarChartSettings.OuterLabelBackground = radarChart.OuterLabelBackground;
            settings.RadarChartSettings.OuterLabelBorderBrush = radarChart.OuterLabelBorderBrush;
            settings.RadarChartSettings.OuterLabelBorderThickness = radarChart.OuterLabelBorderThickness;
            settings.RadarChartSettings.InnerAxisStroke = radarChart.InnerAxisStroke;
            settings.RadarChartSettings.InnerStrokeThickness = radarChart.InnerStrokeThickness;
            settings.RadarChartSettings.InnerStrokeDashArray = radarChart.InnerStrokeDashArray;
            settings.RadarChartSettings.InnerLabelForeground = radarChart.InnerLabelForeground;
            settings.RadarChartSettings.InnerLabelBackground = radarChart.InnerLabelBackground;
            settings.RadarChartSettings.InnerLabelBorderBrush = radarChart.InnerLabelBorderBrush;
            settings.RadarChartSettings.InnerLabelBorderThickness = radarChart.InnerLabelBorderThickness;
            settings.RadarChartSettings.SectionBrushes = radarChart.SectionBrushes;
            settings.RadarChartSettings.SectionStrokes = radarChart.SectionStrokes;

            // One axis supplies the values for all axes, because BindChart binds the same
            // AxisSettings to the X, Y, X2 and Y2 axes of every axes chart.
            settings.AxisSettings.TitleFontFamily = barChart.XAxes[0].TitleFontFamily;
            settings.AxisSettings.TitleFontSize = barChart.XAxes[0].TitleFontSize;
            settings.AxisSettings.TitleFontStyle = barChart.XAxes[0].TitleFontStyle;
            settings.AxisSettings.TitleFontWeight = barChart.XAxes[0].TitleFontWeight;
            settings.AxisSettings.LabelFontFamily = barChart.XAxes[0].LabelFontFamily;
            settings.AxisSettings.LabelFontSize = barChart.XAxes[0].LabelFontSize;
            settings.AxisSettings.LabelFontStyle = barChart.XAxes[0].LabelFontStyle;
            settings.AxisSettings.LabelFontWeight = barChart.XAxes[0].LabelFontWeight;
            settings.AxisSettings.TitleStroke = barChart.XAxes[0].TitleStroke;
            settings.AxisSettings.LabelStroke = barChart.XAxes[0].LabelStroke;
            settings.AxisSettings.Stroke = barChart.XAxes[0].Stroke;
            settings.AxisSettings.StrokeThickness = barChart.XAxes[0].StrokeThickness;

            // The "as" cast gives null if the first series is not a BarSeries, and the reads below
            // would then throw. This relies on InitializeChartSettings having added the BarSeries
            // first.
            BarSeries barSeries = (barChart.Series[0] as BarSeries);

            settings.SeriesSettings.Fills = barSeries.FillsSource;
            settings.SeriesSettings.Strokes = barSeries.StrokesSource;
            settings.SeriesSettings.StrokeThickness = barSeries.StrokeThickness;
            settings.SeriesSettings.StrokeDashArray = barSeries.StrokeDashArray;
            settings.SeriesSettings.StrokeDashOffset = barSeries.StrokeDashOffset;
            // The scatter settings come from the line series. BindSeries also binds them to the
            // radar series' scatter properties, so one set of values drives both kinds of series.
            settings.SeriesSettings.ScatterFills = (lineChart.Series[0] as LineSeries).ScatterFillsSource;
            settings.SeriesSettings.ScatterStrokes = (lineChart.Series[0] as LineSeries).ScatterStrokesSource;
            settings.SeriesSettings.ScatterStrokeThickness = (lineChart.Series[0] as LineSeries).ScatterStrokeThickness;
            settings.SeriesSettings.LabelFontFamily = barSeries.LabelFontFamily;
            settings.SeriesSettings.LabelFontSize = barSeries.LabelFontSize;
            settings.SeriesSettings.LabelFontStyle = barSeries.LabelFontStyle;
            settings.SeriesSettings.LabelFontWeight = barSeries.LabelFontWeight;
            settings.SeriesSettings.LabelForeground = barSeries.LabelForeground;
            settings.SeriesSettings.LabelBackground = barSeries.LabelBackground;
            settings.SeriesSettings.LabelBorderBrush = barSeries.LabelBorderBrush;
            settings.SeriesSettings.LabelBorderThickness = barSeries.LabelBorderThickness;
        }

        /// <summary>
        /// This function will bind all charts with settings
        /// </summary>
        private void BindAllCharts()
        {
            // Chart and axis bindings are set first, then the bindings of every series already
            // present. Series added later are bound by OnChartSeriesCollectionChanged instead.
            this.BindChart(barChart);
            this.BindChart(lineChart);
            this.BindChart(pieChart);
            this.BindChart(radarChart);
            this.BindSeries(barChart.Series);
            this.BindSeries(lineChart.Series);
            this.BindSeries(pieChart.Series);
            this.BindSeries(radarChart.Series);
        }

        /// <summary>
        /// Called when the PropertyGrid closes collection editors.
        /// </summary>
        private void OnPropertyGridCollectionEditorClosed(Object sender, EventArgs e)
        {
            // Forces all four charts to redraw, so changes made inside the grid's collection
            // editors become visible on every chart.
            this.barChart.UpdateChart();
            this.lineChart.UpdateChart();
            this.pieChart.UpdateChart();
            this.radarChart.UpdateChart();
        }

        /// <summary>
        /// Called when series are added/removed to/from chart's Series collection.
        /// </summary>
        private void OnChartSeriesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Rebinds every series in the collection that changed, not only the added ones. After
            // a removal, the remaining series are simply bound again, which replaces their
            // existing bindings.
            this.BindSeries(sender as ChartSeriesCollection);
        }

        /// <summary>
        /// This function will bind the specified chart`s default style with settings
        /// </summary>
        /// <param name="chart">target chart that needs to be binded</param>
        private void BindChart(Chart chart)
        {
            //chart properties to bind
            BindProperty(chart, Chart.BackgroundProperty, settings.ChartSettings, "Background");
            // Each BindProperty call replaces any existing binding or local value on that
            // property. Calling BindChart again on the same chart is therefore allowed and leaves
            // one binding per property.
            BindProperty(chart, Chart.ForegroundProperty, settings.ChartSettings, "Foreground");
            BindProperty(chart, Chart.BorderBrushProperty, settings.ChartSettings, "BorderBrush");
            BindProperty(chart, Chart.BorderThicknessProperty, settings.ChartSettings, "BorderThickness");
            BindProperty(chart, Chart.FontFamilyProperty, settings.ChartSettings, "FontFamily");
            BindProperty(chart, Chart.FontSizeProperty, settings.ChartSettings, "FontSize");
            BindProperty(chart, Chart.FontStyleProperty, settings.ChartSettings, "FontStyle");
            BindProperty(chart, Chart.FontWeightProperty, settings.ChartSettings, "FontWeight");
            BindProperty(chart, Chart.LabelFontFamilyProperty, settings.ChartSettings, "LabelFontFamily");
            BindProperty(chart, Chart.LabelFontSizeProperty, settings.ChartSettings, "LabelFontSize");
            BindProperty(chart, Chart.LabelFontStyleProperty, settings.ChartSettings, "LabelFontStyle");
            BindProperty(chart, Chart.LabelFontWeightProperty, settings.ChartSettings, "LabelFontWeight");
            BindProperty(chart, Chart.TitleFontFamilyProperty, settings.ChartSettings, "TitleFontFamily");
            BindProperty(chart, Chart.TitleFontSizeProperty, settings.ChartSettings, "TitleFontSize");
            BindProperty(chart, Chart.TitleFontStyleProperty, settings.ChartSettings, "TitleFontStyle");
            BindProperty(chart, Chart.TitleFontWeightProperty, settings.ChartSettings, "TitleFontWeight");

            // Only axes charts get grid, plot-area and axis bindings. The X2 and Y2 indexing
            // depends on the axes added in the constructor.
            if (chart is AxesChart)
            {
                BindProperty(chart, AxesChart.GridFillsProperty, settings.ChartSettings, "GridFills");
                BindProperty(chart, AxesChart.GridStrokesProperty, settings.ChartSettings, "GridStrokes");
                BindProperty(chart, AxesChart.GridStrokeThicknessProperty, settings.ChartSettings, "GridStrokeThickness");
                BindProperty(chart, AxesChart.PlotAreaFillProperty, settings.ChartSettings, "PlotAreaFill");
                BindProperty(chart, AxesChart.PlotAreaStrokeProperty, settings.ChartSettings, "PlotAreaStroke");
                BindProperty(chart, AxesChart.PlotAreaStrokeThicknessProperty, settings.ChartSettings, "PlotAreaStrokeThickness");

                AxesChart axesChart = chart as AxesChart;
                this.BindAxisSettings(axesChart.XAxes[0]);
                this.BindAxisSettings(axesChart.YAxes[0]);
                this.BindAxisSettings(axesChart.X2Axes[0]);
                this.BindAxisSettings(axesChart.Y2Axes[0]);
            }

            // The radar-specific properties exist only on RadarChart, so this block runs only for
            // that chart.
            if (chart is RadarChart)
            { 
                //radar axis only properties to bind
                BindProperty(chart, RadarChart.OuterAxisStrokeProperty, settings.RadarChartSettings, "OuterAxisStroke");
                BindProperty(chart, RadarChart.OuterStrokeThicknessProperty, settings.RadarChartSettings, "OuterStrokeThickness");
                BindProperty(chart, RadarChart.OuterStrokeDashArrayProperty, settings.RadarChartSettings, "OuterStrokeDashArray");

                BindProperty(chart, RadarChart.OuterLabelForegroundProperty, settings.RadarChartSettings, "OuterLabelForeground");
                BindProperty(chart, RadarChart.OuterLabelBackgroundProperty, settings.RadarChartSettings, "OuterLabelBackground");
                BindProperty(chart, RadarChart.OuterLabelBorderBrushProperty, settings.RadarChartSettings, "OuterLabelBorderBrush");
                BindProperty(chart, RadarChart.OuterLabelBorderThicknessProperty, settings.RadarChartSettings, "OuterLabelBorderThickness");

                BindProperty(chart, RadarChart.InnerAxisStrokeProperty, settings.RadarChartSettings, "InnerAxisStroke");
                BindProperty(chart, RadarChart.InnerStrokeThicknessProperty, settings.RadarChartSettings, "InnerStrokeThickness");
                BindProperty(chart, RadarChart.InnerStrokeDashArrayProperty, settings.RadarChartSettings, "InnerStrokeDashArray");

                BindProperty(chart, RadarChart.InnerLabelForegroundProperty, settings.RadarChartSettings, "InnerLabelForeground");
                BindProperty(chart, RadarChart.InnerLabelBackgroundProperty, settings.RadarChartSettings, "InnerLabelBackground");
                BindProperty(chart, RadarChart.InnerLabelBorderBrushProperty, settings.RadarChartSettings, "InnerLabelBorderBrush");
                BindProperty(chart, RadarChart.InnerLabelBorderThicknessProperty, settings.RadarChartSettings, "InnerLabelBorderThickness");

                BindProperty(chart, RadarChart.SectionBrushesProperty, settings.RadarChartSettings, "SectionBrushes");
                BindProperty(chart, RadarChart.SectionStrokesProperty, settings.RadarChartSettings, "SectionStrokes");
            }
        }

        /// <summary>
        /// This function will bind the target axis`s default style with settings
        /// </summary>
        /// <param name="target">target axis that needs to be binded</param>
        private void BindAxisSettings(DependencyObject target)
        {
            // Every axis passed in is bound to the same AxisSettings object. One grid edit, for
            // example to LabelFontSize, changes all four axes of both the bar and the line chart
            // at once.
            BindProperty(target, Axis.LabelFontFamilyProperty, settings.AxisSettings, "LabelFontFamily");
            BindProperty(target, Axis.LabelFontSizeProperty, settings.AxisSettings, "LabelFontSize");
            BindProperty(target, Axis.LabelFontStyleProperty, settings.AxisSettings, "LabelFontStyle");
            BindProperty(target, Axis.LabelFontWeightProperty, settings.AxisSettings, "LabelFontWeight");
            BindProperty(target, Axis.TitleFontFamilyProperty, settings.AxisSettings, "TitleFontFamily");
            BindProperty(target, Axis.TitleFontSizeProperty, settings.AxisSettings, "TitleFontSize");
            BindProperty(target, Axis.TitleFontStyleProperty, settings.AxisSettings, "TitleFontStyle");
            BindProperty(target, Axis.TitleFontWeightProperty, settings.AxisSettings, "TitleFontWeight");
            BindProperty(target, Axis.LabelStrokeProperty, settings.AxisSettings, "LabelStroke");
            BindProperty(target, Axis.TitleStrokeProperty, settings.AxisSettings, "TitleStroke");
            BindProperty(target, Axis.StrokeProperty, settings.AxisSettings, "Stroke");
            BindProperty(target, Axis.StrokeThicknessProperty, settings.AxisSettings, "StrokeThickness");
        }

        /// <summary>
        /// This function will bind a specified chart`s series style with settings
        /// </summary>
        /// <param name="collection">series of a chart that need to be binded</param>
        private void BindSeries(ChartSeriesCollection collection)
        {
            // Every series in the collection gets the same common bindings, whatever its chart
            // type.
            foreach (ChartSeries series in collection)
            {
                //series properties to bind
                BindProperty(series, ChartSeries.FillsSourceProperty, settings.SeriesSettings, "Fills");
                BindProperty(series, ChartSeries.StrokesSourceProperty, settings.SeriesSettings, "Strokes");
                BindProperty(series, ChartSeries.StrokeThicknessProperty, settings.SeriesSettings, "StrokeThickness");
                BindProperty(series, ChartSeries.StrokeDashArrayProperty, settings.SeriesSettings, "StrokeDashArray");
                BindProperty(series, ChartSeries.StrokeDashCapProperty, settings.SeriesSettings, "StrokeDashCap");
                BindProperty(series, ChartSeries.StrokeDashOffsetProperty, settings.SeriesSettings, "StrokeDashOffset");
                BindProperty(series, ChartSeries.StrokeEndLineCapProperty, settings.SeriesSettings, "StrokeEndLineCap");
                BindProperty(series, ChartSeries.StrokeLineJoinProperty, settings.SeriesSettings, "StrokeLineJoin");
                BindProperty(series, ChartSeries.StrokeMiterLimitProperty, settings.SeriesSettings, "StrokeMiterLimit");
                BindProperty(series, ChartSeries.StrokeStartLineCapProperty, settings.SeriesSettings, "StrokeStartLineCap");
                BindProperty(series, ChartSeries.LabelFontFamilyProperty, settings.SeriesSettings, "LabelFontFamily");
                BindProperty(series, ChartSeries.LabelFontSizeProperty, settings.SeriesSettings, "LabelFontSize");
                BindProperty(series, ChartSeries.LabelFontStyleProperty, settings.SeriesSettings, "LabelFontStyle");
                BindProperty(series, ChartSeries.LabelFontWeightProperty, settings.SeriesSettings, "LabelFontWeight");
                BindProperty(series, ChartSeries.LabelForegroundProperty, settings.SeriesSettings, "LabelForeground");
                BindProperty(series, ChartSeries.LabelBackgroundProperty, settings.SeriesSettings, "LabelBackground");
                BindProperty(series, ChartSeries.LabelBorderBrushProperty, settings.SeriesSettings, "LabelBorderBrush");
                BindProperty(series, ChartSeries.LabelBorderThicknessProperty, settings.SeriesSettings, "LabelBorderThickness");

                if (series is LineSeries)
                {
                    // The line series scatter properties use the same settings names that the
                    // radar block below uses.
                    BindProperty(series, LineSeries.ScatterFillsSourceProperty, settings.SeriesSettings, "ScatterFills");
                    BindProperty(series, LineSeries.ScatterStrokesSourceProperty, settings.SeriesSettings, "ScatterStrokes");
                    BindProperty(series, LineSeries.ScatterStrokeThicknessProperty, settings.SeriesSettings, "ScatterStrokeThickness");
                }

                if (series is RadarSeries)
                {
                    // The radar scatter properties are separate dependency properties, but they
                    // bind to the same ScatterFills, ScatterStrokes and ScatterStrokeThickness
                    // settings as the line series.
                    BindProperty(series, RadarSeries.RadarScatterFillsSourceProperty, settings.SeriesSettings, "ScatterFills");
                    BindProperty(series, RadarSeries.RadarScatterStrokesSourceProperty, settings.SeriesSettings, "ScatterStrokes");
                    BindProperty(series, RadarSeries.RadarScatterStrokeThicknessProperty, settings.SeriesSettings, "ScatterStrokeThickness");
                }
            }
        }

        /// <summary>
        /// This function will bind an element property with target property
        /// </summary>
        /// <param name="element">target element that needs to be binded</param>
        /// <param name="seriesProperty">element`s dependency property that will be binded</param>
        /// <param name="source">source to be binded with element, it can be any class object</param>
        /// <param name="settingsProperty">a source property to be binded with element</param>
        private void BindProperty(FrameworkElement element, DependencyProperty seriesProperty, object source, string settingsProperty)
        {
            // The path is a plain property name on source. A misspelled name causes no compile
            // error; WPF only fails the binding at runtime, and the property keeps its default
            // value.
            Binding binding = new Binding(settingsProperty);
            binding.Source = source;
            // C# picks this overload whenever the first argument's static type is FrameworkElement
            // or derives from it. BindAxisSettings passes a DependencyObject, so its calls go to
            // the other overload.
            element.SetBinding(seriesProperty, binding);
        }

        /// <summary>
        /// This function will bind an dependency object property with target property
        /// </summary>
        /// <param name="target">target object that needs to be binded</param>
        /// <param name="seriesProperty">target`s dependency property that will be binded</param>
        /// <param name="source">source to be binded with target, it can be any class object</param>
        /// <param name="settingsProperty">a source property to be binded with target</param>
        private void BindProperty(DependencyObject target, DependencyProperty seriesProperty, object source, string settingsProperty)
        {
            Binding binding = new Binding(settingsProperty);
            binding.Source = source;
            // BindingOperations.SetBinding works on any DependencyObject, so this overload also
            // covers targets that are not FrameworkElements, such as the axes passed in from
            // BindAxisSettings.
            System.Windows.Data.BindingOperations.SetBinding(target, seriesProperty, binding);
        }

        /// <summary>
        /// This function will change chart view based on different menu item clicking
        /// </summary>
        private void OnMenuItemClick(object sender, RoutedEventArgs e)
        {
            // The menu item's header text is used as the command name, so it must match one of the
            // strings compared in MenuItemClick exactly, including case. A header with different
            // text does nothing.
            this.MenuItemClick((sender as MenuItem).Header.ToString());
        }

        private void MenuItemClick(string header)
        {
#region View
            // Independent comparisons: since the header strings differ, at most one branch runs,
            // and an unknown header does nothing. The view numbers 0 to 4 passed to
            // ArrangeChartPosition are bar, pie, line, radar and all.
            if (header == "BarChart")
            {
                this.ArrangeChartPosition(0);
            }
            if (header == "PieChart")
            {
                this.ArrangeChartPosition(1);
            }
            if (header == "LineChart")
            {
                this.ArrangeChartPosition(2);
            }
            if (header == "RadarChart")
            {
                this.ArrangeChartPosition(3);
            }
            if (header == "All")
            {
                this.ArrangeChartPosition(4);
            }
#endregion
#region file
            if (header == "New")
            {
                // Background brush used by the default theme built below.
                LinearGradientBrush chartBackground = new LinearGradientBrush()
                {
                    GradientStops = new GradientStopCollection(){
                        new GradientStop(Color.FromArgb(255, 205, 220, 240), 0.0),
                        new GradientStop(Color.FromArgb(255, 231, 242, 255), 1.0)}
                };

                // The charts are batched from here until the EndInit calls at the end of this
                // branch, so the clearing, the theme and the rebinding are applied together.
                barChart.BeginInit();
                lineChart.BeginInit();
                pieChart.BeginInit();
                radarChart.BeginInit();

                // The default theme's style sets only three properties: the gradient background, a
                // border only along the top edge (Thickness 0,1,0,0), and a solid border brush.
                ChartTheme theme = new ChartTheme()
                {
                    ThemeStyle =
                    {
                        Setters = 
                {	new Setter(Control.BackgroundProperty, chartBackground),
                    new Setter(Control.BorderThicknessProperty, new Thickness(0, 1, 0, 0)),
                    new Setter(Control.BorderBrushProperty, new SolidColorBrush(Color.FromArgb(255, 255, 255, 255)))}
                    }
                };

                // ReloadCharts must run before Apply and before GetChartPropertyes. Bindings from
                // the previous cycle are local values, and in WPF local values take precedence
                // over style setters, so without clearing them the theme would stay hidden and the
                // old settings would be read back.
                this.ReloadCharts();
                theme.Apply(this.barChart);
                theme.Apply(this.lineChart);
                theme.Apply(this.pieChart);
                theme.Apply(this.radarChart);
                // A theme load always returns to the two-by-two layout, whatever single view was
                // shown before.
                this.ArrangeChartPosition(4);
                // The settings must be filled in before BindAllCharts. The bindings then push
                // these same values back as local values, so the charts look the same but now
                // follow the settings.
                this.GetChartPropertyes();
                this.BindAllCharts();

                // Ends the batch started at the top of this branch.
                barChart.EndInit();
                lineChart.EndInit();
                pieChart.EndInit();
                radarChart.EndInit();
            }
            if (header == "Open")
            {
                OpenFileDialog inputFile = new OpenFileDialog();
                // The dialog filter offers theme XML files and all files.
                inputFile.Filter = "Theme Files (*.xml)|*.xml|All Files|*.*||";

                // ShowDialog returns a nullable bool. Comparing with true treats both false and
                // null as a cancel, which leaves the charts unchanged.
                if (inputFile.ShowDialog() == true)
                {
                    barChart.BeginInit();
                    lineChart.BeginInit();
                    pieChart.BeginInit();
                    radarChart.BeginInit();

                    ChartTheme theme = new ChartTheme();
                    // Loads the theme from the chosen file. The steps that follow are the same as
                    // in the "New" branch.
                    theme.LoadFromXml(inputFile.FileName);

                    // The same order as in "New": clear, apply the theme to each chart, show all
                    // charts, read the values into the settings, bind.
                    this.ReloadCharts();
                    theme.Apply(this.barChart);
                    theme.Apply(this.lineChart);
                    theme.Apply(this.pieChart);
                    theme.Apply(this.radarChart);
                    this.ArrangeChartPosition(4);
                    this.GetChartPropertyes();
                    this.BindAllCharts();

                    barChart.EndInit();
                    lineChart.EndInit();
                    pieChart.EndInit();
                    radarChart.EndInit();
                }
            }
            // Saving does not change the charts or the settings; it only reads their current state
            // through the theme.
            if (header == "Save")
            {
                SaveFileDialog outputFile = new SaveFileDialog();
                outputFile.Filter = "Theme Files (*.xml)|*.xml|All Files|*.*||";

                if (outputFile.ShowDialog() == true)
                {
                    ChartTheme theme = new ChartTheme();

                    // Calls BasedOn once for each of the four charts on the same theme object,
                    // before the theme is written to the chosen file.
                    theme.BasedOn(barChart);
                    theme.BasedOn(lineChart);
                    theme.BasedOn(pieChart);
                    theme.BasedOn(radarChart);
                    theme.SaveToXml(outputFile.FileName);
                }
            }

            if (header == "Exit")
            {
                // Closes the window.
                this.Close();
            }
#endregion

#region effect
            if (header == "Glass")
            {
                // The effect is set directly on each chart. It is not part of the settings and is
                // not cleared by ReloadCharts, so it stays in place across theme loads.
                barChart.ChartEffect = ChartEffect.Glass;
                lineChart.ChartEffect = ChartEffect.Glass;
                pieChart.ChartEffect = ChartEffect.Glass;
                radarChart.ChartEffect = ChartEffect.Glass;
            }
            if (header == "None")
            {
                // Turns the effect off on all four charts, undoing "Glass".
                barChart.ChartEffect = ChartEffect.None;
                lineChart.ChartEffect = ChartEffect.None;
                pieChart.ChartEffect = ChartEffect.None;
                radarChart.ChartEffect = ChartEffect.None;
            }
#endregion
        }

        /// <summary>
        /// This function will reset all the charts of this sample
        /// </summary>
        private void ReloadCharts()
        {
            // The positions map to the charts in the same order as the view numbers: 0 bar, 1 pie,
            // 2 line, 3 radar. Every position from 0 to 3 assigns a chart, so chart is never null
            // when it is used below.
            for (int position = 0; position < 4; position++)
            {
                Chart chart = null;
                if (position == 0)
                {
                    chart = barChart;
                }
                if (position == 1)
                {
                    chart = pieChart;
                }
                if (position == 2)
                {
                    chart = lineChart;
                }
                if (position == 3)
                {
                    chart = radarChart;
                }

                // Styles are removed from the chart, from every one of its series and from its
                // four axes, so the theme applied next starts without the previous one.
                chart.Style = null;
                foreach (ChartSeries series in chart.Series)
                {
                    series.Style = null;
                }
                if (chart is AxesChart)
                {
                    (chart as AxesChart).XAxes[0].Style = null;
                    (chart as AxesChart).YAxes[0].Style = null;
                    (chart as AxesChart).X2Axes[0].Style = null;
                    (chart as AxesChart).Y2Axes[0].Style = null;
                }

                //chart properties
                chart.ClearValue(Chart.BackgroundProperty);
                // ClearValue removes local values, including the bindings set by BindChart. This
                // lets the value from the new theme's style show through when GetChartPropertyes
                // reads it.
                chart.ClearValue(Chart.BorderBrushProperty);
                chart.ClearValue(Chart.BorderThicknessProperty);
                chart.ClearValue(Chart.ForegroundProperty);
                chart.ClearValue(Chart.FontFamilyProperty);
                chart.ClearValue(Chart.FontStyleProperty);
                chart.ClearValue(Chart.FontWeightProperty);
                chart.ClearValue(Chart.FontSizeProperty);
                chart.ClearValue(Chart.TitleFontFamilyProperty);
                chart.ClearValue(Chart.TitleFontStyleProperty);
                chart.ClearValue(Chart.TitleFontWeightProperty);
                chart.ClearValue(Chart.TitleFontSizeProperty);
                chart.ClearValue(Chart.LabelFontFamilyProperty);
                chart.ClearValue(Chart.LabelFontStyleProperty);
                chart.ClearValue(Chart.LabelFontWeightProperty);
                chart.ClearValue(Chart.LabelFontSizeProperty);
                if (chart is AxesChart)
                {
                    chart.ClearValue(AxesChart.GridStrokesProperty);
                    chart.ClearValue(AxesChart.GridFillsProperty);
                    chart.ClearValue(AxesChart.GridStrokeThicknessProperty);
                    chart.ClearValue(AxesChart.PlotAreaFillProperty);
                    chart.ClearValue(AxesChart.PlotAreaStrokeProperty);
                    chart.ClearValue(AxesChart.PlotAreaStrokeThicknessProperty);
                    // Walks the same four axes (X, Y, X2, Y2) that BindChart binds, clearing the
                    // twelve properties that BindAxisSettings binds on each one.
                    for (int axisPos = 0; axisPos < 4; axisPos++)
                    {
                        Axis axis = null;
                        if (axisPos == 0)
                        {
                            axis = (chart as AxesChart).XAxes[0];
                        }
                        if (axisPos == 1)
                        {
                            axis = (chart as AxesChart).YAxes[0];
                        }
                        if (axisPos == 2)
                        {
                            axis = (chart as AxesChart).X2Axes[0];
                        }
                        if (axisPos == 3)
                        {
                            axis = (chart as AxesChart).Y2Axes[0];
                        }
                        // The twelve properties cleared here are exactly the ones BindAxisSettings
                        // binds on each axis.
                        axis.ClearValue(Axis.TitleFontFamilyProperty);
                        axis.ClearValue(Axis.TitleFontSizeProperty);
                        axis.ClearValue(Axis.TitleFontStyleProperty);
                        axis.ClearValue(Axis.TitleFontWeightProperty);
                        axis.ClearValue(Axis.LabelFontFamilyProperty);
                        axis.ClearValue(Axis.LabelFontSizeProperty);
                        axis.ClearValue(Axis.LabelFontStyleProperty);
                        axis.ClearValue(Axis.LabelFontWeightProperty);
                        axis.ClearValue(Axis.TitleStrokeProperty);
                        axis.ClearValue(Axis.LabelStrokeProperty);
                        axis.ClearValue(Axis.StrokeProperty);
                        axis.ClearValue(Axis.StrokeThicknessProperty);
                    }
                }
                if (chart is RadarChart)
                {
                    //radar axis only properties 
                    chart.ClearValue(RadarChart.OuterAxisStrokeProperty);
                    // Mirrors the radar block of BindChart, so every radar binding is removed.
                    chart.ClearValue(RadarChart.OuterStrokeThicknessProperty);
                    chart.ClearValue(RadarChart.OuterStrokeDashArrayProperty);

                    chart.ClearValue(RadarChart.OuterLabelForegroundProperty);
                    chart.ClearValue(RadarChart.OuterLabelBackgroundProperty);
                    chart.ClearValue(RadarChart.OuterLabelBorderBrushProperty);
                    chart.ClearValue(RadarChart.OuterLabelBorderThicknessProperty);

                    chart.ClearValue(RadarChart.InnerAxisStrokeProperty);
                    chart.ClearValue(RadarChart.InnerStrokeThicknessProperty);
                    chart.ClearValue(RadarChart.InnerStrokeDashArrayProperty);

                    chart.ClearValue(RadarChart.InnerLabelForegroundProperty);
                    chart.ClearValue(RadarChart.InnerLabelBackgroundProperty);
                    chart.ClearValue(RadarChart.InnerLabelBorderBrushProperty);
                    chart.ClearValue(RadarChart.InnerLabelBorderThicknessProperty);

                    chart.ClearValue(RadarChart.SectionBrushesProperty);
                    chart.ClearValue(RadarChart.SectionStrokesProperty);
                }
                
                //series properties
                if (chart.Series.Count > 0)
                {
                    // Only the first series has its values cleared; any further series keep their
                    // bindings. StrokeDashCap, the line caps, StrokeLineJoin and StrokeMiterLimit
                    // are not cleared, but BindSeries replaces their bindings afterwards.
                    ChartSeries series = chart.Series[0];
                    series.ClearValue(ChartSeries.FillsSourceProperty);
                    series.ClearValue(ChartSeries.StrokesSourceProperty);
                    series.ClearValue(ChartSeries.StrokeThicknessProperty);
                    series.ClearValue(ChartSeries.StrokeDashArrayProperty);
                    series.ClearValue(ChartSeries.StrokeDashOffsetProperty);
                    series.ClearValue(ChartSeries.LabelFontFamilyProperty);
                    series.ClearValue(ChartSeries.LabelFontSizeProperty);
                    series.ClearValue(ChartSeries.LabelFontStyleProperty);
                    series.ClearValue(ChartSeries.LabelFontWeightProperty);
                    series.ClearValue(ChartSeries.LabelForegroundProperty);
                    series.ClearValue(ChartSeries.LabelBackgroundProperty);
                    series.ClearValue(ChartSeries.LabelBorderBrushProperty);
                    series.ClearValue(ChartSeries.LabelBorderThicknessProperty);

                    if (series is LineSeries)
                    {
                        // Clears the line scatter bindings so the new theme's scatter values
                        // become visible when they are read.
                        series.ClearValue(LineSeries.ScatterFillsSourceProperty);
                        series.ClearValue(LineSeries.ScatterStrokesSourceProperty);
                        series.ClearValue(LineSeries.ScatterStrokeThicknessProperty);
                    }

                    if (series is RadarSeries)
                    {
                        // Clears the radar scatter bindings in the same way, for the radar chart's
                        // first series.
                        series.ClearValue(RadarSeries.RadarScatterFillsSourceProperty);
                        series.ClearValue(RadarSeries.RadarScatterStrokesSourceProperty);
                        series.ClearValue(RadarSeries.RadarScatterStrokeThicknessProperty);
                    }
                }
            }
        }

        /// <summary>
        /// This function will change position of charts based on its mode
        /// </summary>
        /// <param name="position">position enum value</param>
        private void ArrangeChartPosition(int position)
        {
            // A single-chart view puts the chosen chart in cell 0,0 with a span of two columns and
            // two rows, and collapses the other charts. Those other charts keep their cells, spans
            // and margins until view 4 resets them. A value outside 0 to 4 changes nothing.
            if (position == 0)
            {
                //show only barchart with large size
                Grid.SetColumn(barChart, 0);
                Grid.SetRow(barChart, 0);
                Grid.SetColumnSpan(barChart, 2);
                Grid.SetRowSpan(barChart, 2);
                barChart.Visibility = Visibility.Visible;
                pieChart.Visibility = Visibility.Collapsed;
                lineChart.Visibility = Visibility.Collapsed;
                radarChart.Visibility = Visibility.Collapsed;

                // The single-view margin stays on the chart until view 4 assigns new margins to
                // all four charts.
                barChart.Margin = new Thickness(1, 4, 4, 4);
            }
            if (position == 1)
            {
                //show only piechart with large size
                Grid.SetColumn(pieChart, 0);
                Grid.SetRow(pieChart, 0);
                Grid.SetColumnSpan(pieChart, 2);
                Grid.SetRowSpan(pieChart, 2);
                barChart.Visibility = Visibility.Collapsed;
                pieChart.Visibility = Visibility.Visible;
                lineChart.Visibility = Visibility.Collapsed;
                radarChart.Visibility = Visibility.Collapsed;

                // Same layout as view 0, with the pie chart as the only visible chart.
                pieChart.Margin = new Thickness(1, 4, 4, 4);
            }
            if (position == 2)
            {
                //show only linechart with large size
                Grid.SetColumn(lineChart, 0);
                Grid.SetRow(lineChart, 0);
                Grid.SetColumnSpan(lineChart, 2);
                Grid.SetRowSpan(lineChart, 2);
                barChart.Visibility = Visibility.Collapsed;
                pieChart.Visibility = Visibility.Collapsed;
                lineChart.Visibility = Visibility.Visible;
                radarChart.Visibility = Visibility.Collapsed;

                // Same layout as view 0, with the line chart as the only visible chart.
                lineChart.Margin = new Thickness(1, 4, 4, 4);
            }
            if (position == 3)
            {
                //show only radarchart with large size
                Grid.SetColumn(radarChart, 0);
                Grid.SetRow(radarChart, 0);
                Grid.SetColumnSpan(radarChart, 2);
                Grid.SetRowSpan(radarChart, 2);
                barChart.Visibility = Visibility.Collapsed;
                pieChart.Visibility = Visibility.Collapsed;
                lineChart.Visibility = Visibility.Collapsed;
                radarChart.Visibility = Visibility.Visible;

                // Same layout as view 0, with the radar chart as the only visible chart.
                radarChart.Margin = new Thickness(1, 4, 4, 4);
            }
            // Two-by-two view: bar at the top left, pie at the top right, line at the bottom left
            // and radar at the bottom right. Each span is reset to 1, undoing any single-chart
            // view.
            if (position == 4)
            {
                //show all the charts in normal size
                Grid.SetColumn(barChart, 0);
                Grid.SetRow(barChart, 0);
                Grid.SetColumnSpan(barChart, 1);
                Grid.SetRowSpan(barChart, 1);
                
                Grid.SetColumn(pieChart, 1);
                Grid.SetRow(pieChart, 0);
                Grid.SetColumnSpan(pieChart, 1);
                Grid.SetRowSpan(pieChart, 1);
                
                Grid.SetColumn(lineChart, 0);
                Grid.SetRow(lineChart, 1);
                Grid.SetColumnSpan(lineChart, 1);
                Grid.SetRowSpan(lineChart, 1);

                Grid.SetColumn(radarChart, 1);
                Grid.SetRow(radarChart, 1);
                Grid.SetColumnSpan(radarChart, 1);
                Grid.SetRowSpan(radarChart, 1);
                barChart.Visibility = Visibility.Visible;
                pieChart.Visibility = Visibility.Visible;
                lineChart.Visibility = Visibility.Visible;
                radarChart.Visibility = Visibility.Visible;

                // A fresh margin is set on each chart, replacing any margin left by a single-chart
                // view.
                radarChart.Margin = new Thickness(1, 1, 4, 4);
                lineChart.Margin = new Thickness(1, 1, 1, 4);
                pieChart.Margin = new Thickness(1, 4, 4, 1);
                barChart.Margin = new Thickness(1, 4, 1, 1);

            }
        }
    }
}
