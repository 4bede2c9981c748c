/*
 * Builds a report from the employee table when the window opens, lays it out into pages and shows
 * them in the viewer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace MindFusion.Reporting.Wpf.Samples.CS.Portfolio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();

            nwindDataSet dataSet = new nwindDataSet();
            nwindDataSetTableAdapters.EmployeesTableAdapter employeesTA = 
                new nwindDataSetTableAdapters.EmployeesTableAdapter();
            // The table is filled before the report gets it as DataContext and is run.
            employeesTA.Fill(dataSet.Employees);

            Report report = Report.FromDictionary(
                new Uri("PortfolioReport.xaml", UriKind.Relative), "portfolio");
            report.DataContext = dataSet;
            report.Run();

            // Sizes are in WPF units of 1/96 inch: 8.5 × 96 by 11 × 96 gives 816 × 1056, a Letter
            // page, with 48-unit (half-inch) margins.
            ReportLayout layout = report.Layout(new Size(8.5 * 96, 11 * 96), new Thickness(48), 
                PageOrientation.Portrait);
            FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();
            layout.RenderAllPages(target);

            viewer.Document = target.Document;
        }
    }
}
