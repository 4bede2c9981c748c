/*
 * Keeps the default look of a whole chart as WPF dependency properties, in the same pattern as the
 * axis settings: a static field registers each property with ChartSettings as owner, and an
 * instance wrapper reads or writes it through GetValue and SetValue. The values cover the chart
 * surface (background, foreground and border), three font sets for general text, labels and the
 * title, and the grid and plot area, where grid fills and strokes are kept as lists of brushes.
 * Unset properties return their registered defaults, and instances share no state.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace WpfChartThemeEditor
{
    /// <summary>
    /// Default chart appearance: background, border, fonts of the chart, its labels and title,
    /// and the grid and plot area of the charts that have axes. Properties without a default read
    /// as null until assigned.
    /// </summary>
    public class ChartSettings : DependencyObject
    {
        #region Chart Default Properties

        /// <summary>
        /// The registered name must match the wrapper's name, because XAML and bindings resolve the
        /// value by that name without calling the wrapper.
        /// </summary>
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register(
            "Background", typeof(Brush), typeof(ChartSettings));

        /// <summary>
        /// Like any DependencyObject, an instance is tied to the thread that created it: GetValue
        /// and SetValue from another thread throw. Logic added to this setter would not run when a
        /// binding or style sets the value.
        /// </summary>
        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register(
            "Foreground", typeof(Brush), typeof(ChartSettings));

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register(
            "BorderBrush", typeof(Brush), typeof(ChartSettings));

        public Brush BorderBrush
        {
            get { return (Brush)GetValue(BorderBrushProperty); }
            set { SetValue(BorderBrushProperty, value); }
        }

        /// <summary>
        /// new Thickness(0.0) gives 0 on all four sides. Thickness is a struct, so each read
        /// returns its own copy and no two instances share a stored value.
        /// </summary>
        public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register(
            "BorderThickness", typeof(Thickness), typeof(ChartSettings),
            new PropertyMetadata(new Thickness(0.0)));

        /// <summary>
        /// To change one side, assign a whole new Thickness, for example new Thickness(0, 1, 0, 1)
        /// for top and bottom only; settings.BorderThickness.Top = 1 does not compile, because the
        /// getter returns a copy.
        /// </summary>
        public Thickness BorderThickness
        {
            get { return (Thickness)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }

        #endregion

        #region Font Default Properties

        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register(
            "FontFamily", typeof(FontFamily), typeof(ChartSettings));

        public FontFamily FontFamily
        {
            get { return (FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        /// <summary>
        /// 12.0 must stay a double literal: an int default such as 12 would not match
        /// typeof(double), and Register would throw while the static fields initialize, leaving
        /// ChartSettings unusable.
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register(
            "FontSize", typeof(double), typeof(ChartSettings),
            new PropertyMetadata(12.0));

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        /// <summary>
        /// FontStyles.Normal is the upright face, so italic or oblique text needs an explicit
        /// value.
        /// </summary>
        public static readonly DependencyProperty FontStyleProperty = DependencyProperty.Register(
            "FontStyle", typeof(FontStyle), typeof(ChartSettings),
            new PropertyMetadata(FontStyles.Normal));

        public FontStyle FontStyle
        {
            get { return (FontStyle)GetValue(FontStyleProperty); }
            set { SetValue(FontStyleProperty, value); }
        }

        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register(
            "FontWeight", typeof(FontWeight), typeof(ChartSettings),
            new PropertyMetadata(FontWeights.Normal));

        public FontWeight FontWeight
        {
            get { return (FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }

        /// <summary>
        /// The label set repeats the general font properties under Label names with the same
        /// defaults.
        /// </summary>
        public static readonly DependencyProperty LabelFontFamilyProperty = DependencyProperty.Register(
            "LabelFontFamily", typeof(FontFamily), typeof(ChartSettings));

        public FontFamily LabelFontFamily
        {
            get { return (FontFamily)GetValue(LabelFontFamilyProperty); }
            set { SetValue(LabelFontFamilyProperty, value); }
        }

        public static readonly DependencyProperty LabelFontSizeProperty = DependencyProperty.Register(
            "LabelFontSize", typeof(double), typeof(ChartSettings),
            new PropertyMetadata(12.0));

        public double LabelFontSize
        {
            get { return (double)GetValue(LabelFontSizeProperty); }
            set { SetValue(LabelFontSizeProperty, value); }
        }

        public static readonly DependencyProperty LabelFontStyleProperty = DependencyProperty.Register(
            "LabelFontStyle", typeof(FontStyle), typeof(ChartSettings),
            new PropertyMetadata(FontStyles.Normal));

        public FontStyle LabelFontStyle
        {
            get { return (FontStyle)GetValue(LabelFontStyleProperty); }
            set { SetValue(LabelFontStyleProperty, value); }
        }

        public static readonly DependencyProperty LabelFontWeightProperty = DependencyProperty.Register(
            "LabelFontWeight", typeof(FontWeight), typeof(ChartSettings),
            new PropertyMetadata(FontWeights.Normal));

        public FontWeight LabelFontWeight
        {
            get { return (FontWeight)GetValue(LabelFontWeightProperty); }
            set { SetValue(LabelFontWeightProperty, value); }
        }

        public static readonly DependencyProperty TitleFontFamilyProperty = DependencyProperty.Register(
            "TitleFontFamily", typeof(FontFamily), typeof(ChartSettings));

        public FontFamily TitleFontFamily
        {
            get { return (FontFamily)GetValue(TitleFontFamilyProperty); }
            set { SetValue(TitleFontFamilyProperty, value); }
        }

        /// <summary>
        /// All three font sets default to size 12.0, so a title is no larger than its labels unless
        /// TitleFontSize is raised.
        /// </summary>
        public static readonly DependencyProperty TitleFontSizeProperty = DependencyProperty.Register(
            "TitleFontSize", typeof(double), typeof(ChartSettings),
            new PropertyMetadata(12.0));

        public double TitleFontSize
        {
            get { return (double)GetValue(TitleFontSizeProperty); }
            set { SetValue(TitleFontSizeProperty, value); }
        }

        public static readonly DependencyProperty TitleFontStyleProperty = DependencyProperty.Register(
            "TitleFontStyle", typeof(FontStyle), typeof(ChartSettings),
            new PropertyMetadata(FontStyles.Normal));

        public FontStyle TitleFontStyle
        {
            get { return (FontStyle)GetValue(TitleFontStyleProperty); }
            set { SetValue(TitleFontStyleProperty, value); }
        }

        public static readonly DependencyProperty TitleFontWeightProperty = DependencyProperty.Register(
            "TitleFontWeight", typeof(FontWeight), typeof(ChartSettings),
            new PropertyMetadata(FontWeights.Normal));

        public FontWeight TitleFontWeight
        {
            get { return (FontWeight)GetValue(TitleFontWeightProperty); }
            set { SetValue(TitleFontWeightProperty, value); }
        }

        #endregion

        #region Grid Default Properties

        /// <summary>
        /// No default list is registered: a list given in metadata would be one object shared by
        /// every ChartSettings instance, and adding to it through one instance would change them
        /// all.
        /// </summary>
        public static readonly DependencyProperty GridFillsProperty = DependencyProperty.Register(
            "GridFills", typeof(List<Brush>), typeof(ChartSettings));

        /// <summary>
        /// Editing the list's contents does not notify the property system, since the stored
        /// reference stays the same; assign a new list so that bindings and change callbacks see
        /// the update.
        /// </summary>
        public List<Brush> GridFills
        {
            get { return (List<Brush>)GetValue(GridFillsProperty); }
            set { SetValue(GridFillsProperty, value); }
        }

        /// <summary>
        /// GridStrokes follows the same rules as GridFills: there is no shared default, and edits
        /// made inside the list go unnoticed.
        /// </summary>
        public static readonly DependencyProperty GridStrokesProperty = DependencyProperty.Register(
            "GridStrokes", typeof(List<Brush>), typeof(ChartSettings));

        public List<Brush> GridStrokes
        {
            get { return (List<Brush>)GetValue(GridStrokesProperty); }
            set { SetValue(GridStrokesProperty, value); }
        }

        /// <summary>
        /// GridStrokeThickness is one double for all grid lines, while the plot area border below
        /// takes a Thickness with a width for each side.
        /// </summary>
        public static readonly DependencyProperty GridStrokeThicknessProperty = DependencyProperty.Register(
            "GridStrokeThickness", typeof(double), typeof(ChartSettings),
            new PropertyMetadata(1.0));

        public double GridStrokeThickness
        {
            get { return (double)GetValue(GridStrokeThicknessProperty); }
            set { SetValue(GridStrokeThicknessProperty, value); }
        }

        public static readonly DependencyProperty PlotAreaFillProperty = DependencyProperty.Register(
            "PlotAreaFill", typeof(Brush), typeof(ChartSettings));

        public Brush PlotAreaFill
        {
            get { return (Brush)GetValue(PlotAreaFillProperty); }
            set { SetValue(PlotAreaFillProperty, value); }
        }

        public static readonly DependencyProperty PlotAreaStrokeProperty = DependencyProperty.Register(
            "PlotAreaStroke", typeof(Brush), typeof(ChartSettings));

        public Brush PlotAreaStroke
        {
            get { return (Brush)GetValue(PlotAreaStrokeProperty); }
            set { SetValue(PlotAreaStrokeProperty, value); }
        }

        /// <summary>
        /// As with BorderThickness, every side defaults to 0, and changing any side means assigning
        /// a new Thickness, such as new Thickness(1) for 1 on all four.
        /// </summary>
        public static readonly DependencyProperty PlotAreaStrokeThicknessProperty = DependencyProperty.Register(
            "PlotAreaStrokeThickness", typeof(Thickness), typeof(ChartSettings),
            new PropertyMetadata(new Thickness(0.0)));

        public Thickness PlotAreaStrokeThickness
        {
            get { return (Thickness)GetValue(PlotAreaStrokeThicknessProperty); }
            set { SetValue(PlotAreaStrokeThicknessProperty, value); }
        }

        #endregion
    }
}
