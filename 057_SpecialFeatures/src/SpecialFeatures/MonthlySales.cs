/*
 * Holds one month's sales figures (month name, profit, turnover and margin) and raises
 * PropertyChanged from each property setter, so bound views refresh when a value is set. Fields
 * are filled either from fixed defaults or from constructor arguments without raising events; only
 * the setters notify, through OnPropertyChanged.
 */
namespace SpecialFeatures
{
    /// <summary>
    /// Represents profit, margin and turnover for a month
    /// </summary>
    public class MonthlySales : System.ComponentModel.INotifyPropertyChanged 
    {
        private string month;
        private double profit;
        private double turnover;
        private double margin;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public MonthlySales()
        {
            month = "January";
            profit = 10;
            turnover = 30;
            margin = 10;
        }
        public MonthlySales(
            string month,
            double profit,
            double turnover,
            double margin)
        {
            // Fields are assigned directly, so no PropertyChanged is raised during construction.
            this.month = month;
            this.profit = profit;
            this.turnover = turnover;
            this.margin = margin;
        }

        /// <summary>
        /// Returns the month name, so a list of records displays as month names; a null month
        /// passed to the constructor makes this throw a NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return month.ToString();
        }

        public string Month
        {
            get { return month; }
            // The string passed must match the property name exactly, or views listening for Month
            // will not update; the event fires even when the new value equals the old one.
            set { month = value; OnPropertyChanged("Month"); }
        }

        /// <summary>
        /// Monthly profit
        /// </summary>
        public double Profit
        {
            set
            { profit = value; OnPropertyChanged("Profit"); }
            get
            { return profit; }
        }

        /// <summary>
        /// Monthly turnover
        /// </summary>
        public double Turnover
        {
            set
            { turnover = value; OnPropertyChanged("Turnover"); }
            get
            { return turnover; }
        }

        /// <summary>
        /// Monthly margin
        /// </summary>
        public double Margin
        {
            set
            { margin = value; OnPropertyChanged("Margin"); }
            get
            { return margin; }
        }

        protected void OnPropertyChanged(string info)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot cause a call on null.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
