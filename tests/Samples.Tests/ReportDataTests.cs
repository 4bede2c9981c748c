/*
 * Checks the data the report samples read: the yearly chart rows, the concert tickets and the
 * Northwind tables that the table adapters fill. Each test builds its own data objects, so nothing
 * is shared between tests.
 */
using System;
using System.Linq;
using MindFusion.Reporting.Wpf.Samples.CS;
using MindFusion.Reporting.Wpf.Samples.CS.Barcodes;
using MindFusion.Reporting.Wpf.Samples.CS.LineChart;
using MindFusion.Reporting.Wpf.Samples.CS.Tutorial3.nwindDataSetTableAdapters;
using Xunit;

namespace Samples.Tests
{
    /// <summary>
    /// The data the report programs list: 058's chart data, 028's tickets and the Northwind data
    /// set the data-bound reports read.
    /// </summary>
    public class ReportDataTests
    {
        [Fact]
        public void ChartDataHoldsOneRowAYearFrom1995To2015WithBoundedSteps()
        {
            var rows = new Chart1DataCollection();

            // 1995 through 2015 inclusive is 2015 - 1995 + 1 = 21 rows.
            Assert.Equal(21, rows.Count);
            for (int i = 0; i < rows.Count; i++)
                Assert.Equal(new DateTime(1995 + i, 1, 1).ToOADate(), (double)rows[i].XData);

            // Each delegate picks one Y series, so the same range and step checks run over all
            // four series.
            foreach (Func<ChartData, object> series in new Func<ChartData, object>[] { r => r.Y1Data, r => r.Y2Data, r => r.Y3Data, r => r.Y4Data })
            {
                double first = (double)series(rows[0]);
                Assert.InRange(first, 500, 1500);
                for (int i = 1; i < rows.Count; i++)
                {
                    // A step is the change from one year to the next. For example, 1000 followed
                    // by 1150 gives 150, which lies inside -100..200.
                    double step = (double)series(rows[i]) - (double)series(rows[i - 1]);
                    Assert.InRange(step, -100, 200);
                }
            }
        }

        [Fact]
        public void EventDataHoldsTenTicketsForTheNewYearsConcertAndHandsOutCopies()
        {
            var data = new EventData();
            EventInfo[] tickets = data.Items;

            Assert.Equal(10, tickets.Length);
            Assert.All(tickets, t =>
            {
                Assert.Equal("New Year's Concert", t.Name);
                // The expected date follows the clock: a run in any year expects 31 December of
                // that year at 18:00.
                Assert.Equal(new DateTime(DateTime.Today.Year, 12, 31, 18, 0, 0), t.Date);
                Assert.Equal(30, t.Price);
                Assert.Equal(10, t.Discount);
                Assert.Equal("123456789012", t.Barcode);
            });

            // Overwriting a slot in the returned array must leave a later read of Items unchanged,
            // so each read must hand out its own array.
            tickets[0] = null;
            Assert.NotNull(data.Items[0]);
        }

        [Fact]
        public void AdaptersFillTheTablesFromTheDataFile()
        {
            var data = new nwindDataSet();
            // Fill returns the number of rows it loaded, and that must match the table's row
            // count.
            int filled = new ProductsTableAdapter().Fill(data.Products);
            Assert.Equal(filled, data.Products.Rows.Count);
            new CategoriesTableAdapter().Fill(data.Categories);

            Assert.NotEmpty(data.Categories);
            // Every category has products, so each category's nested product range has rows.
            Assert.All(data.Categories, c => Assert.Contains(data.Products, p => p.CategoryID == c.CategoryID));
            // Filling again replaces the rows rather than adding to them.
            int count = data.Products.Rows.Count;
            new ProductsTableAdapter().Fill(data.Products);
            Assert.Equal(count, data.Products.Rows.Count);
        }

        [Fact]
        public void CheapProductsAreTheProductsUnderTenAndSalesNameKnownCategories()
        {
            var products = new nwindTableAdapter<nwindDataSet.ProductsDataTable>().GetData();
            var cheap = new nwindTableAdapter<nwindDataSet.CheapProductsDataTable>().GetData();
            var categories = new nwindTableAdapter<nwindDataSet.CategoriesDataTable>().GetData();
            var sales = new nwindTableAdapter<nwindDataSet.Sales_by_CategoryDataTable>().GetData();

            // The name and price strings are sorted before comparing, so row order in either table
            // does not matter, but duplicate rows must match in number.
            Assert.Equal(
                products.Where(p => p.UnitPrice < 10).Select(p => p.ProductName + p.UnitPrice).OrderBy(n => n),
                cheap.Select(p => p.ProductName + p.UnitPrice).OrderBy(n => n));
            Assert.NotEmpty(cheap);
            Assert.All(sales, s => Assert.Contains(categories, c => c.CategoryID == s.CategoryID && c.CategoryName == s.CategoryName));
            // The Employees table is expected to hold exactly four rows.
            Assert.Equal(4, new nwindTableAdapter<nwindDataSet.EmployeesDataTable>().GetData().Rows.Count);
        }
    }
}
