/*
 * Holds default styling for chart series as WPF dependency properties: fill and stroke brush
 * collections for general and scatter series, stroke thickness and dash settings, and the font,
 * colors and border used by series labels. Each CLR wrapper forwards to GetValue/SetValue, so a
 * read yields the local value if one was set and the registered default otherwise, and the values
 * can serve as binding sources. Properties registered without a default, such as the brush
 * collections and label brushes, stay null until assigned. As with any DependencyObject, access is
 * limited to the thread that created the instance.
 */
using MindFusion.Charting.Wpf;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace WpfChartThemeEditor
{
    public class SeriesSettings : DependencyObject
    {
        # region Color Defualt Properties

        /// <summary>
        /// The default is given explicitly as null, so Fills reads as null until a collection is
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty FillsProperty = DependencyProperty.Register(
            "Fills", typeof(BrushCollection), typeof(SeriesSettings),
            new PropertyMetadata(null, OnFillsChanged));

        public BrushCollection Fills
        {
            get { return (BrushCollection)GetValue(FillsProperty); }
            set { SetValue(FillsProperty, value); }
        }

        private static void OnFillsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Strokes has no metadata, so it also starts null. It is set separately from Fills, and no
        /// code here matches the counts of the two collections.
        /// </summary>
        public static readonly DependencyProperty StrokesProperty = DependencyProperty.Register(
            "Strokes", typeof(BrushCollection), typeof(SeriesSettings));

        public BrushCollection Strokes
        {
            get { return (BrushCollection)GetValue(StrokesProperty); }
            set { SetValue(StrokesProperty, value); }
        }

        #endregion

        # region stroke default properties

        /// <summary>
        /// The default 1.0 must stay a double literal, because Register rejects a default that does
        /// not match the double property type.
        /// </summary>
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
            "StrokeThickness", typeof(double), typeof(SeriesSettings),
            new PropertyMetadata(1.0));

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        /// <summary>
        /// The one empty DoubleCollection in the metadata is the default every unset instance
        /// reports, giving an empty dash pattern.
        /// </summary>
        public static readonly DependencyProperty StrokeDashArrayProperty = DependencyProperty.Register(
            "StrokeDashArray", typeof(DoubleCollection), typeof(SeriesSettings),
            new PropertyMetadata(new DoubleCollection()));

        public DoubleCollection StrokeDashArray
        {
            get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
            set { SetValue(StrokeDashArrayProperty, value); }
        }

        /// <summary>
        /// The default is 2.0. It is stored independently of StrokeDashArray, so it keeps its value
        /// even while the dash array is empty.
        /// </summary>
        public static readonly DependencyProperty StrokeDashOffsetProperty = DependencyProperty.Register(
            "StrokeDashOffset", typeof(double), typeof(SeriesSettings),
            new PropertyMetadata(2.0));

        public double StrokeDashOffset
        {
            get { return (double)GetValue(StrokeDashOffsetProperty); }
            set { SetValue(StrokeDashOffsetProperty, value); }
        }

        #endregion

        # region Scatter Color Defualt Properties

        /// <summary>
        /// The scatter brushes are separate from Fills and Strokes and also start null; setting
        /// Fills leaves ScatterFills unchanged.
        /// </summary>
        public static readonly DependencyProperty ScatterFillsProperty = DependencyProperty.Register(
            "ScatterFills", typeof(BrushCollection), typeof(SeriesSettings));

        public BrushCollection ScatterFills
        {
            get { return (BrushCollection)GetValue(ScatterFillsProperty); }
            set { SetValue(ScatterFillsProperty, value); }
        }

        public static readonly DependencyProperty ScatterStrokesProperty = DependencyProperty.Register(
            "ScatterStrokes", typeof(BrushCollection), typeof(SeriesSettings));

        public BrushCollection ScatterStrokes
        {
            get { return (BrushCollection)GetValue(ScatterStrokesProperty); }
            set { SetValue(ScatterStrokesProperty, value); }
        }

        /// <summary>
        /// Separate from StrokeThickness but with the same 1.0 default, so changing one leaves the
        /// other as it was.
        /// </summary>
        public static readonly DependencyProperty ScatterStrokeThicknessProperty = DependencyProperty.Register(
            "ScatterStrokeThickness", typeof(double), typeof(SeriesSettings),
            new PropertyMetadata(1.0));

        public double ScatterStrokeThickness
        {
            get { return (double)GetValue(ScatterStrokeThicknessProperty); }
            set { SetValue(ScatterStrokeThicknessProperty, value); }
        }

        #endregion

        #region Font Defualt Properties

        /// <summary>
        /// This FontFamily is created once, when the class is first used, and every instance
        /// reports it until LabelFontFamily is set.
        /// </summary>
        public static readonly DependencyProperty LabelFontFamilyProperty = DependencyProperty.Register(
            "LabelFontFamily", typeof(FontFamily), typeof(SeriesSettings),
            new PropertyMetadata(new FontFamily("Times New Roman")));

        public FontFamily LabelFontFamily
        {
            get { return (FontFamily)GetValue(LabelFontFamilyProperty); }
            set { SetValue(LabelFontFamilyProperty, value); }
        }

        public static readonly DependencyProperty LabelFontSizeProperty = DependencyProperty.Register(
            "LabelFontSize", typeof(double), typeof(SeriesSettings),
            new PropertyMetadata(12.0));

        public double LabelFontSize
        {
            get { return (double)GetValue(LabelFontSizeProperty); }
            set { SetValue(LabelFontSizeProperty, value); }
        }

        /// <summary>
        /// FontStyles.Normal and FontWeights.Normal are struct values, so each read returns a copy
        /// rather than a shared object.
        /// </summary>
        public static readonly DependencyProperty LabelFontStyleProperty = DependencyProperty.Register(
            "LabelFontStyle", typeof(FontStyle), typeof(SeriesSettings),
            new PropertyMetadata(FontStyles.Normal));

        public FontStyle LabelFontStyle
        {
            get { return (FontStyle)GetValue(LabelFontStyleProperty); }
            set { SetValue(LabelFontStyleProperty, value); }
        }

        public static readonly DependencyProperty LabelFontWeightProperty = DependencyProperty.Register(
            "LabelFontWeight", typeof(FontWeight), typeof(SeriesSettings),
            new PropertyMetadata(FontWeights.Normal));

        public FontWeight LabelFontWeight
        {
            get { return (FontWeight)GetValue(LabelFontWeightProperty); }
            set { SetValue(LabelFontWeightProperty, value); }
        }
        /// <summary>
        /// LabelForeground, LabelBackground and LabelBorderBrush have no metadata and read as null
        /// until assigned.
        /// </summary>
        public static readonly DependencyProperty LabelForegroundProperty = DependencyProperty.Register(
            "LabelForeground", typeof(Brush), typeof(SeriesSettings));

        public Brush LabelForeground
        {
            get { return (Brush)GetValue(LabelForegroundProperty); }
            set { SetValue(LabelForegroundProperty, value); }
        }

        public static readonly DependencyProperty LabelBackgroundProperty = DependencyProperty.Register(
            "LabelBackground", typeof(Brush), typeof(SeriesSettings));

        public Brush LabelBackground
        {
            get { return (Brush)GetValue(LabelBackgroundProperty); }
            set { SetValue(LabelBackgroundProperty, value); }
        }

        public static readonly DependencyProperty LabelBorderBrushProperty = DependencyProperty.Register(
            "LabelBorderBrush", typeof(Brush), typeof(SeriesSettings));

        public Brush LabelBorderBrush
        {
            get { return (Brush)GetValue(LabelBorderBrushProperty); }
            set { SetValue(LabelBorderBrushProperty, value); }
        }

        /// <summary>
        /// The default is zero on all four sides, so LabelBorderBrush gives a border of zero width
        /// until this is raised. As a struct, it is changed by assigning a whole new Thickness.
        /// </summary>
        public static readonly DependencyProperty LabelBorderThicknessProperty = DependencyProperty.Register(
            "LabelBorderThickness", typeof(Thickness), typeof(SeriesSettings),
            new PropertyMetadata(new Thickness(0.0)));

        public Thickness LabelBorderThickness
        {
            get { return (Thickness)GetValue(LabelBorderThicknessProperty); }
            set { SetValue(LabelBorderThicknessProperty, value); }
        }

        #endregion

    }
}
