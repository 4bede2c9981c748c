/*
 * Builds a report from a stored definition, fills two product tables from the database into a
 * dataset, and binds that dataset to the report. Then it runs the report, lays it out into pages
 * and shows them in the document viewer; the data is filled before the run, and the run happens
 * before layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using MindFusion.Reporting.Wpf.Core;

namespace MindFusion.Reporting.Wpf.Samples.CS.Tutorial4
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private nwindDataSet dataset;

        public MainWindow()
        {
            InitializeComponent();

            Report report = Report.FromDictionary(
                new Uri("MyReport.xaml", UriKind.Relative),
                "myReport");

            dataset = new nwindDataSet();
            new nwindDataSetTableAdapters.ProductsTableAdapter().Fill(dataset.Products);
            new nwindDataSetTableAdapters.CheapProductsTableAdapter().Fill(dataset.CheapProducts);

            // The report reads its data from the filled dataset.
            report.DataContext = dataset;

            report.Run();

            // Sizes are in units of 96 per inch, so this is an 8.5 by 11 inch page (816 by 1056)
            // with 48-unit margins.
            ReportLayout layout = report.Layout(
                new Size(8.5 * 96, 11 * 96),
                new Thickness(0.5 * 96),
                PageOrientation.Portrait);

            FixedDocumentRenderTarget frt = new FixedDocumentRenderTarget();
            layout.RenderAllPages(frt);

            // The rendered pages become the viewer's document.
            documentViewer1.Document = frt.Document;
        }
    }
}
