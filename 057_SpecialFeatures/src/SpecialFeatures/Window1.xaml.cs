/*
 * Builds a bar chart of monthly profit from a SalesList and lets four combo boxes change the grid
 * style and the legend's docking side and alignment. The constructor configures the axis labels,
 * the grid brushes, one bar series with per-bar fills and a legend that reuses the axis labels and
 * series fills, and then fills each combo box. Each SelectionChanged handler maps its box's
 * SelectedIndex to a setting, so the order of the Items.Add calls must match the case numbers.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MindFusion.Charting.Wpf;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace SpecialFeatures
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        SalesList sales;
        /// <summary>
        /// Kept as a field because the legend handlers change it after construction.
        /// </summary>
        SeriesLegend legend;

        public Window1()
        {
            InitializeComponent();

            sales = new SalesList();

            // The chart reads bar heights from this collection through YDataPath below.
            barChart1.DataSource = sales;

            // Four custom text labels are given here, and the legend shows these same four
            // strings.
            barChart1.XAxes[0].Labels = new string[] { "Jan", "Feb", "March", "April" };

            barChart1.XAxes[0].Interval = 1;
            barChart1.XAxes[0].LabelType = LabelType.CustomText;
            barChart1.XAxes[0].CustomLabelPosition = CustomLabelPosition.Between;
            barChart1.XAxes[0].HorLabelAlignment = System.Windows.HorizontalAlignment.Center;


            barChart1.GridType = GridType.Horizontal;
            // Two fills with alpha 120 of 255, about 47% opaque, one darker grey and one lighter
            // grey.
            barChart1.GridFills = new List<Brush>();
            barChart1.GridFills.Add(new SolidColorBrush(
                System.Windows.Media.Color.FromArgb(120, 199, 199, 199)));
            barChart1.GridFills.Add(new SolidColorBrush(
                System.Windows.Media.Color.FromArgb(120, 245, 245, 245)));
            barChart1.GridStrokes = new List<Brush>();
            barChart1.GridStrokes.Add(System.Windows.Media.Brushes.Gray);

            // Draws only the left and bottom plot-area borders (left, top, right, bottom = 2, 0,
            // 0, 2).
            barChart1.PlotAreaStrokeThickness = new Thickness(2, 0, 0, 2);

            BarSeries series = new BarSeries();
            barChart1.Series.Add(series);

            // X positions 1 to 4, one for each axis label.
            series.XData = new DoubleCollection
            {
                1,2,3,4
            };

            series.Effect = new DropShadowEffect()
            {
                Opacity = 0.7,
                ShadowDepth = 3
            };

            // Six fills are added below, one for each sales month; Strokes stays an empty
            // collection.
            series.Fills = new BrushCollection();
            series.Strokes = new BrushCollection();

            // Bar heights come from the Profit property of each MonthlySales in the data source.
            series.YDataPath = "Profit";
            series.Fills.Add(System.Windows.Media.Brushes.Yellow);
            series.Fills.Add(System.Windows.Media.Brushes.SlateGray);
            series.Fills.Add(System.Windows.Media.Brushes.Orange);
            series.Fills.Add(System.Windows.Media.Brushes.LightGreen);
            series.Fills.Add(System.Windows.Media.Brushes.Violet);
            series.Fills.Add(System.Windows.Media.Brushes.LightSteelBlue);

            // add legend explaining months
            legend = new SeriesLegend();
            legend.BorderBrush = new SolidColorBrush(
                System.Windows.Media.Color.FromArgb(255, 206, 206, 255));
            legend.Background = new 
                SolidColorBrush(System.Windows.Media.Colors.WhiteSmoke);
            legend.BorderThickness = new Thickness(1);
            legend.CornerRadius = new CornerRadius(3);
            // Sharing the axis label array and the fill collection pairs each legend entry with
            // the bar colour at the same index, so the second label, Feb, gets SlateGray.
            legend.LabelsSource = barChart1.XAxes[0].Labels;
            legend.BrushesSource = series.Fills;

            // Matches the initial Right selection made in cbLegendPosition below.
            LayoutPanel.SetDock(legend, System.Windows.Controls.Dock.Right);
            legend.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            legend.Margin = new Thickness(10);
            legend.Padding = new Thickness(3);
            barChart1.Legends.Add(legend);


            // The legend is created above, before these selections are set, because the handlers
            // dereference it whenever a selection change event is raised.
            cbGridType.Items.Add("Horizontal");
            cbGridType.Items.Add("Vertical");
            cbGridType.Items.Add("Cross");
            cbGridType.SelectedIndex = 0;

            cbLegendPosition.Items.Add("Bottom");
            cbLegendPosition.Items.Add("Left");
            cbLegendPosition.Items.Add("Right");
            cbLegendPosition.Items.Add("Top");
            cbLegendPosition.SelectedIndex = 2;

            cbHorLegendAlignment.Items.Add("Center");
            cbHorLegendAlignment.Items.Add("Left");
            cbHorLegendAlignment.Items.Add("Right");
            cbHorLegendAlignment.SelectedIndex = 1;

            cbVertLegendAlignment.Items.Add("Bottom");
            cbVertLegendAlignment.Items.Add("Center");
            cbVertLegendAlignment.Items.Add("Top");
            cbVertLegendAlignment.SelectedIndex = 2;

        }

        private void cbGridType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (cbGridType.SelectedIndex)
            {
                // Index 2, the "Cross" item, maps to GridType.Crossed.
                case 0: barChart1.GridType = GridType.Horizontal; break;
                case 1: barChart1.GridType = GridType.Vertical; break;
                case 2: barChart1.GridType = GridType.Crossed; break;
            }
        }

        private void cbHorLegendAlignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (cbHorLegendAlignment.SelectedIndex)
            {
                // Item order is Center, Left, Right, so index 0 is Center rather than Left.
                case 0: legend.HorizontalAlignment = HorizontalAlignment.Center; break;
                case 1: legend.HorizontalAlignment = HorizontalAlignment.Left; break;
                case 2: legend.HorizontalAlignment = HorizontalAlignment.Right; break;
            }
        }

        private void cbVertLegendAlignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (cbVertLegendAlignment.SelectedIndex)
            {
                case 0: legend.VerticalAlignment = VerticalAlignment.Bottom; break;
                case 1: legend.VerticalAlignment = VerticalAlignment.Center; break;
                case 2: legend.VerticalAlignment = VerticalAlignment.Top; break;
            }
        }

        private void cbLegendPosition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (cbLegendPosition.SelectedIndex)
            {
                // Updates the Dock value set in the constructor; the item order is Bottom, Left,
                // Right, Top.
                case 0: LayoutPanel.SetDock(legend, System.Windows.Controls.Dock.Bottom); break;
                case 1: LayoutPanel.SetDock(legend, System.Windows.Controls.Dock.Left); break;
                case 2: LayoutPanel.SetDock(legend, System.Windows.Controls.Dock.Right); break;
                case 3: LayoutPanel.SetDock(legend, System.Windows.Controls.Dock.Top); break;
            }
        }
    }
}
