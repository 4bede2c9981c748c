/*
 * Renders SalesList data as a 3D pie chart with two pie series, a small one with percentage labels
 * and a big one with value labels, and maps sliders, check boxes and combo boxes onto chart
 * properties. The constructor sets everything up between BeginInit and EndInit and keeps both
 * series in fields for the handlers. Slice detaching applies only to seriesBig, and one check box
 * removes and reinserts seriestSmall. The corner and doughnut sliders scale their value by the
 * model's current size, with fixed fallbacks when that size is NaN.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Effects;

namespace Demo
{
	public partial class PieTypes3D : UserControl
	{
		private SalesList sales;

		private PieSeries seriestSmall,
						  seriesBig;

		public PieTypes3D()
		{
			InitializeComponent();

			// Groups the setup that follows into one initialization, closed by EndInit at the end
			// of the constructor.
			pieChart3D1.BeginInit();

			pieChart3D1.TitleVisibility = Visibility.Collapsed;
			Panel.SetZIndex(pieChart3D1, -1);

			sales = new SalesList();
			pieChart3D1.DataSource = sales;
			pieChart3D1.Scale = 150;
			pieChart3D1.StartAngle = 180;
			// Offsets the chart's current rotation axis by -2, -1 and -1 on X, Y and Z instead of
			// setting absolute values.
			pieChart3D1.RotationAxis = new System.Windows.Media.Media3D.Vector3D(pieChart3D1.RotationAxis.X - 2,
												pieChart3D1.RotationAxis.Y - 1, pieChart3D1.RotationAxis.Z - 1);
			
			// Removes any series the chart already holds, so the two built below are the only ones
			// and index 0 is the small series.
			pieChart3D1.Series.Clear();

			for (int i = 0; i < 2; i++)
			{
				PieSeries s = new PieSeries();

				s.OuterLabelOffset = 15;
				s.OuterLabelPath = "Month";
				s.DataPath = "Profit";
				s.InnerLabelPath = "Month";
				// This replaces the Profit path set two lines above, so slice sizes come from
				// Turnover.
				s.DataPath = "Turnover";

				s.DetachedSlicesList =
				new DoubleCollection { 0, 0, 0, 0, 0, 0 };

				s.LabelFontFamily = new FontFamily("Arial");
				s.LabelForeground = Brushes.White;
				s.LabelFontSize = 11;

				if (i == 0)
				{
					for (int j = 0; j < 6; j++)
					{
						// Every slice of the small series gets gradient 7 and every slice of the
						// big series gradient 3, so the fill list must have at least eight
						// entries.
						Brush newBrush = (Utilities.GetGradientFills(false))[7];

						s.Fills.Add(newBrush);
					}

					s.OuterLabelType = LabelType.Percentage;

					seriestSmall = s;
					s.LabelForeground = Brushes.White;
				}
				else
				{
					for (int j = 0; j < 6; j++)
					{
						Brush newBrush = (Utilities.GetGradientFills(false))[3];

						s.Fills.Add(newBrush);
					}
						
					s.OuterLabelType = LabelType.Value;
					seriesBig = s;
					s.LabelForeground = Brushes.White;
				}


				pieChart3D1.Series.Add(s);
			}

			pieChart3D1.TitleFontFamily = new FontFamily("Arial");

			pieChart3D1.HorizontalContentAlignment = HorizontalAlignment.Center;
			pieChart3D1.VerticalContentAlignment = VerticalAlignment.Center;

			pieChart3D1.DoughnutThickness = 2.5;

			pieChart3D1.EndInit();
		}

		private VisualBrush TransformBrush(Brush transBrush, double opacity)
		{
			var grad = transBrush as LinearGradientBrush;

			var color1 = grad.GradientStops[0].Color;
			var color2 = grad.GradientStops[1].Color;

			VisualBrush visBrush =
				Utilities.CreateVisualBrush(color2,
				                            color1,
				                            new SolidColorBrush(color2));
			visBrush.Opacity = opacity;

			return visBrush;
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
			// Guards against the handler running during InitializeComponent, before pieChart3D1 is
			// assigned.
			if (pieChart3D1 != null)
			{
				pieChart3D1.DoughnutThickness = 5;
			}
		}

		private void OnDoughnutUnchecked(object sender, RoutedEventArgs e)
		{
			if (pieChart3D1 != null)
			{
				pieChart3D1.DoughnutThickness = 0;
			}
		}

		private void SetDetachedSlicesList()
		{
			// A fresh list is built and assigned on each call instead of being edited in place,
			// and unchecked slices stay at zero. With the slider at 12 and only box 6 checked, the
			// result is 0, 0, 0, 0, 0, 12.
			DoubleCollection detachedCollection =
				new DoubleCollection { 0, 0, 0, 0, 0, 0 };

			if (sliceIndex1.IsChecked.GetValueOrDefault())
				detachedCollection[0] = slider.Value;

			if (sliceIndex2.IsChecked.GetValueOrDefault())
				detachedCollection[1] = slider.Value;

			if (sliceIndex3.IsChecked.GetValueOrDefault())
				detachedCollection[2] = slider.Value;

			if (sliceIndex4.IsChecked.GetValueOrDefault())
				detachedCollection[3] = slider.Value;

			if (sliceIndex5.IsChecked.GetValueOrDefault())
				detachedCollection[4] = slider.Value;

			if (sliceIndex6.IsChecked.GetValueOrDefault())
				detachedCollection[5] = slider.Value;

			// Only seriesBig receives the list, so the small series never detaches.
			seriesBig.DetachedSlicesList = detachedCollection;
		}

		private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (pieChart3D1 != null)
			{
				SetDetachedSlicesList();
			}
		}

		private void cornerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (pieChart3D1 == null) return;
		
			double height = pieChart3D1.ModelHeight;
			if (double.IsNaN(height))
				height = 10;

			// The radius is the slider value times half the model height; a NaN height falls back
			// to 10, so a slider value of 0.4 gives 0.4 * 5 = 2.
			pieChart3D1.CornerRadius3D = cornerSlider.Value *(height / 2);
		}

		private void quadSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// A linear mapping with an offset of 0.5: a slider value of 0 gives 0.5 and 1 gives
			// 5.5.
			pieChart3D1.MeshFaceSize = quadSlider.Value * 5 + .5;
		}

		private void DoughnutSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (pieChart3D1 == null)
				return;

			// Math.Max returns NaN if either size is NaN, which triggers the fallback of 60; a
			// slider value of 0.5 then gives 0.5 * 30 = 15.
			double maxEdge = Math.Max(pieChart3D1.ModelWidth, pieChart3D1.ModelDepth);

			if (double.IsNaN(maxEdge)) maxEdge = 60;

			pieChart3D1.DoughnutThickness = DoughnutSlider.Value * (maxEdge / 2);
		}

		private void innerLabelBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (pieChart3D1 == null) return;

		}

		private void outerLabelBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (pieChart3D1 == null) return;
		}

		private void innerLabelSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (pieChart3D1 == null) return;
		}

		private void outerLabelSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (pieChart3D1 == null) return;
		}

		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			// Stacked layout is paired with a taller model of 30; the unchecked handler restores
			// Hierarchical with height 10.
			pieChart3D1.SliceLayout = SliceLayout.Stacked;
			pieChart3D1.ModelHeight = 30;
		}

		private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			pieChart3D1.SliceLayout = SliceLayout.Hierarchical;
			pieChart3D1.ModelHeight = 10;
		}

		private void orBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (pieChart3D1 == null) return;

			// Only indices 0 and 1 are mapped, and any other selection leaves the orientation
			// unchanged.
			if (orBox.SelectedIndex == 0)
				pieChart3D1.DetachOrientation = Orientation.Horizontal;

			if (orBox.SelectedIndex == 1)
				pieChart3D1.DetachOrientation = Orientation.Vertical;
		}

		private void CheckBox_Checked_1(object sender, RoutedEventArgs e)
		{
			pieChart3D1.Series.Remove(seriestSmall);
		}

		private void CheckBox_Unchecked_1(object sender, RoutedEventArgs e)
		{
			// Inserting at index 0 returns the small series to the first position it held after
			// construction.
			pieChart3D1.Series.Insert(0, seriestSmall);
		}

		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Window1.OnBackPanelSizeChanged(sender);
		}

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
