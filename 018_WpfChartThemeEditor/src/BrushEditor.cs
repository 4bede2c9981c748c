/*
 * Hosts a WPF templated control for choosing and editing a brush: solid color, linear gradient,
 * radial gradient, or none, held in OutputBrush. OnApplyTemplate finds the named template parts
 * and wires their events; the tab control switches the brush kind and creates a new brush when the
 * kind changes. UpdateOutputBrush then rebinds the color text box and the EditorColor to the solid
 * brush's Color or to the selected gradient stop's Color. Coordinate dependency properties push
 * their values into the live brush through change callbacks. UpdateOutputBrush is deferred until
 * the template has been applied, and selectBoxFlag suppresses reactions while the stop list's
 * source is being swapped.
 */
using MindFusion.Charting.Themes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using ComboBox = System.Windows.Controls.ComboBox;

namespace WpfChartThemeEditor
{
    /// <summary>
    /// Editor state lives in dependency properties so the template can bind to it; the private
    /// fields below hold template parts looked up in OnApplyTemplate, and they stay null when the
    /// template lacks a part.
    /// </summary>
    public class BrushEditor : Control
    {
        /// <summary>
        /// Hidden text block whose Text is bound, per brush kind, to the solid color or to
        /// OutputBrush; OutputBrushText is bound to its Text and so mirrors the text form of the
        /// current brush.
        /// </summary>
        TextBlock fakeText;

        /// <summary>
        /// The brush being edited; its change callback runs UpdateOutputBrush unless selectBoxFlag
        /// is raised.
        /// </summary>
        public static readonly DependencyProperty OutputBrushProperty =
            DependencyProperty.Register("OutputBrush", typeof(Brush), typeof(BrushEditor),
            new PropertyMetadata(null, OnOutputBrushChanged));

        public static readonly DependencyProperty ColorOffsetProperty =
            DependencyProperty.Register("ColorOffset", typeof(double), typeof(BrushEditor),
            new PropertyMetadata(0.0));

        /// <summary>
        /// UpdateOutputBrush binds this EditorColor's ColorProperty two-way to the solid brush's
        /// Color or to the selected stop's Color, creating the instance first if it is null.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
           DependencyProperty.Register("Color", typeof(EditorColor), typeof(BrushEditor),
           new PropertyMetadata(null));

        /// <summary>
        /// The gradient stop whose color is being edited, normally set from the stop combo box; its
        /// callback reruns UpdateOutputBrush so the color bindings move to the new stop.
        /// </summary>
        public static readonly DependencyProperty SelectedStopProperty =
          DependencyProperty.Register("SelectedStop", typeof(GradientStop), typeof(BrushEditor),
          new PropertyMetadata(null, OnSelectedStopChanged));


        #region LinearBrushProperties

        /// <summary>
        /// Each coordinate callback rebuilds only one coordinate of the linear brush's StartPoint
        /// or EndPoint and keeps the other. The mapping-mode handler limits the sliders to 1 for
        /// relative mapping and to 100 for absolute mapping.
        /// </summary>
        public static readonly DependencyProperty StartPointXProperty =
           DependencyProperty.Register("StartPointX", typeof(double), typeof(BrushEditor),
           new PropertyMetadata(0.0, OnStartPointXChanged));

        public static readonly DependencyProperty StartPointYProperty =
           DependencyProperty.Register("StartPointY", typeof(double), typeof(BrushEditor),
           new PropertyMetadata(0.0, OnStartPointYChanged));

        public static readonly DependencyProperty EndPointXProperty =
          DependencyProperty.Register("EndPointX", typeof(double), typeof(BrushEditor),
          new PropertyMetadata(0.0, OnEndPointXChanged));

        public static readonly DependencyProperty EndPointYProperty =
          DependencyProperty.Register("EndPointY", typeof(double), typeof(BrushEditor),
          new PropertyMetadata(0.0, OnEndPointYChanged));


        #endregion


        #region RadialBrushProperties

        /// <summary>
        /// Origin and center callbacks update one coordinate of the radial brush; switching to the
        /// radial tab copies them from an existing radial brush or sets them to 0.5 for a new one.
        /// </summary>
        public static readonly DependencyProperty GradientOriginXProperty =
          DependencyProperty.Register("GradientOriginX", typeof(double), typeof(BrushEditor),
          new PropertyMetadata(0.5, OnGradientOriginXChanged));

        public static readonly DependencyProperty GradientOriginYProperty =
          DependencyProperty.Register("GradientOriginY", typeof(double), typeof(BrushEditor),
          new PropertyMetadata(0.5, OnGradientOriginYChanged));

        public static readonly DependencyProperty CenterXProperty =
          DependencyProperty.Register("CenterX", typeof(double), typeof(BrushEditor),
          new PropertyMetadata(1.5, OnCenterXChanged));

        public static readonly DependencyProperty CenterYProperty =
          DependencyProperty.Register("CenterY", typeof(double), typeof(BrushEditor),
          new PropertyMetadata(0.5, OnCenterYChanged));

        /// <summary>
        /// RadiusX and RadiusY have no callbacks; for radial brushes UpdateOutputBrush binds them
        /// two-way to the brush's own RadiusX and RadiusY, so the template edits the radii through
        /// these bindings.
        /// </summary>
        public static readonly DependencyProperty RadiusXProperty =
         DependencyProperty.Register("RadiusX", typeof(double), typeof(BrushEditor),
         new PropertyMetadata(0.0));

        public static readonly DependencyProperty RadiusYProperty =
         DependencyProperty.Register("RadiusY", typeof(double), typeof(BrushEditor),
         new PropertyMetadata(0.0));




        #endregion



        TabControl tabControl;
        ComboBox rootComboBox;
        Button addButton;
        Button removeButton;
        ComboBox selectStopBox;
        Grid smallPreview;
        TextBox colorValueBox;
        /// <summary>
        /// Scratch matrix for Rotate2DPoint, which returns it to identity after each call so
        /// rotations never accumulate between calls.
        /// </summary>
        Matrix matrix;
        ComboBox selectColorBox;
        ComboBox interpolationModeBox;
        ComboBox mappingModeBox;
        ComboBox spreadMethodBox;
        Slider startXSlider;
        Slider startYSlider;
        Slider endXSlider;
        Slider endYSlider;


        /// <summary>
        /// Raised only while the stop combo's ItemsSource passes through an empty collection. While
        /// it is raised, the selection handler keeps SelectedStop, and the OutputBrush and
        /// SelectedStop callbacks skip UpdateOutputBrush.
        /// </summary>
        bool selectBoxFlag;
        /// <summary>
        /// Becomes true at the end of OnApplyTemplate; before that, UpdateOutputBrush cannot use
        /// template parts and only records a pending update.
        /// </summary>
        bool aplyTemplate;

        /// <summary>
        /// Records an UpdateOutputBrush request made before the template existed, so that
        /// OnApplyTemplate can replay it once.
        /// </summary>
        bool update;

        /// <summary>
        /// Makes the control look up a default style keyed by the BrushEditor type instead of
        /// Control's style.
        /// </summary>
        static BrushEditor() =>
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BrushEditor), new FrameworkPropertyMetadata(typeof(BrushEditor)));

        /// <summary>
        /// Every part is looked up by its PART_ name and wired only when found; the method ends by
        /// marking the template as applied and replaying any deferred update.
        /// </summary>
        public override void OnApplyTemplate()
        {

            rootComboBox = this.GetTemplateChild("PART_DropBox") as ComboBox;
            tabControl = this.GetTemplateChild("PART_TabControl") as TabControl;
            selectStopBox = this.GetTemplateChild("PART_Select") as ComboBox;
            selectColorBox = this.GetTemplateChild("PART_ColorComboBox") as ComboBox;
            addButton = this.GetTemplateChild("PART_Add") as Button;
            removeButton = this.GetTemplateChild("PART_Remove") as Button;
            smallPreview = this.GetTemplateChild("PART_SmallPreview") as Grid;
            colorValueBox = this.GetTemplateChild("PART_ColorValueBox") as TextBox;
            interpolationModeBox = this.GetTemplateChild("PART_InterpolationMode") as ComboBox;
            mappingModeBox = this.GetTemplateChild("PART_MappingMode") as ComboBox;
            spreadMethodBox = this.GetTemplateChild("PART_SpreadMethod") as ComboBox;
            startXSlider = this.GetTemplateChild("PART_StartPointX") as Slider;
            startYSlider = this.GetTemplateChild("PART_StartPointY") as Slider;
            endXSlider = this.GetTemplateChild("PART_EndPointX") as Slider;
            endYSlider = this.GetTemplateChild("PART_EndPointY") as Slider;
            fakeText = this.GetTemplateChild("PART_FakeText") as TextBlock;
            if (fakeText != null)
            {
                // One-way link from fakeText.Text to OutputBrushText; the tab handler later
                // decides what fakeText shows, so OutputBrushText follows it.
                Binding b = new Binding("Text");
                b.Source = fakeText;
                SetBinding(OutputBrushTextProperty, b);
            }

            if (interpolationModeBox != null)
            {
                // Item order matters: "ScRgb" maps to enum value 0 (ScRgbLinearInterpolation) and
                // "SRgb" to 1 (SRgbLinearInterpolation), the same indexes the tab handler selects
                // from the brush.
                var modes = new string[] { "ScRgb", "SRgb" };
                interpolationModeBox.ItemsSource = modes;
                interpolationModeBox.SelectionChanged += (s, e) =>
                {
                    // A cleared selection leaves the brush unchanged.
                    if (interpolationModeBox.SelectedItem == null)
                        return;
                    (OutputBrush as GradientBrush).ColorInterpolationMode =
                    (ColorInterpolationMode)((string)interpolationModeBox.SelectedItem == "ScRgb" ? 0 : 1);
                };
            }

            if (mappingModeBox != null)
            {
                // "Absolute" maps to BrushMappingMode value 0 and "RelativeToBounds" to 1,
                // matching the indexes the tab handler sets.
                var modes = new string[] { "Absolute", "RelativeToBounds" };
                mappingModeBox.ItemsSource = modes;
                mappingModeBox.SelectionChanged += (s, e) =>
                {
                    if (mappingModeBox.SelectedItem == null)
                        return;
                    GradientBrush gb = OutputBrush as GradientBrush;
                    gb.MappingMode = (BrushMappingMode)((string)mappingModeBox.SelectedItem == "Absolute" ? 0 : 1);
                    // Only linear brushes rescale their sliders. Switching to relative mapping
                    // clamps the coordinates to 1; for example StartPointX 40 becomes 1, and its
                    // callback writes the clamped value into the brush.
                    if (gb is LinearGradientBrush)
                    {
                        if ((gb as LinearGradientBrush).MappingMode == BrushMappingMode.Absolute)
                        {
                            startXSlider.Maximum = 100;
                            startYSlider.Maximum = 100;
                            endXSlider.Maximum = 100;
                            endYSlider.Maximum = 100;
                        }
                        else
                        {
                            startXSlider.Maximum = 1;
                            startYSlider.Maximum = 1;
                            endXSlider.Maximum = 1;
                            endYSlider.Maximum = 1;
                            StartPointX = Math.Min(StartPointX, 1);
                            StartPointY = Math.Min(StartPointY, 1);
                            EndPointX = Math.Min(EndPointX, 1);
                            EndPointY = Math.Min(EndPointY, 1);
                        }
                    }
                };

            }

            if (spreadMethodBox != null)
            {
                // The items are the enum values themselves, so SelectedItem casts directly and the
                // tab handler can select by value.
                spreadMethodBox.ItemsSource = Enum.GetValues(typeof(GradientSpreadMethod)).Cast<GradientSpreadMethod>();
                spreadMethodBox.SelectionChanged += (s, e) =>
                {
                    if (spreadMethodBox.SelectedItem == null)
                        return;
                    (OutputBrush as GradientBrush).SpreadMethod = (GradientSpreadMethod)spreadMethodBox.SelectedItem;
                };
            }

            if (colorValueBox != null)
            {
                // When focus leaves, the typed text is pushed to the bound Color and then read
                // back. The box therefore shows the color as the source now holds it, or the
                // previous value if the text could not be converted.
                colorValueBox.LostFocus += (s, e) =>
                {
                    if (colorValueBox.GetBindingExpression(TextBox.TextProperty) != null)
                    {
                        colorValueBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                        colorValueBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
                    }
                };
            }

            if (rootComboBox != null)
            {
                // The root combo box acts as a drop-down host: index 0 stays selected and is
                // restored when the drop-down closes.
                rootComboBox.SelectedIndex = 0;
                rootComboBox.DropDownOpened += (s, e) =>
                {
                    // Opening selects the tab that matches the current brush: solid 0, linear 1,
                    // radial 2, and null or any other brush 3. The tab handler does nothing when
                    // BrushType already matches that tab.
                    brushEditorIsOpen = true;
                    smallPreview.Visibility = Visibility.Hidden;
                    if (OutputBrush is SolidColorBrush)
                        tabControl.SelectedIndex = 0;
                    else if (OutputBrush is LinearGradientBrush)
                        tabControl.SelectedIndex = 1;
                    else if (OutputBrush is RadialGradientBrush)
                        tabControl.SelectedIndex = 2;
                    else
                        tabControl.SelectedIndex = 3;


                    // When CanChangeBrushType is false, the tabs are collapsed so the brush kind
                    // cannot be changed from the drop-down.
                    tabControl.Visibility = canChangeBrushType ? Visibility.Visible : Visibility.Collapsed;
                };

                rootComboBox.DropDownClosed += (s, e) =>
                {
                    rootComboBox.SelectedIndex = 0;
                    smallPreview.Visibility = Visibility.Visible;
                    brushEditorIsOpen = false;
                };
            }


            if (selectColorBox != null)
            {
                selectColorBox.SelectionChanged += (s, e) =>
                {
                    if (selectColorBox.SelectedItem == null)
                        return;
                    // Items are PropertyInfo objects whose Name is parsed by ColorConverter as a
                    // named color such as "Red". The color goes to the solid brush or to the
                    // selected stop; BrushType.None ignores the choice.
                    var propertyInfo = selectColorBox.SelectedItem as PropertyInfo;
                    if (BrushType == BrushType.Solid)
                        (OutputBrush as SolidColorBrush).Color = (Color)ColorConverter.ConvertFromString(propertyInfo.Name);
                    else if (BrushType == BrushType.Linear || BrushType == BrushType.Radial)
                    {
                        if (SelectedStop != null)
                            SelectedStop.Color = (Color)ColorConverter.ConvertFromString(propertyInfo.Name);
                    }
                };
            }




            if (addButton != null)
                addButton.Click += OnAddButtonClick;

            if (removeButton != null)
                removeButton.Click += OnRemoveButtonClick;

            if (tabControl != null)
                tabControl.SelectionChanged += OnTabControlSelectionChanged;

            if (selectStopBox != null)
            {
                selectStopBox.SelectionChanged += OnSelectStopBoxSelectionChanged;
                selectStopBox.DropDownOpened += OnSelectBoxDropDownOpened;
            }

            // The template counts as applied only after all wiring is done, so a replayed update
            // finds every part in place.
            aplyTemplate = true;
            if (update)
            {
                update = false;
                UpdateOutputBrush();
            }

        }

        /// <summary>
        /// Points the editing controls at the current brush: the color bindings, the radius
        /// bindings and the stop list.
        /// </summary>
        void UpdateOutputBrush()
        {
            if (!aplyTemplate)
            {
                update = true;
                return;
            }


            // A frozen brush cannot be modified, so BrushIsFrozen is raised and no bindings are
            // made. For a gradient, SelectedStop is only re-synced with the stop at the combo's
            // current index, when that index is within range.
            if (OutputBrush != null && OutputBrush.IsFrozen)
            {
                OnBrushIsFrozen(EventArgs.Empty);
                if (OutputBrush is GradientBrush)
                {

                    var selectedIndex = selectStopBox.SelectedIndex;
                    if (selectedIndex > -1 && selectedIndex < (OutputBrush as GradientBrush).GradientStops.Count)
                    {
                        SelectedStop = (OutputBrush as GradientBrush).GradientStops[selectedIndex];
                    }
                }
                return;
            }


            // For a solid brush, the text box and EditorColor bind two-way to the brush's Color;
            // UpdateTarget refreshes the text right away.
            if (OutputBrush is SolidColorBrush)
            {

                var binding = new Binding("Color");
                binding.Source = OutputBrush;
                binding.Mode = BindingMode.TwoWay;
                colorValueBox.SetBinding(TextBox.TextProperty, binding);
                colorValueBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();


                if (Color == null)
                    Color = new EditorColor();
                Color.SetBinding(EditorColor.ColorProperty, binding);

            }

            if (OutputBrush is GradientBrush)
            {
                // For gradients, the color bindings target SelectedStop's Color, so every
                // SelectedStop change reruns this code and moves the bindings.
                var binding = new Binding("Color");
                binding.Source = SelectedStop;
                binding.Mode = BindingMode.TwoWay;
                colorValueBox.SetBinding(TextBox.TextProperty, binding);

                if (Color == null)
                    Color = new EditorColor();
                Color.SetBinding(EditorColor.ColorProperty, binding);

                if (OutputBrush is RadialGradientBrush)
                {
                    // Radius bindings are made only for radial brushes; the other tabs reset
                    // RadiusX and RadiusY to 0 when they create a new brush.
                    var radiusxBinding = new Binding("RadiusX");
                    radiusxBinding.Source = OutputBrush;
                    radiusxBinding.Mode = BindingMode.TwoWay;
                    SetBinding(RadiusXProperty, radiusxBinding);

                    var radiusyBinding = new Binding("RadiusY");
                    radiusyBinding.Source = OutputBrush;
                    radiusyBinding.Mode = BindingMode.TwoWay;
                    SetBinding(RadiusYProperty, radiusyBinding);
                }

                // The stop list is rebuilt only when it is not already showing this brush's stops.
                // It passes through an empty collection with selectBoxFlag raised, so the
                // transient null selection does not clear SelectedStop. Selecting index 0 then
                // sets SelectedStop through the selection handler.
                if (selectStopBox.ItemsSource != (OutputBrush as GradientBrush).GradientStops)
                {
                    selectBoxFlag = true;
                    selectStopBox.ItemsSource = new GradientStopCollection();
                    selectBoxFlag = false;
                    selectStopBox.ItemsSource = (OutputBrush as GradientBrush).GradientStops;
                    selectStopBox.DataContext = OutputBrush;
                    selectStopBox.SelectedIndex = 0;
                }

            }
        }

        /// <summary>
        /// Reassigns the same stop collection by way of an empty one, so the drop-down rebuilds its
        /// items from the stops' current state and then restores the previous index.
        /// </summary>
        void OnSelectBoxDropDownOpened(object sender, EventArgs e)
        {
            if (OutputBrush is GradientBrush)
            {
                var selectedIndex = selectStopBox.SelectedIndex;
                selectBoxFlag = true;
                selectStopBox.ItemsSource = new GradientStopCollection();
                selectBoxFlag = false;
                selectStopBox.ItemsSource = (OutputBrush as GradientBrush).GradientStops;
                selectStopBox.DataContext = OutputBrush;
                selectStopBox.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// A null selection clears SelectedStop only when it is not the transient one caused by
        /// swapping ItemsSource.
        /// </summary>
        void OnSelectStopBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (selectStopBox.SelectedItem != null)
                SelectedStop = selectStopBox.SelectedItem as GradientStop;
            else
            {
                if (!selectBoxFlag)
                    SelectedStop = null;
            }

        }

        /// <summary>
        /// Always removes the last stop, whichever stop is selected. If the removed stop was
        /// selected, the selection moves to the new last stop, or to null when no stops remain; for
        /// example, with [A,B,C] and C selected, C is removed and B is selected.
        /// </summary>
        void OnRemoveButtonClick(object sender, RoutedEventArgs e)
        {
            if (OutputBrush is GradientBrush)
            {
                GradientBrush gradientBrush = OutputBrush as GradientBrush;
                if (gradientBrush.GradientStops.Count > 0)
                {
                    var gdstop = gradientBrush.GradientStops[gradientBrush.GradientStops.Count - 1];
                    gradientBrush.GradientStops.Remove(gdstop);
                    if (selectStopBox.SelectedItem == gdstop)
                    {
                        if (gradientBrush.GradientStops.Count > 0)
                            selectStopBox.SelectedItem = gradientBrush.GradientStops[gradientBrush.GradientStops.Count - 1];
                        else
                            selectStopBox.SelectedItem = null;
                    }
                }
                else
                {
                    selectStopBox.SelectedItem = null;
                }
            }
        }

        /// <summary>
        /// Appends a white stop, selects it, then spreads every offset evenly as i / count,
        /// overwriting the earlier offsets. With 4 stops the offsets become 0, 0.25, 0.5 and 0.75,
        /// so the last stop stays below 1.
        /// </summary>
        void OnAddButtonClick(object sender, RoutedEventArgs e)
        {
            if (OutputBrush is GradientBrush)
            {
                GradientStop gradientStop = new GradientStop();
                gradientStop.Color = Colors.White;
                GradientBrush gradientBrush = OutputBrush as GradientBrush;
                gradientBrush.GradientStops.Add(gradientStop);
                selectStopBox.SelectedItem = gradientStop;

                for (int i = 0; i < gradientBrush.GradientStops.Count; i++)
                {
                    gradientBrush.GradientStops[i].Offset = i * (1.0 / gradientBrush.GradientStops.Count);
                }
            }
        }

        /// <summary>
        /// Tab indexes 0 to 3 map to Solid, Linear, Radial and None. Each branch runs only when
        /// BrushType differs, so reselecting the current kind changes nothing. A brush of the right
        /// class is kept; otherwise a new one is assigned, and its callback reruns
        /// UpdateOutputBrush.
        /// </summary>
        void OnTabControlSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl.SelectedIndex == 0 && BrushType != BrushType.Solid)
            {
                BrushType = BrushType.Solid;
                if (!(OutputBrush is SolidColorBrush))
                {
                    OutputBrush = new SolidColorBrush();
                    SelectedStop = null;
                    RadiusX = RadiusY = 0;
                }

                // The old bindings are cleared before new ones are set. For a solid brush, the
                // display text and the tooltip show the brush's Color.
                BindingOperations.ClearBinding(fakeText, TextBlock.TextProperty);
                BindingOperations.ClearBinding(rootComboBox, ToolTipProperty);
                var bind = new Binding("Color");
                bind.Source = OutputBrush;
                fakeText.SetBinding(TextBlock.TextProperty, bind);
                rootComboBox.SetBinding(ToolTipProperty, bind);
            }
            else if (tabControl.SelectedIndex == 1 && BrushType != BrushType.Linear)
            {
                BrushType = BrushType.Linear;
                if (!(OutputBrush is LinearGradientBrush))
                {
                    OutputBrush = new LinearGradientBrush();
                    SelectedStop = null;
                    RadiusX = RadiusY = 0;
                }

                GradientBrush gb = OutputBrush as GradientBrush;
                // Setting these selections raises their handlers, which write the same modes back
                // into the brush and, for a linear brush, set the slider ranges. The coordinate
                // assignments then copy the brush's points into the properties.
                interpolationModeBox.SelectedIndex = gb.ColorInterpolationMode == ColorInterpolationMode.SRgbLinearInterpolation ? 1 : 0;
                mappingModeBox.SelectedIndex = gb.MappingMode == BrushMappingMode.Absolute ? 0 : 1;
                spreadMethodBox.SelectedItem = (OutputBrush as GradientBrush).SpreadMethod;
                StartPointX = (OutputBrush as LinearGradientBrush).StartPoint.X;
                StartPointY = (OutputBrush as LinearGradientBrush).StartPoint.Y;
                EndPointX = (OutputBrush as LinearGradientBrush).EndPoint.X;
                EndPointY = (OutputBrush as LinearGradientBrush).EndPoint.Y;

                BindingOperations.ClearBinding(fakeText, TextBlock.TextProperty);
                BindingOperations.ClearBinding(rootComboBox, ToolTipProperty);
                // Gradient brushes are shown through OutputBrush itself rather than through a
                // single color.
                var bind = new Binding("OutputBrush");
                bind.Source = this;

                fakeText.SetBinding(TextBlock.TextProperty, bind);
                rootComboBox.SetBinding(ToolTipProperty, bind);

            }

            else if (tabControl.SelectedIndex == 2 && BrushType != BrushType.Radial)
            {
                BrushType = BrushType.Radial;
                if (!(OutputBrush is RadialGradientBrush))
                {
                    OutputBrush = new RadialGradientBrush();
                    SelectedStop = null;
                    // A new RadialGradientBrush already has its center and origin at 0.5, so these
                    // assignments keep the properties in step with the brush even when no callback
                    // fires.
                    GradientOriginX = 0.5;
                    GradientOriginY = 0.5;
                    CenterX = 0.5;
                    CenterY = 0.5;
                }
                else
                {
                    // An existing radial brush keeps its geometry; the properties are seeded from
                    // it, and their callbacks write the same points back.
                    GradientOriginX = (OutputBrush as RadialGradientBrush).GradientOrigin.X;
                    GradientOriginY = (OutputBrush as RadialGradientBrush).GradientOrigin.Y;
                    CenterX = (OutputBrush as RadialGradientBrush).Center.X;
                    CenterY = (OutputBrush as RadialGradientBrush).Center.Y;
                }
                GradientBrush gb = OutputBrush as GradientBrush;
                interpolationModeBox.SelectedIndex = gb.ColorInterpolationMode == ColorInterpolationMode.SRgbLinearInterpolation ? 1 : 0;
                mappingModeBox.SelectedIndex = gb.MappingMode == BrushMappingMode.Absolute ? 0 : 1;
                spreadMethodBox.SelectedItem = (OutputBrush as GradientBrush).SpreadMethod;

                BindingOperations.ClearBinding(fakeText, TextBlock.TextProperty);
                BindingOperations.ClearBinding(rootComboBox, ToolTipProperty);
                var bind = new Binding("OutputBrush");
                bind.Source = this;

                fakeText.SetBinding(TextBlock.TextProperty, bind);
                rootComboBox.SetBinding(ToolTipProperty, bind);
            }

            else if (tabControl.SelectedIndex == 3 && BrushType != BrushType.None)
            {
                // With no brush, UpdateOutputBrush matches neither branch, and the cleared
                // bindings leave the display text and the tooltip unbound.
                BrushType = BrushType.None;
                OutputBrush = null;
                SelectedStop = null;
                RadiusX = RadiusY = 0;

                BindingOperations.ClearBinding(fakeText, TextBlock.TextProperty);
                BindingOperations.ClearBinding(rootComboBox, ToolTipProperty);
            }
        }

        public Brush OutputBrush
        {
            get { return (Brush)GetValue(OutputBrushProperty); }
            set { SetValue(OutputBrushProperty, value); }
        }

        /// <summary>
        /// Runs the rebinding for every new brush except while the stop list is being swapped.
        /// </summary>
        static void OnOutputBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrushEditor g = d as BrushEditor;
            if (!g.selectBoxFlag)
                g.UpdateOutputBrush();
        }

        public double ColorOffset
        {
            get { return (double)GetValue(ColorOffsetProperty); }
            set { SetValue(ColorOffsetProperty, value); }
        }

        public EditorColor Color
        {
            get { return (EditorColor)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public GradientStop SelectedStop
        {
            get => (GradientStop)GetValue(SelectedStopProperty);
            set { SetValue(SelectedStopProperty, value); }
        }



        /// <summary>
        /// A new stop triggers the rebinding so the color text box and EditorColor edit that stop.
        /// </summary>
        static void OnSelectedStopChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrushEditor g = d as BrushEditor;
            if (!g.selectBoxFlag)
                g.UpdateOutputBrush();
        }

        #region LinearBrushPropertiesGetSet

        public double StartPointX
        {
            get { return (double)GetValue(StartPointXProperty); }
            set { SetValue(StartPointXProperty, value); }
        }

        /// <summary>
        /// Forwards from the static callback to the instance, which owns the current brush.
        /// </summary>
        static void OnStartPointXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BrushEditor).OnStartPointXChanged();
        }

        /// <summary>
        /// Point is a struct, so a new Point is assigned with only X replaced; nothing happens when
        /// the brush is not linear.
        /// </summary>
        void OnStartPointXChanged()
        {
            if (OutputBrush is LinearGradientBrush)
            {
                LinearGradientBrush l = OutputBrush as LinearGradientBrush;
                l.StartPoint = new Point(StartPointX, l.StartPoint.Y);
            }
        }


        public double StartPointY
        {
            get { return (double)GetValue(StartPointYProperty); }
            set { SetValue(StartPointYProperty, value); }
        }

        static void OnStartPointYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BrushEditor).OnStartPointYChanged();
        }

        /// <summary>
        /// Same as the X case, replacing only StartPoint.Y.
        /// </summary>
        void OnStartPointYChanged()
        {
            if (OutputBrush is LinearGradientBrush)
            {
                LinearGradientBrush l = OutputBrush as LinearGradientBrush;
                l.StartPoint = new Point(l.StartPoint.X, StartPointY);
            }
        }


        public double EndPointX
        {
            get { return (double)GetValue(EndPointXProperty); }
            set { SetValue(EndPointXProperty, value); }
        }

        static void OnEndPointXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BrushEditor).OnEndPointXChanged();
        }

        /// <summary>
        /// Replaces only EndPoint.X of a linear brush.
        /// </summary>
        void OnEndPointXChanged()
        {
            if (OutputBrush is LinearGradientBrush)
            {
                LinearGradientBrush l = OutputBrush as LinearGradientBrush;
                l.EndPoint = new Point(EndPointX, l.EndPoint.Y);
            }
        }


        public double EndPointY
        {
            get { return (double)GetValue(EndPointYProperty); }
            set { SetValue(EndPointYProperty, value); }
        }
        static void OnEndPointYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BrushEditor).OnEndPointYChanged();
        }

        /// <summary>
        /// Replaces only EndPoint.Y of a linear brush.
        /// </summary>
        void OnEndPointYChanged()
        {
            if (OutputBrush is LinearGradientBrush)
            {
                LinearGradientBrush l = OutputBrush as LinearGradientBrush;
                l.EndPoint = new Point(l.EndPoint.X, EndPointY);
            }
        }

        #endregion

        #region RadialBrushPropertiesGetSet

        public double GradientOriginX
        {
            get { return (double)GetValue(GradientOriginXProperty); }
            set { SetValue(GradientOriginXProperty, value); }
        }

        static void OnGradientOriginXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BrushEditor).OnGradientOriginXChanged();
        }

        /// <summary>
        /// Replaces only GradientOrigin.X; nothing happens when the brush is not radial.
        /// </summary>
        void OnGradientOriginXChanged()
        {
            if (OutputBrush is RadialGradientBrush)
            {
                RadialGradientBrush l = OutputBrush as RadialGradientBrush;
                l.GradientOrigin = new Point(GradientOriginX, l.GradientOrigin.Y);
            }
        }


        public double GradientOriginY
        {
            get { return (double)GetValue(GradientOriginYProperty); }
            set { SetValue(GradientOriginYProperty, value); }
        }

        static void OnGradientOriginYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BrushEditor).OnGradientOriginYChanged();
        }

        /// <summary>
        /// Replaces only GradientOrigin.Y of a radial brush.
        /// </summary>
        void OnGradientOriginYChanged()
        {
            if (OutputBrush is RadialGradientBrush)
            {
                RadialGradientBrush l = OutputBrush as RadialGradientBrush;
                l.GradientOrigin = new Point(l.GradientOrigin.X, GradientOriginY);
            }
        }



        public double CenterX
        {
            get { return (double)GetValue(CenterXProperty); }
            set { SetValue(CenterXProperty, value); }
        }

        static void OnCenterXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BrushEditor).OnCenterXChanged();
        }

        /// <summary>
        /// Replaces only Center.X of a radial brush.
        /// </summary>
        void OnCenterXChanged()
        {
            if (OutputBrush is RadialGradientBrush)
            {
                RadialGradientBrush l = OutputBrush as RadialGradientBrush;
                l.Center = new Point(CenterX, l.Center.Y);
            }
        }


        public double CenterY
        {
            get { return (double)GetValue(CenterYProperty); }
            set { SetValue(CenterYProperty, value); }
        }

        static void OnCenterYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BrushEditor).OnCenterYChanged();
        }

        /// <summary>
        /// Replaces only Center.Y of a radial brush.
        /// </summary>
        void OnCenterYChanged()
        {
            if (OutputBrush is RadialGradientBrush)
            {
                RadialGradientBrush l = OutputBrush as RadialGradientBrush;
                l.Center = new Point(l.Center.X, CenterY);
            }
        }



        public double RadiusX
        {
            get { return (double)GetValue(RadiusXProperty); }
            set { SetValue(RadiusXProperty, value); }
        }


        public double RadiusY
        {
            get { return (double)GetValue(RadiusYProperty); }
            set { SetValue(RadiusYProperty, value); }
        }


        #endregion

        /// <summary>
        /// Rotates rotPoint about center by angle in degrees, negated for counterclockwise. For
        /// example, (1,0) about (0,0) by 90 clockwise gives (0,1), which is clockwise on screen
        /// because y points down. The matrix is then reset.
        /// </summary>
        Point Rotate2DPoint(Point rotPoint, Point center, double angle, SweepDirection direction)
        {
            if (direction == SweepDirection.Clockwise)
                matrix.RotateAt(angle, center.X, center.Y);
            else
                matrix.RotateAt(-angle, center.X, center.Y);

            rotPoint = matrix.Transform(rotPoint);

            matrix.SetIdentity();
            return rotPoint;
        }

        /// <summary>
        /// Tracks which tab kind is active; the tab handler compares against it to decide whether
        /// to act, and the color combo uses it to choose between the brush and the selected stop.
        /// </summary>
        public BrushType BrushType
        {
            get { return (BrushType)GetValue(BrushTypeProperty); }
            set { SetValue(BrushTypeProperty, value); }
        }


        #region StaticFields

        public static readonly DependencyProperty BrushTypeProperty =
            DependencyProperty.Register("BrushType", typeof(BrushType), typeof(BrushEditor),
            new PropertyMetadata(BrushType.None));


        /// <summary>
        /// Filled only through the binding to fakeText's Text made in OnApplyTemplate.
        /// </summary>
        public static readonly DependencyProperty OutputBrushTextProperty =
            DependencyProperty.Register("OutputBrushText", typeof(string), typeof(BrushEditor),
            new PropertyMetadata(""));

        #endregion


        public string OutputBrushText
        {
            get { return (string)GetValue(OutputBrushTextProperty); }
            set { SetValue(OutputBrushTextProperty, value); }
        }

        /// <summary>
        /// BrushEditor(TabControl) is visible only if CanChangeBrushType = true
        /// </summary>
        public bool CanChangeBrushType
        {
            get => canChangeBrushType;
            set => canChangeBrushType = value;
        }

        /// <summary>
        /// A plain field rather than a dependency property; it is read when the drop-down opens, so
        /// a change takes effect at the next opening.
        /// </summary>
        bool canChangeBrushType = true;

        public BrushEditor()
        {
        }

        /// <summary>
        /// Shared by every instance and set by whichever editor last opened or closed its
        /// drop-down.
        /// </summary>
        internal static bool brushEditorIsOpen = false;

        /// <summary>
        /// Raised from UpdateOutputBrush when OutputBrush is frozen, because a frozen Freezable
        /// rejects changes.
        /// </summary>
        internal event EventHandler BrushIsFrozen;


        /// <summary>
        /// Raises BrushIsFrozen only when it has subscribers.
        /// </summary>
        void OnBrushIsFrozen(EventArgs e)
        {
            if (BrushIsFrozen != null)
                BrushIsFrozen(this, e);
        }

    }
}
