/*
 * Loads products and categories into a data set, runs the report from the "myReport" resource
 * against it, lays it out on pages and shows them in the document viewer. The QueryDetails handler
 * fills the "ProductsRange" range with the products of the current category row.
 */
using MindFusion.Reporting.Wpf.Samples.CS.Tutorial3.nwindDataSetTableAdapters;
using System;
using System.Linq;
using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.Tutorial3
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Kept as a field so the QueryDetails handler can query products again later.
		/// </summary>
		ProductsTableAdapter adapter;

		public MainWindow()
		{
			InitializeComponent();

			// show the report preview

			Report report = Report.FromDictionary(new Uri("MyReport.xaml", UriKind.Relative), "myReport");

			nwindDataSet ds = new nwindDataSet();
			this.adapter = new ProductsTableAdapter();
			this.adapter.Fill(ds.Products);
			new CategoriesTableAdapter().Fill(ds.Categories);

			report.DataContext = ds;

			// Subscribed before Run, which raises QueryDetails.
			report.QueryDetails += myReport_QueryDetails;
			report.Run();

			// WPF units are 1/96 inch: 816 by 1056 is 8.5 by 11 inches, and 48 is half an inch.
			ReportLayout layout = report.Layout(
				new Size(816, 1056),
				new Thickness(48), PageOrientation.Portrait);

			FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();
			layout.RenderAllPages(target);
			this.documentViewer1.Document = target.Document;
		}

		private void myReport_QueryDetails(object sender, QueryDetailsEventArgs e)
		{
			DataRange r = sender as DataRange;
			if (r != null && r.Name == "ProductsRange")
			{
				var categoryRow = e.MasterRow as nwindDataSet.CategoriesRow;
				// GetData loads the full product table again for each category row before
				// filtering it.
				e.Details = from product in this.adapter.GetData()
							where product.CategoryID == categoryRow.CategoryID
							select product;
			}
		}
	}
}
