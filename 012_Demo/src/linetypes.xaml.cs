/*
 * Builds a demo line chart of four random series and wires UI controls that change how it is
 * drawn. The constructor fills the chart, styles its axes and series from shared gradient brush
 * sets, starts every marker as a star, then selects the first line-type entry. The curve checkbox
 * toggles smoothing on all series, and the other checkbox swaps the star markers for a per-series
 * shape list and back. The combo box selection maps to one of three line types, and its handlers
 * hide the first entry while the drop-down is open.
 */
using MindFusion.Charting.Wpf;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Demo
{
    /// <summary>
    /// Interaction logic for LineTypes.xaml
    /// </summary>
    public partial class LineTypes : UserControl
    {
        /// <summary>
        /// Gradient brush sets, indexed by series number; the constructor reads indexes 0 through
        /// 3.
        /// </summary>
        BrushCollection scatterFills;
        BrushCollection scatterStrokes;
        /// <summary>
        /// Marker shapes given to series 0–3 when the marker checkbox is checked; the list must
        /// hold at least as many entries as the chart has series.
        /// </summary>
        List<ScatterType> scatterTypes;

        System.Windows.Media.Effects.DropShadowEffect effect;

        public LineTypes()
        {
            InitializeComponent();

            effect = new DropShadowEffect();
            effect.Opacity = 0.3;
            effect.ShadowDepth = 3;
            // Frozen, so it can no longer be changed and the same instance is shared by all four
            // series.
            effect.Freeze();

            scatterStrokes = Utilities.GetGradientStrokes();
            scatterFills = Utilities.GetGradientFills();
            scatterTypes = new List<ScatterType>(4);
            scatterTypes.Add(ScatterType.Pie);
            scatterTypes.Add(ScatterType.Hexagon);
            scatterTypes.Add(ScatterType.Random);
            scatterTypes.Add(ScatterType.Triangle);

            int i;
            
            Random r = new Random();
            _lineChart.Title = "";
            _lineChart.XAxes[0].MaxValue = Double.NaN;
            _lineChart.XAxes[0].MinValue = 0.0;
            _lineChart.XAxes[0].Title = "";
            _lineChart.XAxes[0].LabelType = LabelType.Number;
            // Y range is fixed at 0–80 in steps of 10, well above the generated data, which stays
            // between 10 and 28.
            _lineChart.YAxes[0].MaxValue = 80;
            _lineChart.YAxes[0].MinValue = 0;
            _lineChart.YAxes[0].Title = "";
            _lineChart.YAxes[0].Interval = 10;
            _lineChart.YAxes[0].LabelType = LabelType.Auto;

            _lineChart.Series.Clear();
            
            _lineChart.GridFills.Add(Brushes.Transparent);
            _lineChart.XAxes[0].LabelStroke = System.Windows.Media.Brushes.White;
            _lineChart.YAxes[0].LabelStroke = System.Windows.Media.Brushes.White;

            _lineChart.XAxes[0].TitleStroke = System.Windows.Media.Brushes.White;
            _lineChart.YAxes[0].TitleStroke = System.Windows.Media.Brushes.White;

            _lineChart.YAxes[0].LabelFormat = "0.##";
            _lineChart.YAxes[0].LabelOffset = 10;

            _lineChart.XAxes[0].LabelFormat = "0.##";

            _lineChart.YAxes[0].TitleOffset = 10;

            _lineChart.YAxes[0].VertLabelAlignment = VerticalAlignment.Center;
            _lineChart.YAxes[0].HorLabelAlignment = HorizontalAlignment.Left;

            _lineChart.XAxes[0].VertLabelAlignment = VerticalAlignment.Bottom;
            _lineChart.XAxes[0].HorLabelAlignment = HorizontalAlignment.Center;

            _lineChart.LineType = LineType.Polygon;

            // Creates four series of 11 points each, with x values 0 through 10.
            for (int k = 0; k < 4; k++)
            {
                LineSeries lineSeries = new LineSeries();

                // Filling the data collection 
                lineSeries.Effect = effect;
                for (int x = 0; x < 11; x++)
                {
                    // Base value lies in 10–14; about 30% of points are redrawn in the wider 10–22
                    // band.
                    double y = r.NextDouble() * 4 + 10;

                    if (r.NextDouble() > 0.7)
                    {
                        y = r.NextDouble() * 12 + 10;
                    }

                    // Lifts earlier series higher: k=0 adds 6, k=3 adds 0, so a draw of 12 becomes
                    // 18 for the first series.
                    y = y + (3 - k) * 2;

                    lineSeries.YData.Add(y);
                    lineSeries.XData.Add(x);
                }

                // Each fill at index k must be a LinearGradientBrush with at least two stops; its
                // first two stop colours feed the line colour and the visual brush.
                LinearGradientBrush b = scatterFills[k] as LinearGradientBrush;
                Color c = b.GradientStops[0].Color;
                Color cz = b.GradientStops[1].Color;


                // The same visual brush serves as both area fill and marker fill for this series.
                VisualBrush visualBrush = Utilities.CreateVisualBrush(cz, c, new SolidColorBrush(cz), 0.0, Orientation.Horizontal, 0);
                
                lineSeries.Fills.Add(visualBrush);


                lineSeries.Strokes.Add(new SolidColorBrush(cz));

                lineSeries.StrokeThickness = 4;

                lineSeries.ScatterFills.Add(visualBrush);
                lineSeries.ScatterStrokes.Add(scatterStrokes[k]);


                lineSeries.ScatterStrokeThickness = 1;
                lineSeries.ScatterSize = 15;

                _lineChart.Series.Add(lineSeries);
            }

            // Every series starts with star markers regardless of scatterTypes; the marker
            // checkbox replaces them later.
            for (i = 0; i < 4; i++)
            {
                (_lineChart.Series[i] as LineSeries).ScatterType = ScatterType.Star;
            }

            // Selecting the first entry sets the chart's line type through
            // cbLineType_SelectionChanged.
            cbLineType.SelectedIndex = 0;
        }

        void setSelectedLineType()
        {
            int i;
            
            for (i = 0; i < 4; i++)
            {
                // Index 0 gives Polygon, 1 PolyBezier, 2 ClosedBezier; any other index leaves the
                // current line type unchanged.
                switch (cbLineType.SelectedIndex)
                {
                    case 0:
                        _lineChart.LineType = MindFusion.Charting.Wpf.LineType.Polygon;
                        break;
                    case 1:
                        _lineChart.LineType = MindFusion.Charting.Wpf.LineType.PolyBezier;
                        break;
                    case 2:
                        _lineChart.LineType = MindFusion.Charting.Wpf.LineType.ClosedBezier;
                        break;
                }
            }
        }
        
        
        /// <summary>
        /// Any checkbox other than cbCurve is treated as the marker toggle and gives series i the
        /// shape at scatterTypes[i].
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((sender as CheckBox).Name == "cbCurve")
            {
                int i;
                for (i = 0; i < _lineChart.Series.Count; i++)
                {
                    LineSeries series = _lineChart.Series[i] as LineSeries;
                    series.Curve = true;
                }
            }
            else
            {
                int i;
                for (i = 0; i < _lineChart.Series.Count; i++)
                {
                    LineSeries series = _lineChart.Series[i] as LineSeries;
                    series.ScatterType = this.scatterTypes[i];
                }
            }            
        }

        /// <summary>
        /// Undoes CheckBox_Checked: turns curving off, or puts every series back to star markers.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if ((sender as CheckBox).Name == "cbCurve")
            {
                int i;
                for (i = 0; i < _lineChart.Series.Count; i++)
                {
                    LineSeries series = _lineChart.Series[i] as LineSeries;
                    series.Curve = false;
                }
            }
            else
            {
                int i;               
                for (i = 0; i < _lineChart.Series.Count; i++)
                {
                    LineSeries series = _lineChart.Series[i] as LineSeries;
                    series.ScatterType = ScatterType.Star;
                }
            }            
        }

        /// <summary>
        /// Returns early while _lineChart is still null, so selection events raised before the
        /// chart field is assigned are ignored.
        /// </summary>
        private void cbLineType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this._lineChart == null)
            {
                return;
            }
            setSelectedLineType();
        }

        private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window1.OnBackPanelSizeChanged(sender);
        }

        /// <summary>
        /// Hides the first entry while the list is open; that first item must be a ComboBoxItem.
        /// </summary>
        private void ComboBox_DropDownOpened(object sender, EventArgs e)
        {
            ((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the first entry again once the list closes.
        /// </summary>
        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            ((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Visible;
        }
    }
}
