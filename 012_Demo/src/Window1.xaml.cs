/*
 * Main window that hosts one sample control at a time inside contentGrid and switches samples when
 * the tree view selection changes, sliding the old sample out to the right and the new one in from
 * the left while cross-fading them. The selected XML node names a type in this assembly, which is
 * created with its parameterless constructor. currentControl and lastControl track the incoming
 * and outgoing samples; the grid is trimmed to those two on every switch, and each finished hide
 * animation removes its own control. Static helpers build VisualBrush panel backgrounds and keep
 * them sized to their host; samples such as Axes also call them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MindFusion.Charting.Wpf;

using System.Xml;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media.Effects;

namespace Demo
{
    public partial class Window1 : Window
    {
        /// <summary>
        /// The sample now shown; null before the first pick or after a node that is not a sample is
        /// selected.
        /// </summary>
        private UserControl currentControl;
        /// <summary>
        /// The sample being animated out, which stays in the grid until its hide animation
        /// completes.
        /// </summary>
        private UserControl lastControl;

        /// <summary>
        /// Length in seconds of every show and hide animation.
        /// </summary>
        private double duration = 1.0;
        /// <summary>
        /// Used as both AccelerationRatio and DecelerationRatio: with 0.3, the first 30% of each
        /// animation speeds up, the middle 40% is linear and the last 30% slows down. WPF requires
        /// the two ratios to sum to at most 1.
        /// </summary>
        private double coef = 0.3;


        public Window1()
        {
            this.InitializeComponent();
            // One frozen shadow cannot be changed afterwards and can be shared by the tree view,
            // the title and the description.
            effect = new DropShadowEffect();
            effect.Opacity = 0.3;
            effect.ShadowDepth = 3;
            effect.Freeze();

            this._treeView.Effect = effect;
            this.titleText.Effect = effect;
            this.descriptionText.Effect = effect;

            _treeView.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(OnTreeViewSelectedItemChanged);
        }


        // This method handles the SelectedItemChanged event.
        // It displays a new sample that corresponds to the selected item.
        void OnTreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<Object> e)
        {
            // Every type in the assembly is listed so that the sample can be found by its short
            // Name.
            var assembly = Assembly.GetExecutingAssembly();
            var types = assembly.GetTypes();

            var node = this._treeView.SelectedItem as XmlElement;

            // Nodes other than MenuItem or SubMenuItem hide the current sample and leave the
            // content area empty.
            if (node.Name != "MenuItem" && node.Name != "SubMenuItem")
            {
                lastControl = currentControl;
                if (lastControl != null)
                {
                    HideControl(lastControl);
                }

                currentControl = null;

                return;
            }


            // The type name is cut from the raw element text: each space-separated piece starting
            // with File loses its first six and last six characters. For the piece
            // File="Axes.xaml" (16 characters), indices 6 to 9 remain, giving Axes; the cut
            // assumes exactly that framing around the name.
            var xml = node.OuterXml;
            var splitted = xml.Split(' ');

            foreach (var part in splitted)
            {
                if (part.StartsWith("File"))
                {
                    List<char> chars = new List<char>();

                    for (int i = 6; i < part.Length - 6; i++)
                    {
                        chars.Add(part[i]);
                    }

                    var typeName = new string(chars.ToArray());

                    foreach (var type in types)
                    {
                        // The match ignores namespaces, so a type with this short name is created;
                        // it needs a public parameterless constructor and must derive from
                        // UserControl.
                        if (type.Name == typeName)
                        {
                            lastControl = currentControl;
                            if (lastControl != null)
                            {
                                HideControl(lastControl);
                            }

                            var constructor = type.GetConstructor(Type.EmptyTypes);
                            var instance = constructor.Invoke(null) as UserControl;

                            // Starting at zero opacity keeps the new sample from showing fully
                            // before the fade-in begins.
                            instance.Opacity = 0.0;
                            this.contentGrid.Children.Add(instance);

                            // Forcing layout gives the new control a real ActualWidth, which
                            // ShowControl uses as its slide distance; otherwise the width would
                            // still be 0 and the sample would not slide.
                            this.UpdateLayout();

                            currentControl = instance;
                            ShowControl(currentControl);

                            // Drops every child except the incoming and outgoing samples, such as
                            // older samples still fading after a quick reselection; walking
                            // backwards keeps indices valid while items are removed.
                            for (int i = this.contentGrid.Children.Count - 1; i >= 0; i--)
                            {
                                if (this.contentGrid.Children[i] != currentControl &&
                                    this.contentGrid.Children[i] != lastControl)
                                {
                                    this.contentGrid.Children.Remove(this.contentGrid.Children[i]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a LinearGradientBrush with at least two stops into a VisualBrush, passing the
        /// second stop's colour first, with the given opacity.
        /// </summary>
        internal static VisualBrush TransformBrush(Brush transBrush, double opacity)
        {
            var brush = transBrush as LinearGradientBrush;
            var color1 = brush.GradientStops[0].Color;
            var color2 = brush.GradientStops[1].Color;
            var visBrush = Utilities.CreateVisualBrush(color2, color1, new SolidColorBrush(color2), 0, Orientation.Horizontal, 0);
            visBrush.Opacity = opacity;

            return visBrush;
        }

        /// <summary>
        /// Fades the control from 1 to 0 while its margin moves from zero to (width, 0, -width, 0),
        /// shifting it right by its own width without changing its size; when the margin animation
        /// completes, the control is removed from contentGrid.
        /// </summary>
        private void HideControl(UserControl control)
        {
            var width = control.ActualWidth;

            DoubleAnimation opacityAnim = new DoubleAnimation();
            opacityAnim.From = 1.0;
            opacityAnim.To = 0.0;
            opacityAnim.Duration = new Duration(TimeSpan.FromSeconds(duration));
            opacityAnim.DecelerationRatio = coef;
            opacityAnim.AccelerationRatio = coef;
            control.BeginAnimation(Control.OpacityProperty, opacityAnim);

            ThicknessAnimation translateAnim = new ThicknessAnimation();
            translateAnim.From = new Thickness(0, 0, 0, 0);
            translateAnim.To = new Thickness(width, 0, -width, 0);
            translateAnim.Duration = new Duration(TimeSpan.FromSeconds(duration));
            translateAnim.DecelerationRatio = coef;
            translateAnim.AccelerationRatio = coef;
            // The lambda captures this control, so the completion handler removes the right child
            // even if later switches have changed lastControl.
            translateAnim.Completed += (s, args) => tAnimation_Completed(control, args);

            control.BeginAnimation(FrameworkElement.MarginProperty, translateAnim);
        }

        private void ControlBorder_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        static Storyboard storyboard = new Storyboard();

        void tAnimation_Completed(object sender, EventArgs e)
        {
            contentGrid.Children.Remove(sender as UserControl);
        }

        /// <summary>
        /// Mirror of HideControl: the margin goes from (-width, 0, width, 0) to zero, so the
        /// control slides in from the left by its own width as it fades in, and no completion
        /// handler is needed because it stays.
        /// </summary>
        private void ShowControl(UserControl control)
        {
            var width = control.ActualWidth;

            DoubleAnimation opacityAnim = new DoubleAnimation();
            opacityAnim.From = 0.0;
            opacityAnim.To = 1.0;
            opacityAnim.Duration = new Duration(TimeSpan.FromSeconds(duration));
            opacityAnim.DecelerationRatio = coef;
            opacityAnim.AccelerationRatio = coef;
            control.BeginAnimation(Control.OpacityProperty, opacityAnim);

            ThicknessAnimation translateAnim = new ThicknessAnimation();
            translateAnim.From = new Thickness(-width, 0, width, 0);
            translateAnim.To = new Thickness(0, 0, 0, 0);
            translateAnim.Duration = new Duration(TimeSpan.FromSeconds(duration));
            translateAnim.DecelerationRatio = coef;
            translateAnim.AccelerationRatio = coef;
            control.BeginAnimation(FrameworkElement.MarginProperty, translateAnim);
        }



        /// <summary>
        /// Panel background with fixed gradient colours and the given opacity; button backgrounds
        /// in OnBackPanelSizeChanged use the same colours.
        /// </summary>
        internal static VisualBrush GetPanelBrush(double opasity)
        {
            VisualBrush brush =
                Utilities.CreateVisualBrush(
                    Color.FromRgb(23, 49, 70),
                    Color.FromRgb(58, 124, 175),
                    new SolidColorBrush(Color.FromRgb(0, 56, 81)),
                    4, Orientation.Horizontal, 10);

            brush.Opacity = opasity;
            return brush;
        }

        /// <summary>
        /// Shared SizeChanged logic for Border, Button, ComboBox and SeriesLegend senders; any
        /// other type is ignored. A sender whose Background is not a VisualBrush (null included)
        /// gets one, and on every call the brush's Visual is resized to the sender's ActualWidth
        /// and ActualHeight so the drawn panel follows the element. The casts require that Visual
        /// to be a FrameworkElement.
        /// </summary>
        internal static void OnBackPanelSizeChanged(object sender)
        {
            if (sender is Border)
            {
                Border border = sender as Border;

                if (border.Background == null || !(border.Background is VisualBrush))
                {
                    border.Background = GetPanelBrush(.7);
                }

                FrameworkElement element = (border.Background as VisualBrush).Visual as FrameworkElement;

                element.Width = border.ActualWidth;
                element.Height = border.ActualHeight;
            }
            if (sender is Button)
            {
                Button button = sender as Button;

                // Buttons and combo boxes are made non-focusable on each size change.
                button.Focusable = false;
                
                // Buttons use the GetPanelBrush colours through the overload with a trailing 0,
                // and no opacity is set on them.
                if (button.Background == null || !(button.Background is VisualBrush))
                {
                    VisualBrush brush =
                        Utilities.CreateVisualBrush(
                            Color.FromRgb(23, 49, 70),
                            Color.FromRgb(58, 124, 175),
                            new SolidColorBrush(Color.FromRgb(0, 56, 81)),
                            4, Orientation.Horizontal, 10, 0);

                    button.Background = brush;
                }


                FrameworkElement element = (button.Background as VisualBrush).Visual as FrameworkElement;
                element.Width = button.ActualWidth;
                element.Height = button.ActualHeight;

            }
            if (sender is ComboBox)
            {
                ComboBox comboBox = sender as ComboBox;

                comboBox.Focusable = false;

                if (comboBox.Background == null || !(comboBox.Background is VisualBrush))
                {
                    comboBox.Background = GetPanelBrush(.7);
                }

                FrameworkElement element = (comboBox.Background as VisualBrush).Visual as FrameworkElement;
                element.Width = comboBox.ActualWidth;
                element.Height = comboBox.ActualHeight;
            }
            if (sender is SeriesLegend)
            {
                SeriesLegend legend = sender as SeriesLegend;
                if (legend.Background == null || !(legend.Background is VisualBrush))
                {
                    // Legends get opacity 0.6, while borders and combo boxes get 0.7.
                    legend.Background = GetPanelBrush(.6);
                }

                FrameworkElement element = (legend.Background as VisualBrush).Visual as FrameworkElement;
                element.Width = legend.ActualWidth;
                element.Height = legend.ActualHeight;
            }

        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            OnBackPanelSizeChanged(sender);
        }

        private void Border_SizeChanged_1(object sender, SizeChangedEventArgs e)
        {
            OnBackPanelSizeChanged(sender);
        }

        private void Border_SizeChanged_2(object sender, SizeChangedEventArgs e)
        {
            OnBackPanelSizeChanged(sender);
        }

        /// <summary>
        /// Hovering paints the splitter in a partly transparent colour (alpha 170 of 255), and
        /// leaving resets it to transparent.
        /// </summary>
        private void GridSplitter_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as GridSplitter).Background = new SolidColorBrush(Color.FromArgb(170, 0, 56, 81));
        }

        private void GridSplitter_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as GridSplitter).Background = Brushes.Transparent;
        }

        /// <summary>
        /// Frozen shadow created in the constructor and shared by three elements.
        /// </summary>
        DropShadowEffect effect;
    }
}
