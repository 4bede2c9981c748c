/*
 * Builds a random terrain and shows it in a 3D surface chart, then lets the window's controls
 * change how it is drawn. The constructor styles the series, axes and light, then calls
 * RandomData. RandomData scatters sample points over a 30 by 30 square in X and Z and adds its
 * corners. It can pick new elevation centers, then has CreateElevations raise or lower nearby
 * points. Finally it copies the points into each series between BeginInit and EndInit. In radial
 * mode the shape, sensitivity and merge-threshold handlers call RandomData again with the stored
 * centers, so the peaks stay put while the sample points are redrawn.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using MindFusion.Charting.Wpf;

namespace SurfaceChart;

/// <summary>
/// Interaction logic for Window1.xaml
/// </summary>
public partial class Window1
{
	RadialGradientBrush brush;
	/// <summary>
	/// Sample positions on the XZ square; their Y values are set only by CreateElevations.
	/// </summary>
	List<Point3D> points = new List<Point3D>();
	/// <summary>
	/// Peak or pit centers, kept between calls when RandomData is passed false, so the terrain
	/// keeps its shape.
	/// </summary>
	List<Point3D> elevations = new List<Point3D>();

	public Window1()
	{
		InitializeComponent();

		brush = new RadialGradientBrush(Colors.White, Colors.SteelBlue);
		brush.GradientOrigin = new Point(0.3, 0.3);
		brush.RadiusX = 0.7;
		brush.RadiusY = 0.7;

		Brush strokeBrush = Brushes.LightSteelBlue;
		Brush fillBrush = Brushes.SteelBlue;

        SurfaceSeries series = new SurfaceSeries();
		series.Fills.Add(fillBrush);
		series.Strokes.Clear();
        series.Strokes.Add(strokeBrush);
		series.ToolTipType = ToolTipType.CurrentPoint;

		surfaceChart.Series.Add(series);
		surfaceChart.XAxisSettings.LabelFontSize = 11;
		surfaceChart.XAxisSettings.LabelOffset = 3;
		surfaceChart.XAxisSettings.LabelFormat = "0.##";
		surfaceChart.XAxisSettings.TitleFontSize = 11;
		surfaceChart.XAxisSettings.TitleOffset = 5;

		surfaceChart.YAxisSettings.LabelFontSize = 11;
		surfaceChart.YAxisSettings.LabelOffset = 3;
		surfaceChart.YAxisSettings.LabelFormat = "0.##";
		surfaceChart.YAxisSettings.TitleFontSize = 11;
		surfaceChart.YAxisSettings.TitleOffset = 5;
		// Fixed to the range used for elevation heights, which RandomData draws from -10 to 9.
		surfaceChart.YAxisSettings.MinValue = -10;
		surfaceChart.YAxisSettings.MaxValue = 10;

		surfaceChart.ZAxisSettings.LabelFontSize = 11;
		surfaceChart.ZAxisSettings.LabelOffset = 3;
		surfaceChart.ZAxisSettings.LabelFormat = "0.##";
		surfaceChart.ZAxisSettings.TitleFontSize = 11;
		surfaceChart.ZAxisSettings.TitleOffset = 5;

		surfaceChart.SideWallThickness = 0.5;

		DirectionalLight light1 = new DirectionalLight()
		{
			Color = Colors.White,
			Direction = new Vector3D(-1, 3, -1),

		};
		surfaceChart.StaticLights.Add(light1);


		// Runs after InitializeComponent because RandomData reads the sliders and the shape combo.
		RandomData(true);
	}

	/// <summary>
	/// Snaps X or Z onto the square's edge (0 or 30) when within the merge threshold of it; with
	/// threshold 0.5, X = 29.7 becomes 30. Returns the changed copy, since Point3D is a struct.
	/// </summary>
	Point3D AlignPoint3D(Point3D p)
	{
		var threshold = surfaceChart.PointMergeThreshold;
		var xLevel = 30;
		var zLevel = 30;

		if (p.X < threshold)
			p.X = 0;

		if (p.X > xLevel - threshold)
			p.X = xLevel;

		if (p.Z < threshold)
			p.Z = 0;

		if (p.Z > zLevel - threshold)
			p.Z = zLevel;

		return p;
	}

	void RandomData(bool newElevations)
	{
		surfaceChart.BeginInit();

		surfaceChart.PointMergeThreshold = pointMergeThreshold.Value;
		surfaceChart.InterpolationSensitivity = sensitivity.Value;

		// Shape combo index 0 is Spherical, 1 is Linear, and anything else is Radial.
		if (shape.SelectedIndex == 0)
			surfaceChart.InterpolationType = InterpolationType.Spherical;
		else if (shape.SelectedIndex == 1)
			surfaceChart.InterpolationType = InterpolationType.Linear;
		else
			surfaceChart.InterpolationType = InterpolationType.Radial;

		Random rnd = new Random();
		points.Clear();

		for (int i = 0; i < (int)randomData.Value; i++)
		{
			var x = rnd.NextDouble() * 30;
			var z = rnd.NextDouble() * 30;
			Point3D p = new Point3D(x, 0, z);
            p = AlignPoint3D(p);

			points.Add(p);
		}

		// The four corners make the surface always span the full square, whatever the random
		// points are.
		points.Add(new Point3D(0, 0, 30));
		points.Add(new Point3D(30, 0, 30));
		points.Add(new Point3D(30, 0, 0));
		points.Add(new Point3D(0, 0, 0));

		if (newElevations)
		{
			elevations.Clear();

			// Random.Next excludes its upper bound, so X and Z fall in 0..29 and Y falls in
			// -10..9.
			for (int i = 0; i < 20; i++)
			{
				var x = rnd.Next(0, 30);
				var y = rnd.Next(-10, 10);
				var z = rnd.Next(0, 30);

				elevations.Add(new Point3D(x, y, z));
			}
		}

		// Sensitivity serves as the radius around each center within which points are moved.
		CreateElevations(points, elevations, surfaceChart.InterpolationSensitivity);

		// Every series receives the same point data.
		foreach (SurfaceSeries series in surfaceChart.Series)
		{
			series.XData.Clear();
			series.YData.Clear();
			series.ZData.Clear();

			for (int i = 0; i < points.Count; i++)
			{
				Point3D point = points[i];
				series.XData.Add(point.X);
				series.YData.Add(point.Y);
				series.ZData.Add(point.Z);
			}
		}

		surfaceChart.EndInit();
	}

	void CreateElevations(List<Point3D> points, List<Point3D> elevations, double sensitivity)
	{
		// With these constants, sin(er*b + a) runs from -1 at er = 0 to about 1 at er = 1. So the
		// factor (sin+1)/2 eases from 0 at the radius to nearly 1 at the center. At half the
		// radius, er = 0.5 gives a factor of about 0.51.
		double a = 3 * Math.PI / 2;
		double b = 10 / Math.PI;

		for (int i = 0; i < elevations.Count; i++)
		{
			var centeredX = elevations[i].X;
			var centeredZ = elevations[i].Z;
			var centeredY = elevations[i].Y;

			for (int j = 0; j < points.Count; j++)
			{
				Point3D point = points[j];

				var subX = centeredX - point.X;
				var subZ = centeredZ - point.Z;
				var dist = Math.Sqrt(subX * subX + subZ * subZ);

				if (dist <= sensitivity)
				{
					var er = 1 - dist / sensitivity;
					// Moves the point's height that fraction of the way toward the center's
					// height. Later centers start from the already-moved height, so overlapping
					// influences build on each other.
					var pointHeight = (centeredY - point.Y) * (Math.Sin(er * b + a) + 1) / 2;
					point.Y = point.Y + pointHeight;
					// Writes the point back, since the struct was changed only as a local copy.
					points[j] = point;
				}
			}
		}
	}

	private void button2_Click(object sender, RoutedEventArgs e)
	{
		RandomData(true);
	}

	private void CheckBoxChecked(object sender, RoutedEventArgs e)
	{
		// Handlers can fire while InitializeComponent is still setting checked states, before
		// surfaceChart is assigned.
		if (surfaceChart == null)
			return;

		CheckBox checkBox = sender as CheckBox;
		// One handler serves every check box and tells them apart by name.
		if (checkBox.Name == "showSurface")
			surfaceChart.ShowSurface = true;

		if (checkBox.Name == "showScatters")
			surfaceChart.ShowScatters = true;

		if (checkBox.Name == "showWireFrame")
			surfaceChart.ShowWireFrame = true;

		if (checkBox.Name == "showXAxis")
			surfaceChart.XAxisSettings.LabelType = LabelType.BoundingBox;

		if (checkBox.Name == "showYAxis")
			surfaceChart.YAxisSettings.LabelType = LabelType.BoundingBox;

		if (checkBox.Name == "showZAxis")
			surfaceChart.ZAxisSettings.LabelType = LabelType.BoundingBox;

		if (checkBox.Name == "closeModelFigure")
			surfaceChart.CloseModelFigure = true;
	}

	private void CheckBoxUnchecked(object sender, RoutedEventArgs e)
	{
		CheckBox checkBox = sender as CheckBox;
		if (checkBox.Name == "showSurface")
			surfaceChart.ShowSurface = false;

		if (checkBox.Name == "showScatters")
			surfaceChart.ShowScatters = false;

		if (checkBox.Name == "showWireFrame")
			surfaceChart.ShowWireFrame = false;

		if (checkBox.Name == "showXAxis")
			surfaceChart.XAxisSettings.LabelType = LabelType.Default;

		if (checkBox.Name == "showYAxis")
			surfaceChart.YAxisSettings.LabelType = LabelType.Default;

		if (checkBox.Name == "showZAxis")
			surfaceChart.ZAxisSettings.LabelType = LabelType.Default;

		if (checkBox.Name == "closeModelFigure")
			surfaceChart.CloseModelFigure = false;
	}

	private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (surfaceChart == null)
			return;

		ComboBox comboBox = sender as ComboBox;
		if (comboBox.Name == "cameraType")
			surfaceChart.CameraType = comboBox.SelectedIndex == 0 ? CameraType.Ortho : CameraType.Perspective;

		// Radial mode is applied by regenerating the data, since RandomData sets the type from
		// this combo and reuses the stored centers.
		if (comboBox.Name == "shape")
		{
			if (comboBox.SelectedIndex == 0)
			{
				surfaceChart.InterpolationType = InterpolationType.Spherical;
			}
			else if (comboBox.SelectedIndex == 1)
			{
				surfaceChart.InterpolationType = InterpolationType.Linear;
			}
			else
			{
				RandomData(false);
			}
		}

		if (comboBox.Name == "textureType")
			surfaceChart.TextureType = comboBox.SelectedIndex == 0 ? TextureType.RadialGradientBrush : TextureType.ImageBrush;

		if (comboBox.Name == "effect3D")
			surfaceChart.Effect3D = comboBox.SelectedIndex == 0 ? ChartEffect3D.Real : ChartEffect3D.Legacy;
	}

	/// <summary>
	/// Empties only the first series' data lists.
	/// </summary>
	private void flatSurface_Click(object sender, RoutedEventArgs e)
	{
		(surfaceChart.Series[0] as SurfaceSeries).XData.Clear();
		(surfaceChart.Series[0] as SurfaceSeries).YData.Clear();
		(surfaceChart.Series[0] as SurfaceSeries).ZData.Clear();
	}

	private void pointMergeThreshold_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
	{
		// RandomData reads the slider value itself, so radial mode regenerates the data instead of
		// only setting the threshold.
		if (surfaceChart.InterpolationType == InterpolationType.Radial)
		{
			RandomData(false);
			return;
		}

		surfaceChart.PointMergeThreshold = pointMergeThreshold.Value;
	}

	private void SliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
	{
        if (surfaceChart == null)
            return;

        Slider slider = sender as Slider;
        if (slider.Name == "quadSize")
            surfaceChart.MeshFaceSize = e.NewValue;

        if (slider.Name == "sensitivity")
        {
            // In radial mode the new radius must be applied through CreateElevations, which
            // RandomData calls.
            if (surfaceChart.InterpolationType == InterpolationType.Radial)
            {
                RandomData(false);
            }
            else
            {
                surfaceChart.InterpolationSensitivity = e.NewValue;
            }
        }

        if (slider.Name == "groundLevel")
        {
            surfaceChart.GroundLevel = e.NewValue;
        }

        if (slider.Name == "wireFrameThickness")
        {
            surfaceChart.WireFrameThickness = e.NewValue;
        }
    }

	private void viewport3D_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
	{
		// Ends any mouse capture the chart holds once the button is released over the viewport.
		surfaceChart.ReleaseMouseCapture();
	}
}
