// Plain stand-in for the vendor assembly MindFusion.Spreadsheet.Wpf that the samples reference.
namespace MindFusion.Spreadsheet.Wpf
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows.Controls;

	/// <summary>
	/// Shows a workbook.
	/// </summary>
	public class WorkbookView : Control
	{
		public Workbook Workbook { get; set; }
	}

	/// <summary>
	/// A workbook: its worksheets.
	/// </summary>
	public class Workbook
	{
		public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
	}

	public class WorksheetCollection : Collection<Worksheet>
	{
		/// <summary>
		/// Adds a new, empty worksheet and returns it.
		/// </summary>
		public Worksheet Add()
		{
			Worksheet worksheet = new Worksheet();
			Add(worksheet);
			return worksheet;
		}
	}

	/// <summary>
	/// A worksheet: its cells by name ("A1") and its columns by index, created when first used.
	/// </summary>
	public class Worksheet
	{
		public CellCollection Cells { get; } = new CellCollection();

		public ColumnCollection Columns { get; } = new ColumnCollection();
	}

	public class CellCollection
	{
		private readonly Dictionary<string, Cell> cells = new Dictionary<string, Cell>();

		public Cell this[string name]
		{
			get
			{
				Cell cell;
				if (!cells.TryGetValue(name, out cell))
					cells[name] = cell = new Cell();
				return cell;
			}
		}
	}

	public class ColumnCollection
	{
		private readonly Dictionary<int, Column> columns = new Dictionary<int, Column>();

		public Column this[int index]
		{
			get
			{
				Column column;
				if (!columns.TryGetValue(index, out column))
					columns[index] = column = new Column();
				return column;
			}
		}
	}

	/// <summary>
	/// A cell: its data (a value or a formula text) and its style.
	/// </summary>
	public class Cell
	{
		public object Data { get; set; }

		public Style Style { get; } = new Style();
	}

	public class Style
	{
		public bool FontBold { get; set; }
	}

	/// <summary>
	/// A column; its width is a length text such as "80pt".
	/// </summary>
	public class Column
	{
		public string Width { get; set; }
	}
}
