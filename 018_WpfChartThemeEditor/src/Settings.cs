/*
 * Groups one instance each of the chart, axis, series and radar settings objects, all created
 * together in the constructor.
 */
using MindFusion.Charting.Wpf;

namespace WpfChartThemeEditor
{
    public class Settings
    {
        private ChartSettings chartSettings;
        private AxisPropertyes axisSettings;
        private SeriesSettings seriesSettings;
        private RadarChartSettings radarChartSettings;

        /// <summary>
        /// Every Settings object gets its own fresh settings objects, so two Settings instances
        /// never share them.
        /// </summary>
        public Settings()
        {
            this.chartSettings = new ChartSettings();
            this.axisSettings = new AxisPropertyes();
            this.seriesSettings = new SeriesSettings();
            this.radarChartSettings = new RadarChartSettings();
        }

        /// <summary>
        /// Getter-only, so each property returns the same instance for the object's whole lifetime,
        /// and edits made through it stay on that instance.
        /// </summary>
        public ChartSettings ChartSettings
        {
            get { return this.chartSettings; }
        }

        public AxisPropertyes AxisSettings
        {
            get { return this.axisSettings; }
        }

        public SeriesSettings SeriesSettings
        {
            get { return this.seriesSettings; }
        }

        public RadarChartSettings RadarChartSettings
        {
            get { return this.radarChartSettings; }
        }
    }
}
