/*
 * Builds a 3D surface chart with fixed axis ranges, model size and one four-point series, then
 * lets the page's combo boxes and slider switch between wireframe and surface display, texture
 * mode, shading, lighting, camera projection and interpolation sensitivity. The constructor sets
 * all chart state after InitializeComponent, and each handler writes straight to surfaceChart.
 * Every handler returns early while surfaceChart is null, which covers selection events raised
 * before the named chart field is connected.
 */
using System;
using System.Collections.Generic;
using MindFusion.Charting.Wpf;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Size = System.Windows.Size;

namespace Demo
{
	public partial class SurfaceTypes : UserControl
	{
		/// <summary>
		/// Gradient fills and strokes from Utilities; only index 7 of each is used, so each
		/// collection needs at least eight entries.
		/// </summary>
		private BrushCollection brushes;
		private BrushCollection strokes;
		private Brush stroke;
		private Brush brush;
		private double scaleBuffer;

		public SurfaceTypes()
		{
			brushes = Utilities.GetGradientFills();
			strokes = Utilities.GetGradientStrokes();
			brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, System.Windows.Media.Brushes.LightBlue.Color.R, System.Windows.Media.Brushes.LightBlue.Color.G, System.Windows.Media.Brushes.LightBlue.Color.B));
			InitializeComponent();
			// A Z-index of -1 draws the chart behind its sibling elements in the same panel.
			Panel.SetZIndex(this.surfaceChart, -1);
			
			brush = brushes[7];
			stroke = strokes[7];

			surfaceChart.Title = "";

			surfaceChart.XAxisSettings.TitleStroke = Brushes.White;
			surfaceChart.XAxisSettings.Title = "Width";
			surfaceChart.XAxisSettings.LabelFormat = "0.##";
			surfaceChart.XAxisSettings.TitleOffset = 5;
			surfaceChart.XAxisSettings.TitleFontSize = 12;
			surfaceChart.XAxisSettings.LabelFontSize = 12;
			surfaceChart.XAxisSettings.LabelOffset = 3;
			surfaceChart.YAxisSettings.TitleStroke = Brushes.White;
			surfaceChart.YAxisSettings.Title = "Height";
			surfaceChart.YAxisSettings.LabelFormat = "0.##";
			surfaceChart.ZAxisSettings.LabelType = LabelType.Values;
			surfaceChart.YAxisSettings.TitleOffset = 5;
			surfaceChart.YAxisSettings.TitleFontSize = 12;
			surfaceChart.YAxisSettings.LabelFontSize = 12;
			surfaceChart.YAxisSettings.LabelOffset = 3;
			surfaceChart.MeshFaceSize = 2;
			surfaceChart.InterpolationSensitivity = 30;
			surfaceChart.GridFills = new List<Brush>();
			surfaceChart.GridStrokes = new List<Brush>();
			// Starts the slider at the sensitivity value set just above (30), so the control and
			// the chart agree from the beginning.
			if (this.slider != null)
				this.slider.Value = this.surfaceChart.InterpolationSensitivity;

			// X and Z run from 0 to 30 and Y from -10 to 10; RandomData generates values inside
			// these same ranges.
			surfaceChart.XAxisSettings.MinValue = 0;
			surfaceChart.XAxisSettings.MaxValue = 30;
			surfaceChart.YAxisSettings.MinValue = -10;
			surfaceChart.YAxisSettings.MaxValue = 10;
			surfaceChart.ZAxisSettings.MinValue = 0;
			surfaceChart.ZAxisSettings.MaxValue = 30;
			surfaceChart.ModelWidth = 60;
			surfaceChart.ModelHeight = 40;
			surfaceChart.ModelDepth = 60;
			surfaceChart.GroundLevel = 0;
			surfaceChart.SideWallThickness = 0.5;
			surfaceChart.Effect3D = ChartEffect3D.Shaded;
			surfaceChart.Scale = 185;

			this.surfaceChart.XAxisSettings.LabelStroke = Brushes.White;
			this.surfaceChart.YAxisSettings.LabelStroke = Brushes.White;

			// The four points all fall inside the axis ranges: X from 8 to 20, Y from -5 to 9.5,
			// and Z from 10 to 23.
			SurfaceSeries s = new SurfaceSeries();
			s.XData = new DoubleCollection(new double[] { 15.0, 20.0, 20.0, 8.0 });
			s.YData = new DoubleCollection(new double[] { 7.0, 8.5, -5.0, 9.5 });
			s.ZData = new DoubleCollection(new double[] { 15.0, 10.0, 20.0, 23.0 });
			s.Fills.Add(brush);
			s.Strokes.Add(stroke);
			surfaceChart.Series.Add(s);
		}

		/// <summary>
		/// Makes 20 points in two halves. The first ten have X in [0,15) and Y in [5,10). The last
		/// ten have X in [15,30) and Y in (-10,-5]. Z is in [0,30) for all of them. For example,
		/// NextDouble 0.4 gives X = 0.2*30 = 6 and Y = 0.7*10 = 7 in the first half.
		/// </summary>
		private void RandomData()
		{
			Random rd = new Random();
			DoubleCollection data1 = new DoubleCollection();
			DoubleCollection data2 = new DoubleCollection();
			DoubleCollection data3 = new DoubleCollection();

			for (int i = 0; i < 10; i++)
			{
				data1.Add((rd.NextDouble() / 2) * 30);
				data2.Add(((rd.NextDouble() / 2) + 0.5) * 10);
				data3.Add(rd.NextDouble() * 30);
			}

			for (int i = 0; i < 10; i++)
			{
				data1.Add(((rd.NextDouble() / 2) + 0.5) * 30);
				data2.Add(-((rd.NextDouble() / 2) + 0.5) * 10);
				data3.Add(rd.NextDouble() * 30);
			}

			foreach (SurfaceSeries ser in this.surfaceChart.Series)
			{
				ser.XData.Clear();
				ser.YData.Clear();
				ser.ZData.Clear();

				// Each series gets its own clone, so no two series share one collection.
				ser.XData = data1.Clone();
				ser.YData = data2.Clone();
				ser.ZData = data3.Clone();
			}
		}

		private void surfaceType_SelectionChanged(Object sender, SelectionChangedEventArgs e)
		{
			if (this.surfaceChart == null)
				return;

			if (this.surfaceType.SelectedIndex == 0)
			{
				surfaceChart.ShowWireFrame = true;
				surfaceChart.ShowSurface = false;
			}
			if (this.surfaceType.SelectedIndex == 1)
			{
				surfaceChart.ShowWireFrame = false;
				surfaceChart.ShowSurface = true;
			}
			if (this.surfaceType.SelectedIndex == 2)
			{
				surfaceChart.ShowWireFrame = true;
				surfaceChart.ShowSurface = true;
			}
			// When Series texture is selected, wireframe-only display falls back to Mesh texture,
			// and any display that includes the surface keeps Series.
			if (this.textureType.SelectedIndex == 1)
				if (this.surfaceType.SelectedIndex == 0)
					this.surfaceChart.TextureType = TextureType.Mesh;
				else
					this.surfaceChart.TextureType = TextureType.Series;
			// Only this handler calls UpdateChart; the other handlers just set properties on the
			// chart.
			surfaceChart.UpdateChart();
		}

		private void textureType_SelectionChanged(Object sender, SelectionChangedEventArgs e)
		{
			if (this.surfaceChart == null)
				return;

			if (this.textureType.SelectedIndex == 0)
				this.surfaceChart.TextureType = TextureType.Mesh;
			if (this.textureType.SelectedIndex == 1)
				this.surfaceChart.TextureType = TextureType.Series;
		}

		private void shape_SelectionChanged(Object sender, SelectionChangedEventArgs e)
		{
			if (this.surfaceChart == null)
				return;

			this.surfaceChart.Effect3D = this.shape.SelectedIndex == 0 ? ChartEffect3D.Flat : ChartEffect3D.Shaded;
		}

		private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (this.surfaceChart == null)
				return;

			this.surfaceChart.InterpolationSensitivity = e.NewValue;
		}

		private void lightType_SelectionChanged(Object sender, SelectionChangedEventArgs e)
		{
			if (this.surfaceChart == null)
				return;

			if (lightType.SelectedIndex == 0)
			{
				this.surfaceChart.Lights.Clear();

				DirectionalLight directional = new DirectionalLight();
				directional.Color = System.Windows.Media.Colors.White;
				// The light points along negative Z, which is toward the viewer's back plane in
				// the default orientation.
				directional.Direction = new Vector3D(0, 0, -40);

				this.surfaceChart.Lights.Add(directional);
			}
			else
			{
				// Clearing first keeps exactly one light on the chart after each selection.
				this.surfaceChart.Lights.Clear();

				AmbientLight light = new AmbientLight();
				light.Color = System.Windows.Media.Colors.White;

				this.surfaceChart.Lights.Add(light);
			}
		}

		private void cameraType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.surfaceChart == null)
				return;

			this.surfaceChart.CameraType = this.cameraType.SelectedIndex == 0 ? CameraType.Perspective : CameraType.Orthographic;
		}

		private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Passes the resized border to Window1's shared static handler.
			Window1.OnBackPanelSizeChanged(sender);
		}

		/// <summary>
		/// Hides the first item while the list is open, and the DropDownClosed handler shows it
		/// again. This requires the first item to be a ComboBoxItem; otherwise the cast yields null
		/// and the assignment throws.
		/// </summary>
		private void ComboBox_DropDownOpened(object sender, EventArgs e)
		{
			(((sender as ComboBox).Items[0] as ComboBoxItem)).Visibility = Visibility.Collapsed;
		}

		private void ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			(((sender as ComboBox).Items[0] as ComboBoxItem)).Visibility = Visibility.Visible;
		}
	}
}
