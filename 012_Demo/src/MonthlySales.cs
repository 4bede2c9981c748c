/*
 * Holds one month's sales figures (profit, turnover, margin) as an object whose setters raise
 * PropertyChanged, so bound views refresh when a value is edited. SalesList is an
 * ObservableCollection seeded with six such months, so views hear about both item edits and
 * additions or removals.
 */
using MindFusion.Charting.Wpf;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Demo
{
    public class MonthlySales : INotifyPropertyChanged
    {
        /// <summary>
        /// Parameterless form gives a ready-made record (January, 10, 30, 10).
        /// </summary>
        public MonthlySales()
        {
            month = "January";
            profit = 10;
            turnover = 30;
            margin = 10;
        }

        public MonthlySales(string month, double profit, double turnover, double margin)
        {
            this.month = month;
            this.profit = profit;
            this.turnover = turnover;
            this.margin = margin;
        }

        /// <summary>
        /// Lets list controls display an item by its month name; a null month would make this
        /// throw.
        /// </summary>
        public override string ToString()
        {
            return month.ToString();
        }

        string month;
        public string Month
        {
            get { return month; }
            // Raises PropertyChanged on every assignment, even when the new value equals the old
            // one.
            set
            {
                month = value;
                OnPropertyChanged("Month");
            }
        }
        double profit;
        public double Profit
        {
            get { return profit; }
            set
            {
                profit = value;
                OnPropertyChanged("Profit");
            }
        }
        double turnover;
        public double Turnover
        {
            get { return turnover; }
            set
            {
                turnover = value;
                OnPropertyChanged("Turnover");
            }
        }
        double margin;
        public double Margin
        {
            get { return margin; }
            set
            {
                margin = value;
                OnPropertyChanged("Margin");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise passes the property name so bindings
        /// update only that property.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }

    /// <summary>
    /// Its constructor preloads six sample months in order, so a new instance is never empty.
    /// </summary>
    public class SalesList : ObservableCollection<MonthlySales>
    {
        public SalesList()
        {
            Add(new MonthlySales("Jan", 145.62, 212.88, 81.66));
            Add(new MonthlySales("Feb", 105.88, 242.08, 54.04));
            Add(new MonthlySales("March", 313.45, 442.66, 96.12));
            Add(new MonthlySales("April", 298.28, 367.52, 75.43));
            Add(new MonthlySales("May", 303.15, 402.12, 69.19));
            Add(new MonthlySales("June", 219.14, 338.04, 57.44));
        }
    }
}
