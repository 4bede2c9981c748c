/*
 * Builds a WPF page around a 3D bar chart whose bars read Turnover, Profit and Margin values and
 * Month labels from a SalesList data source. The user can show one or three series, as bars,
 * cylinders or stacked bars, upright or horizontal. The constructor styles the chart and starts
 * with a single upright Profit series. The combo box and checkbox handlers call SetVertSettings or
 * SetHorSettings, which rebuild the series and then the matching axis settings. All series share
 * the data positions and the brushes and strokes fields, and the sliders write the chart's size
 * and corner radius directly.
 */
using System;
using MindFusion.Charting.Wpf;
using System.Windows.Controls;
using System.Windows;

namespace Demo
{
	/// <summary>
	/// The page that introduces the different bar types of the 3D bar chart.
	/// </summary>
	public partial class BarTypes3D : UserControl
	{
		#region Constructor

		public BarTypes3D()
		{
			this.InitializeComponent();

			// A Z-index of -1 draws the chart behind sibling elements in the same panel, so
			// controls placed over it stay on top.
			Panel.SetZIndex(barChart3D1, -1); 
			
			// All property changes up to EndInit are made as one batch of initialization.
			barChart3D1.BeginInit();
			
			barChart3D1.TitleVisibility = Visibility.Collapsed;
			barChart3D1.RotationAngle = 30;
			barChart3D1.RotationAxis = new System.Windows.Media.Media3D.Vector3D(-0.5, 0.88, 0.12);
			barChart3D1.Scale = 170;

			barChart3D1.XAxisSettings.TitleOffset = 5;
			barChart3D1.XAxisSettings.TitleFontSize = 12;
			barChart3D1.XAxisSettings.LabelFontSize = 12;
			barChart3D1.XAxisSettings.LabelOffset = 3;
			barChart3D1.XAxisSettings.TitleStroke = System.Windows.Media.Brushes.White;
			barChart3D1.XAxisSettings.LabelStroke = System.Windows.Media.Brushes.White;

			barChart3D1.YAxisSettings.TitleOffset = 5;
			barChart3D1.YAxisSettings.TitleFontSize = 12;
			barChart3D1.YAxisSettings.LabelFontSize = 12;
			barChart3D1.YAxisSettings.LabelOffset = 3;
			barChart3D1.YAxisSettings.TitleStroke = System.Windows.Media.Brushes.White;
			barChart3D1.YAxisSettings.LabelStroke = System.Windows.Media.Brushes.White;

			sales = new SalesList();
			barChart3D1.DataSource = sales;

			// Shared category positions 1 to 6, one per bar slot, used by every series; the bar
			// heights themselves come from sales through data paths.
			data = new System.Windows.Media.DoubleCollection { 1, 2, 3, 4, 5, 6 };

			// The series must be added before the axis settings, because SetVertAxesSettings reads
			// the BarType3D that AddSingleVertSeries sets.
			AddSingleVertSeries(BarType3D.Bar);
			SetVertAxesSettings();
			// Prevent leaking of double rounding errors in the axis labels.
			barChart3D1.XAxisSettings.LabelFormat = "0.##"; 
			barChart3D1.YAxisSettings.LabelFormat = "0.##";
			

			barChart3D1.EndInit();
		}

		#endregion

		#region Fields and properties

		SalesList sales;
		System.Windows.Media.DoubleCollection data;
		/// <summary>
		/// Stroke indices are computed from brushes.Count, so each stroke pairs with the fill at
		/// the same index; fixed index 3 also needs at least four entries in both collections.
		/// </summary>
		BrushCollection brushes = Utilities.GetGradientFills();
		BrushCollection strokes = Utilities.GetGradientStrokes();

		#endregion

		#region Event handling

		private void cbHorizontal_Checked(object sender, RoutedEventArgs e)
		{
			SetHorSettings();
		}

		private void cbHorizontal_Unchecked(object sender, RoutedEventArgs e)
		{
			SetVertSettings();
		}

		private void cbLineType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SelectionChanged can fire while the XAML is still loading, before cbHorizontal has
			// been assigned.
			if (cbHorizontal == null)
				return;

			// IsChecked is a nullable bool, so an indeterminate checkbox is treated as upright.
			if (cbHorizontal.IsChecked == true)
				SetHorSettings();
			else
				SetVertSettings();
		}
		
		private void SetVertSettings()
		{
			barChart3D1.BeginInit();

			// Index 0 shows one Profit series, 1 three bar series, 2 three cylinder series and 3
			// stacked bars; any other index, such as -1 with nothing selected, leaves the chart as
			// it was.
			switch (cbBarType.SelectedIndex)
			{
				case 0:
					AddSingleVertSeries(BarType3D.Bar);
					SetVertAxesSettings();
					break;

				case 1:
					AddMultipleVertSeries(BarType3D.Bar);
					SetVertAxesSettings();
					break;

				case 2:
					AddMultipleVertSeries(BarType3D.Cylinder);
					SetVertAxesSettings();
					break;

				case 3:
					AddMultipleVertSeries(BarType3D.StackedBar);
					SetVertAxesSettings();
					break;
			}
			barChart3D1.EndInit();
		}

		private void SetHorSettings()
		{
			barChart3D1.BeginInit();

			switch (cbBarType.SelectedIndex)
			{
				case 0:
					AddSingleHorSeries(BarType3D.HorizontalBar);
					SetHorAxesSettings();
					break;

				case 1:
					AddMultipleHorSeries(BarType3D.HorizontalBar);
					SetHorAxesSettings();
					break;

				case 2:
					AddMultipleHorSeries(BarType3D.HorizontalCylinder);
					SetHorAxesSettings();
					break;

				case 3:
					AddMultipleHorSeries(BarType3D.StackedHorizontalBar);
					SetHorAxesSettings();
					break;
			}
			
			barChart3D1.EndInit();
		}

		/// <summary>
		/// Clears the chart and shows only Profit: heights come from each item's Profit via
		/// YDataPath, positions from data, coloured with the last fill.
		/// </summary>
		private void AddSingleVertSeries(BarType3D barType)
		{
			barChart3D1.Series.Clear();
			barChart3D1.BarType3D = barType;

			BarSeries profitSeries = new BarSeries 
			{ 
				Title = "Profit", 
				YDataPath = "Profit", 
				XData = data, 
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			profitSeries.Fills.Add(brushes[brushes.Count - 1]);
			profitSeries.Strokes.Add(strokes[brushes.Count - 1]);

			barChart3D1.Series.Add(profitSeries);
		}

		/// <summary>
		/// Same as the upright version with the axes swapped: values go on X through XDataPath, and
		/// positions on Y.
		/// </summary>
		private void AddSingleHorSeries(BarType3D barType)
		{
			barChart3D1.Series.Clear();
			barChart3D1.BarType3D = barType;

			BarSeries profitSeries = new BarSeries
			{
				Title = "Profit",
				XDataPath = "Profit",
				YData = data,
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			profitSeries.Fills.Add(brushes[brushes.Count - 1]);
			profitSeries.Strokes.Add(strokes[brushes.Count - 1]);

			barChart3D1.Series.Add(profitSeries);
		}

		/// <summary>
		/// Builds Turnover, Profit and Margin series over the same positions and adds them in that
		/// order, coloured with the last fill, the second-to-last fill and fill 3.
		/// </summary>
		private void AddMultipleVertSeries(BarType3D barType)
		{
			barChart3D1.Series.Clear();
			barChart3D1.BarType3D = barType;

			BarSeries scaledSeries = new BarSeries
			{
				Title = "Turnover",
				YDataPath = "Turnover",
				XData = data,
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			scaledSeries.Fills.Add(brushes[brushes.Count - 1]);
			scaledSeries.Strokes.Add(strokes[brushes.Count - 1]);

			BarSeries profitSeries = new BarSeries
			{
				Title = "Profit",
				YDataPath = "Profit",
				XData = data,
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			profitSeries.Fills.Add(brushes[brushes.Count - 2]);
			profitSeries.Strokes.Add(strokes[brushes.Count - 2]);

			BarSeries marginSeries = new BarSeries
			{
				Title = "Margin",
				YDataPath = "Margin",
				XData = data,
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			marginSeries.Fills.Add(brushes[3]);
			marginSeries.Strokes.Add(strokes[3]);

			barChart3D1.Series.Add(scaledSeries);
			barChart3D1.Series.Add(profitSeries);
			barChart3D1.Series.Add(marginSeries);
		}

		private void AddMultipleHorSeries(BarType3D barType)
		{
			barChart3D1.Series.Clear();
			barChart3D1.BarType3D = barType;

			// Mirrors AddMultipleVertSeries, with the value paths on X and the shared positions on
			// Y.
			BarSeries scaledSeries = new BarSeries
			{
				Title = "Turnover",
				XDataPath = "Turnover",
				YData = data,
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			scaledSeries.Fills.Add(brushes[brushes.Count - 1]);
			scaledSeries.Strokes.Add(strokes[brushes.Count - 1]);

			BarSeries profitSeries = new BarSeries
			{
				Title = "Profit",
				XDataPath = "Profit",
				YData = data,
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			profitSeries.Fills.Add(brushes[brushes.Count - 2]);
			profitSeries.Strokes.Add(strokes[brushes.Count - 2]);

			BarSeries marginSeries = new BarSeries
			{
				Title = "Margin",
				YData = data,
				XDataPath = "Margin",
				Fills = new BrushCollection(),
				Strokes = new BrushCollection()
			};
			marginSeries.Fills.Add(brushes[3]);
			marginSeries.Strokes.Add(strokes[3]);

			barChart3D1.Series.Add(scaledSeries);
			barChart3D1.Series.Add(profitSeries);
			barChart3D1.Series.Add(marginSeries);
		}

		private void SetHorAxesSettings()
		{
			// Stacked types sum the series, so they use a coarser step: with the maximum of 1000
			// set below, an interval of 200 gives five steps, while other types step by 50.
			barChart3D1.XAxisSettings.Interval = barChart3D1.BarType3D == BarType3D.StackedHorizontalBar || barChart3D1.BarType3D == BarType3D.StackedBar ? 200 : 50;
			barChart3D1.XAxisSettings.Title = "Sales";

			// Value-axis labels are numeric, from the interval; category-axis labels are taken
			// from each item's Month through YLabelPath.
			barChart3D1.XAxisSettings.LabelType = LabelType.Manual;
			barChart3D1.YAxisSettings.LabelType = LabelType.DataPath;
			barChart3D1.YAxisSettings.Interval = 1;
			barChart3D1.YAxisSettings.Title = "Month";
			barChart3D1.YLabelPath = "Month";

			// Resets the model size on every rebuild, replacing any size set with the sliders; the
			// slider controls themselves are not moved here.
			barChart3D1.ModelWidth = 90;
			barChart3D1.ModelHeight = 60;
			barChart3D1.ModelDepth = 15;

			barChart3D1.GridType = GridType.HorDepth;

			// A stacked layout fixes the value range at 1000; other layouts set NaN so that a 1000
			// from a previous stacked chart does not carry over.
			if (barChart3D1.BarType3D == BarType3D.StackedHorizontalBar || barChart3D1.BarType3D == BarType3D.StackedBar)
				barChart3D1.XAxisSettings.MaxValue = 1000;
			else
				barChart3D1.XAxisSettings.MaxValue = double.NaN;

			// In upright mode the Y axis held the values and may still have a maximum of 1000, so
			// it is cleared here.
			barChart3D1.YAxisSettings.MaxValue = double.NaN;
		}

		private void SetVertAxesSettings()
		{
			// Mirrors SetHorAxesSettings with X and Y exchanged: 200 per step for stacked types,
			// 50 otherwise.
			barChart3D1.YAxisSettings.Interval = barChart3D1.BarType3D == BarType3D.StackedHorizontalBar || barChart3D1.BarType3D == BarType3D.StackedBar ? 200 : 50;
			barChart3D1.YAxisSettings.Title = "Sales";

			barChart3D1.YAxisSettings.LabelType = LabelType.Manual;
			barChart3D1.XAxisSettings.LabelType = LabelType.DataPath;
			barChart3D1.XAxisSettings.Interval = 1;
			barChart3D1.XAxisSettings.Title = "Month";
			barChart3D1.XLabelPath = "Month";

			barChart3D1.ModelWidth = 90;
			barChart3D1.ModelHeight = 60;
			barChart3D1.ModelDepth = 15;

			barChart3D1.GridType = GridType.VertDepth;

			if (barChart3D1.BarType3D == BarType3D.StackedHorizontalBar || barChart3D1.BarType3D == BarType3D.StackedBar)
				barChart3D1.YAxisSettings.MaxValue = 1000;
			else
				barChart3D1.YAxisSettings.MaxValue = double.NaN;

			// Clears any value maximum left on X from a stacked horizontal chart.
			barChart3D1.XAxisSettings.MaxValue = double.NaN;
		}

		private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Slider ValueChanged can fire during InitializeComponent, before barChart3D1 has been
			// assigned.
			if (barChart3D1 == null)
				return;
			barChart3D1.CornerRadius3D = cornerSlider.Value;
		}

		private void slWidth_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (barChart3D1 == null)
				return;
			barChart3D1.ModelWidth = slWidth.Value;
		}

		private void slHeight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (barChart3D1 == null)
				return;
			barChart3D1.ModelHeight = slHeight.Value;
		}

		private void slDepth_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (barChart3D1 == null)
				return;
			barChart3D1.ModelDepth = slDepth.Value;
		}

		#endregion

		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Passes the resized element on to Window1's static handler.
			Window1.OnBackPanelSizeChanged(sender);
		}

		private void ComboBox_DropDownOpened(object sender, EventArgs e)
		{
			((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = System.Windows.Visibility.Collapsed;
		}

		private void ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = System.Windows.Visibility.Visible;
		}
	}
}
