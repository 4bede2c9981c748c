/*
 * Loads the XML data file, runs the report defined in a XAML resource dictionary against its
 * "dataroot" element, then paginates it and shows the rendered fixed document in the window's
 * viewer.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Xml.Linq;

namespace MindFusion.Reporting.Wpf.Samples.CS.LinqBinding {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {

		public MainWindow() {
			InitializeComponent();

			// data root element
			XElement dataRoot = XDocument.Load(@"Data\nwind.xml").Element("dataroot");

			Report report = Report.FromDictionary(new Uri("LinqBoundReport.xaml", UriKind.Relative), "linqBoundReport"); 
			
			report.DataContext = dataRoot;
			// The data context is assigned before the report runs, so the run binds against the
			// loaded XML.
			report.Run();

			// WPF sizes use 1/96-inch units, so 816 by 1056 is 8.5 by 11 inches and a 48 margin is
			// half an inch.
			ReportLayout layout = report.Layout(new Size(816, 1056), new Thickness(48), PageOrientation.Portrait);

			FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();
			layout.RenderAllPages(target);

			viewer.Document = target.Document;
		}
    }
}
