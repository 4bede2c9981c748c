/*
 * Builds a printable pie-chart report from the nwind data set and shows it in the window's viewer,
 * and supplies a converter that picks brushes by number. The constructor fills the category and
 * sales tables, loads the report, and gives it the data set. A QueryDetails handler then gives
 * each category's chart and range only that category's sales. The report is then run, laid out and
 * rendered to a fixed document.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using MindFusion.Reporting;
using MindFusion.Reporting.Wpf;
using MindFusion.Reporting.Wpf.Samples.CS.PieCharts.nwindDataSetTableAdapters;

namespace MindFusion.Reporting.Wpf.Samples.CS.PieCharts
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {			
            InitializeComponent();

			// Load data
			var ds = new nwindDataSet();
            new CategoriesTableAdapter().Fill(ds.Categories);
			var ta = new Sales_by_CategoryTableAdapter();
			ta.Fill(ds.Sales_by_Category);
			// The QueryDetails handler below captures this sales table and filters it per
			// category.
			var salesByCategoryData = ta.GetData();
			
			var report = Report.FromDictionary(new Uri("PieChartReport.xaml", UriKind.Relative), "pieChartReport");
            report.DataContext = ds;		
			
            // when the report queries data for the range and chart
            // items in the detail row section, we give it a subset
            // of the sales grouped by the current category.
            report.QueryDetails += (s, e) =>
            {
                var reportItem = s as ReportItem;
                if (reportItem == null)
                    return;
                // Only these two named items get filtered details; the handler leaves every other
                // item untouched.
                if (reportItem.Name == "ProductsChart" ||
                    reportItem.Name == "ProductsRange")
                {
                    nwindDataSet.CategoriesRow rowCategory = e.MasterRow 
					as nwindDataSet.CategoriesRow;
                    // Where is lazy, so the category filter runs when the report enumerates the
                    // details for the current master row.
                    e.Details = salesByCategoryData.Where(
						sale => sale.CategoryID == rowCategory.CategoryID);
                }
            };

            // report layout for the printable document
            report.Run();
            // Sizes are in device-independent units of 1/96 inch: 816 x 1056 is US Letter and 48
            // is a half-inch margin.
            var reportLayout = report.Layout(
                new Size(8.5f * 96, 11f * 96),
                new Thickness(0.5f * 96),
                MindFusion.Reporting.PageOrientation.Portrait);
            // Every page is rendered into a FixedDocument, which the viewer then displays.
            var documentTarget = new FixedDocumentRenderTarget();
            reportLayout.RenderAllPages(documentTarget);
            viewer.Document = documentTarget.Document;
        }
    }

    /// <summary>
    /// Maps a 1-based integer to an entry of the Brushes array, with White as the fallback.
    /// </summary>
    public class IndexToBrushConverter : DependencyObject, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, 
			System.Globalization.CultureInfo culture)
        {
            if (value is int)
            {
                // A value of 1 gives Brushes[0]; 0, a value past the array's end, or a non-int
                // value falls through to White.
                var index = ((int)value) - 1;
                if (index >= 0 && index < Brushes.Length) 
					return Brushes[index];
            }
            return System.Windows.Media.Brushes.White;
        }

        public object ConvertBack(object value, Type targetType, 
			object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public static readonly DependencyProperty BrushesProperty =
            DependencyProperty.Register("Brushes", typeof(Brush[]), 
			typeof(IndexToBrushConverter));

        public Brush[] Brushes
        {
            get { return GetValue(BrushesProperty) as Brush[]; }
            set { SetValue(BrushesProperty, value); }
        }
    }
}
