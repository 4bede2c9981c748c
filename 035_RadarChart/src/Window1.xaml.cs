/*
 * Builds a WPF window around one MindFusion RadarChart holding a single five-point RadarSeries,
 * and lets sliders, combo boxes, buttons and check boxes edit chart and series properties live. A
 * slider change flows from OnSliderValueChanged to OnSliderChange, which picks the property by the
 * slider's Name, redraws with UpdateChart and refreshes the read-out text via SetValueBoxes.
 * UpdateSliders copies chart values back into the sliders while the dontUpdate flag is raised, so
 * those programmatic moves are not written back into the chart. Several handlers read Series[0] as
 * a RadarSeries and index its Angles at 0 to 4, so the series must exist with five angles before
 * any of them runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MindFusion.Charting.Wpf;

namespace RadarChart
{
	public partial class Window1 : Window
	{
		/// <summary>
		/// Raised only inside UpdateSliders; while true, OnSliderValueChanged ignores slider
		/// events, so syncing a slider cannot push an int-truncated copy of the value back into the
		/// chart.
		/// </summary>
		private bool dontUpdate;

		public Window1()
		{
			this.InitializeComponent();

			RadarSeries radarSeries = new RadarSeries();
			this.radarChart.Series.Add(radarSeries);
			radarSeries.Data = new DoubleCollection { 20, 45, 30, 67, 55 };
			// One NaN angle per data point, leaving every spoke's angle automatic; SetValueBoxes
			// and Button_Click_3 read indexes 0 to 4, so this list needs five entries.
			radarSeries.Angles = new DoubleCollection { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
			radarSeries.Labels = new string [] { "Data 1", "Data 2", "Data 3", "Data 4", "Data 5" };
			radarSeries.LabelForeground = Brushes.White;
			radarSeries.LabelBackground = new SolidColorBrush(Color.FromArgb(255, 100, 100, 100));

			// Runs after the series is added because SetValueBoxes, called from UpdateSliders,
			// reads Series[0].
			this.UpdateSliders();
		}

		/// <summary>
		/// Resets the minimum value to automatic.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			this.radarChart.MinValue = double.NaN;
			this.radarChart.UpdateChart();
			// NaN formats as the culture's NaN symbol rather than a number, so the read-out shows
			// the value is automatic.
			this.SetValueBoxes();
		}

		/// <summary>
		/// Resets the maximum value to automatic.
		/// </summary>
		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			this.radarChart.MaxValue = double.NaN;
			this.radarChart.UpdateChart();
			this.SetValueBoxes();
		}

		/// <summary>
		/// Resets the angle step to automatic.
		/// </summary>
		private void Button_Click_2(object sender, RoutedEventArgs e)
		{
			this.radarChart.AngleStep = double.NaN;
			this.radarChart.UpdateChart();
			this.SetValueBoxes();
		}

		/// <summary>
		/// Dispatches on slider.Name, so each string must equal the slider's x:Name exactly.
		/// Chart-level and angle branches are separate if chains, but any one name matches at most
		/// one branch. Integer casts truncate toward zero: a MaxRadiusSlider value of 87.9 sets
		/// MaxValue to 87.
		/// </summary>
		private void OnSliderChange(Slider slider)
		{
			RadarSeries radarSeries = this.radarChart.Series[0] as RadarSeries;

			// Set properties on the RadarChart.
			if (slider.Name == "RadiusLabelSlider")
			{
				this.radarChart.InnerLabelAngle = this.RadiusLabelSlider.Value;
			}
			else if (slider.Name == "StartAngleSlider")
			{
				this.radarChart.StartAngle = this.StartAngleSlider.Value;
			}
			else if (slider.Name == "MinRadiusSlider")
			{
				this.radarChart.MinValue = (int)this.MinRadiusSlider.Value;
			}
			else if (slider.Name == "MaxRadiusSlider")
			{
				this.radarChart.MaxValue = (int)this.MaxRadiusSlider.Value;
			}
			else if (slider.Name == "IntervalSlider")
			{
				this.radarChart.Interval = (int)this.IntervalSlider.Value;
			}
			else if (slider.Name == "InnerLabelOffsetSlider")
			{
				this.radarChart.InnerLabelOffset = this.InnerLabelOffsetSlider.Value;
			}
			else if (slider.Name == "OuterLabelOffsetSlider")
			{
				this.radarChart.OuterLabelOffset = this.OuterLabelOffsetSlider.Value;
			}
			else if (slider.Name == "AngleStepSlider")
			{
				this.radarChart.AngleStep = (int)this.AngleStepSlider.Value;
			}
			else if (slider.Name == "BlurRadiusSlider")
			{
				// Apply radius change when the blur effect is selected.
				if (EffectBox.SelectedIndex == 1)
				{
					// A new BlurEffect is built and assigned each time instead of changing the
					// Radius of the current one.
					BlurEffect blurEffect = new BlurEffect();
					blurEffect.RenderingBias = RenderingBias.Quality;
					blurEffect.Radius = this.BlurRadiusSlider.Value;
					radarSeries.Effect = blurEffect;
				}
			}
			else if (slider.Name == "SeriesLabelOffset")
			{
				radarSeries.LabelOffset = (int)this.SeriesLabelOffset.Value;
			}

			// Set properties on the RadarSeries.
			if (radarSeries.Angles != null)
			{
				if (slider.Name == "Angle0Slider" && radarSeries.Angles.Count > 0)
				{
					radarSeries.Angles[0] = (int)this.Angle0Slider.Value;
				}
				else if (slider.Name == "Angle1Slider" && radarSeries.Angles.Count > 1)
				{
					radarSeries.Angles[1] = (int)this.Angle1Slider.Value;
				}
				else if (slider.Name == "Angle2Slider" && radarSeries.Angles.Count > 2)
				{
					radarSeries.Angles[2] = (int)this.Angle2Slider.Value;
				}
				else if (slider.Name == "Angle3Slider" && radarSeries.Angles.Count > 3)
				{
					radarSeries.Angles[3] = (int)this.Angle3Slider.Value;
				}
				else if (slider.Name == "Angle4Slider" && radarSeries.Angles.Count > 4)
				{
					radarSeries.Angles[4] = (int)this.Angle4Slider.Value;
				}
			}

			// Redraws even when the name matched no branch.
			this.radarChart.UpdateChart();

			// Update the value boxes.
			this.SetValueBoxes();
		}

		/// <summary>
		/// Syncs only the chart-level sliders; angle, blur and series-offset sliders keep their
		/// positions. NaN (automatic) values are skipped, so that slider stays where it was.
		/// </summary>
		private void UpdateSliders()
		{
			this.dontUpdate = true;

			// Update unmodified chart properties
			if (!Double.IsNaN(this.radarChart.InnerLabelAngle))
			{
				this.RadiusLabelSlider.Value = this.radarChart.InnerLabelAngle;
			}
			if (!Double.IsNaN(this.radarChart.StartAngle))
			{
				this.StartAngleSlider.Value = this.radarChart.StartAngle;
			}
			if (!Double.IsNaN(this.radarChart.MinValue))
			{
				this.MinRadiusSlider.Value = this.radarChart.MinValue;
			}
			if (!Double.IsNaN(this.radarChart.MaxValue))
			{
				this.MaxRadiusSlider.Value = this.radarChart.MaxValue;
			}
			if (!Double.IsNaN(this.radarChart.Interval))
			{
				this.IntervalSlider.Value = this.radarChart.Interval;
			}
			if (!Double.IsNaN(this.radarChart.InnerLabelOffset))
			{
				this.InnerLabelOffsetSlider.Value = this.radarChart.InnerLabelOffset;
			}
			if (!Double.IsNaN(this.radarChart.OuterLabelOffset))
			{
				this.OuterLabelOffsetSlider.Value = this.radarChart.OuterLabelOffset;
			}
			if (!Double.IsNaN(this.radarChart.AngleStep))
			{
				this.AngleStepSlider.Value = this.radarChart.AngleStep;
			}

			// Update the unmodified ValueBoxes.
			this.SetValueBoxes();

			this.dontUpdate = false;
		}

		/// <summary>
		/// Rebuilds every read-out from the chart's current state rather than from slider values,
		/// so automatic values show as NaN. The "0.00 %" format multiplies by 100: an
		/// InnerLabelOffset of 0.25 shows "25.00 %"; AngleStep's "0" format rounds 72.6 to "73".
		/// </summary>
		private void SetValueBoxes()
		{
			// Update TextBlock values of the RadarChart.
			this.RadiusLabelsValue.Text = this.radarChart.InnerLabelAngle.ToString("0.0");
			this.StartAngleValue.Text = this.radarChart.StartAngle.ToString("0.0");
			this.MinRadiusValue.Text = this.radarChart.MinValue.ToString("0.0");
			this.MaxRadiusValue.Text = this.radarChart.MaxValue.ToString("0.0");
			this.IntervalValue.Text = this.radarChart.Interval.ToString("0.0");
			this.InnerLabelOffsetValue.Text = this.radarChart.InnerLabelOffset.ToString("0.00 %");
			this.OuterLabelOffsetValue.Text = this.radarChart.OuterLabelOffset.ToString("0.0");
			this.AngleStepValue.Text = this.radarChart.AngleStep.ToString("0");


			// Update TextBlock values of the RadarSeries.
			RadarSeries radarSeries = this.radarChart.Series[0] as RadarSeries;

			// Only null is checked here; indexes 0 to 4 need five angles.
			if (radarSeries.Angles != null)
			{
				this.Angle0Value.Text = radarSeries.Angles[0].ToString("0.0");
				this.Angle1Value.Text = radarSeries.Angles[1].ToString("0.0");
				this.Angle2Value.Text = radarSeries.Angles[2].ToString("0.0");
				this.Angle3Value.Text = radarSeries.Angles[3].ToString("0.0");
				this.Angle4Value.Text = radarSeries.Angles[4].ToString("0.0");
			}

			this.SeriesLabelOffsetValue.Text = radarSeries.LabelOffset.ToString("0.0");
		}

		private void OnSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Slider and combo box events can fire while InitializeComponent is still building the
			// tree, before radarChart is assigned; returning early avoids using the null field.
			if (this.radarChart == null)
			{
				return;
			}

			if (!this.dontUpdate)
			{
				this.OnSliderChange(sender as Slider);
			}
		}

		/// <summary>
		/// Maps indexes 0, 1, 2 to Default, Polygon, Circle inner-label placement; any other index,
		/// such as -1 for no selection, changes nothing but still redraws.
		/// </summary>
		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.radarChart == null)
			{
				return;
			}

			ComboBox box = sender as ComboBox;

			if (box.SelectedIndex == 0)
			{
				this.radarChart.InnerLabelPosition = InnerLabelPosition.Default;
			}
			if (box.SelectedIndex == 1)
			{
				this.radarChart.InnerLabelPosition = InnerLabelPosition.Polygon;
			}
			if (box.SelectedIndex == 2)
			{
				this.radarChart.InnerLabelPosition = InnerLabelPosition.Circle;
			}

			this.radarChart.UpdateChart();
		}

		/// <summary>
		/// Index 0 selects the Radar type and 1 the Compass type; other indexes only redraw.
		/// </summary>
		private void ComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
		{
			if (this.radarChart == null)
			{
				return;
			}

			ComboBox box = sender as ComboBox;

			if (box.SelectedIndex == 0)
			{
				this.radarChart.RadarType = RadarType.Radar;
			}
			if (box.SelectedIndex == 1)
			{
				this.radarChart.RadarType = RadarType.Compass;
			}

			this.radarChart.UpdateChart();
		}

		/// <summary>
		/// Indexes 0, 1, 2 set the first series to Polygon, Line or Star style.
		/// </summary>
		private void ComboBox_SelectionChanged_2(object sender, SelectionChangedEventArgs e)
		{
			if (this.radarChart == null)
			{
				return;
			}

			ComboBox box = sender as ComboBox;

			if (box.SelectedIndex == 0)
			{
				(this.radarChart.Series[0] as RadarSeries).RadarStyle = RadarStyle.Polygon;
			}
			if (box.SelectedIndex == 1)
			{
				(this.radarChart.Series[0] as RadarSeries).RadarStyle = RadarStyle.Line;
			}
			if (box.SelectedIndex == 2)
			{
				(this.radarChart.Series[0] as RadarSeries).RadarStyle = RadarStyle.Star;
			}

			this.radarChart.UpdateChart();
		}

		/// <summary>
		/// Index 0 applies a drop shadow of depth 4, 1 a quality blur sized by BlurRadiusSlider,
		/// and 2 removes the effect.
		/// </summary>
		private void ComboBox_SelectionChanged_3(object sender, SelectionChangedEventArgs e)
		{
			if (this.radarChart == null)
			{
				return;
			}

			ComboBox box = sender as ComboBox;
			RadarSeries radarSeries = this.radarChart.Series[0] as RadarSeries;

			if (box.SelectedIndex == 0)
			{
				DropShadowEffect effect = new DropShadowEffect();
				effect.ShadowDepth = 4;
				radarSeries.Effect = effect;
			}
			if (box.SelectedIndex == 1)
			{
				BlurEffect effect = new BlurEffect();
				effect.RenderingBias = RenderingBias.Quality;
				effect.Radius = this.BlurRadiusSlider.Value;
				radarSeries.Effect = effect;
			}
			if (box.SelectedIndex == 2)
			{
				radarSeries.Effect = null;
			}

			this.radarChart.UpdateChart();
		}

		/// <summary>
		/// Indexes 0 to 3 choose whether series labels show the series, the Labels text, the angles
		/// or the data values.
		/// </summary>
		private void SeriesLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.radarChart == null)
			{
				return;
			}

			ComboBox box = sender as ComboBox;
			RadarSeries radarSeries = this.radarChart.Series[0] as RadarSeries;

			if (box.SelectedIndex == 0)
			{
				radarSeries.LabelType = LabelType.Series;
			}
			if (box.SelectedIndex == 1)
			{
				radarSeries.LabelType = LabelType.Labels;
			}
			if (box.SelectedIndex == 2)
			{
				radarSeries.LabelType = LabelType.Angles;
			}
			if (box.SelectedIndex == 3)
			{
				radarSeries.LabelType = LabelType.Values;
			}

			this.radarChart.UpdateChart();
		}

		/// <summary>
		/// Resets a single angle to automatic.
		/// </summary>
		private void Button_Click_3(object sender, RoutedEventArgs e)
		{
			if (this.radarChart == null)
			{
				return;
			}

			// Button names a0 to a4 pick the angle to reset; Angles is not null-checked here.
			Button btn = sender as Button;
			RadarSeries radarSeries = this.radarChart.Series[0] as RadarSeries;

			if (btn.Name == "a0")
			{
				radarSeries.Angles[0] = Double.NaN;
			}
			if (btn.Name == "a1")
			{
				radarSeries.Angles[1] = Double.NaN;
			}
			if (btn.Name == "a2")
			{
				radarSeries.Angles[2] = Double.NaN;
			}
			if (btn.Name == "a3")
			{
				radarSeries.Angles[3] = Double.NaN;
			}
			if (btn.Name == "a4")
			{
				radarSeries.Angles[4] = Double.NaN;
			}

			this.radarChart.UpdateChart();
			this.SetValueBoxes();
		}

		/// <summary>
		/// Replaces the chart control outright instead of resetting its properties, so every chart
		/// property returns to the control's defaults and the series is rebuilt as in the
		/// constructor.
		/// </summary>
		private void ResetButton_Click(object sender, RoutedEventArgs e)
		{
			// Reset the RadarChart.
			this.MainGrid.Children.Remove(this.radarChart);
			this.radarChart = new MindFusion.Charting.Wpf.RadarChart();
			this.radarChart.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
			this.radarChart.Name = "radarChart";
			this.radarChart.VerticalAlignment = System.Windows.VerticalAlignment.Top;
			this.radarChart.SnapsToDevicePixels = true;
			// Places the new chart in grid column 1 with Z-index -1, behind the other children of
			// MainGrid.
			Grid.SetColumn(this.radarChart, 1);
			Panel.SetZIndex(this.radarChart, -1);
			this.MainGrid.Children.Add(this.radarChart);

			RadarSeries radarSeries = new RadarSeries();
			this.radarChart.Series.Add(radarSeries);
			radarSeries.Data = new DoubleCollection { 20, 45, 30, 67, 55 };
			radarSeries.Angles = new DoubleCollection { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
			radarSeries.Labels = new string [] { "Data 1", "Data 2", "Data 3", "Data 4", "Data 5" };
			radarSeries.LabelForeground = Brushes.White;
			radarSeries.LabelBackground = new SolidColorBrush(Color.FromArgb(255, 100, 100, 100));

			// Runs before the combo boxes are set so sliders and read-outs reflect the fresh
			// chart's defaults.
			this.UpdateSliders();

			// Setting SelectedIndex raises SelectionChanged only when the index actually changes,
			// so these lines re-apply style and type only if the boxes held other values.
			this.RadarStyleBox.SelectedIndex = 1;
			this.RadarTypeBox.SelectedIndex = 0;
			// Stepping through 1 before 0 guarantees a change, so the drop-shadow handler always
			// runs and puts the shadow on the new series even when EffectBox was already at 0.
			this.EffectBox.SelectedIndex = 1;
			this.EffectBox.SelectedIndex = 0;

			this.radarChart.UpdateChart();
		}

		private void ScatterCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			if (this.radarChart == null)
			{
				return;
			}

			// Each series is cast to RadarSeries by foreach; Ellipse gives every data point a
			// marker.
			foreach (RadarSeries series in this.radarChart.Series)
			{
				series.ScatterType = ScatterType.Ellipse;
			}

			this.radarChart.UpdateChart();
		}

		private void ScatterCheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			if (this.radarChart == null)
			{
				return;
			}

			// None removes the point markers that the Checked handler added.
			foreach (RadarSeries series in this.radarChart.Series)
			{
				series.ScatterType = ScatterType.None;
			}

			this.radarChart.UpdateChart();
		}
	}
}
