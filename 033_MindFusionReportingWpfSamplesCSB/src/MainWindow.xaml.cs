using System.Linq;
using System.Windows;
using System.Windows.Documents;

namespace MindFusion.Reporting.Wpf.Samples.CS.BarCharts
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            //
            // Fill our app's dataset with data from the NWind database
            //
            nwindDataSet nwind = new nwindDataSet();

            var categoriesAdapter = new nwindDataSetTableAdapters.CategoriesTableAdapter();
            categoriesAdapter.Fill(nwind.Categories);

            var salesAdapter = new nwindDataSetTableAdapters.Sales_by_CategoryTableAdapter();
            // GetData later sends its own query and returns a new table, so the report's details
            // come from that copy rather than from the table filled here.
            salesAdapter.Fill(nwind.Sales_by_Category);

            //
            // Get access to the data table that stores sales by category -
            // this will be used on a later call to report.QueryDetails
            //
            nwindDataSet.Sales_by_CategoryDataTable salesByCategoryData = salesAdapter.GetData();

            //
            // Load the report template using the current class's dictionary
            //
            System.Uri reportResources =
                new System.Uri("BarChartReport.xaml",
                System.UriKind.Relative);

            // DataContext and the QueryDetails handler must both be in place before Run, or the
            // run has no data to show.
            var report = Report.FromDictionary(reportResources,
                "barChartReport");

            //
            // The report will repeat the groupHeader band for each
            // row in our dataset, and getfrom it values to display
            //
            report.DataContext = nwind;

            //
            // Handle the QueryDetails event to get data from a different
            // table in the dataset in case the details data source is not set
            //
            report.QueryDetails += (s, e) => {

                // We could also use the datafield name here, instead of the element's name

                var chart = s as ReportItem;
                // Only the items named here get their details from the sales table; every other
                // item keeps its own details source.
                if (chart != null && (chart.Name == "ProductsChart" || chart.Name == "ProductsRange")) {
                    nwindDataSet.CategoriesRow row = e.MasterRow as nwindDataSet.CategoriesRow;
                    // Where is deferred, so each category's filter on CategoryID runs only when
                    // the report enumerates the details.
                    e.Details = salesByCategoryData.Where(
                        (sale) => sale.CategoryID == row.CategoryID);
                }
            };

            //
            // Execute the end-user template
            //
            report.Run();

            //
            // Create the layout that will contain the visual arranged in pages
            //
            ReportLayout visual = report.Layout(
                    new System.Windows.Size(8.5 * 96, 11 * 96),
                    new Thickness(0.5 * 96),
                    PageOrientation.Portrait);

            //
            // Create the rendering target and draw the visual
            //
            var target = new FixedDocumentRenderTarget();
            // The page is 816 by 1056 units at 96 per inch, which is letter size, with half-inch
            // (48-unit) margins.
            visual.RenderAllPages(target);

            //
            // Assign the resulting document for viewing in the DocumentViewerControl
            //
            viewer.Document = target.Document;
        }
    }
}
