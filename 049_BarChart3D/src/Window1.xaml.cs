/*
 * Builds a window around a MindFusion 3D bar chart whose series hold random sales values, with the
 * chart's shape, sizes and mouse behaviour driven by controls declared in XAML. The constructor
 * fills a colour palette, adds one series and sets up both axes, and only then sets the unlock
 * flag. Update returns at once until that flag is set; after that it applies the chosen bar type
 * and every model setting inside one BeginInit/EndInit pair. When the bar type moves between the
 * vertical group and the horizontal group, Update also swaps the X and Y data and the axis
 * settings. The slider handlers push single values straight to the chart.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Collections.Generic;
using MindFusion.Charting.Wpf;

namespace BarChart3D
{
    public partial class Window1 : Window
    {
        
        public Window1()
        {
            InitializeComponent();

            // An angle of 0 gives a left-to-right gradient from SteelBlue to White.
            this.Background = new LinearGradientBrush(Colors.SteelBlue, Colors.White, 0);

            // Clearing first means the first series added below gets palette index 0.
            barChart3D.Series.Clear();

            brushesList = new List<Brush>();
            // With an alpha of 200 out of 255, every fill is partly transparent; AddSeries cycles
            // through the ten colours.
            byte alpha = 200;
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.DodgerBlue.Color.R, Brushes.DodgerBlue.Color.G, Brushes.DodgerBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Brown.Color.R, Brushes.Brown.Color.G, Brushes.Brown.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Orange.Color.R, Brushes.Orange.Color.G, Brushes.Orange.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Yellow.Color.R, Brushes.Yellow.Color.G, Brushes.Yellow.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Green.Color.R, Brushes.Green.Color.G, Brushes.Green.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Azure.Color.R, Brushes.Azure.Color.G, Brushes.Azure.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.LightSteelBlue.Color.R, Brushes.LightSteelBlue.Color.G, Brushes.LightSteelBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.SteelBlue.Color.R, Brushes.SteelBlue.Color.G, Brushes.SteelBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.DarkBlue.Color.R, Brushes.DarkBlue.Color.G, Brushes.DarkBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.DarkViolet.Color.R, Brushes.DarkViolet.Color.G, Brushes.DarkViolet.Color.B)));

            // AddSeries reads IsVertical, so the chart's bar type at this moment decides which
            // axis receives the values.
            AddSeries();

            // The flag is set before SelectedIndex is assigned, so the selection change this
            // causes can run Update instead of returning early.
            unlock = true;

            barType3D.SelectedIndex = 0;

            barChart3D.YAxisSettings.Interval = 10;
            barChart3D.XAxisSettings.Interval = 1;

            barChart3D.XAxisSettings.LabelFontSize = 11;
            barChart3D.XAxisSettings.LabelOffset = 3;
            barChart3D.XAxisSettings.LabelFormat = "0.##";
            barChart3D.XAxisSettings.TitleFontSize = 12;
            barChart3D.XAxisSettings.TitleOffset = 5;
            barChart3D.XAxisSettings.Tick = 0.5;
            barChart3D.XAxisSettings.Title = "Month";

            barChart3D.YAxisSettings.LabelFontSize = 11;
            barChart3D.YAxisSettings.LabelOffset = 3;
            barChart3D.YAxisSettings.LabelFormat = "0.##";
            barChart3D.YAxisSettings.TitleFontSize = 12;
            barChart3D.YAxisSettings.TitleOffset = 5;
            barChart3D.YAxisSettings.Tick = 0.5;
            barChart3D.YAxisSettings.Title = "Sales";

            barChart3D.SideWallThickness = 0.5;

            barChart3D.MouseDown += new MouseButtonEventHandler(barChart3D_MouseDown);
        }
        
        void barChart3D_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void AddSeries()
        {
            // r.Next(95) returns 0 to 94, so each of the four values lies between 5 and 99.
            DoubleCollection values = new DoubleCollection { r.Next(95) + 5, r.Next(95) + 5, r.Next(95) + 5, r.Next(95) + 5 };
            // Month positions 1–4.
            DoubleCollection months = new DoubleCollection { 1, 2, 3, 4 };

            // The modulo cycles the palette: with ten brushes, the eleventh series (Count 10)
            // reuses brush 0.
            int index = barChart3D.Series.Count % brushesList.Count;

            BarSeries bs = new BarSeries();
            bs.Fills.Add(brushesList[index]);
            bs.BarWidth = barWidthValue.Value;

            // Horizontal-style types need the values on X and the month positions on Y; vertical
            // types need the reverse.
            if (!IsVertical)
            {
                bs.XData = values;
                bs.YData = months;
            }
            else
            {
                bs.XData = months;
                bs.YData = values;
            }

            barChart3D.Series.Add(bs);
        }

        private void RemoveSeries()
        {
            // On an empty chart nothing is removed; otherwise the most recently added series goes.
            if (barChart3D.Series.Count > 0)
            {
                int index = barChart3D.Series.Count - 1;
                barChart3D.Series.Remove(barChart3D.Series[index]);
            }
        }

        private bool IsVertical
        {
            get
            {
                // Only Vertical, Cylinder and Dome count as vertical. This matches combo indices 0
                // to 2 in Update, while indices 3 to 5 (Horizontal, Tower, Tetra) count as
                // horizontal.
                return (barChart3D.BarType3D == BarType3D.Vertical || barChart3D.BarType3D == BarType3D.Cylinder || barChart3D.BarType3D == BarType3D.Dome);
            }
        }

        private void Update()
        {
            // Until the constructor sets unlock, every call does nothing.
            if (!unlock)
                return;

            barChart3D.BeginInit();

            bool switchData = false;

            int index = barType3D.SelectedIndex;
            // This compares the requested index with the chart's current type. For example, if the
            // chart is Vertical and index 3 is chosen, the data is swapped; if index 1 is chosen,
            // nothing is swapped because Cylinder is also vertical.
            if (index < 3 && !IsVertical)
                switchData = true;
            else if (index >= 3 && IsVertical)
                switchData = true;

            if (switchData)
            {
                // The intervals and titles move with the data so the value axis keeps its interval
                // of 10 and the "Sales" title. After a swap to horizontal, X has interval 10 and Y
                // has interval 1.
                double interval = barChart3D.XAxisSettings.Interval;
                double interval2 = barChart3D.YAxisSettings.Interval;
                string xTitle = barChart3D.XAxisSettings.Title;
                string yTitle = barChart3D.YAxisSettings.Title;

                barChart3D.XAxisSettings.Interval = interval2;
                barChart3D.YAxisSettings.Interval = interval;

                barChart3D.XAxisSettings.Title = yTitle;
                barChart3D.YAxisSettings.Title = xTitle;

                foreach (BarSeries bs in barChart3D.Series)
                {
                    // Both collections are cloned before either property is reassigned, then
                    // assigned crosswise.
                    DoubleCollection dc1 = bs.XData.Clone();
                    DoubleCollection dc2 = bs.YData.Clone();

                    bs.XData = dc2;
                    bs.YData = dc1;
                }
            }

            // The bar type must be set after switchData is decided, because IsVertical reads the
            // current type.
            if (barType3D.SelectedIndex == 0)
            {
                barChart3D.BarType3D = MindFusion.Charting.Wpf.BarType3D.Vertical;
            }
            else if (barType3D.SelectedIndex == 1)
            {
                barChart3D.BarType3D = MindFusion.Charting.Wpf.BarType3D.Cylinder;
            }
            else if (barType3D.SelectedIndex == 2)
            {
                barChart3D.BarType3D = MindFusion.Charting.Wpf.BarType3D.Dome;
            }
            else if (barType3D.SelectedIndex == 3)
            {
                barChart3D.BarType3D = MindFusion.Charting.Wpf.BarType3D.Horizontal;
            }
            else if (barType3D.SelectedIndex == 4)
            {
                barChart3D.BarType3D = MindFusion.Charting.Wpf.BarType3D.Tower;
            }
            else if (barType3D.SelectedIndex == 5)
            {
                barChart3D.BarType3D = MindFusion.Charting.Wpf.BarType3D.Tetra;
            }

            // SERIES SETTINGS:
            barChart3D.SeriesWidth = seriesWidthValue.Value;

            // 3D MODEL SETTINGS:
            barChart3D.ModelWidth = modelWidthValue.Value;
            // The model sizes are reapplied from the sliders on every Update, not only in their
            // own handlers.
            barChart3D.ModelHeight = modelHeightValue.Value;
            barChart3D.ModelDepth = modelDepthValue.Value;

            barChart3D.CornerRadius3D = cornerRadius3DValue.Value;

            // An index above 3, or -1 when nothing is selected, leaves RoundCornerType unchanged.
            if (roundCornerType.SelectedIndex == 0)
                barChart3D.RoundCornerType = RoundCornerType.AllCorners;
            else if (roundCornerType.SelectedIndex == 1)
                barChart3D.RoundCornerType = RoundCornerType.FrontCorners;
            else if (roundCornerType.SelectedIndex == 2)
                barChart3D.RoundCornerType = RoundCornerType.TopCorners;
            else if (roundCornerType.SelectedIndex == 3)
                barChart3D.RoundCornerType = RoundCornerType.TopFrontCorners;

            // Closes the batch opened at BeginInit, so the chart takes in all of these changes
            // together.
            barChart3D.EndInit();
        }

        private void barValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The pair contains no changes; it only opens and closes an init batch on the chart.
            barChart3D.BeginInit();

            barChart3D.EndInit();
        }

        private void barType3D_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Update();
        }

        private Random r = new Random();

        private void barSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            AddSeries();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            RemoveSeries();
        }

        private void seriesWidthValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            barChart3D.SeriesWidth = this.seriesWidthValue.Value;
        }

        /// <summary>
        /// Every existing series gets the new width, and AddSeries reads the same slider for new
        /// series, so all bars stay the same width.
        /// </summary>
        private void barWidthValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            barChart3D.BeginInit();

            foreach (BarSeries bs in barChart3D.Series)
            {
                bs.BarWidth = barWidthValue.Value;
            }

            barChart3D.EndInit();
        }

        private void modelWidthValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            barChart3D.ModelWidth = this.modelWidthValue.Value;
        }

        private void modelHeightValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            barChart3D.ModelHeight = this.modelHeightValue.Value;
        }

        private void modelDepthValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            barChart3D.ModelDepth = this.modelDepthValue.Value;
        }

        private void cornerRadius3DValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            barChart3D.CornerRadius3D = this.cornerRadius3DValue.Value;
        }

        private void cornerRadiusType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Update();
        }

        private void behavior_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 turns on mouse-driven behaviour; any other index, including -1, sets None.
            if ((sender as ComboBox).SelectedIndex == 0)
                barChart3D.Behavior = Behavior3D.Mouse;
            else
                barChart3D.Behavior = Behavior3D.None;
        }

        /// <summary>
        /// Ten semi-transparent brushes filled in the constructor and indexed by series count in
        /// AddSeries.
        /// </summary>
        List<Brush> brushesList;
        /// <summary>
        /// Stays false during construction, so Update ignores selection events raised while the
        /// controls are being initialised.
        /// </summary>
        bool unlock;
    }
}
