/*
 * Loads a report from a XAML resource dictionary, runs it, lays it out into pages once and shows
 * those pages in the viewer. Menu handlers then save the same report as an image, HTML, MHTML,
 * XPS, PDF or Excel file. The constructor fills the two fields that every handler reads. The
 * image, HTML, MHTML and XPS handlers render from the stored layout, while the PDF and Excel
 * exporters take the report itself. Each handler asks for a file name first and does nothing if
 * the dialog is cancelled.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps.Packaging;
using Microsoft.Win32;
using MindFusion.Reporting.Wpf;
using MindFusion.Reporting.Wpf.Export;

namespace MindFusion.Reporting.Wpf.Samples.CS.Exporting
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Report loaded and run in the constructor; PdfExporter and ExcelExporter export from it
        /// directly rather than from the layout.
        /// </summary>
        Report myReport;
        /// <summary>
        /// Paged result of myReport.Layout, built once in the constructor; every page-based export
        /// renders from it, so a change to the page size or margins there changes all of them.
        /// </summary>
        ReportLayout layout;

        public MainWindow()
        {
            InitializeComponent();

            // Report.xaml must hold a Report under the key "myReport".
            myReport = Report.FromDictionary(new Uri("Report.xaml", UriKind.Relative), "myReport");
            // The report is run before it is laid out; the layout on the next line is taken from
            // the report after Run.
            myReport.Run();

            // WPF sizes are in units of 1/96 inch, so 816 x 1056 is an 8.5 x 11 inch page and the
            // 48-unit margin is half an inch on each side.
            layout = myReport.Layout(new Size(816, 1056), new Thickness(48), PageOrientation.Portrait);

            FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();
            // The fixed document built from the layout is handed to the viewer for on-screen
            // display.
            layout.RenderAllPages(target);
            viewer.Document = target.Document;
        }

        private void menuItemPng_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "PNG Files (*.png)|*.png|All files (*.*)|*.*||";
            // ShowDialog returns a nullable bool, so comparing it with true treats both cancel
            // (false) and null as no export.
            if (dlg.ShowDialog(this) == true)
            {
                ImageRenderTarget target = new ImageRenderTarget();
                target.IsMultipage = false;
                // Le's give the report white background
                target.PageBackground = Brushes.White;
                target.PageBorderBrush = Brushes.Black;

                layout.RenderAllPages(target);
                // The encoder alone sets the file format; the extension of the chosen name is
                // never checked, so a name picked under All files still receives PNG data.
                target.Save(dlg.FileName, new PngBitmapEncoder());
            }
        }

        private void menuItemTiff_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "TIFF Files (*.tif, *.tiff)|*.tif, *.tiff|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                ImageRenderTarget target = new ImageRenderTarget();
                // TIFF is the one image handler here that sets IsMultipage to true; the other five
                // set it to false.
                target.IsMultipage = true;
                // Le's give the report white background
                target.PageBackground = Brushes.White;
                target.PageBorderBrush = Brushes.Black;

                layout.RenderAllPages(target);
                target.Save(dlg.FileName, new TiffBitmapEncoder());
            }
        }

        private void menuItemGif_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "GIF Files (*.gif)|*.gif|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                ImageRenderTarget target = new ImageRenderTarget();
                target.IsMultipage = false;
                // Le's give the report white background
                target.PageBackground = Brushes.White;
                target.PageBorderBrush = Brushes.Black;

                layout.RenderAllPages(target);
                target.Save(dlg.FileName, new GifBitmapEncoder());
            }
        }

        private void menuItemJpg_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "JPEG Files (*.jpg, *.jpeg)|*.jpg, *.jpeg|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                ImageRenderTarget target = new ImageRenderTarget();
                target.IsMultipage = false;
                // Le's give the report white background
                target.PageBackground = Brushes.White;
                target.PageBorderBrush = Brushes.Black;

                layout.RenderAllPages(target);
                // The image handlers differ only in their filter, their IsMultipage value and the
                // encoder passed to Save.
                target.Save(dlg.FileName, new JpegBitmapEncoder());
            }
        }

        private void menuItemBmp_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Bitmap Files (*.bmp)|*.bmp|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                ImageRenderTarget target = new ImageRenderTarget();
                target.IsMultipage = false;
                // Le's give the report white background
                target.PageBackground = Brushes.White;
                target.PageBorderBrush = Brushes.Black;

                layout.RenderAllPages(target);
                target.Save(dlg.FileName, new BmpBitmapEncoder());
            }
        }

        private void menuItemWmp_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "WMP Files (*.wmp)|*.wmp|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                ImageRenderTarget target = new ImageRenderTarget();
                target.IsMultipage = false;
                // Le's give the report white background
                target.PageBackground = Brushes.White;
                target.PageBorderBrush = Brushes.Black;

                layout.RenderAllPages(target);
                target.Save(dlg.FileName, new WmpBitmapEncoder());
            }
        }

        private void menuItemPdf_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "PDF Files (*.pdf)|*.pdf|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                PdfExporter exporter = new PdfExporter();
                // PDF export hands the report to PdfExporter, so the page size and margins given
                // to Layout in the constructor are not passed to it.
                exporter.Export(myReport, dlg.FileName);
            }
        }

        private void menuItemHtml_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "HTML Files (*.htm, *.html)|*.htm, *.html|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                HtmlRenderTarget target =
                    new HtmlRenderTarget(System.IO.Path.GetDirectoryName(dlg.FileName), "");
                target.RenderPages = true;
                target.RenderPageShadows = true;

                layout.RenderAllPages(target);
                target.Save(dlg.FileName);
            }
        }

        private void menuItemMhtml_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "MHTML Files (*.mht)|*.mht|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                // Unlike the HTML target, this one is built without a directory argument.
                MhtmlRenderTarget target = new MhtmlRenderTarget();
                target.RenderPages = true;
                target.RenderPageShadows = true;

                layout.RenderAllPages(target);
                target.Save(dlg.FileName);
            }
        }

        private void menuItemXps_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "XPS Files (*.xps)|*.xps|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();
                layout.RenderAllPages(target);
                // A new render target is filled from the layout instead of reusing the viewer's
                // document; the XPS package is opened at the chosen path for reading and writing.
                XpsDocument doc = new XpsDocument(dlg.FileName, System.IO.FileAccess.ReadWrite);
                XpsDocument.CreateXpsDocumentWriter(doc).Write(target.Document);
                // Close follows Write so that the package is finished and the file is released.
                doc.Close();
            }
        }

        private void menuItemExcel_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Open Office XML Files (*.xlsx)|*.xlsx|All files (*.*)|*.*||";
            if (dlg.ShowDialog(this) == true)
            {
                ExcelExporter exporter = new ExcelExporter();
                // FileMode.Create replaces any existing file of that name; the using block
                // disposes the stream after Export returns or throws.
                using (FileStream stream = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write))
                {
                    exporter.Export(myReport, stream);
                }
            }
        }
    }
}
