// Plain stand-in for the vendor assembly MindFusion.Scheduling.Wpf that the samples reference.
namespace MindFusion.Scheduling.Reporting
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Media;

	/// <summary>
	/// A tabular report of a schedule's items: one row an item, one cell a visible column.
	/// </summary>
	public class Report
	{
		private readonly Schedule schedule;

		public Report(Schedule schedule)
		{
			this.schedule = schedule;
		}

		/// <summary>
		/// Raised for each cell, to let the handler replace the text printed.
		/// </summary>
		public event EventHandler<ReportQueryTextEventArgs> QueryText;

		/// <summary>
		/// Raised for each cell, to let the handler replace its style.
		/// </summary>
		public event EventHandler<ReportQueryStyleEventArgs> QueryStyle;

		public Collection<ReportColumn> Columns { get; } = new Collection<ReportColumn>();

		public ReportOptions Options { get; } = new ReportOptions();

		/// <summary>
		/// Adds a column to the report and returns it.
		/// </summary>
		public ReportColumn CreateColumn()
		{
			ReportColumn column = new ReportColumn();
			Columns.Add(column);
			return column;
		}

		/// <summary>
		/// Prepares the report of the items between the dates for preview; the stand-in shows no
		/// preview window.
		/// </summary>
		public void PrintPreview(DateTime from, DateTime to)
		{
			Prepare(from, to);
		}

		/// <summary>
		/// Prepares the report of the items between the dates for printing; the stand-in sends
		/// nothing to a printer.
		/// </summary>
		public void Print(DateTime from, DateTime to)
		{
			Prepare(from, to);
		}

		/// <summary>
		/// Goes through the report's cells: the items in the range, sorted by the sorted columns
		/// (the highest SortPriority first), each cell's text and style passed through QueryText
		/// and QueryStyle.
		/// </summary>
		private void Prepare(DateTime from, DateTime to)
		{
			IEnumerable<Item> items = schedule.Items.Where(i => i.EndTime >= from && i.StartTime <= to);
			IOrderedEnumerable<Item> sorted = null;
			foreach (ReportColumn column in Columns.Where(c => c.Sort != Sort.None).OrderByDescending(c => c.SortPriority))
			{
				Func<Item, object> key = item => ValueOf(item, column);
				sorted = sorted == null ? items.OrderBy(key) : sorted.ThenBy(key);
			}

			int row = 0;
			foreach (Item item in sorted ?? items)
			{
				foreach (ReportColumn column in Columns.Where(c => c.Visible))
				{
					object value = ValueOf(item, column);
					QueryText?.Invoke(this, new ReportQueryTextEventArgs(item, column, value));
					ReportStyle style = row % 2 == 0 ? column.ContentStyle : column.AlternativeContentStyle;
					QueryStyle?.Invoke(this, new ReportQueryStyleEventArgs(item, column, style));
				}
				row++;
			}
		}

		private static object ValueOf(Item item, ReportColumn column)
		{
			PropertyInfo property = item.GetType().GetProperty(column.Property ?? "");
			return property == null ? null : property.GetValue(item, null);
		}
	}

	/// <summary>
	/// A report column: the item property it shows, its header, width, sort and styles.
	/// </summary>
	public class ReportColumn
	{
		public string Property { get; set; }

		public string Header { get; set; }

		public double Width { get; set; }

		public bool Visible { get; set; } = true;

		public Sort Sort { get; set; }

		public int SortPriority { get; set; }

		public ReportStyle ContentStyle { get; } = new ReportStyle();

		public ReportStyle AlternativeContentStyle { get; } = new ReportStyle();
	}

	/// <summary>
	/// The settings of a report.
	/// </summary>
	public class ReportOptions
	{
		public ReportStyle HeaderStyle { get; } = new ReportStyle();

		public ReportStyle ContentStyle { get; } = new ReportStyle();

		public ReportStyle GroupHeaderStyle { get; } = new ReportStyle();

		public bool AbsoluteColumnWidth { get; set; }

		public ReportGroupType GroupType { get; set; }

		public string DocumentName { get; set; }

		public double HeaderSpacing { get; set; }
	}

	/// <summary>
	/// The appearance of report cells.
	/// </summary>
	public class ReportStyle
	{
		public Brush Background { get; set; }

		public AlignmentX HorizontalContentAlignment { get; set; }

		public Brush LeftBorderBrush { get; set; }

		public double LeftBorderThickness { get; set; }

		public Brush TopBorderBrush { get; set; }

		public double TopBorderThickness { get; set; }

		public Brush RightBorderBrush { get; set; }

		public double RightBorderThickness { get; set; }

		public Brush BottomBorderBrush { get; set; }

		public double BottomBorderThickness { get; set; }
	}

	public class ReportQueryTextEventArgs : EventArgs
	{
		public ReportQueryTextEventArgs(Item item, ReportColumn column, object value)
		{
			Item = item;
			Column = column;
			Value = value;
			Representation = value == null ? "" : value.ToString();
		}

		public Item Item { get; }

		public ReportColumn Column { get; }

		public object Value { get; }

		public string Representation { get; set; }
	}

	public class ReportQueryStyleEventArgs : EventArgs
	{
		public ReportQueryStyleEventArgs(Item item, ReportColumn column, ReportStyle style)
		{
			Item = item;
			Column = column;
			Style = style;
		}

		public Item Item { get; }

		public ReportColumn Column { get; }

		public ReportStyle Style { get; set; }
	}

	public enum Sort
	{
		None,
		Ascending
	}

	public enum ReportGroupType
	{
		None,
		Resource
	}
}
