/*
 * Loads a report definition from a XAML resource, runs it, lays it out into pages and shows them
 * in the window's viewer. The menu handlers reuse the same report field, either to export it to
 * PDF or to close the window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using MindFusion.Reporting.Wpf;
using System.Windows.Threading;
using MindFusion.Reporting.Wpf.Export;

namespace MindFusion.Reporting.Wpf.Samples.CS.LineChart
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private Report report;
        public MainWindow()
        {
            InitializeComponent();

            report = Report.FromDictionary(new Uri("report.xaml", UriKind.Relative), "chartReport");
            report.Run();

            // At 96 units per inch, 816 by 1056 is an 8.5 by 11 inch page, and 48 units gives a
            // half-inch margin on every side.
            ReportLayout layout = report.Layout(new Size(816, 1056), new Thickness(48), PageOrientation.Portrait);
            var rt = new FixedDocumentRenderTarget();
            layout.RenderAllPages(rt);

            viewer.Document = rt.Document;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.Filter = "PDF Files (*.pdf)|*.pdf|All files|*.*||";
            // GetValueOrDefault turns a null dialog result into false, so the export runs only
            // when the user confirmed a file name.
            if (dialog.ShowDialog().GetValueOrDefault())
            {
                var exp = new PdfExporter();
                exp.PageOrientation = PageOrientation.Portrait;
                exp.Export(report, dialog.FileName);
            }
        }

        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
