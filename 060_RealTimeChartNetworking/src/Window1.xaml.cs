/*
 * Runs a live chart of three simulated server series that scroll to the left. The constructor
 * builds three left-hand y axes and one right-hand axis, then binds each series to one left axis
 * by its index. Window_Loaded starts a timer. Each tick advances shared random-walk state (y1 to
 * y3 and currCount) by clusterSize points per series, appends those points, commits the scroll
 * position and trims points that have scrolled past. The remaining handlers change the batch size,
 * the tooltip axis, label pinning and the marker shapes while the timer runs.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

using MindFusion.RealTimeCharting.Wpf;

namespace RealTimeChart_Networking;

public partial class Window1 : Window
{
	private Stopwatch Tmr = new Stopwatch();
	private DispatcherTimer dispatcherTimer;
	private System.Random rand;
	/// <summary>
	/// Number of points added to each series per tick, taken from the speed slider.
	/// </summary>
	private int clusterSize = 1;
	/// <summary>
	/// Points generated so far per series; it is the base of every new point's X value.
	/// </summary>
	private int currCount;
	private double PPS;

	/// <summary>
	/// Current random-walk values, carried between ticks so each series changes smoothly instead of
	/// jumping.
	/// </summary>
	private double y1 = 100;
	private double y2 = 100;
	private double y3 = 0.2;

	private Series series1;
	private Series series2;
	private Series series3;

	/// <summary>
	/// Constructor
	/// </summary>
	public Window1()
	{
		this.InitializeComponent();

		this.chart1.FrameLeftThickness	= 50;
		this.chart1.FrameRightThickness	= 100;
		this.chart1.FrameTopThickness	= 100;
		this.chart1.FrameBottomThickness = 100;
		this.chart1.FastScrollMode		= true;
		this.chart1.TooltipVisibility	= System.Windows.Visibility.Visible;
		this.chart1.ShowFallbackTooltip	= true;
		this.chart1.LegendOrientation	= Orientation.Horizontal;
		this.chart1.LegendWidth			= Double.NaN;
		this.chart1.LegendHeight		= 30;
		this.chart1.ShowLegend			= true;
		this.chart1.MajorGridSizeY		= 50;
		this.chart1.MajorGridSizeX		= 25;
		this.chart1.MinorGridSizeX		= 5;
		this.chart1.XAxis.Title			= "Time";
		this.chart1.XAxis.PinLabels		= false;

		// Server 1
		Axis yAxis = new	Axis();
		yAxis.Origin = -2000;
		yAxis.Length = 7000;
		yAxis.Interval = 500;
		yAxis.Title = "Server1";
		yAxis.TitleRotationAngle = -90;
		yAxis.TitleFontFamily = new FontFamily("Verdana");
		yAxis.LabelFontFamily = new FontFamily("Verdana");
		yAxis.TickLength = 5;
		yAxis.TitleOffset = 10;
		this.chart1.YAxisCollection.Add(yAxis);

		// Server 2
		yAxis = new Axis();
		yAxis.Origin = -20;
		yAxis.Length = 140;
		yAxis.Interval = 10;
		yAxis.Title = "Server2";
		yAxis.TitleRotationAngle = -90;
		yAxis.TitleFontFamily = new FontFamily("Verdana");
		yAxis.LabelFontFamily = new FontFamily("Verdana");
		yAxis.TickLength = 5;
		yAxis.TitleOffset = 10;
		this.chart1.YAxisCollection.Add(yAxis);

		// Server 3
		yAxis = new Axis();
		yAxis.Origin = -1;
		yAxis.Length = 2.8;
		yAxis.Interval = 0.2;
		yAxis.Title = "Server3";
		yAxis.TitleRotationAngle = -90;
		yAxis.TitleFontFamily = new FontFamily("Verdana");
		yAxis.LabelFontFamily = new FontFamily("Verdana");
		yAxis.TickLength = 5;
		yAxis.TitleOffset = 10;
		this.chart1.YAxisCollection.Add(yAxis);

		// Throughput
		yAxis = new Axis();
		yAxis.Origin = 100;
		yAxis.Length = 1400;
		yAxis.Interval = 100;
		yAxis.Title = "Megabytes served";
		yAxis.TitleRotationAngle = -90;
		yAxis.TitleFontFamily = new FontFamily("Verdana");
		yAxis.LabelFontFamily = new FontFamily("Verdana");
		yAxis.TickLength = 5;
		yAxis.TitleOffset = 10;
		yAxis.LabelHorizontalAlignment = HorizontalAlignment.Right;
		this.chart1.Y2AxisCollection.Add(yAxis);

		this.chart1.XAxis.LabelFontFamily = new FontFamily("Verdana");
		this.chart1.XAxis.TitleFontFamily = new FontFamily("Verdana");

		// Series take their axes by position in YAxisCollection, so reordering the Add calls above
		// changes which axis each series is drawn against.
		this.series1 = new Series(this.chart1.YAxisCollection[0]);
		this.series1.Stroke = new SolidColorBrush(Color.FromRgb(166, 46, 68));
		this.series1.Title = "Server 1";
		this.series1.ScatterType = ScatterType.Ellipse;
		this.series1.TitleFontFamily = new FontFamily("Verdana");
		this.series1.TitleFontSize = 12;

		this.series2 = new Series(this.chart1.YAxisCollection[1]);
		this.series2.Stroke = new SolidColorBrush(Color.FromRgb(9, 74, 10));
		this.series2.Fill = Brushes.Green;
		this.series2.Title = "Server 2";
		this.series2.ScatterType = ScatterType.Ellipse;
		this.series2.TitleFontFamily = new FontFamily("Verdana");
		this.series2.TitleFontSize = 12;

		this.series3 = new Series(this.chart1.YAxisCollection[2]);
		this.series3.Stroke = new SolidColorBrush(Color.FromRgb(40, 75, 89));
		this.series3.Fill = Brushes.Blue;
		this.series3.Title = "Server 3";
		this.series3.ScatterType = ScatterType.Ellipse;
		this.series3.TitleFontFamily = new FontFamily("Verdana");
		this.series3.TitleFontSize = 12;

		this.chart1.SeriesCollection.Add(this.series1);
		this.chart1.SeriesCollection.Add(this.series2);
		this.chart1.SeriesCollection.Add(this.series3); 

		// RadioButton_Checked later switches the tooltip axis to one of the three server axes.
		this.chart1.TooltipAxis = this.chart1.YAxisCollection[0];

		// Seeding from the clock, truncated to int, gives a different sequence on each run.
		rand = new Random((int)System.DateTime.Now.Ticks);
	}

	private void dispatcherTimer_Tick(object sender, EventArgs e)
	{
		// Show network traffic as fast as possible
		this.chart1.FastScrollMode = true;

		// The arrays are filled completely and handed to AddRange, so each series grows by exactly
		// clusterSize points per tick.
		Point[] data1 = new Point[clusterSize];
		Point[] data2 = new Point[clusterSize];
		Point[] data3 = new Point[clusterSize];

		//Ensure the chart does not show prepriming region.
		double Origin = (currCount - 20);

		for (int i = 0; i < clusterSize; ++i)
		{
			// Each value decays toward a noisy mean. For y1 that mean is about 0.5 × 329.4 / 0.07
			// ≈ 2353, which is about 2287 after the offset of 66. The same sum gives y2 about 0.4
			// and y3 about 0.06 after their offsets.
			y1 = (y1 * 0.93) + (rand.NextDouble() * 366 * 0.9);
			y2 = (y2 * 0.4) + (rand.NextDouble() * 66 * 0.08);
			y3 = (y3 * 0.6) + (rand.NextDouble() * 1.3 * 0.1);

			//Series 1
			data1[i] = new Point((currCount + i - 20), y1 - 66);
			//Series 2
			data2[i] = new Point((currCount + i - 10), y2 - 4);
			//Series3
			data3[i] = new Point((currCount + i), y3 - 0.1);
		}

		// Incremented after the loop, so the next batch starts right after this one.
		currCount += clusterSize;

		PPS = 1000.0 * currCount / (Tmr.ElapsedMilliseconds);
		// Three series each hold currCount points, so this shows the total plotted so far.
		this.lblPoints.Content = (3 * currCount).ToString();

		this.series1.Data.AddRange(data1);
		this.series2.Data.AddRange(data2);
		this.series3.Data.AddRange(data3);

		this.chart1.Commit(Origin);

		DisposeOldData(this.series1);
		DisposeOldData(this.series2);
		DisposeOldData(this.series3);
	}

	private void DisposeOldData(Series series)
	{
		// Trims in blocks of 100, and only when the whole first block lies left of the x axis
		// origin. That removes at most one block per series on each tick.
		if (series.Data.Count > 100)
		{
			if (series.Data[99].X < this.chart1.XAxis.Origin)
			{
				series.Data.RemoveRange(0, 100);
			}
		}
	}

	private void Window_Loaded(object sender, RoutedEventArgs e)
	{
		// The timer runs on the UI dispatcher, so the Tick handler can update the chart and labels
		// directly. Send priority puts it ahead of other queued work.
		this.dispatcherTimer = new DispatcherTimer(DispatcherPriority.Send);
		this.dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
		// 40 ms gives about 25 ticks per second, so up to about 25 × clusterSize points per series
		// each second.
		this.dispatcherTimer.Interval = TimeSpan.FromMilliseconds(40);
		this.dispatcherTimer.Start();
	}

	private void cbPinLabels_Checked(object sender, System.Windows.RoutedEventArgs e)
	{
		// This guards against the handler running before chart1 is assigned.
		if (this.chart1 != null)
		{
			if (this.cbPinLabels.IsChecked.Value)
			{
				this.chart1.XAxis.PinLabels = true;
			}
			else
			{
				this.chart1.XAxis.PinLabels = false;
			}
		}
	}

	private void sldrSpeed_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
	{
		// The cast truncates, so a slider value of 3.7 gives batches of 3 points.
		this.clusterSize = (int)this.sldrSpeed.Value;
	}

	private void RadioButton_Checked(object sender, System.Windows.RoutedEventArgs e)
	{
		// This guards against the handler running before chart1 is assigned.
		if (this.chart1 != null)
		{
			if (this.rb_server1.IsChecked.Value)
			{
				this.chart1.TooltipAxis = this.chart1.YAxisCollection[0];
			}
			else if (this.rb_server2.IsChecked.Value)
			{
				this.chart1.TooltipAxis = this.chart1.YAxisCollection[1];

			}
			else
			{
				this.chart1.TooltipAxis = this.chart1.YAxisCollection[2];
			}
		}
	}

	private void CheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
	{
		// Any sender other than the first two boxes is treated as the series3 box.
		if (sender == this.cbScatter1)
		{
			series1.ScatterType = ScatterType.Rectangle;
		}
		else if (sender == this.cbScatter2)
		{
			series2.ScatterType = ScatterType.Plus;
		}
		else
		{
			series3.ScatterType = ScatterType.Triangle;
		}
	}

	private void CheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
	{
		if (sender == this.cbScatter1)
		{
			// Unchecking restores the ellipse marker the constructor set.
			series1.ScatterType = ScatterType.Ellipse;
		}
		else if (sender == this.cbScatter2)
		{
			series2.ScatterType = ScatterType.Ellipse;
		}
		else
		{
			series3.ScatterType = ScatterType.Ellipse;
		}
	}
}
