/*
 * Supplies six hardcoded months of sales as an observable collection that the window binds its
 * chart to.
 */
using System.Collections.ObjectModel;

namespace Sales
{
    public class SalesList : ObservableCollection<MonthlySales>
    {
        public SalesList()
        {
            // Order matters: Window1 gives item i the x value i + 1, so Jan plots at 1 and June at
            // 6.
            this.Add(new MonthlySales("Jan", 145.62, 212.88, 27.66));
            this.Add(new MonthlySales("Feb", 105.88, 242.08, 18.04));
            this.Add(new MonthlySales("March", 313.45, 442.66, 32.12));
            this.Add(new MonthlySales("April", 298.28, 367.52, 25.43));
            this.Add(new MonthlySales("May", 303.15, 402.12, 23.19));
            this.Add(new MonthlySales("June", 219.14, 338.04, 19.44));
        }
    }
}
