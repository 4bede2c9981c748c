/*
 * Builds a page with one exploded pie chart of eight values and a series legend, and lets combo
 * boxes move that legend around. The constructor builds the series and the legend from one shared
 * brush collection, so slice fills and legend swatches match by index. The selection handlers then
 * fetch the legend back as Legends[0], set its vertical or horizontal alignment, and call SetDock.
 * SetDock docks the legend to one side and enables only the alignment combo that fits that side.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

using MindFusion.Charting.Wpf;

namespace Demo
{
    /// <summary>
    /// Interaction logic for Legend.xaml.
    /// </summary>
    public partial class Legend : UserControl
    {
        DropShadowEffect effect = new DropShadowEffect() { Opacity = 0.3, ShadowDepth = 3 };
        /// <summary>
        /// One collection serves as both the series fills and the legend's BrushesSource, so item i
        /// colours slice i and legend entry i.
        /// </summary>
        BrushCollection brushList = Utilities.GetGradientFills();

        public Legend()
        {
            InitializeComponent();
            // The series gets this 0.7-opacity shadow, which replaces the 0.3 one set on the
            // field.
            effect = new DropShadowEffect() { Opacity = 0.7, ShadowDepth = 3 };
            this.pieChart.Title = "Sales in Our Major Stores";
            DoubleCollection data = new DoubleCollection() { 100, 60, 90.5, 73.33, 12.8, 24.56, 13.09, 56.19 };

            PieSeries series = new PieSeries();
            // Strokes are read before the loop below replaces the fills, so each outline takes the
            // colour of gradient stop 1 of the original brush. The cast requires every item to be
            // a LinearGradientBrush with at least two stops.
            for (int i = 0; i < brushList.Count; i++)
                series.Strokes.Add(new SolidColorBrush(((LinearGradientBrush)brushList[i]).GradientStops[1].Color));

            for (int i = 0; i < brushList.Count; i++)
                brushList[i] = Window1.TransformBrush(brushList[i], 255);

            series.LabelForeground = Brushes.White;
            series.Effect = effect;
            series.Fills = brushList;
            series.Data = data;
            series.PieType = PieType.Exploded;
            series.OuterLabelType = LabelType.Ordinal;
            // There is one entry per data value. Only the eighth slice (56.19, labelled Cairo in
            // the legend) is pulled out, by 50.
            series.DetachedSlicesList = new DoubleCollection() { 0, 0, 0, 0, 0, 0, 0, 50 };
            series.OuterLabelOffset = 25;
            series.StartAngle = 0;
            series.StrokeThickness = 4;

            // The handlers below rely on this legend being at index 0 and being a SeriesLegend.
            pieChart.Legends.Add(GetSeriesLegend());

            pieChart.Series.Clear();
            pieChart.Series.Add(series);

            // This runs after the legend is added, because setting these indexes can raise the
            // SelectionChanged handlers, and those read Legends[0].
            verticalAlignment.SelectedIndex = 0;
            horizontalAlignment.SelectedIndex = 0;
            dockAlignment.SelectedIndex = 0;

            pieChart.TitleMargin = new Thickness(0, 0, 0, 20);
            pieChart.Foreground = Brushes.White;

        }

        private SeriesLegend GetSeriesLegend()
        {
            SeriesLegend legend = new SeriesLegend();
            legend.BrushesSource = brushList;
            legend.BorderBrush = Brushes.Silver;
            legend.BorderThickness = new Thickness(0);
            legend.Background = new SolidColorBrush(Color.FromRgb(240, 240, 240));
            legend.Foreground = Brushes.White;
            legend.Padding = new Thickness(10);
            legend.Margin = new Thickness(0, 0, 0 , 0);
            legend.LabelsSource = new List<string>() { "Vienna", "Sofia", "Buenos Aires", "Berlin", "Beijing", "Ottawa", "San Francisco", "Cairo" };
            legend.SnapsToDevicePixels = true;
            legend.SizeChanged += new SizeChangedEventHandler(seriesLegend_SizeChanged);
            return legend;

        }
        void seriesLegend_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }
        private void verticalAlignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // pieChart can still be null if the event fires while the XAML is loading.
            if (pieChart != null)
            {
                SeriesLegend leg = pieChart.Legends[0] as SeriesLegend;
                // Combo index 0 to 3 gives Top, Center, Bottom, Stretch. Any other index leaves
                // the alignment unchanged.
                if (verticalAlignment.SelectedIndex == 0)
                    leg.VerticalAlignment = VerticalAlignment.Top;
                else if (verticalAlignment.SelectedIndex == 1)
                    leg.VerticalAlignment = VerticalAlignment.Center;
                else if (verticalAlignment.SelectedIndex == 2)
                    leg.VerticalAlignment = VerticalAlignment.Bottom;
                else if (verticalAlignment.SelectedIndex == 3)
                    leg.VerticalAlignment = VerticalAlignment.Stretch;
            }
            SetDock();
        }
        private void horizontalAlignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (pieChart != null)
            {
                SeriesLegend leg = pieChart.Legends[0] as SeriesLegend;
                // Combo index 0 to 3 gives Left, Center, Right, Stretch.
                if (horizontalAlignment.SelectedIndex == 0)
                    leg.HorizontalAlignment = HorizontalAlignment.Left;
                else if (horizontalAlignment.SelectedIndex == 1)
                    leg.HorizontalAlignment = HorizontalAlignment.Center;
                else if (horizontalAlignment.SelectedIndex == 2)
                    leg.HorizontalAlignment = HorizontalAlignment.Right;
                else if (horizontalAlignment.SelectedIndex == 3)
                    leg.HorizontalAlignment = HorizontalAlignment.Stretch;
            }
            SetDock();
        }
        private void border_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (pieChart != null)
            {
                MindFusion.Charting.Wpf.Legend legend = pieChart.Legends[0];
            }
        }
        private void dockAlignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetDock();
        }
        private void SetDock()
        {
            SeriesLegend leg = pieChart.Legends[0] as SeriesLegend;
            // Each branch sets the dock twice, and only the last call counts. So index 0 docks
            // Left, 1 docks Top, 2 docks Right and 3 docks Bottom. Any other index keeps this
            // Bottom default and leaves both combos' enabled state as it was.
            LayoutPanel.SetDock(leg, Dock.Bottom);
            if (dockAlignment.SelectedIndex == 0)
            {
                LayoutPanel.SetDock(leg, Dock.Right);
                LayoutPanel.SetDock(leg, Dock.Left);
                // A side dock lets only the vertical alignment take effect, so only that combo
                // stays enabled. Top and bottom docks do the reverse.
                horizontalAlignment.IsEnabled = false;
                verticalAlignment.IsEnabled = true;
            }
            if (dockAlignment.SelectedIndex == 1)
            {
                LayoutPanel.SetDock(leg, Dock.Bottom);
                LayoutPanel.SetDock(leg, Dock.Top);
                horizontalAlignment.IsEnabled = true;
                verticalAlignment.IsEnabled = false;
            }
            if (dockAlignment.SelectedIndex == 2)
            {
                LayoutPanel.SetDock(leg, Dock.Left);
                LayoutPanel.SetDock(leg, Dock.Right);
                horizontalAlignment.IsEnabled = false;
                verticalAlignment.IsEnabled = true;
            }
            if (dockAlignment.SelectedIndex == 3)
            {
                LayoutPanel.SetDock(leg, Dock.Top);
                LayoutPanel.SetDock(leg, Dock.Bottom);
                horizontalAlignment.IsEnabled = true;
                verticalAlignment.IsEnabled = false;
            }
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }

        private void ComboBox_DropDownOpened(object sender, EventArgs e)
        {
            ((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Hidden;
        }

        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            ((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Visible;
        }
    }
}
