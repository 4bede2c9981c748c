// Plain stand-in for the vendor assembly MindFusion.Reporting.Wpf that the samples reference.
namespace MindFusion.Reporting
{
	/// <summary>
	/// The orientation of report pages.
	/// </summary>
	public enum PageOrientation
	{
		Portrait,
		Landscape
	}
}

namespace MindFusion.Reporting.Wpf.Core
{
	/// <summary>
	/// Holds the namespace that the samples import.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}

namespace MindFusion.Reporting.Wpf.Serialization
{
	/// <summary>
	/// Holds the namespace that the samples import.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}

namespace MindFusion.Reporting.Wpf
{
	using System;
	using System.Collections;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;

	/// <summary>
	/// A report: items and data ranges filled from its DataContext when it runs, then laid out in
	/// pages. Report items may be WPF elements too; each gets the data it repeats for as its
	/// DataContext.
	/// </summary>
	[ContentProperty("Items")]
	public class Report : FrameworkElement
	{
		/// <summary>
		/// Raised for each named item nested in a data range, with each row of that range as the
		/// master row, so that the handler can give the item its detail rows.
		/// </summary>
		public event EventHandler<QueryDetailsEventArgs> QueryDetails;

		/// <summary>
		/// Raised for each item container as it is filled with a row.
		/// </summary>
		public event EventHandler<PrerenderEventArgs> Prerender;

		public ItemCollection Items { get; } = new ItemCollection();

		/// <summary>
		/// Loads the resource dictionary at the URI and returns the report held under the key.
		/// </summary>
		public static Report FromDictionary(Uri uri, string key)
		{
			ResourceDictionary dictionary = new ResourceDictionary { Source = uri };
			return (Report)dictionary[key];
		}

		/// <summary>
		/// Fills the report's items from its DataContext.
		/// </summary>
		public void Run()
		{
			foreach (FrameworkElement item in Items)
				Fill(item, DataContext, null);
		}

		/// <summary>
		/// Arranges the report in pages of the size and margins given.
		/// </summary>
		public ReportLayout Layout(Size pageSize, Thickness margins, PageOrientation orientation)
		{
			if (orientation == PageOrientation.Landscape && pageSize.Width < pageSize.Height)
				pageSize = new Size(pageSize.Height, pageSize.Width);
			return new ReportLayout(pageSize, margins);
		}

		private void Fill(FrameworkElement item, object data, object masterRow)
		{
			item.DataContext = data;
			DataRange range = item as DataRange;
			if (range != null)
			{
				IEnumerable rows = range.RowsOf(data);
				if (masterRow != null && !string.IsNullOrEmpty(range.Name))
				{
					QueryDetailsEventArgs args = new QueryDetailsEventArgs(masterRow) { Details = rows };
					QueryDetails?.Invoke(range, args);
					rows = args.Details;
				}
				int index = 0;
				foreach (object row in rows ?? Enumerable.Empty<object>())
				{
					index++;
					foreach (FrameworkElement child in range.Items)
					{
						DataRange.SetRowIndex(child, index);
						Fill(child, row, row);
					}
				}
			}
			else if (item is ItemContainer)
			{
				Prerender?.Invoke(this, new PrerenderEventArgs((ItemContainer)item, new Border()));
				foreach (FrameworkElement child in ((ItemContainer)item).Items)
					Fill(child, data, masterRow);
			}
		}
	}

	/// <summary>
	/// The items of a report or container: report items and WPF elements.
	/// </summary>
	public class ItemCollection : System.Collections.ObjectModel.Collection<FrameworkElement>
	{
	}

	/// <summary>
	/// The pages a report is arranged in; the stand-in lays a report out on one page.
	/// </summary>
	public class ReportLayout
	{
		internal ReportLayout(Size pageSize, Thickness margins)
		{
			PageSize = pageSize;
			Margins = margins;
		}

		internal Size PageSize { get; }

		internal Thickness Margins { get; }

		/// <summary>
		/// Hands every page to the render target.
		/// </summary>
		public void RenderAllPages(RenderTarget target)
		{
			target.Render(this);
		}
	}

	/// <summary>
	/// The base of report items.
	/// </summary>
	public abstract class ReportItem : FrameworkElement
	{
	}

	/// <summary>
	/// An item that holds other items.
	/// </summary>
	[ContentProperty("Items")]
	public class ItemContainer : ReportItem
	{
		public ItemCollection Items { get; } = new ItemCollection();
	}

	/// <summary>
	/// Repeats its items for each row of its data: DataSource, or else the member named DataMember
	/// of the data it stands in (a table of a DataSet, the child elements of an XElement, or a
	/// property).
	/// </summary>
	public class DataRange : ItemContainer
	{
		public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
			"DataSource", typeof(IEnumerable), typeof(DataRange));

		/// <summary>
		/// The 1-based position of the row an item of a range is filled with.
		/// </summary>
		public static readonly DependencyProperty RowIndexProperty = DependencyProperty.RegisterAttached(
			"RowIndex", typeof(int), typeof(DataRange));

		public IEnumerable DataSource
		{
			get { return (IEnumerable)GetValue(DataSourceProperty); }
			set { SetValue(DataSourceProperty, value); }
		}

		public string DataMember { get; set; }

		public static int GetRowIndex(DependencyObject element)
		{
			return (int)element.GetValue(RowIndexProperty);
		}

		public static void SetRowIndex(DependencyObject element, int value)
		{
			element.SetValue(RowIndexProperty, value);
		}

		internal IEnumerable RowsOf(object data)
		{
			if (DataSource != null || data == null)
				return DataSource;
			if (string.IsNullOrEmpty(DataMember))
				return data is string ? null : data as IEnumerable;
			System.Data.DataSet dataSet = data as System.Data.DataSet;
			if (dataSet != null)
				return dataSet.Tables[DataMember]?.Rows;
			System.Xml.Linq.XElement element = data as System.Xml.Linq.XElement;
			if (element != null)
				return element.Elements(DataMember);
			System.Reflection.PropertyInfo property = data.GetType().GetProperty(DataMember);
			return property == null ? null : property.GetValue(data, null) as IEnumerable;
		}
	}

	/// <summary>
	/// A chart of a data range's rows; its series name the fields it plots.
	/// </summary>
	public abstract class ChartItem : DataRange
	{
	}

	public class BarChart : ChartItem
	{
	}

	public class PieChart : ChartItem
	{
	}

	public class LineChart : ChartItem
	{
	}

	/// <summary>
	/// A series of a chart item: the fields of its values and labels.
	/// </summary>
	public class ChartSeries : FrameworkElement
	{
		public string Title { get; set; }

		public string XDataPath { get; set; }

		public string YDataPath { get; set; }

		public string LabelPath { get; set; }
	}

	/// <summary>
	/// A barcode of the text it is given.
	/// </summary>
	public class Barcode : ReportItem
	{
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
			"Text", typeof(string), typeof(Barcode));

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}
	}

	public class QueryDetailsEventArgs : EventArgs
	{
		public QueryDetailsEventArgs(object masterRow)
		{
			MasterRow = masterRow;
		}

		public object MasterRow { get; }

		public IEnumerable Details { get; set; }
	}

	public class PrerenderEventArgs : EventArgs
	{
		public PrerenderEventArgs(ReportItem item, FrameworkElement rootVisual)
		{
			Item = item;
			RootVisual = rootVisual;
		}

		public ReportItem Item { get; }

		public FrameworkElement RootVisual { get; }
	}
}
