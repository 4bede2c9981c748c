/*
 * Loads, runs and paginates a report, then renders its pages into a fixed document shown by the
 * viewer.
 */
using System.Windows;
using MindFusion.Reporting.Wpf;

namespace MindFusion.Reporting.Wpf.Samples.CS.Barcodes
{
  public partial class MainWindow : Window
  {
    public MainWindow()
    {
      InitializeComponent();
      Report report = Report.FromDictionary(new System.Uri("ListBoundReport.xaml", System.UriKind.Relative), "listBoundReport");
      report.Run();
      // WPF units are 1/96 inch, so this is an 8.5 by 11 inch page with half-inch margins.
      ReportLayout layout = report.Layout(new Size(816, 1056), new Thickness(48), PageOrientation.Landscape);
      FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();
      layout.RenderAllPages(target);
      this.viewer.Document = target.Document;
    }
  }
}
