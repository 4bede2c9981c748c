/*
 * Builds a WPF line chart whose four axis groups (X, X2, Y, Y2) can each hold several axes, and
 * lets the user add, remove and tune them and pick the axes one series is drawn against. Radio
 * buttons pick the group being edited and store it in axesCollection; the axisIndex list then
 * rebinds the range, interval and crossing sliders to the chosen axis. Every change to any axis
 * collection, and every change to the series, button or index controls, runs UpdateSeries.
 * UpdateSeries reattaches the selected series to existing axes. New axes get a range from their
 * position in the collection, so each one sits offset from the one before it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MindFusion.Charting.Wpf;
using MultiAxis.Properties;

namespace MultiAxis
{
	public partial class Window1 : Window
	{
		/// <summary>
		/// Axis group being edited, shared by the selection handler and the add and remove buttons;
		/// set only by radioButtonChecked.
		/// </summary>
		AxesCollection axesCollection;

		public Window1()
		{
			InitializeComponent();
			// Subscribed before InitializeChart so that its Clear and Add calls already run
			// UpdateSeries.
			lineChart.XAxes.CollectionChanged += new NotifyCollectionChangedEventHandler(OnAxesCollectionChanged);
			lineChart.YAxes.CollectionChanged += new NotifyCollectionChangedEventHandler(OnAxesCollectionChanged);
			lineChart.X2Axes.CollectionChanged += new NotifyCollectionChangedEventHandler(OnAxesCollectionChanged);
			lineChart.Y2Axes.CollectionChanged += new NotifyCollectionChangedEventHandler(OnAxesCollectionChanged);

			InitializeChart();
			InitializeSettingsGrid();
		}

		void InitializeChart()
		{
			// Afterwards each group holds exactly one axis at index 0, so its range is 0..10 for X
			// and 0..40 for Y.
			lineChart.XAxes.Clear();
			lineChart.X2Axes.Clear();
			lineChart.YAxes.Clear();
			lineChart.Y2Axes.Clear();

			lineChart.XAxes.Add(CreateAxis(lineChart.XAxes));
			lineChart.X2Axes.Add(CreateAxis(lineChart.X2Axes));
			lineChart.YAxes.Add(CreateAxis(lineChart.YAxes));
			lineChart.Y2Axes.Add(CreateAxis(lineChart.Y2Axes));

			// force update of sliders after chart initialization
			radio1.IsChecked = false;
			// Checked fires only on a change to true, so the radio is cleared first to make the
			// handler run even if it was already checked.
			radio1.IsChecked = true;
		}

		void OnAxesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			UpdateSeries();
		}

		/// <summary>
		/// Lays out settingsGrid children in order. A TextBlock or a tagged element stays on the
		/// current row, so it shares that row with the next untagged control. That control moves to
		/// column 1 and ends the row. A nested Grid spans three columns and also ends the row. One
		/// RowDefinition is added up front and one more each time a row ends.
		/// </summary>
		void InitializeSettingsGrid()
		{
			int row = 0;
			settingsGrid.RowDefinitions.Add(new RowDefinition());
			for (int i = 0; i < settingsGrid.Children.Count; i++)
			{
				FrameworkElement element = settingsGrid.Children[i] as FrameworkElement;
				Grid.SetRow(element, row);
				
				if (element is Grid)
				{
					Grid.SetColumnSpan(element, 3);
					row++;
					settingsGrid.RowDefinitions.Add(new RowDefinition());
				}
				else if (!(element is TextBlock) && element.Tag == null)
				{
					// leave TextBlocks in first column
					Grid.SetColumn(element, 1);
					row++;
					settingsGrid.RowDefinitions.Add(new RowDefinition());
				}	
			}
		}

		void reset_Click(object sender, RoutedEventArgs e)
		{
			InitializeChart();
            UpdateSeries();
		}

        private void ComboBox_DropDownOpened(object sender, System.EventArgs e)
        {
            // The fake box hides while the list is open and reappears when it closes.
            fakeBox.Visibility = Visibility.Hidden;
        }

        private void ComboBox_DropDownClosed(object sender, System.EventArgs e)
        {
            fakeBox.Visibility = Visibility.Visible;
            settingsBox.SelectedIndex = 0; // keep fake selected
        }
 
        void radioButtonChecked(object sender, RoutedEventArgs e)
		{
			// Marks the routed Checked event handled so it goes no further up the tree.
			e.Handled = true;
			string name = (sender as RadioButton).Name;
			if (name == "radio1") { axesCollection = lineChart.XAxes; }
			if (name == "radio2") { axesCollection = lineChart.X2Axes; }
			if (name == "radio3") { axesCollection = lineChart.YAxes; }
			if (name == "radio4") { axesCollection = lineChart.Y2Axes; }
			
			// Points the index list at the chosen group and selects its first axis, so the sliders
			// follow that axis.
			axisIndex.ItemsSource = axesCollection;
			axisIndex.SelectedIndex = 0;
		}

		/// <summary>
		/// Position-based ranges: an X axis at index 3 spans 3..13, a Y axis at index 3 spans
		/// 30..70.
		/// </summary>
		double MinX(int index)
		{
			return index;
		}

		double MaxX(int index)
		{
			return MinX(index) + 10;
		}

		double MinY(int index)
		{
			return 10 * index;
		}

		double MaxY(int index)
		{
			return 10 * index + 40;
		}

		void axisIndex_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Slider ranges come from the selected axis's position. For the third X axis, index is
			// 2, so the crossing slider spans 2..12, the minimum slider -3..7, the maximum slider
			// 7..17, and the interval slider 1..20.
			int index = axisIndex.SelectedIndex;

			// SelectedIndex is -1 when nothing is selected, for example after the group is
			// emptied, and then the sliders keep their old bindings.
			if (axisIndex.SelectedIndex != -1)
			{
				// axis boundaries
				if (axesCollection == lineChart.XAxes || axesCollection == lineChart.X2Axes)			
				{
					double minXV = MinX(index);	
					double maxXV = MaxX(index);
					
					// For X axes the crossing range comes from the computed span. For Y axes it
					// comes from the axis's current MinValue and MaxValue.
					crossValue.Minimum = minXV;	
					crossValue.Maximum = maxXV;
					
					minValue.Minimum = minXV - 5;
					minValue.Maximum = minXV + 5;

					maxValue.Minimum = maxXV - 5;
					maxValue.Maximum = maxXV + 5;

					interval.Minimum = 1;
					interval.Maximum = (maxXV - minXV) * 2;
				}
				else
				{
					// For the third Y axis, MinY is 20 and MaxY is 60, so the minimum slider spans
					// 0..40, the maximum slider 40..80, and the interval slider 1..40.
					double minYV = MinY(index);	
					double maxYV = MaxY(index);

					crossValue.Minimum = axesCollection[axisIndex.SelectedIndex].MinValue;
					crossValue.Maximum = axesCollection[axisIndex.SelectedIndex].MaxValue;

					minValue.Minimum = minYV - 20;
					minValue.Maximum = minYV + 20;

					maxValue.Minimum = maxYV - 20;
					maxValue.Maximum = maxYV + 20;

					interval.Minimum = 1;
					interval.Maximum = (maxYV - minYV);
				}

				// update bindings
				BindingOperations.ClearBinding(minValue, Slider.ValueProperty);
				// Each old binding is cleared before a new one is set, so a slider tracks only the
				// newly selected axis. Slider.Value binds two-way by default, so dragging writes
				// back to the axis.
				Binding minBinding = new Binding("MinValue");
				minBinding.Source = axesCollection[axisIndex.SelectedIndex];
				BindingOperations.SetBinding(minValue, Slider.ValueProperty, minBinding);

				BindingOperations.ClearBinding(maxValue, Slider.ValueProperty);
				Binding maxBinding = new Binding("MaxValue");
				maxBinding.Source = axesCollection[axisIndex.SelectedIndex];
				BindingOperations.SetBinding(maxValue, Slider.ValueProperty, maxBinding);

				BindingOperations.ClearBinding(interval, Slider.ValueProperty);
				// The interval slider drives IntervalCount, not Interval.
				Binding intervalCountBinding = new Binding("IntervalCount");
				intervalCountBinding.Source = axesCollection[axisIndex.SelectedIndex];
				BindingOperations.SetBinding(interval, Slider.ValueProperty, intervalCountBinding);

				// Only the first axis of the primary X or Y group gets a crossing-point slider;
				// for any other axis it is hidden.
				if (axisIndex.SelectedIndex == 0 && 
					(axesCollection == lineChart.XAxes || axesCollection == lineChart.YAxes))
				{
					crossValueTitle.Visibility = Visibility.Visible;
					crossValue.Visibility = Visibility.Visible;

					BindingOperations.ClearBinding(crossValue, Slider.ValueProperty);
					Binding crossPointBinding = new Binding("AxisCrossingPoint");
					crossPointBinding.Source = axesCollection[axisIndex.SelectedIndex];
					BindingOperations.SetBinding(crossValue, Slider.ValueProperty, crossPointBinding);
				}
				else
				{
					crossValueTitle.Visibility = Visibility.Hidden;
					crossValue.Visibility = Visibility.Hidden;
				}
			}
		}

		void seriesIndex_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UpdateSeries();
		}

		void xButton_Click(object sender, RoutedEventArgs e)
		{
			string axisType = xButton.Content.ToString();
			// The button text itself holds the choice between the primary and secondary axis
			// group.
			xButton.Content = axisType == "X" ? "X2" : "X";
			UpdateSeries();
		}

		void yButton_Click(object sender, RoutedEventArgs e)
		{
			string axisType = yButton.Content.ToString();
			yButton.Content = axisType == "Y" ? "Y2" : "Y";
			UpdateSeries();
		}

		void yAxisIndex_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			UpdateSeries();
		}

		void xAxisIndex_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			UpdateSeries();
		}

		private void UpdateSeries()
		{
			// Handlers can fire while the window is still loading, before these buttons are
			// assigned.
			if (xButton == null || yButton == null)
			{
				return;
			}

			string xBtnContent = xButton.Content.ToString();
			string yBtnContent = yButton.Content.ToString();

			AxesSeries series = lineChart.Series[seriesIndex.SelectedIndex] as AxesSeries;
			AxesCollection xAxes = xBtnContent == "X" ? lineChart.XAxes : lineChart.X2Axes;
			AxesCollection yAxes = yBtnContent == "Y" ? lineChart.YAxes : lineChart.Y2Axes;

			// With an empty group Count - 1 is -1, so the index becomes -1 and the series gets a
			// null axis.
			xAxisIndex.Maximum = xAxes.Count - 1;
			yAxisIndex.Maximum = yAxes.Count - 1;

			// Clamps a stale slider value: with the slider at 3 and two axes, index 1 is used.
			int xIndex = (int)Math.Min(xAxisIndex.Value, xAxes.Count - 1);
			int yIndex = (int)Math.Min(yAxisIndex.Value, yAxes.Count - 1);

			series.XAxis = xIndex > -1 ? xAxes[xIndex] : null;
			series.YAxis = yIndex > -1 ? yAxes[yIndex] : null;
		}

		void addButton_Click(object sender, RoutedEventArgs e)
		{
			// The new axis takes the current count as its index, so it is placed after the
			// existing ones.
			axesCollection.Add(CreateAxis(axesCollection));
		}

		void removeButton_Click(object sender, RoutedEventArgs e)
		{
			if (axesCollection.Count > 0)
			{
				// The sliders are unbound first when they are bound to the axis being removed.
				if (axisIndex.SelectedIndex == axesCollection.Count - 1)
				{
					BindingOperations.ClearBinding(crossValue, Slider.ValueProperty);
					BindingOperations.ClearBinding(minValue, Slider.ValueProperty);
					BindingOperations.ClearBinding(maxValue, Slider.ValueProperty);
					BindingOperations.ClearBinding(interval, Slider.ValueProperty);
				}
				
				// Only the last axis in the group is ever removed.
				Axis axis = axesCollection[axesCollection.Count - 1];
				axesCollection.Remove(axis);
				if (axisIndex.SelectedIndex == -1)
				{
					// Reselects the new last axis, or -1 if the group is now empty.
					axisIndex.SelectedIndex = axisIndex.Items.Count - 1;
				}
			}
		}

		/// <summary>
		/// Builds an axis for the position it will take in the collection. X axes get Interval 1
		/// with 10 intervals over their 10-unit span. Y axes get Interval 10 with 4 intervals over
		/// their 40-unit span.
		/// </summary>
		private Axis CreateAxis(AxesCollection collection)
		{
			Axis axis = new Axis();

			int count = collection.Count;
			if (collection == lineChart.XAxes || collection == lineChart.X2Axes)
			{
				double minValue = MinX(count);
				double maxValue = MaxX(count);
				axis.MinValue = minValue;
				axis.MaxValue = maxValue;
				axis.Title = collection == lineChart.XAxes ? "X-Axis " + count.ToString() : "X2-Axis " + count.ToString();
				axis.Interval = 1;
				axis.Tick = 3;
				axis.Tag = collection == lineChart.XAxes ? "X-Axis " + count.ToString() : "X2-Axis " + count.ToString();
				axis.IntervalCount = 10;
			}
			else
			{
				double minValue = MinY(count);
				double maxValue = MaxY(count);
				axis.MinValue = minValue;
				axis.MaxValue = maxValue;
				axis.Title = collection == lineChart.YAxes ? "Y-Axis " + count.ToString() : "Y2-Axis " + count.ToString();
				// Y titles turn to 270 degrees and Y2 titles to 90, so each reads toward the plot
				// from its side.
				axis.TitleRotationAngle = collection == lineChart.YAxes ? 270 : 90;
				axis.Interval = 10;
				axis.Tick = 3;
				axis.Tag = collection == lineChart.YAxes ? "Y-Axis " + count.ToString() : "Y2-Axis " + count.ToString();
				axis.IntervalCount = 4;
			}

			axis.LabelType = LabelType.Interval;

			return axis;
		}

	}
}
