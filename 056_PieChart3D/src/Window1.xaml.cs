/*
 * Builds a 3D pie chart with one pie series and connects the window's sliders, combo boxes and
 * buttons to its geometry, labels and slice detachment. The constructor creates a ten-brush
 * translucent palette and a five-value series with one zero detach offset per value. It then fills
 * the piece list, sets slider defaults, and finally sets unlock so that the handlers checking it
 * start writing to the chart. Handlers that touch the series read Series[0] as a PieSeries, so
 * Data and DetachedSlicesList are kept the same length. The add and remove buttons change both
 * lists together between BeginInit and EndInit, and recompute ModelHeight because the chained
 * vertical layout scales height by the slice count.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Charting.Wpf;

namespace PieChart3D {
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>

	public partial class Window1 : System.Windows.Window {
		/// <summary>
		/// Used only by the add button to pick new slice values.
		/// </summary>
		private Random r = new Random();

		/// <summary>
		/// Assigned as the series Fills; all ten brushes share the same alpha.
		/// </summary>
		private BrushCollection brushesList;
		/// <summary>
		/// Stays false while the constructor assigns initial control values, so the change handlers
		/// that check it skip those events; it is set true as the constructor's last step.
		/// </summary>
		private bool unlock = false;

		public Window1() {
			InitializeComponent();
			this.Background = new LinearGradientBrush(Colors.SteelBlue, Colors.White, 0);

			pieChart3D.Series.Clear();

			brushesList = new BrushCollection();

			// An alpha of 200 out of 255 makes each slice about 78 percent opaque.
			byte transparency = 200;
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.DodgerBlue.Color.R, Brushes.DodgerBlue.Color.G, Brushes.DodgerBlue.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.Brown.Color.R, Brushes.Brown.Color.G, Brushes.Brown.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.Orange.Color.R, Brushes.Orange.Color.G, Brushes.Orange.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.Yellow.Color.R, Brushes.Yellow.Color.G, Brushes.Yellow.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.Green.Color.R, Brushes.Green.Color.G, Brushes.Green.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.Azure.Color.R, Brushes.Azure.Color.G, Brushes.Azure.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.LightSteelBlue.Color.R, Brushes.LightSteelBlue.Color.G, Brushes.LightSteelBlue.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.SteelBlue.Color.R, Brushes.SteelBlue.Color.G, Brushes.SteelBlue.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.DarkBlue.Color.R, Brushes.DarkBlue.Color.G, Brushes.DarkBlue.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(transparency,
				Brushes.DarkViolet.Color.R, Brushes.DarkViolet.Color.G, Brushes.DarkViolet.Color.B)));

			PieSeries pieSeries = new PieSeries();
			pieSeries.Data = new DoubleCollection() { 25, 44, 72, 55, 37 };
			// Holds one detach offset per value in Data; Slider_ValueChanged indexes both lists
			// with the same piece index.
			pieSeries.DetachedSlicesList = new DoubleCollection() { 0, 0, 0, 0, 0 };
			pieSeries.OuterLabelType = LabelType.None;
			pieSeries.Fills = brushesList;
						
			pieChart3D.Series.Add(pieSeries);

			// At this point the combo box has no selection, so the saved index is -1 and is kept;
			// the next line then selects the first piece.
			UpdatePieceSelection();
			pieceSelection.SelectedIndex = 0;

			widthSlider.Value = 0.6;
			heightSlider.Value = 0.1;
			donSlider.Value = 1.0 / 3;
			cornerSlider.Value = 0.4;
			innerSlider.Value = pieSeries.InnerLabelLocation;
			// Set on the series first so that the slider below mirrors it.
			pieSeries.OuterLabelOffset = 25;
			outerSlider.Value = pieSeries.OuterLabelOffset;

			unlock = true;
		}

		/// <summary>
		/// Saves the selection before clearing the items, rebuilds one "Piece n" entry per value,
		/// and clamps the saved index to the last piece. For example, index 4 after a removal
		/// leaves four pieces becomes 3. With no pieces left, the index becomes -1.
		/// </summary>
		private void UpdatePieceSelection() {
			int index = pieceSelection.SelectedIndex;
			pieceSelection.Items.Clear();
			
			for (int i = 0; i < (pieChart3D.Series[0] as PieSeries).Data.Count; i++){
				pieceSelection.Items.Add("Piece " + i.ToString());
			}

			if (index >= (pieChart3D.Series[0] as PieSeries).Data.Count) {
				index = (pieChart3D.Series[0] as PieSeries).Data.Count - 1;
			}
			pieceSelection.SelectedIndex = index;
		}

		private void Button_Click(object sender, RoutedEventArgs e) {
			pieChart3D.BeginInit();
			PieSeries pieSeries = pieChart3D.Series[0] as PieSeries;
			// Next has an exclusive upper bound, so new values range from 15 to 74.
			double pieceValue = r.Next(15, 75);
			pieSeries.Data.Add(pieceValue);
			pieSeries.DetachedSlicesList.Add(0);

			// Chained vertical layout stacks the slices, so height grows with the count. For
			// example, a slider value of 0.1 with six pieces gives 60; any other layout gives 10.
			if (pieChart3D.SliceLayout == SliceLayout.ChainedVertical)
				pieChart3D.ModelHeight = 100 * heightSlider.Value * pieSeries.Data.Count;
			else
				pieChart3D.ModelHeight = 100 * heightSlider.Value;

			UpdatePieceSelection();
			pieChart3D.EndInit();
		}

		private void Button_Click_1(object sender, RoutedEventArgs e) {
			pieChart3D.BeginInit();
			PieSeries pieSeries = pieChart3D.Series[0] as PieSeries;
			// Guards against removing from an empty series; the height and piece list are still
			// refreshed.
			if (pieSeries.Data.Count > 0) {
				int last = pieSeries.Data.Count - 1;
				pieSeries.Data.RemoveAt(last);
				pieSeries.DetachedSlicesList.RemoveAt(last);
			}
			if (pieChart3D.SliceLayout == SliceLayout.ChainedVertical)
				pieChart3D.ModelHeight = 100 * heightSlider.Value * pieSeries.Data.Count;
			else
				pieChart3D.ModelHeight = 100 * heightSlider.Value;
			UpdatePieceSelection();
			pieChart3D.EndInit();
		}

		private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			PieSeries pieSeries = pieChart3D.Series[0] as PieSeries;
			// Skips the write when nothing is selected (-1) or when the index is past the offset
			// list.
			if (pieceSelection.SelectedIndex > -1 && pieceSelection.SelectedIndex < pieSeries.DetachedSlicesList.Count) {
				pieSeries.DetachedSlicesList[pieceSelection.SelectedIndex] = detachSlider.Value;
			}
		}

		private void cornerSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
			if (unlock){
				// A NaN ModelHeight means no height has been set, so a fixed base of 5 is used.
				// Otherwise, half the height is scaled: a height of 10 with the slider at 0.4
				// gives a radius of 2.
				if (double.IsNaN(pieChart3D.ModelHeight))
					pieChart3D.CornerRadius3D = 5 * cornerSlider.Value;
				else
					pieChart3D.CornerRadius3D = pieChart3D.ModelHeight / 2 * cornerSlider.Value;
			}
		}

		private void donSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
			if (unlock){
				// Uses a base of 30 when no width is set. Otherwise, a width of 60 with the slider
				// at 1/3 gives a thickness of 10.
				if (double.IsNaN(pieChart3D.ModelWidth))
					pieChart3D.DoughnutThickness = 30 * donSlider.Value;
				else
					pieChart3D.DoughnutThickness = pieChart3D.ModelWidth / 2 * donSlider.Value;
			}
		}

		private void roundCornerSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			if (!unlock)
				return;
			
			// Combo box indexes 0 to 3 map in order to None, X, Z and XZ; any other index leaves
			// the type unchanged.
			if (roundCornerSelector.SelectedIndex == 0)
				pieChart3D.RoundCornerType = RoundCornerType.None;
			else if (roundCornerSelector.SelectedIndex == 1)
				pieChart3D.RoundCornerType = RoundCornerType.X;
			else if (roundCornerSelector.SelectedIndex == 2)
				pieChart3D.RoundCornerType = RoundCornerType.Z;
			else if (roundCornerSelector.SelectedIndex == 3)
				pieChart3D.RoundCornerType = RoundCornerType.XZ;
		}

		private void quadSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
			if (unlock){
				// Maps the slider to face sizes from 0.5 (value 0) up to 5.5 (value 1).
				pieChart3D.MeshFaceSize = 5 * quadSlider.Value + 0.5;
			}
		}

		private void widthSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
			if (unlock){
				// Width and depth are kept equal, so a slider value of 0.6 gives 60 for both.
				pieChart3D.ModelWidth = 100 * widthSlider.Value;
				pieChart3D.ModelDepth = 100 * widthSlider.Value;
			}
		}

		private void heightSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
			if (unlock){
				PieSeries pieSeries = pieChart3D.Series[0] as PieSeries;
				// Uses the same height rule as the add and remove buttons, so layout and slice
				// count stay consistent.
				if (pieChart3D.SliceLayout == SliceLayout.ChainedVertical)
					pieChart3D.ModelHeight = 100 * heightSlider.Value * pieSeries.Data.Count;
				else
					pieChart3D.ModelHeight = 100 * heightSlider.Value;
			}
		}

		private void innerLabelSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			if (!unlock)
				return;
			if (innerLabelSelector.SelectedIndex == 0) {
				(pieChart3D.Series[0] as PieSeries).InnerLabelType = LabelType.None;
			}

			if (innerLabelSelector.SelectedIndex == 1) {
				(pieChart3D.Series[0] as PieSeries).InnerLabelType = LabelType.Value;
			}

			if (innerLabelSelector.SelectedIndex == 2) {
				(pieChart3D.Series[0] as PieSeries).InnerLabelType = LabelType.Legend;
			}
		}

		private void outerLabelSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			if (!unlock)
				return;
			if (outerLabelSelector.SelectedIndex == 0) {
				(pieChart3D.Series[0] as PieSeries).OuterLabelType = LabelType.None;
			}

			if (outerLabelSelector.SelectedIndex == 1) {
				(pieChart3D.Series[0] as PieSeries).OuterLabelType = LabelType.Value;
			}

			if (outerLabelSelector.SelectedIndex == 2) {
				(pieChart3D.Series[0] as PieSeries).OuterLabelType = LabelType.Legend;
			}
		}

		private void innerSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
			// While inner labels show the legend, the location is not changed.
			if (unlock && (pieChart3D.Series[0] as PieSeries).InnerLabelType != LabelType.Legend) {
				(pieChart3D.Series[0] as PieSeries).InnerLabelLocation = innerSlider.Value;
			}
		}

		private void outerSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
			// While outer labels show the legend, the offset is not changed.
			if (unlock && (pieChart3D.Series[0] as PieSeries).OuterLabelType != LabelType.Legend) {
				(pieChart3D.Series[0] as PieSeries).OuterLabelOffset = outerSlider.Value;
			}
		}

		private void detachSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			if (!unlock)
				return;
			// Index 0 selects horizontal detachment and index 1 vertical; other indexes change
			// nothing.
			if (detachSelector.SelectedIndex == 0)
				pieChart3D.DetachOrientation = System.Windows.Controls.Orientation.Horizontal;
			else if (detachSelector.SelectedIndex == 1)
				pieChart3D.DetachOrientation = System.Windows.Controls.Orientation.Vertical;
		}

		private void pieceLayoutSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			if (!unlock)
				return;
			// Height and layout are changed together between BeginInit and EndInit.
			pieChart3D.BeginInit();
			if (pieceLayoutSelector.SelectedIndex == 0) {
				// Concentric layout uses the unscaled height; chained layout multiplies it by the
				// number of slices.
				pieChart3D.ModelHeight = 100 * heightSlider.Value;
				pieChart3D.SliceLayout = SliceLayout.Concentric;
			}
			else if (pieceLayoutSelector.SelectedIndex == 1) {
				pieChart3D.ModelHeight = 100 * heightSlider.Value * (pieChart3D.Series[0] as PieSeries).Data.Count;
				pieChart3D.SliceLayout = SliceLayout.ChainedVertical;
			}
			pieChart3D.EndInit();
		}

		private void behavior_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// This handler does not check unlock; any index other than 0 selects WaveView.
			if ((sender as ComboBox).SelectedIndex == 0)
				pieChart3D.Behavior = Behavior3D.Rotate;
			else
				pieChart3D.Behavior = Behavior3D.WaveView;
		}
	}
}
