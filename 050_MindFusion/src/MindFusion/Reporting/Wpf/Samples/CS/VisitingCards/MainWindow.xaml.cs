/*
 * Loads the card report from a XAML resource dictionary, runs it, lays it out on portrait
 * letter-size pages and shows the rendered pages in the window's document viewer.
 */
using MindFusion.Reporting.Wpf;
using System;
using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.VisitingCards
{
    public class App : Application
    {
    }

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            Report embedded = Report.FromDictionary(new Uri("CardsReport.xaml", UriKind.Relative), "CardsReport");
            embedded.Run();

            // Letter size of 8.5 by 11 inches at 96 units per inch gives 816 by 1056.
            ReportLayout layout = embedded.Layout(
                new Size(8.5 * 96, 11 * 96),
                new Thickness(9.6), // 0.1 * 96
                PageOrientation.Portrait);

            FixedDocumentRenderTarget renderTarget = new FixedDocumentRenderTarget();
            // Every laid-out page goes into the render target's fixed document.
            layout.RenderAllPages(renderTarget);

            this.viewer.Document = renderTarget.Document;
        }
    }
}
