/*
 * Builds a data-bound pie chart from a fixed array of eight CustomData items, and lets UI events
 * switch it between pie and doughnut shapes. The constructor creates one PieSeries and maps its
 * values and labels to the item properties. It then installs that series as the chart's only
 * series and gives it one gradient-based fill and stroke per slice before calling UpdateChart. The
 * doughnut handlers read Series[0], so they rely on the constructor having installed the series
 * first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Media3D;

namespace Demo
{
    /// <summary>
    /// Interaction logic for databinding.xaml
    /// </summary>
    public partial class DataBinding : UserControl
    {
        public DataBinding()
        {
            InitializeComponent();

            // set pie series
            PieSeries ps1 = new PieSeries();
            ps1.Effect = new DropShadowEffect() { ShadowDepth = 3, Opacity = 0.3 };
            ps1.InnerLabelType = LabelType.Custom;
            ps1.OuterLabelType = LabelType.Value;
            // DataPath and the two label paths are property names on CustomData. Slice sizes come
            // from Value, the inner text from Label, and the outer text from Value again, so
            // renaming those properties breaks the mapping.
            ps1.DataPath = "Value";
            ps1.InnerLabelPath = "Label";
            ps1.OuterLabelPath = "Value";
            ps1.LabelForeground = System.Windows.Media.Brushes.White;
            ps1.LabelFontFamily = new System.Windows.Media.FontFamily("Arial");
            ps1.OuterLabelOffset = 40;

            pieChart1.Title = "";
            pieChart1.TitleFontFamily = new System.Windows.Media.FontFamily("Arial");
            pieChart1.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            pieChart1.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            pieChart1.PlotAreaMargin = new Thickness(90, 20, 90, 20);

            // Clearing first makes the code-built series the only one, which is why the handlers
            // can treat Series[0] as this PieSeries.
            pieChart1.Series.Clear();
            pieChart1.Series.Add(ps1);


            CustomData[] dataSource = {
                            new CustomData (2, "Bananas"),
                            new CustomData (3, "Oranges"),
                            new CustomData (6, "Apples"),
                            new CustomData (4, "Pears"),                            
                            new CustomData (7, "Kiwi"),
                            new CustomData (9, "Strawberries"),
                            new CustomData (5, "Papaya"),
                            new CustomData (8, "Tangarines"),
                        };

            // The array is assigned before the fills are built, and UpdateChart at the end redraws
            // with both data and brushes in place.
            pieChart1.DataSource = dataSource;
            BrushCollection bc = Utilities.GetGradientFills();
            // Loops a fixed eight times, once per data item. GetGradientFills must return at least
            // eight brushes, each a LinearGradientBrush with two or more stops; otherwise the cast
            // yields null and reading GradientStops throws.
            for (int i = 0; i < 8; i++)
            {
                LinearGradientBrush lgb = bc[i] as LinearGradientBrush;
                Color color1 = lgb.GradientStops[0].Color;
                Color color2 = lgb.GradientStops[1].Color;
                // The second stop colour is passed first and also used for the solid brush and the
                // stroke, so each slice's outline matches one end of its gradient.
                VisualBrush vb = Utilities.CreateVisualBrush(color2, color1, new System.Windows.Media.SolidColorBrush(color2),
                    0, Orientation.Horizontal, 0);
                ps1.Fills.Add(vb);
                ps1.Strokes.Add(new System.Windows.Media.SolidColorBrush(color2));
            }
            ps1.StrokeThickness = 4;
            pieChart1.UpdateChart();
        }

        /// <summary>
        /// The checked and unchecked handlers for slice indices both route to the same method, so
        /// either state change takes the same path.
        /// </summary>
        private void OnSliceIndexChecked(object sender, RoutedEventArgs e)
        {
            SetDetachedSlicesList();
        }

        private void OnSliceIndexUnchecked(object sender, RoutedEventArgs e)
        {
            SetDetachedSlicesList();
        }

        private void OnDoughnutChecked(object sender, RoutedEventArgs e)
        {
            // Does nothing while pieChart1 is still null, and otherwise assumes Series[0] is the
            // PieSeries added in the constructor.
            if (pieChart1 != null)
            {
                (pieChart1.Series[0] as PieSeries).PieType = PieType.Doughnut;
                pieChart1.UpdateChart();
            }
        }

        private void OnDoughnutUnchecked(object sender, RoutedEventArgs e)
        {
            if (pieChart1 != null)
            {
                (pieChart1.Series[0] as PieSeries).PieType = PieType.Pie;
                pieChart1.UpdateChart();
            }
        }
        void SetDetachedSlicesList()
        {
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (pieChart1 != null)
            {
                SetDetachedSlicesList();
            }
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Passes the resized border to the window's shared handler rather than handling the
            // size change here.
            Window1.OnBackPanelSizeChanged(sender);
        }

    }
}
