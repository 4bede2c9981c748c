using System;
using System.Windows;

using MindFusion.Reporting.Wpf.Samples.CS.Tutorial1.nwindDataSetTableAdapters;

namespace MindFusion.Reporting.Wpf.Samples.CS.Tutorial1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Create a report from the designer-generated xaml
            Report report = Report.FromDictionary(new Uri("MyReport.xaml", UriKind.Relative), "myReport");

            // Populate the data set
            nwindDataSet dataSet = new nwindDataSet();
            // Filled and assigned before Run, so the report runs against loaded product rows.
            new ProductsTableAdapter().Fill(dataSet.Products);
            report.DataContext = dataSet;

            // Run the report
            report.Run();

            // Generate pages
            ReportLayout reportLayout = report.Layout(
                new Size(816, 1056),
                new Thickness(48), PageOrientation.Portrait);

            // Add pages to document viewer template
            FixedDocumentRenderTarget renderTarget = new FixedDocumentRenderTarget();
            // Pages above are 816 by 1056 WPF units, 8.5 by 11 inches at 96 per inch; the 48-unit
            // margin is half an inch.
            reportLayout.RenderAllPages(renderTarget);
            documentViewer1.Document = renderTarget.Document;
        }
    }
}
