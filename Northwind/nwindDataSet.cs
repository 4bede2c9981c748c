/*
 * Describes the Northwind tables as a typed DataSet built in code and loads them from an XML file.
 * nwindDataSet creates the five tables, each table class declares its columns and creates its own
 * typed row class, and each row class reads its columns by name, casting to the column's type.
 * nwindTableAdapter<TTable> is the loader: Fill reads the whole file into a fresh nwindDataSet and
 * copies the rows of the table whose name matches the caller's table into the caller's table, and
 * GetData runs Fill on a new table.
 */
namespace MindFusion.Reporting.Wpf.Samples.CS
{
    using System;
    using System.Data;
    using System.IO;

    /// <summary>
    /// The Northwind data the reporting samples read: categories, products, the cheap products
    /// (those under 10), employees and sales by category.
    /// </summary>
    public class nwindDataSet : DataSet
    {
        /// <summary>
        /// Auto-property initializers run before this constructor body, so the five tables already
        /// exist when they are added; base("nwindDataSet") sets the data set's name.
        /// </summary>
        public nwindDataSet()
            : base("nwindDataSet")
        {
            // A DataTable can belong to only one DataSet, so these tables stay with this instance;
            // Fill therefore copies their rows out with Merge rather than moving a table.
            Tables.Add(Categories);
            Tables.Add(Products);
            Tables.Add(CheapProducts);
            Tables.Add(Employees);
            Tables.Add(Sales_by_Category);
        }

        public CategoriesDataTable Categories { get; } = new CategoriesDataTable();

        public ProductsDataTable Products { get; } = new ProductsDataTable();

        public CheapProductsDataTable CheapProducts { get; } = new CheapProductsDataTable();

        public EmployeesDataTable Employees { get; } = new EmployeesDataTable();

        public Sales_by_CategoryDataTable Sales_by_Category { get; } = new Sales_by_CategoryDataTable();

        /// <summary>
        /// Each table class sets TableName in its constructor, and that name is the key both for
        /// the XML elements ReadXml maps to the table and for the lookup in nwindTableAdapter.Fill.
        /// </summary>
        public class CategoriesDataTable : TypedTableBase<CategoriesRow>
        {
            public CategoriesDataTable()
            {
                TableName = "Categories";
                // No table declares a primary key, so Merge cannot match incoming rows to existing
                // ones and appends every one.
                Columns.Add("CategoryID", typeof(int));
                Columns.Add("CategoryName", typeof(string));
                Columns.Add("Description", typeof(string));
            }

            /// <summary>
            /// Returning the typed class keeps copies made through Clone or Copy typed, instead of
            /// plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new CategoriesDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(CategoriesRow);
            }

            /// <summary>
            /// Together with GetRowType, this makes every row the table creates a CategoriesRow, so
            /// its rows can be cast to that type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CategoriesRow(builder);
            }
        }

        public class CategoriesRow : DataRow
        {
            internal CategoriesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int CategoryID
            {
                // Column names in these getters must match those given to Columns.Add, or the read
                // throws ArgumentException. A value missing from the file is DBNull, and casting
                // it to int or string throws InvalidCastException.
                get { return (int)this["CategoryID"]; }
            }

            public string CategoryName
            {
                get { return (string)this["CategoryName"]; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
            }
        }

        public class ProductsDataTable : TypedTableBase<ProductsRow>
        {
            public ProductsDataTable()
            {
                TableName = "Products";
                Columns.Add("ProductID", typeof(int));
                Columns.Add("ProductName", typeof(string));
                Columns.Add("CategoryID", typeof(int));
                Columns.Add("QuantityPerUnit", typeof(string));
                // The boxed value is a decimal, so ProductsRow.UnitPrice must cast to decimal;
                // reading it as double would throw.
                Columns.Add("UnitPrice", typeof(decimal));
                Columns.Add("UnitsInStock", typeof(int));
            }

            protected override DataTable CreateInstance()
            {
                return new ProductsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(ProductsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductsRow(builder);
            }
        }

        public class ProductsRow : DataRow
        {
            internal ProductsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ProductID
            {
                get { return (int)this["ProductID"]; }
            }

            public string ProductName
            {
                get { return (string)this["ProductName"]; }
            }

            public int CategoryID
            {
                get { return (int)this["CategoryID"]; }
            }

            public string QuantityPerUnit
            {
                get { return (string)this["QuantityPerUnit"]; }
            }

            public decimal UnitPrice
            {
                get { return (decimal)this["UnitPrice"]; }
            }

            public int UnitsInStock
            {
                get { return (int)this["UnitsInStock"]; }
            }
        }

        public class CheapProductsDataTable : TypedTableBase<CheapProductsRow>
        {
            public CheapProductsDataTable()
            {
                // CheapProducts holds only a name and a price. Its rows come from the file's own
                // CheapProducts elements, since nothing here filters Products.
                TableName = "CheapProducts";
                Columns.Add("ProductName", typeof(string));
                Columns.Add("UnitPrice", typeof(decimal));
            }

            protected override DataTable CreateInstance()
            {
                return new CheapProductsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(CheapProductsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CheapProductsRow(builder);
            }
        }

        public class CheapProductsRow : DataRow
        {
            internal CheapProductsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string ProductName
            {
                get { return (string)this["ProductName"]; }
            }

            public decimal UnitPrice
            {
                get { return (decimal)this["UnitPrice"]; }
            }
        }

        public class EmployeesDataTable : TypedTableBase<EmployeesRow>
        {
            public EmployeesDataTable()
            {
                TableName = "Employees";
                Columns.Add("EmployeeID", typeof(int));
                Columns.Add("FirstName", typeof(string));
                Columns.Add("LastName", typeof(string));
                Columns.Add("Title", typeof(string));
                Columns.Add("City", typeof(string));
                Columns.Add("Country", typeof(string));
                Columns.Add("HireDate", typeof(DateTime));
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesRow(builder);
            }
        }

        public class EmployeesRow : DataRow
        {
            internal EmployeesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int EmployeeID
            {
                get { return (int)this["EmployeeID"]; }
            }

            public string FirstName
            {
                get { return (string)this["FirstName"]; }
            }

            public string LastName
            {
                get { return (string)this["LastName"]; }
            }

            public string Title
            {
                get { return (string)this["Title"]; }
            }

            public string City
            {
                get { return (string)this["City"]; }
            }

            public string Country
            {
                get { return (string)this["Country"]; }
            }

            public DateTime HireDate
            {
                get { return (DateTime)this["HireDate"]; }
            }
        }

        public class Sales_by_CategoryDataTable : TypedTableBase<Sales_by_CategoryRow>
        {
            public Sales_by_CategoryDataTable()
            {
                // The underscore name must match the file's element name exactly for ReadXml to
                // fill this table.
                TableName = "Sales_by_Category";
                Columns.Add("CategoryID", typeof(int));
                Columns.Add("CategoryName", typeof(string));
                Columns.Add("ProductName", typeof(string));
                Columns.Add("ProductSales", typeof(decimal));
            }

            protected override DataTable CreateInstance()
            {
                return new Sales_by_CategoryDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(Sales_by_CategoryRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Sales_by_CategoryRow(builder);
            }
        }

        public class Sales_by_CategoryRow : DataRow
        {
            internal Sales_by_CategoryRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int CategoryID
            {
                get { return (int)this["CategoryID"]; }
            }

            public string CategoryName
            {
                get { return (string)this["CategoryName"]; }
            }

            public string ProductName
            {
                get { return (string)this["ProductName"]; }
            }

            public decimal ProductSales
            {
                get { return (decimal)this["ProductSales"]; }
            }
        }
    }

    /// <summary>
    /// Fills a table of the data set from the Northwind data file, Data\nwind.xml in the program's
    /// folder: its root element holds one element a row, named after the row's table.
    /// </summary>
    public class nwindTableAdapter<TTable> where TTable : DataTable, new()
    {
        /// <summary>
        /// Returns the row count after the copy, which is the number of that table's rows in the
        /// file because nothing is matched on a key; for example, 8 Categories elements give 8.
        /// </summary>
        public int Fill(TTable table)
        {
            // A fresh data set is built on each call, so every Fill re-reads and parses the whole
            // file, including tables the caller does not need.
            nwindDataSet data = new nwindDataSet();
            // The path starts from the program's base directory, not the working directory.
            // IgnoreSchema skips any inline schema and reads data only into the existing tables,
            // dropping elements that match no table name. A missing or malformed file throws here,
            // before the caller's table is cleared, so the table keeps its old rows.
            data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "nwind.xml"), XmlReadMode.IgnoreSchema);
            // Clearing first makes a repeated Fill replace the rows instead of appending a second
            // copy, since Merge has no key to match them on.
            table.Clear();
            // The source table is looked up by the caller's TableName; a name that none of the
            // five tables carries gives null.
            table.Merge(data.Tables[table.TableName]);
            return table.Rows.Count;
        }

        /// <summary>
        /// new TTable() runs the table class's constructor, which sets the TableName and the
        /// columns that Fill depends on.
        /// </summary>
        public TTable GetData()
        {
            TTable table = new TTable();
            Fill(table);
            return table;
        }
    }
}
