/*
 * Switches the look of an on-screen keyboard when an item is picked in a navigation tree. The
 * selected item's header text chooses one of three outcomes: a key layout loaded from an embedded
 * XML resource plus an image dictionary, a custom style dictionary, or the plain default. Each
 * style is applied by merging a XAML resource dictionary into the window's own resources.
 */
namespace Styles
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Reflection;
    using System.IO;


    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
        }

        private void navigationTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (this.vkInstance != null)
            {
                // Each selection starts from no merged style and no template layout, so what an
                // earlier choice set never stays under the new one; the default branch relies on
                // this to restore the standard look.
                this.Resources.MergedDictionaries.Clear();
                this.vkInstance.TemplateLayout = null;
                TreeViewItem selectedItem = this.navigationTree.SelectedItem as TreeViewItem;
                ResourceDictionary resources = new ResourceDictionary();
                // Matching is on the exact header text, so any header not listed, including one
                // that differs only in case, takes the default branch.
                switch (selectedItem.Header.ToString())
                {
                    case "Key Images":
                        Assembly assembly = Assembly.GetExecutingAssembly();
                        string resourceName = "Styles.CustomLayout.xml";
                        // The stream is disposed as soon as the using statement ends, so
                        // KeyboardLayout.Create must finish reading it before then.
                        using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                            this.vkInstance.TemplateLayout = MindFusion.UI.Wpf.KeyboardLayout.Create(stream);
                        resources.Source = new System.Uri("ImageKeys.xaml", System.UriKind.Relative);
                        this.Resources.MergedDictionaries.Add(resources);
                        break;
                    case "Custom Style":
                        resources.Source = new System.Uri("CustomStyle.xaml", System.UriKind.Relative);
                        this.Resources.MergedDictionaries.Add(resources);
                        this.vkInstance.ForceUpdateLayout();
                        break;
                    default:
                        this.vkInstance.ForceUpdateLayout();
                        break;
                }
            }


        }
    }
}
