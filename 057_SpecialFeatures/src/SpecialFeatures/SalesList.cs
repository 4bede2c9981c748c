/*
 * Creates an observable collection preloaded with six months of sample sales figures, so a chart
 * or list bound to it sees later additions and removals.
 */
using System.Collections.Generic;

namespace SpecialFeatures
{
    /// <summary>
    /// List of monthly sales records
    /// </summary>
    public class SalesList : System.Collections.ObjectModel.ObservableCollection<MonthlySales>
    {
        public SalesList() : base()
        {
            // Arguments are month, profit, turnover and margin, in that order.
            this.Add(new MonthlySales("Jan", 145.62, 212.88, 27.66));
            this.Add(new MonthlySales("Feb", 105.88, 242.08, 18.04));
            this.Add(new MonthlySales("March", 313.45, 442.66, 32.12));
            this.Add(new MonthlySales("April", 298.28, 367.52, 25.43));
            this.Add(new MonthlySales("May", 303.15, 402.12, 23.19));
            this.Add(new MonthlySales("June", 219.14, 338.04, 19.44));
        }
    }
}
