/*
 * Sets up the main window with a dark color scheme, then loads three keyboard layouts from XML
 * files into the virtual keyboard's layout ring.
 */
namespace LayoutRing
{
    using MindFusion.UI.Wpf;
    using System.Windows;
    using MindFusion.UI.Wpf.ColorSchemes;

    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();

            ColorScheme.Scheme = Scheme.MetroDark;

            var letters = KeyboardLayout.Create("letters.xml");
            var digits = KeyboardLayout.Create("numbers.xml");
            var symbols = KeyboardLayout.Create("symbols.xml");

            this.virtualKeyboard.LayoutRing.Add(letters);
            this.virtualKeyboard.LayoutRing.Add(digits);
            this.virtualKeyboard.LayoutRing.Add(symbols);
            // Index 0 is the letters layout because it was added first, so the order of the Add
            // calls sets each layout's position in the ring.
            this.virtualKeyboard.SelectLayout(0);
        }
    }
}
