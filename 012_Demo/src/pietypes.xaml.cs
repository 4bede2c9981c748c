/*
 * Shows SalesList profits as one 2D pie series whose slices can be detached or turned into a
 * doughnut at run time. The constructor binds the data, sets labels and builds one fill and one
 * stroke per gradient from Utilities. The slice check boxes and the slider all go through
 * SetDetachedSlicesList, which writes detach distances into the series' six-entry list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Effects;


namespace Demo
{
	public partial class PieTypes : UserControl
	{
		private SalesList sales;

		public PieTypes()
		{
			InitializeComponent();

			pieChart1.Title = "";

			sales = new SalesList();
			pieChart1.DataSource = sales;

			PieSeries s = new PieSeries();
			pieChart1.Series.Add(s);

			// drop shadow
			s.Effect = new DropShadowEffect
			{
				Opacity = 0.3,
				ShadowDepth = 3.0
			};
			s.Effect.Freeze();

			s.OuterLabelType = LabelType.CustomText;
			s.OuterLabelOffset = 25;

			s.OuterLabelPath = "Month";
			s.DataPath = "Profit";


			// Six zeros, one per slice check box; SetDetachedSlicesList writes indices 0 to 5 in
			// place, so this list must keep at least six entries.
			s.DetachedSlicesList =
				new DoubleCollection { 0, 0, 0, 0, 0, 0 };
		
			s.LabelForeground = Brushes.White;
			s.LabelFontFamily = new FontFamily("Arial");

			// This replaces the offset of 25 set above, so 40 is the value that takes effect.
			s.OuterLabelOffset = 40;

			pieChart1.TitleFontFamily = new FontFamily("Arial");

			pieChart1.HorizontalContentAlignment = HorizontalAlignment.Center;
			pieChart1.VerticalContentAlignment = VerticalAlignment.Center;

			pieChart1.PlotAreaMargin = new System.Windows.Thickness(90, 0, 90, 0);
			
			var gradBrushes = Utilities.GetGradientFills();

			// Each gradient yields one fill and one matching stroke, so slice i uses brush i; the
			// cast and the two stop reads need a LinearGradientBrush with at least two stops.
			for (int i = 0; i < gradBrushes.Count; i++)
			{
				var grad = gradBrushes[i] as LinearGradientBrush;

				var color1 = grad.GradientStops[0].Color;
				var color2 = grad.GradientStops[1].Color;

				VisualBrush visBrush =
					Utilities.CreateVisualBrush(color2,
					                            color1,
					                            new SolidColorBrush(color2));
					
				s.Fills.Add(visBrush);
				s.Strokes.Add(new SolidColorBrush(color2));
				s.StrokeThickness = 4;
			}
		}

		private void OnSliceIndexChecked(object sender, RoutedEventArgs e)
		{
			SetDetachedSlicesList();
		}

		private void OnSliceIndexUnchecked(object sender, RoutedEventArgs e)
		{
			SetDetachedSlicesList();
		}

		private void OnDoughnutChecked(object sender, RoutedEventArgs e)
		{
			// Guards against the handler running during InitializeComponent, before pieChart1 is
			// assigned.
			if (pieChart1 != null)
			{
				(pieChart1.Series[0] as PieSeries).PieType = PieType.Doughnut;
				pieChart1.UpdateChart();
			}
		}

		private void OnDoughnutUnchecked(object sender, RoutedEventArgs e)
		{
			if (pieChart1 != null)
			{
				(pieChart1.Series[0] as PieSeries).PieType = PieType.Pie;
				pieChart1.UpdateChart();
			}
		}

		private void SetDetachedSlicesList()
		{
			// Edits the series' own collection in place. The entry of an unchecked slice is reset
			// to zero.
			DoubleCollection detachedCollection =
				(pieChart1.Series[0] as PieSeries).DetachedSlicesList;

			// Index i follows sliceIndex(i+1), and a checked box takes the slider value as its
			// detach distance: with the slider at 20 and boxes 1 and 3 checked, the list becomes
			// 20, 0, 20, 0, 0, 0.
			detachedCollection[0] =
				sliceIndex1.IsChecked.GetValueOrDefault() ? slider.Value : 0;

			detachedCollection[1] =
				sliceIndex2.IsChecked.GetValueOrDefault() ? slider.Value : 0;

			detachedCollection[2] =
				sliceIndex3.IsChecked.GetValueOrDefault() ? slider.Value : 0;

			detachedCollection[3] =
				sliceIndex4.IsChecked.GetValueOrDefault() ? slider.Value : 0;

			detachedCollection[4] =
				sliceIndex5.IsChecked.GetValueOrDefault() ? slider.Value : 0;

			detachedCollection[5] =
				sliceIndex6.IsChecked.GetValueOrDefault() ? slider.Value : 0;
		}

		private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (pieChart1 != null)
			{
				SetDetachedSlicesList();
			}
		}

		
		
		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Window1.OnBackPanelSizeChanged(sender);
		}

		/// <summary>
		/// The first item is collapsed only while the list is open, so it cannot be picked there,
		/// and shows again on close; it must be a ComboBoxItem.
		/// </summary>
		private void ComboBox_DropDownOpened(object sender, EventArgs e)
		{
			((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Collapsed;
		}

		private void ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			((sender as ComboBox).Items[0] as ComboBoxItem).Visibility = Visibility.Visible;
		}
	}
}
