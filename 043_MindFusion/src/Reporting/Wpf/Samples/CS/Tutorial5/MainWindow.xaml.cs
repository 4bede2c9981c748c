/*
 * Builds a report from a XAML resource, fills it with product data, and shows it as a fixed
 * document in the window's viewer. The constructor loads the report and its brush array, fills
 * both tables, attaches the Prerender handler, then runs, lays out and renders the report; the
 * handler highlights items bound to products priced under 10.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Reporting.Wpf;

namespace MindFusion.Reporting.Wpf.Samples.CS.Tutorial5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
		nwindDataSet dataset;
		Brush[] brushes;

		public MainWindow()
        {
            InitializeComponent();

            Report report = Report.FromDictionary(
                    new Uri("MyReport.xaml", UriKind.Relative), "myReport");
			brushes = report.Resources["PieBrushes"] as Brush[];

			dataset = new nwindDataSet();
            var ta = new nwindDataSetTableAdapters.ProductsTableAdapter();
            ta.Fill(dataset.Products);

            var ta2 = new nwindDataSetTableAdapters.CheapProductsTableAdapter();
            ta2.Fill(dataset.CheapProducts);

            report.DataContext = dataset;
			// Attached before Run so the handler sees each item as it is generated.
			report.Prerender += myReport_Prerender;
			report.Run();

            // 816 by 1056 device-independent units is 8.5 by 11 inches at 96 per inch; 48 is a
            // half-inch margin.
            ReportLayout layout = report.Layout(new Size(816, 1056), new Thickness(48), PageOrientation.Landscape);
            var target = new FixedDocumentRenderTarget();
            layout.RenderAllPages(target);
            this.documentViewer1.Document = target.Document;
        }

		private void myReport_Prerender(object sender, PrerenderEventArgs e)
		{
			if (e.Item is ItemContainer)
			{
                nwindDataSet.ProductsRow productsRow = e.Item.DataContext as nwindDataSet.ProductsRow;
                if (productsRow != null && productsRow.UnitPrice < 10)
				{
                    // The product's position in CheapProducts, matched by name, chooses the brush.
                    int i = 0;
                    int chIndex = -1;
                    foreach (var chRow in dataset.CheapProducts)
                    {
                        if (chRow.ProductName == productsRow.ProductName)
                        {
                            chIndex = i;
                            break;
                        }
                        ++i;
                    }
					var rect = e.RootVisual as Border;
					rect.BorderBrush = new SolidColorBrush(Colors.Red);
					rect.BorderThickness = new Thickness(1);
					rect.Background = brushes[chIndex];
				}
			}
		}
	}
}
