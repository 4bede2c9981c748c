/*
 * Holds the styling values for a radar chart as WPF dependency properties in parallel groups: line
 * and label settings for the outer axis, the same for the inner (smaller) axes, and per-section
 * fill and stroke brush lists. Each CLR property only forwards to GetValue/SetValue, so a read
 * returns a locally set value or else the registered default, and the values can act as binding
 * sources. No change callbacks are registered, so setting one property never alters another.
 * Because the class derives from DependencyObject, an instance may be read and written only on the
 * thread that created it.
 */
using System.Collections.Generic;
using MindFusion.Charting.Wpf;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace WpfChartThemeEditor
{
    public class RadarChartSettings : DependencyObject
    {
        #region Axis Defualt Properties

        /// <summary>
        /// Registered without metadata, so the default is null and a reader gets no brush until one
        /// is assigned.
        /// </summary>
        public static readonly DependencyProperty OuterAxisStrokeProperty = DependencyProperty.Register(
            "OuterAxisStroke", typeof(Brush), typeof(RadarChartSettings));

        public Brush OuterAxisStroke
        {
            get { return (Brush)GetValue(OuterAxisStrokeProperty); }
            set { SetValue(OuterAxisStrokeProperty, value); }
        }

        /// <summary>
        /// The default is written as 1.0 because Register requires a default whose type matches the
        /// declared double; an integer 1 would make registration throw when the class is first
        /// used.
        /// </summary>
        public static readonly DependencyProperty OuterStrokeThicknessProperty = DependencyProperty.Register(
            "OuterStrokeThickness", typeof(double), typeof(RadarChartSettings),
            new PropertyMetadata(1.0));

        public double OuterStrokeThickness
        {
            get { return (double)GetValue(OuterStrokeThicknessProperty); }
            set { SetValue(OuterStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// The single empty DoubleCollection created here is the default reported by every instance
        /// that has no local value, which means an empty dash pattern, i.e. a solid line.
        /// </summary>
        public static readonly DependencyProperty OuterStrokeDashArrayProperty = DependencyProperty.Register(
            "OuterStrokeDashArray", typeof(DoubleCollection), typeof(RadarChartSettings),
            new PropertyMetadata(new DoubleCollection()));

        /// <summary>
        /// Null can be assigned here, since no validation callback is registered for this property.
        /// </summary>
        public DoubleCollection OuterStrokeDashArray
        {
            get { return (DoubleCollection)GetValue(OuterStrokeDashArrayProperty); }
            set { SetValue(OuterStrokeDashArrayProperty, value); }
        }

        #endregion

        #region Axis Label Defualt Properties

        /// <summary>
        /// Like the other brush properties in this class, it has no metadata and reads as null
        /// until set.
        /// </summary>
        public static readonly DependencyProperty OuterLabelForegroundProperty = DependencyProperty.Register(
            "OuterLabelForeground", typeof(Brush), typeof(RadarChartSettings));

        public Brush OuterLabelForeground
        {
            get { return (Brush)GetValue(OuterLabelForegroundProperty); }
            set { SetValue(OuterLabelForegroundProperty, value); }
        }

        public static readonly DependencyProperty OuterLabelBackgroundProperty = DependencyProperty.Register(
            "OuterLabelBackground", typeof(Brush), typeof(RadarChartSettings));

        public Brush OuterLabelBackground
        {
            get { return (Brush)GetValue(OuterLabelBackgroundProperty); }
            set { SetValue(OuterLabelBackgroundProperty, value); }
        }

        public static readonly DependencyProperty OuterLabelBorderBrushProperty = DependencyProperty.Register(
            "OuterLabelBorderBrush", typeof(Brush), typeof(RadarChartSettings));

        public Brush OuterLabelBorderBrush
        {
            get { return (Brush)GetValue(OuterLabelBorderBrushProperty); }
            set { SetValue(OuterLabelBorderBrushProperty, value); }
        }

        /// <summary>
        /// The default is uniform zero, so a border drawn from these values has zero width on every
        /// side until a thicker value such as new Thickness(1.0) is assigned.
        /// </summary>
        public static readonly DependencyProperty OuterLabelBorderThicknessProperty = DependencyProperty.Register(
            "OuterLabelBorderThickness", typeof(Thickness), typeof(RadarChartSettings),
            new PropertyMetadata(new Thickness(0.0)));

        /// <summary>
        /// Thickness is a struct, so a read returns a copy; to change one side, build a new
        /// Thickness and assign it through this setter.
        /// </summary>
        public Thickness OuterLabelBorderThickness
        {
            get { return (Thickness)GetValue(OuterLabelBorderThicknessProperty); }
            set { SetValue(OuterLabelBorderThicknessProperty, value); }
        }

        #endregion

        #region Smaller Axes Defualt Properties

        /// <summary>
        /// The inner group mirrors the outer group property for property, with the same defaults:
        /// null brush, thickness 1.0, empty dash array.
        /// </summary>
        public static readonly DependencyProperty InnerAxisStrokeProperty = DependencyProperty.Register(
            "InnerAxisStroke", typeof(Brush), typeof(RadarChartSettings));

        public Brush InnerAxisStroke
        {
            get { return (Brush)GetValue(InnerAxisStrokeProperty); }
            set { SetValue(InnerAxisStrokeProperty, value); }
        }

        /// <summary>
        /// Kept separate from OuterStrokeThickness; changing one leaves the other unchanged.
        /// </summary>
        public static readonly DependencyProperty InnerStrokeThicknessProperty = DependencyProperty.Register(
            "InnerStrokeThickness", typeof(double), typeof(RadarChartSettings),
            new PropertyMetadata(1.0));

        public double InnerStrokeThickness
        {
            get { return (double)GetValue(InnerStrokeThicknessProperty); }
            set { SetValue(InnerStrokeThicknessProperty, value); }
        }

        public static readonly DependencyProperty InnerStrokeDashArrayProperty = DependencyProperty.Register(
            "InnerStrokeDashArray", typeof(DoubleCollection), typeof(RadarChartSettings),
            new PropertyMetadata(new DoubleCollection()));

        public DoubleCollection InnerStrokeDashArray
        {
            get { return (DoubleCollection)GetValue(InnerStrokeDashArrayProperty); }
            set { SetValue(InnerStrokeDashArrayProperty, value); }
        }

        #endregion

        #region Smaller Axes Label Defualt Properties

        public static readonly DependencyProperty InnerLabelForegroundProperty = DependencyProperty.Register(
            "InnerLabelForeground", typeof(Brush), typeof(RadarChartSettings));

        public Brush InnerLabelForeground
        {
            get { return (Brush)GetValue(InnerLabelForegroundProperty); }
            set { SetValue(InnerLabelForegroundProperty, value); }
        }

        public static readonly DependencyProperty InnerLabelBackgroundProperty = DependencyProperty.Register(
            "InnerLabelBackground", typeof(Brush), typeof(RadarChartSettings));

        public Brush InnerLabelBackground
        {
            get { return (Brush)GetValue(InnerLabelBackgroundProperty); }
            set { SetValue(InnerLabelBackgroundProperty, value); }
        }

        public static readonly DependencyProperty InnerLabelBorderBrushProperty = DependencyProperty.Register(
            "InnerLabelBorderBrush", typeof(Brush), typeof(RadarChartSettings));

        public Brush InnerLabelBorderBrush
        {
            get { return (Brush)GetValue(InnerLabelBorderBrushProperty); }
            set { SetValue(InnerLabelBorderBrushProperty, value); }
        }

        /// <summary>
        /// The same zero default and copy-on-read rule apply as for OuterLabelBorderThickness.
        /// </summary>
        public static readonly DependencyProperty InnerLabelBorderThicknessProperty = DependencyProperty.Register(
            "InnerLabelBorderThickness", typeof(Thickness), typeof(RadarChartSettings),
            new PropertyMetadata(new Thickness(0.0)));

        public Thickness InnerLabelBorderThickness
        {
            get { return (Thickness)GetValue(InnerLabelBorderThicknessProperty); }
            set { SetValue(InnerLabelBorderThicknessProperty, value); }
        }

        #endregion

        #region Radar-Sector Series Defualt Properties

        // Lists for color defualt properties
        public static readonly DependencyProperty SectionBrushesProperty = DependencyProperty.Register(
        "SectionBrushes", typeof(List<Brush>), typeof(RadarChartSettings));

        /// <summary>
        /// No default is registered, so this is null until a list is assigned and callers must
        /// assign a List&lt;Brush&gt; before adding to it. Adding or removing items does not raise
        /// a property change, because only SetValue does that.
        /// </summary>
        public List<Brush> SectionBrushes
        {
            get { return (List<Brush>)GetValue(SectionBrushesProperty); }
            set { SetValue(SectionBrushesProperty, value); }
        }

        public static readonly DependencyProperty SectionStrokesProperty = DependencyProperty.Register(
            "SectionStrokes", typeof(List<Brush>), typeof(RadarChartSettings));

        /// <summary>
        /// The same null-until-assigned rule applies as for SectionBrushes. The two lists are
        /// independent, and nothing here keeps their lengths equal.
        /// </summary>
        public List<Brush> SectionStrokes
        {
            get { return (List<Brush>)GetValue(SectionStrokesProperty); }
            set { SetValue(SectionStrokesProperty, value); }
        } 
        #endregion

    }
}
