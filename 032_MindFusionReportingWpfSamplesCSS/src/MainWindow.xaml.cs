namespace MindFusion.Reporting.Wpf.Samples.CS.SimpleDataboundReport
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    using MindFusion.Reporting;

    using MindFusion.Reporting.Wpf;

    using MindFusion.Reporting.Wpf.Samples.CS.SimpleDataboundReport.nwindDataSetTableAdapters;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Everything runs synchronously here, so the database load and page layout finish before
        /// the window appears. The page size 816x1056 is letter paper at 96 units per inch (8.5x11
        /// in), and the 48-unit margin is half an inch.
        /// </summary>
        public MainWindow()
        {
            // Must come first so that the viewer field exists before its Document is set below.
            InitializeComponent();

            // load the data from the database
            nwindDataSet data = new nwindDataSet();
            EmployeesTableAdapter adapter = new EmployeesTableAdapter();
            // The table must be filled before Run, because Run reads the bound data set.
            adapter.Fill(data.Employees);

            // create the report - in this case from a XAML file
            Report report = Report.FromDictionary(new Uri("SimpleReport.xaml", UriKind.Relative), "simpleReport");

            // bind the data to the report fields
            report.DataContext = data;

            // run the report
            report.Run();

            // layout the report
            ReportLayout layout = report.Layout(new Size(816, 1056), new Thickness(48), PageOrientation.Portrait);

            // create a fixed document render target
            FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();

            // render all pages to the render target
            layout.RenderAllPages(target);

            // attach the output to the viewer
            viewer.Document = target.Document;
        }
    }
}
