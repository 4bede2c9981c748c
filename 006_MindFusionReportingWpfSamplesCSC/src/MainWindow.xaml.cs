/*
 * Loads categories and sales by category into a typed data set, creates a report from a resource
 * dictionary, and supplies detail rows whenever a nested report item asks for them. The report is
 * then run, laid out on landscape pages and rendered into a fixed document that the viewer
 * displays. The detail handler is attached before Run so it is in place when details are
 * requested.
 */
using System;
using System.Linq;
using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.CustomReportItems
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            var data = new nwindDataSet();

            var categoriesTableAdapter = new nwindDataSetTableAdapters.CategoriesTableAdapter();
            categoriesTableAdapter.Fill(data.Categories);

            var salesByCategoryTableAdapter = new nwindDataSetTableAdapters.Sales_by_CategoryTableAdapter();
            salesByCategoryTableAdapter.Fill(data.Sales_by_Category);

            // GetData returns fresh tables, separate from those filled into data; the handler
            // filters these.
            var categoryData = categoriesTableAdapter.GetData();
            var salesByCategoryData = salesByCategoryTableAdapter.GetData();

            var report = Report.FromDictionary(new Uri("CustomItemsReport.xaml", UriKind.Relative), "customItemsReport");
            report.DataContext = data;

            report.QueryDetails += (s, e) =>
                {
                    var item = s as ReportItem;
                    if (item != null)
                    {
                        // Items are told apart by Name; any other item leaves e.Details unset.
                        if (item.Name == "SalesRange")
                        {
                            var row = e.MasterRow as nwindDataSet.CategoriesRow;
                            e.Details = (from sale in salesByCategoryData
                                         where sale.CategoryID == row.CategoryID
                                         select sale);
                        }
                        else if (item.Name == "myItem")
                        {
                            var row = e.MasterRow as nwindDataSet.Sales_by_CategoryRow;

                            // For myItem the master is a sales row; First throws if no category
                            // matches. Details become every sale in that category, for example
                            // CategoryID 3 yields all sales with CategoryID 3.
                            var masterRow = (from category in categoryData
                                             where category.CategoryID == row.CategoryID
                                             select category).First();

                            e.Details = (from sale in salesByCategoryData
                                         where sale.CategoryID == masterRow.CategoryID
                                         select sale);
                        }
                    }
                };

            report.Run();

            // In 1/96-inch units, 816 by 1056 is 8.5 by 11 inches, with half-inch margins.
            var layout = report.Layout(new Size(816, 1056), new Thickness(48), PageOrientation.Landscape);

            var target = new FixedDocumentRenderTarget();
            layout.RenderAllPages(target);

            this.viewer.Document = target.Document;
        }
    }
}
