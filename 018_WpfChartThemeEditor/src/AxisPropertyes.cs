/*
 * Keeps the default look of a chart axis as WPF dependency properties. Each static field registers
 * one property with AxisPropertyes as owner, and the instance property beside it reads or writes
 * that value in the object's property store through GetValue and SetValue. The font values come in
 * two matching sets, one for the axis title and one for its labels, followed by the brushes and
 * the thickness of the axis line. Instances share no state and need no call order; an unset
 * property returns the default registered for it.
 */
using System.Windows;
using System.Windows.Media;

namespace WpfChartThemeEditor
{
    /// <summary>
    /// Default axis appearance: the fonts and brushes of the axis title and labels, and the axis
    /// line itself. Properties without a default read as null until assigned.
    /// </summary>
    public class AxisPropertyes : DependencyObject
    {
        #region Font Default Properties

        /// <summary>
        /// The name string must stay equal to the wrapper's name, because XAML and data binding
        /// find the value through the property system by that name. Names only have to be unique
        /// per owner type, which is why ChartSettings can register the same names.
        /// </summary>
        public static readonly DependencyProperty TitleFontFamilyProperty = DependencyProperty.Register(
            "TitleFontFamily", typeof(FontFamily), typeof(AxisPropertyes));

        /// <summary>
        /// Keep the wrapper to GetValue and SetValue alone: bindings, styles and XAML set the value
        /// without running this setter, so checks or side effects added here would be skipped.
        /// </summary>
        public FontFamily TitleFontFamily
        {
            get { return (FontFamily)GetValue(TitleFontFamilyProperty); }
            set { SetValue(TitleFontFamilyProperty, value); }
        }

        /// <summary>
        /// The default must be exactly of the registered type: 12.0 is a double, while a bare 12
        /// would be an int, and Register would throw while the class's static fields initialize,
        /// breaking every later use of AxisPropertyes.
        /// </summary>
        public static readonly DependencyProperty TitleFontSizeProperty = DependencyProperty.Register(
            "TitleFontSize", typeof(double), typeof(AxisPropertyes),
            new PropertyMetadata(12.0));

        public double TitleFontSize
        {
            // SetValue rejects a value that is not a double, so this cast holds; with nothing set
            // it returns 12.0.
            get { return (double)GetValue(TitleFontSizeProperty); }
            set { SetValue(TitleFontSizeProperty, value); }
        }

        public static readonly DependencyProperty TitleFontStyleProperty = DependencyProperty.Register(
            "TitleFontStyle", typeof(FontStyle), typeof(AxisPropertyes),
            new PropertyMetadata(FontStyles.Normal));

        public FontStyle TitleFontStyle
        {
            get { return (FontStyle)GetValue(TitleFontStyleProperty); }
            set { SetValue(TitleFontStyleProperty, value); }
        }

        public static readonly DependencyProperty TitleFontWeightProperty = DependencyProperty.Register(
            "TitleFontWeight", typeof(FontWeight), typeof(AxisPropertyes),
            new PropertyMetadata(FontWeights.Normal));

        public FontWeight TitleFontWeight
        {
            get { return (FontWeight)GetValue(TitleFontWeightProperty); }
            set { SetValue(TitleFontWeightProperty, value); }
        }

        /// <summary>
        /// The label set repeats the title set with the same defaults, so titles and labels start
        /// out alike until one of them is changed.
        /// </summary>
        public static readonly DependencyProperty LabelFontFamilyProperty = DependencyProperty.Register(
            "LabelFontFamily", typeof(FontFamily), typeof(AxisPropertyes));

        public FontFamily LabelFontFamily
        {
            get { return (FontFamily)GetValue(LabelFontFamilyProperty); }
            set { SetValue(LabelFontFamilyProperty, value); }
        }

        public static readonly DependencyProperty LabelFontSizeProperty = DependencyProperty.Register(
            "LabelFontSize", typeof(double), typeof(AxisPropertyes),
            new PropertyMetadata(12.0));

        public double LabelFontSize
        {
            get { return (double)GetValue(LabelFontSizeProperty); }
            set { SetValue(LabelFontSizeProperty, value); }
        }

        public static readonly DependencyProperty LabelFontStyleProperty = DependencyProperty.Register(
            "LabelFontStyle", typeof(FontStyle), typeof(AxisPropertyes),
            new PropertyMetadata(FontStyles.Normal));

        public FontStyle LabelFontStyle
        {
            get { return (FontStyle)GetValue(LabelFontStyleProperty); }
            set { SetValue(LabelFontStyleProperty, value); }
        }

        public static readonly DependencyProperty LabelFontWeightProperty = DependencyProperty.Register(
            "LabelFontWeight", typeof(FontWeight), typeof(AxisPropertyes),
            new PropertyMetadata(FontWeights.Normal));

        public FontWeight LabelFontWeight
        {
            get { return (FontWeight)GetValue(LabelFontWeightProperty); }
            set { SetValue(LabelFontWeightProperty, value); }
        }

        #endregion

        #region Stroke Default Properties

        /// <summary>
        /// A reference-type default given in metadata would be one object shared by every
        /// AxisPropertyes instance, so none is registered for the brushes.
        /// </summary>
        public static readonly DependencyProperty TitleStrokeProperty = DependencyProperty.Register(
            "TitleStroke", typeof(Brush), typeof(AxisPropertyes));

        public Brush TitleStroke
        {
            get { return (Brush)GetValue(TitleStrokeProperty); }
            set { SetValue(TitleStrokeProperty, value); }
        }

        public static readonly DependencyProperty LabelStrokeProperty = DependencyProperty.Register(
            "LabelStroke", typeof(Brush), typeof(AxisPropertyes));

        public Brush LabelStroke
        {
            get { return (Brush)GetValue(LabelStrokeProperty); }
            set { SetValue(LabelStrokeProperty, value); }
        }

        /// <summary>
        /// Stroke and StrokeThickness describe the axis line itself, apart from the title and label
        /// brushes above.
        /// </summary>
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(
            "Stroke", typeof(Brush), typeof(AxisPropertyes));

        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        /// <summary>
        /// The 1.0 default is a double for the same reason as the font sizes; no validation
        /// callback is registered, so any double, negative ones included, is accepted.
        /// </summary>
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
            "StrokeThickness", typeof(double), typeof(AxisPropertyes),
            new PropertyMetadata(1.0));

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        #endregion
    }
}
