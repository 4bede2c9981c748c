// Plain stand-in for the vendor assembly MindFusion.Reporting.Wpf that the samples reference.
namespace MindFusion.Reporting.Wpf
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;

	/// <summary>
	/// Receives the pages of a report layout.
	/// </summary>
	public abstract class RenderTarget
	{
		internal abstract void Render(ReportLayout layout);
	}

	/// <summary>
	/// Renders a report into a fixed document; the stand-in draws no pages, so the document is
	/// empty.
	/// </summary>
	public class FixedDocumentRenderTarget : RenderTarget
	{
		public FixedDocument Document { get; private set; }

		internal override void Render(ReportLayout layout)
		{
			Document = new FixedDocument();
		}
	}

	/// <summary>
	/// Prints a report; Preview lays it out on letter-size pages and shows them in a window.
	/// </summary>
	public class ReportPrinter
	{
		private readonly Report report;

		public ReportPrinter(Report report)
		{
			this.report = report;
		}

		public string PreviewWindowTitle { get; set; }

		public void Preview()
		{
			FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();
			report.Layout(new Size(816, 1056), new Thickness(48), PageOrientation.Portrait).RenderAllPages(target);
			new Window { Title = PreviewWindowTitle, Content = new DocumentViewer { Document = target.Document } }.ShowDialog();
		}
	}
}

namespace MindFusion.Reporting.Wpf.Export
{
	using System.IO;
	using System.IO.Packaging;
	using System.Text;
	using System.Windows;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;

	/// <summary>
	/// Renders the report's pages as images: blank pages of the page size, on the page background
	/// and inside a border of the page border brush.
	/// </summary>
	public class ImageRenderTarget : RenderTarget
	{
		private ReportLayout layout;

		public bool IsMultipage { get; set; }

		public Brush PageBackground { get; set; }

		public Brush PageBorderBrush { get; set; }

		internal override void Render(ReportLayout layout)
		{
			this.layout = layout;
		}

		/// <summary>
		/// Encodes the pages with the encoder and writes them to the file.
		/// </summary>
		public void Save(string fileName, BitmapEncoder encoder)
		{
			int width = (int)layout.PageSize.Width, height = (int)layout.PageSize.Height;
			Color background = (PageBackground as SolidColorBrush)?.Color ?? Colors.White;
			Color border = (PageBorderBrush as SolidColorBrush)?.Color ?? background;
			byte[] pixels = new byte[width * height * 4];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					Color c = x == 0 || y == 0 || x == width - 1 || y == height - 1 ? border : background;
					int i = (y * width + x) * 4;
					pixels[i] = c.B;
					pixels[i + 1] = c.G;
					pixels[i + 2] = c.R;
					pixels[i + 3] = c.A;
				}
			}
			encoder.Frames.Add(BitmapFrame.Create(BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgra32, null, pixels, width * 4)));
			using (FileStream stream = File.Create(fileName))
				encoder.Save(stream);
		}
	}

	/// <summary>
	/// Renders the report's pages as an HTML page: one block a page, the size of the page.
	/// </summary>
	public class HtmlRenderTarget : RenderTarget
	{
		private ReportLayout layout;

		/// <summary>
		/// Creates the target; the folder and name prefix are for the images of the pages, which
		/// the stand-in's blank pages do not need.
		/// </summary>
		public HtmlRenderTarget(string outputDirectory, string resourcePrefix)
		{
		}

		public bool RenderPages { get; set; }

		public bool RenderPageShadows { get; set; }

		internal override void Render(ReportLayout layout)
		{
			this.layout = layout;
		}

		public void Save(string fileName)
		{
			File.WriteAllText(fileName, Html(layout, RenderPages, RenderPageShadows), Encoding.UTF8);
		}

		internal static string Html(ReportLayout layout, bool pages, bool shadows)
		{
			string style = string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"width:{0}px;height:{1}px;margin:8px;background:white;{2}{3}",
				layout.PageSize.Width, layout.PageSize.Height,
				pages ? "border:1px solid black;" : "", shadows ? "box-shadow:4px 4px 6px gray;" : "");
			return "<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>Report</title></head><body>" +
				"<div class=\"page\" style=\"" + style + "\"></div></body></html>\r\n";
		}
	}

	/// <summary>
	/// Renders the report's pages as a single-file web archive holding the HTML page.
	/// </summary>
	public class MhtmlRenderTarget : RenderTarget
	{
		private ReportLayout layout;

		public bool RenderPages { get; set; }

		public bool RenderPageShadows { get; set; }

		internal override void Render(ReportLayout layout)
		{
			this.layout = layout;
		}

		public void Save(string fileName)
		{
			const string boundary = "----=_ReportPart";
			string mime = "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"" + boundary + "\"; type=\"text/html\"\r\n\r\n" +
				"--" + boundary + "\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Location: report.html\r\n\r\n" +
				HtmlRenderTarget.Html(layout, RenderPages, RenderPageShadows) + "\r\n--" + boundary + "--\r\n";
			File.WriteAllText(fileName, mime, Encoding.UTF8);
		}
	}

	/// <summary>
	/// Exports a report to a PDF file of blank letter pages.
	/// </summary>
	public class PdfExporter
	{
		public PageOrientation PageOrientation { get; set; }

		public void Export(Report report, string fileName)
		{
			string size = PageOrientation == PageOrientation.Landscape ? "792 612" : "612 792";
			string[] objects =
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + size + "] >>"
			};
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			StringBuilder xref = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
			for (int i = 0; i < objects.Length; i++)
			{
				xref.Append(pdf.Length.ToString("D10")).Append(" 00000 n \n");
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}
			int start = pdf.Length;
			pdf.Append(xref).Append("trailer\n<< /Size ").Append(objects.Length + 1)
				.Append(" /Root 1 0 R >>\nstartxref\n").Append(start).Append("\n%%EOF\n");
			File.WriteAllText(fileName, pdf.ToString(), Encoding.ASCII);
		}
	}

	/// <summary>
	/// Exports a report to an Office Open XML workbook with one empty sheet.
	/// </summary>
	public class ExcelExporter
	{
		public void Export(Report report, Stream stream)
		{
			const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
			const string relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
			// The package is built in memory, as it is read and written while it is made; the stream may be write-only.
			MemoryStream buffer = new MemoryStream();
			using (Package package = Package.Open(buffer, FileMode.Create))
			{
				PackagePart workbook = AddPart(package, "/xl/workbook.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml",
					"<workbook xmlns=\"" + main + "\" xmlns:r=\"" + relationships + "\"><sheets><sheet name=\"Report\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
				package.CreateRelationship(workbook.Uri, TargetMode.Internal, relationships + "/officeDocument");
				PackagePart sheet = AddPart(package, "/xl/worksheets/sheet1.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml",
					"<worksheet xmlns=\"" + main + "\"><sheetData/></worksheet>");
				workbook.CreateRelationship(sheet.Uri, TargetMode.Internal, relationships + "/worksheet", "rId1");
			}
			byte[] bytes = buffer.ToArray();
			stream.Write(bytes, 0, bytes.Length);
		}

		private static PackagePart AddPart(Package package, string uri, string contentType, string xml)
		{
			PackagePart part = package.CreatePart(new System.Uri(uri, System.UriKind.Relative), contentType);
			using (StreamWriter writer = new StreamWriter(part.GetStream(), new UTF8Encoding(false)))
				writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
			return part;
		}
	}
}
