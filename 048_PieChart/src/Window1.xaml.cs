/*
 * Shows six months of sales profit as a pie chart and lets the user change how it is drawn. The
 * Window1 constructor binds a SalesList to the chart and adds one PieSeries with six fills, six
 * strokes and six detach offsets. It also binds a PieceOutTrackerList to listBox1. The checkbox
 * handlers switch the label types of Series[0] and whether it is drawn as a pie or a doughnut.
 * Each PieceOutTracker writes its slice's detach distance into DetachedSlicesList when IsOut
 * changes, so the six data rows, brushes, offsets and tracker indexes 0 to 5 must stay aligned.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using MindFusion.Charting.Wpf ;
using System.Windows.Media.Effects ;
using System.Windows.Media;

namespace PieChart
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : System.Windows.Window
    {
        public Window1()
        {
            InitializeComponent();
         


            // The trackers are built before the series exists. This works because each tracker
            // constructor assigns IsOut before it stores the chart, so no Series[0] access happens
            // yet.
            pieceOutIndexes = new PieceOutTrackerList( pieChart1); 
            listBox1.ItemsSource = pieceOutIndexes;

           
            sales = new SalesList();
            pieChart1.DataSource = sales;
            PieSeries pieSeries = new PieSeries(); 
            pieChart1.Series.Add(pieSeries);

            
            pieSeries.Effect = new DropShadowEffect { Opacity = 0.7, 
                ShadowDepth = 3
            };
            pieSeries.OuterLabelType = LabelType.Text;
            pieSeries.OuterLabelOffset = 25;
            pieSeries.OuterLabelPath = "Month";
            pieSeries.DataPath = "Profit";
            // There is one zero offset per data row. PieceOutTracker.IsOut writes 20 or 0 at its
            // own index, so this list must hold at least six entries before any tracker is
            // toggled.
            pieSeries.DetachedSlicesList = new DoubleCollection() { 0, 0, 0, 0, 0, 0 };
            pieSeries.LabelFontFamily = new FontFamily ("Arial" );
            pieChart1.TitleFontFamily = new FontFamily ("Arial" ); 
            pieChart1.HorizontalContentAlignment=HorizontalAlignment.Center;
            pieChart1.VerticalContentAlignment=VerticalAlignment.Center;

            // Fills and strokes are filled in row order below, so Jan is red, Feb yellow and so on
            // through June pink. Each outline matches its slice colour.
            pieSeries.Fills = new BrushCollection();

            pieSeries.Strokes = new BrushCollection();

            pieSeries.Fills .Add (Brushes.Red ); 
            pieSeries.Fills .Add (Brushes.Yellow);
            pieSeries.Fills .Add (Brushes.Green);
            pieSeries.Fills .Add (Brushes.Violet ); 
            pieSeries.Fills .Add (Brushes.SkyBlue );
            pieSeries.Fills .Add (Brushes.Pink ); 
             
            pieSeries.Strokes .Add (Brushes.Red ); 
            pieSeries.Strokes .Add (Brushes.Yellow );
            pieSeries.Strokes .Add (Brushes.Green );
            pieSeries.Strokes .Add (Brushes.Violet ); 
            pieSeries.Strokes .Add (Brushes.SkyBlue ); 
            pieSeries.Strokes .Add (Brushes.Pink ); 
        }

        private void cb_InnerLabels_Checked(object sender, RoutedEventArgs e)
        {
            // The handler returns without changing anything if no series exists. Otherwise the
            // cast targets the first series, which is the PieSeries added in the constructor.
            if (pieChart1.Series.Count == 0)
            {
                return;
            }
            ((pieChart1.Series[0]) as PieSeries).InnerLabelType = LabelType.Name;
        }

        private void cb_InnerLabels_Unchecked(object sender, RoutedEventArgs e)
        {
            if (pieChart1.Series.Count == 0)
            {
                return;
            }
            ((pieChart1.Series[0]) as PieSeries).InnerLabelType = LabelType.None; 
        }

        private void cb_OuterLabels_Checked(object sender, RoutedEventArgs e)
        { 
            if (pieChart1.Series.Count == 0)
            {
                return;
            }
            ((pieChart1.Series[0]) as PieSeries).OuterLabelType = LabelType.Text;  
       
        }

        private void cb_OuterLabels_Unchecked(object sender, RoutedEventArgs e)
        {
            if (pieChart1.Series.Count == 0)
            {
                return;
            }
            ((pieChart1.Series[0]) as PieSeries).OuterLabelType = LabelType.None;  
        }

        private void cb_Doughnut_Checked(object sender, RoutedEventArgs e)
        { 
            if (pieChart1.Series.Count == 0)
            {
                return; 
            }
            ((pieChart1.Series[0]) as PieSeries).PieType  = PieType.Doughnut  ;

            // Only the doughnut handlers call UpdateChart after changing the property. The label
            // handlers rely on the assignment alone.
            pieChart1.UpdateChart ();  
        }

        private void cb_Doughnut_Unchecked(object sender, RoutedEventArgs e)
        {
            if (pieChart1.Series.Count == 0)
            {
                return;
            }
            ((pieChart1.Series[0]) as PieSeries).PieType = PieType.Pie; 

            pieChart1.UpdateChart();  
        }

        private SalesList sales ;
        private PieceOutTrackerList pieceOutIndexes;
    }

/// <summary>
/// A single month's sales row. Every property setter raises PropertyChanged with the property's
/// name, so bound views see edits.
/// </summary>
public class MonthlySales : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// Default values, used when a row is created without arguments.
    /// </summary>
    public MonthlySales()
    {
        Month = "January";
        Profit = 10;
        Turnover = 30;
        Margin = 10;
    }

    public MonthlySales(string month, double profit, double turnover, double margin)
    {
        Month = month;
        Profit = profit;
        Turnover = turnover;
        Margin = margin;
    }
    public override string ToString()
    {
        // Returns the month name, so a row shown as plain text displays its month.
        return month.ToString();
    }
    private string month;
    public string Month
    {
        get
        {
            return this.month;
        }
        set
        {
            this.month = value;
            OnPropertyChanged("Month");
        }
    }
    private double profit;
    public double Profit
    {
        get
        {
            return this.profit;
        }
        set
        {
            this.profit = value;
            OnPropertyChanged("Profit");
        }
    }
    private double turnover;
    public double Turnover
    {
        get
        {
            return this.turnover;
        }
        set
        {
            this.turnover = value;
            OnPropertyChanged("Turnover");
        }
    }
    private double margin;
    public double Margin
    {
        get
        {
            return this.margin;
        }
        set
        {
            this.margin = value;
            OnPropertyChanged("Margin");
        }
    }

    protected void OnPropertyChanged(string info)
    {
        // The handler is copied to a local first, so an unsubscribe between the null check and the
        // call cannot cause a null invocation.
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
        {
            handler(this, new PropertyChangedEventArgs (info));
        }
    }
}

/// <summary>
/// Six fixed rows. The chart binds Profit for slice sizes and Month for outer labels; Turnover and
/// Margin are not read by the series set up here.
/// </summary>
public class SalesList : ObservableCollection<MonthlySales>
{
    public SalesList()
    {
        this.Add(new MonthlySales("Jan", 145.62, 212.88, 27.66));
        this.Add(new MonthlySales("Feb", 105.88, 242.08, 18.04));
        this.Add(new MonthlySales("March", 313.45, 442.66, 32.12));
        this.Add(new MonthlySales("April", 298.28, 367.52, 25.43));
        this.Add(new MonthlySales("May", 303.15, 402.12, 23.19));
        this.Add(new MonthlySales("June", 219.14, 338.04, 19.44));
    }
}

/// <summary>
/// Pairs a list-box entry with one slice. Setting IsOut pulls that slice out of the pie or puts it
/// back.
/// </summary>
public class  PieceOutTracker : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler  PropertyChanged;

    public PieceOutTracker()
    {
        this.SliceIndex = "0";
        this.IsOut = false;
        this.pChart = null;
        this.index = -1; 
    }

    public PieceOutTracker(string sliceIndex, bool isOut, MindFusion.Charting.Wpf.PieChart pChart, int index)
    {
        SliceIndex = sliceIndex;
        // IsOut is assigned before pChart is stored, so this assignment only raises
        // PropertyChanged and skips the chart update.
        IsOut = isOut;
        this.pChart = pChart;
        this.index = index; 
    } 
    public override string ToString()
    {
        return sliceIndex.ToString();
    }

    private string sliceIndex;
    public string SliceIndex
    {
        get
        {
            return this.sliceIndex;
        }
        set
        {
            this.sliceIndex = value;
            OnPropertyChanged("SliceIndex");
        }
    }

    private bool isOut;
    public bool IsOut
    {
        get
        {
            return isOut;
        }
        set 
        { 
            isOut = value;
            OnPropertyChanged("IsOut");
            // pChart is null for the parameterless constructor and during the other constructor's
            // own IsOut assignment. In both cases only the notification happens.
            if (pChart != null)
            {
                PieSeries pSeries = (pChart.Series[0]) as PieSeries;
                if (isOut)
                {
                    // For example, setting IsOut to true on tracker "2" writes 20 at index 2,
                    // detaching the March slice. Setting it back to false writes 0 again.
                    // UpdateChart then redraws the chart.
                    pSeries.DetachedSlicesList[index] = 20;	 
                }
                else
                {
                    pSeries.DetachedSlicesList[index] = 0; 
                }
                pChart.UpdateChart();
            } 
        }
    }
    private MindFusion.Charting.Wpf.PieChart pChart;
    private int index;

    protected void OnPropertyChanged(string info)
    {
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
        {
            handler(this, new PropertyChangedEventArgs (info));
        }
    }
}

/// <summary>
/// Creates six trackers labelled "0" to "5" with indexes 0 to 5, one per slice and per
/// DetachedSlicesList entry. All start not detached.
/// </summary>
public class PieceOutTrackerList : ObservableCollection<PieceOutTracker>
{
    public PieceOutTrackerList(MindFusion.Charting.Wpf.PieChart pChart)
    {
        Add(new PieceOutTracker("0", false, pChart, 0));
        Add(new PieceOutTracker("1", false, pChart, 1));
        Add(new PieceOutTracker("2", false, pChart, 2));
        Add(new PieceOutTracker("3", false, pChart, 3));
        Add(new PieceOutTracker("4", false, pChart, 4));
        Add(new PieceOutTracker("5", false, pChart, 5));
    }
}
}
