/*
 * Holds one month's sales figures (month name, profit, turnover and margin) and raises
 * PropertyChanged from each property setter, so anything bound to these properties can refresh.
 * The parameterless constructor fills in fixed sample values. The other constructor copies its
 * arguments without checking them.
 */
using System;
using System.ComponentModel;

namespace Sales
{
    public class MonthlySales :INotifyPropertyChanged
    {
        String month;
        double profit;
        double turnover;
        double margin;

        public event PropertyChangedEventHandler PropertyChanged;

        public MonthlySales()
        {
            month = "January";
            profit = 10;
            turnover = 30;
            margin = 10;
        }

        public MonthlySales( String month, double profit, double turnover, double margin )
        {
            this.month = month;
            this.profit = profit;
            this.turnover = turnover;
            this.margin = margin;
        }

        /// <summary>
        /// Returns the month name, so controls that show the object as text list it by month.
        /// </summary>
        public override string ToString()
        {
            return month.ToString();
        }

        public String Month
        {
            get { return month; }
            set
            {
                month = value;
                OnPropertyChanged("Month");
            }
        }

        public double Profit
        {
            get { return profit; }
            set
            {
                profit = value;
                OnPropertyChanged("Profit");
            }
        }

        public double Turnover
        {
            get { return turnover; }
            set { 
                turnover = value;
                OnPropertyChanged("Turnover");
            }
        }

        public double Margin
        {
            get { return margin; }
            set
            {
                margin = value;
                OnPropertyChanged("Margin");
            }
        }
        /// <summary>
        /// Raises PropertyChanged with the given name, and the null check skips raising when
        /// nothing is subscribed. Each setter passes its own property name, which must match
        /// exactly for bindings to pick up the change, and it raises the event even when the value
        /// is unchanged.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
