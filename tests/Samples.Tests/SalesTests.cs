using System.Linq;
using Sales;
using Xunit;

namespace Samples.Tests
{
    /// <summary>
    /// 008_Sales (and its copies in 057): the chart reads Month, Profit and Turnover by name.
    /// </summary>
    public class SalesTests
    {
        [Fact]
        public void SalesListHoldsSixMonthsInOrderWithTheirOwnFigures()
        {
            var list = new SalesList();

            Assert.Equal(new[] { "Jan", "Feb", "March", "April", "May", "June" }, list.Select(m => m.Month));
            Assert.Equal(145.62, list[0].Profit);
            Assert.Equal(212.88, list[0].Turnover);
            Assert.Equal(27.66, list[0].Margin);
            Assert.Equal(219.14, list[5].Profit);
        }
    }
}
