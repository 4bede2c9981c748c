/*
 * Builds a window around a 3D surface chart. The constructor sets up the axes, a ten-step color
 * map, a light and a hand-drawn color legend, then fills each existing series with the same random
 * points before ending initialization. Event handlers log click hit-tests to a list, switch
 * behavior, texture and effect from combo boxes, clip the first series with a slider, add or
 * remove series, and toggle mesh selection. Adding or removing a series always ends with
 * UpdateGroundLevel, so the series stay spaced around zero.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Media3D;
using System.Windows.Media.Effects;

namespace SurfaceInteraction
{
  public partial class Window1 : Window
  {
    public Window1()
    {
      InitializeComponent();

      // Every setting and the data assigned from here up to EndInit at the end of the constructor
      // fall inside one initialization block.
      surfaceChart.BeginInit();

      surfaceChart.PointMergeThreshold = 0;

      // Set up axes.
      surfaceChart.YAxisSettings.MinValue = -1;
      surfaceChart.YAxisSettings.MaxValue = 1;
      surfaceChart.YAxisSettings.Interval = 0.2;
      surfaceChart.XAxisSettings.MinValue = 0;
      surfaceChart.XAxisSettings.MaxValue = 1;
      surfaceChart.XAxisSettings.Interval = 0.2;
      surfaceChart.ZAxisSettings.MinValue = 0;
      surfaceChart.ZAxisSettings.MaxValue = 1;
      surfaceChart.ZAxisSettings.Interval = 0.2;

      surfaceChart.XAxisSettings.LabelFontSize = 11;
      surfaceChart.XAxisSettings.LabelOffset = 3;
      surfaceChart.XAxisSettings.LabelFormat = "0.0";
      surfaceChart.XAxisSettings.TitleFontSize = 12;
      surfaceChart.XAxisSettings.TitleOffset = 5;
      surfaceChart.XAxisSettings.Title = "x/L(x)";

      surfaceChart.YAxisSettings.LabelFontSize = 11;
      surfaceChart.YAxisSettings.LabelOffset = 3;
      surfaceChart.YAxisSettings.LabelFormat = "0.0";
      surfaceChart.YAxisSettings.TitleFontSize = 12;
      surfaceChart.YAxisSettings.TitleOffset = 5;
      surfaceChart.YAxisSettings.TitleRotationAngle = 270;
      surfaceChart.YAxisSettings.Title = "Wave Function Amplitude";

      surfaceChart.ZAxisSettings.LabelFontSize = 11;
      surfaceChart.ZAxisSettings.LabelOffset = 3;
      surfaceChart.ZAxisSettings.LabelFormat = "0.0";
      surfaceChart.ZAxisSettings.TitleFontSize = 12;
      surfaceChart.ZAxisSettings.TitleOffset = 5;
      surfaceChart.ZAxisSettings.Title = "y/L(y)";

      surfaceChart.SideWallThickness = 0.5;
      surfaceChart.TextureType = TextureType.Splines;

      // SortedList keeps the keys in ascending order, from -1 to 0.8 in steps of 0.2. The legend
      // loop below relies on this when it reads Keys[i] and Values[i] by index.
      SortedList<double, Color> selectedColors = new SortedList<double, Color>();
      selectedColors.Add(-1, Color.FromArgb(255, 255, 0, 255));
      selectedColors.Add(-0.8, Color.FromArgb(255, 128, 0, 255));
      selectedColors.Add(-0.6, Color.FromArgb(255, 0, 0, 255));
      selectedColors.Add(-0.4, Color.FromArgb(255, 0, 127, 255));
      selectedColors.Add(-0.2, Color.FromArgb(255, 0, 255, 255));
      selectedColors.Add(0, Color.FromArgb(255, 0, 255, 0));
      selectedColors.Add(0.2, Color.FromArgb(255, 127, 255, 0));
      selectedColors.Add(0.4, Color.FromArgb(255, 255, 255, 0));
      selectedColors.Add(0.6, Color.FromArgb(255, 255, 127, 0));
      selectedColors.Add(0.8, Color.FromArgb(255, 255, 0, 0));


      surfaceChart.ColorMapList = selectedColors;

      // An alpha of 150 makes the selection highlight partly see-through.
      surfaceChart.MeshSelectionBrush = new SolidColorBrush(Color.FromArgb(150, 135, 206, 250));

      // Add a directional light.
      DirectionalLight dl = new DirectionalLight();
      dl.Color = Colors.White;
      dl.Direction = new Vector3D(-1, 3, -1);
      surfaceChart.StaticLights.Add(dl);

      surfaceChart.MouseDown += surfaceChart_MouseDown;

      // Create Legend for selected colors
      SeriesLegend legend = new SeriesLegend();
      legend.Margin = new Thickness(15, 0, 0, 0);
      legend.Effect = new DropShadowEffect()
      {
        Opacity = 0.7,
        ShadowDepth = 3,
      };

      Grid colorLegend = new Grid();
      ClipToBounds = false;
      // Each color band is 20 px tall, plus 20 px at the bottom, so ten colors give a height of
      // 220.
      colorLegend.Height = 20 * selectedColors.Count + 20;
      colorLegend.ColumnDefinitions.Add(new ColumnDefinition()
      {
        Width = GridLength.Auto,
      });
      colorLegend.ColumnDefinitions.Add(new ColumnDefinition());

      // The loop runs from the highest key down, so (topIndex - i) * 20 places 0.8 at the top
      // (offset 0) and -1 at offset 180.
      double topIndex = selectedColors.Count - 1;
      for (int i = selectedColors.Count - 1; i >= 0; i--)
      {
        Color color = selectedColors.Values[i];
        // A horizontal gradient from transparent to half-white and back to transparent is drawn on
        // a second border over the solid swatch in the same cell, adding a highlight.
        Color shine = Color.FromArgb(120, 255, 255, 255);
        LinearGradientBrush gradBrush = new LinearGradientBrush();
        gradBrush.StartPoint = new Point(0, 0);
        gradBrush.EndPoint = new Point(1, 0);
        gradBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 0));
        gradBrush.GradientStops.Add(new GradientStop(shine, 0.5));
        gradBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 1));
        // With a bottom margin of 20 and no height set, each border stretches down to 20 px above
        // the grid's bottom. Each later, lower swatch covers the one before it from its own top,
        // leaving a 20 px visible band for each: -1 fills 180 to 200.
        Border statusColorRect = new Border()
        {
          Margin = new Thickness(5, (topIndex - i) * 20, 5, 20),
          Background = new SolidColorBrush(color),
          Width = 20,
        };
        colorLegend.Children.Add(statusColorRect);

        Border reflectionRect = new Border()
        {
          Margin = new Thickness(5, (topIndex - i) * 20, 5, 20),
          Background = gradBrush,
          Width = 20,
        };
        colorLegend.Children.Add(reflectionRect);

        // The extra 10 px moves the label down toward the lower edge of its band, roughly at the
        // boundary with the next band.
        TextBlock valueTextBlock = new TextBlock()
        {
          Text = selectedColors.Keys[i].ToString("0.0"),
          Margin = new Thickness(5, (topIndex - i) * 20 + 10, 5, 0),
          VerticalAlignment = VerticalAlignment.Top,
        };
        Grid.SetColumn(valueTextBlock, 1);
        colorLegend.Children.Add(valueTextBlock);
      }

      // A negative top margin lifts this label to the top edge of the highest band, marking the
      // upper end that matches the Y axis maximum of 1.
      TextBlock maxValue = new TextBlock()
      {
        Text = "1.0",
        Margin = new Thickness(5, -10, 5, 0),
        VerticalAlignment = VerticalAlignment.Top,
      };
      Grid.SetColumn(maxValue, 1);
      colorLegend.Children.Add(maxValue);

      legend.Items.Add(colorLegend);
      surfaceChart.Legends.Add(legend);

      RandomData();
      surfaceChart.EndInit();
    }

    private void surfaceChart_MouseDown(object sender, MouseButtonEventArgs e)
    {
      // Hit-testing only runs while hitCheck is checked, and a null IsChecked counts as unchecked.
      if (hitCheck.IsChecked.GetValueOrDefault())
      {
        ChartHitTestResult3D hitTest = surfaceChart.HitTest(e.GetPosition(surfaceChart));

        Point3D meshPoint = hitTest.MeshPoint;
        Point3D dataPoint = hitTest.DataPoint;
        Point3D? closestPeak = hitTest.ClosestPeak;
        // When the hit test has no closest peak, nothing is logged, even though a mesh point and a
        // data point were returned.
        if (!closestPeak.HasValue) { return; }

        // "0.##" shows at most two decimals and drops trailing zeros, so 0.1234 becomes "0.12" and
        // 0.5 stays "0.5".
        string meshPointX = meshPoint.X.ToString("0.##");
        string meshPointY = meshPoint.Y.ToString("0.##");
        string meshPointZ = meshPoint.Z.ToString("0.##");

        string meshPointResult =
          "- Mesh Point: " +
          "X=" + meshPointX +
          ", Y=" + meshPointY +
          ", Z=" + meshPointZ;

        string dataPointX = dataPoint.X.ToString("0.##");
        string dataPointY = dataPoint.Y.ToString("0.##");
        string dataPointZ = dataPoint.Z.ToString("0.##");

        string dataPointResult =
          "- Data Point: " +
          "X=" + dataPointX +
          ", Y=" + dataPointY +
          ", Z=" + dataPointZ;

        string closestPeakX = closestPeak.Value.X.ToString("0.##");
        string closestPeakY = closestPeak.Value.Y.ToString("0.##");
        string closestPeakZ = closestPeak.Value.Z.ToString("0.##");

        string closestPeakResult =
          "- Closest Peak: " +
          "X=" + closestPeakX +
          ", Y=" + closestPeakY +
          ", Z=" + closestPeakZ;

        string indexResult = "- Series Index:" + surfaceChart.Series.IndexOf(hitTest.Series).ToString();

        string result = "HitTest Result:";

        // Each logged click adds five lines: a header and four result lines. They stay until
        // Button_Click clears the list.
        listView1.Items.Add(result);
        listView1.Items.Add(meshPointResult);
        listView1.Items.Add(dataPointResult);
        listView1.Items.Add(closestPeakResult);
        listView1.Items.Add(indexResult);
      }
    }
    /// <summary>
    /// Makes 20 points. The first ten have x in [0, 0.5) and y in [0.5, 1); the next ten have x in
    /// [0.5, 1) and y in (-1, -0.5]. All z values fall in [0, 1), so every point lies within the
    /// axis ranges.
    /// </summary>
    private void RandomData()
    {
      Random rnd = new Random();

      DoubleCollection xData0 = new DoubleCollection();
      DoubleCollection yData0 = new DoubleCollection();
      DoubleCollection zData0 = new DoubleCollection();
      for (int i = 0; i < 10; i++)
      {
        xData0.Add(rnd.NextDouble() / 2);
        yData0.Add(rnd.NextDouble() / 2 + 0.5);
        zData0.Add(rnd.NextDouble());
      }

      for (int i = 0; i < 10; i++)
      {
        xData0.Add(rnd.NextDouble() / 2 + 0.5);
        yData0.Add(-(rnd.NextDouble() / 2 + 0.5));
        zData0.Add(rnd.NextDouble());
      }

      foreach (SurfaceSeries item in surfaceChart.Series)
      {
        // Set random data on the series.
        item.XData.Clear();
        item.YData.Clear();
        item.ZData.Clear();

        // Each series gets its own clone, so no two series share one collection.
        item.XData = xData0.Clone();
        item.YData = yData0.Clone();
        item.ZData = zData0.Clone();
      }
    }

    private void behavior_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Returns while the surfaceChart field is still unassigned, so the handler can fire safely
      // before the chart exists.
      if (surfaceChart == null) return;
      var comboBox = sender as ComboBox;
      // One handler serves three combo boxes, told apart by Name. Index 0 picks the first option
      // and any other index picks the second.
      if (comboBox.Name == "behavior")
      {
        surfaceChart.Behavior = comboBox.SelectedIndex == 0 ? Behavior3D.Rotate : Behavior3D.Walk;
      }

      if (comboBox.Name == "textureType")
      {
        surfaceChart.TextureType = comboBox.SelectedIndex == 0 ? TextureType.Splines : TextureType.Quads;
      }

      if (comboBox.Name == "effect3D")
      {
        surfaceChart.Effect3D = comboBox.SelectedIndex == 0 ? ChartEffect3D.None : ChartEffect3D.Reflection;
      }
    }

    private void meshClipHeight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
      if (surfaceChart == null) return;
      var slider = sender as Slider;
      // Only the first series is clipped. Its minimum is held at -15 and its maximum follows the
      // slider.
      if (slider.Name == "meshClipHeight" && surfaceChart.Series.Count> 0)
      {
        (surfaceChart.Series[0] as SurfaceSeries).ClipMinimum = -15;
        (surfaceChart.Series[0] as SurfaceSeries).ClipMaximum = e.NewValue;
      }
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
      // Clear the results list.
      listView1.Items.Clear();
    }

    /// <summary>
    /// The new series gets no data here; adding it only prompts the ground levels to be spread out
    /// again.
    /// </summary>
    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
      var surface = new SurfaceSeries();
      surfaceChart.Series.Add(surface);

      UpdateGroundLevel();
    }

    private void Button_Click_2(object sender, RoutedEventArgs e)
    {
      // Removes the last series only if at least one exists; the ground levels are recomputed
      // either way.
      if (surfaceChart.Series.Count > 0)
      {
        surfaceChart.Series.Remove(surfaceChart.Series[surfaceChart.Series.Count - 1]);
      }

      UpdateGroundLevel();
    }

    private void UpdateGroundLevel()
    {
      // Spreads the series evenly around zero. With 3 series the margin and halfSpread are 0.667,
      // so the levels are -0.667, 0 and 0.667. With no series the loop body never runs.
      double groundLevelMargin = 2.0 / surfaceChart.Series.Count;
      // With no series, 2.0 / 0 gives infinity for a double instead of throwing, and the loop then
      // does nothing.
      double halfSpread = (surfaceChart.Series.Count - 1) * groundLevelMargin / 2;
      // Levels step by the margin and are shifted by halfSpread to center them. With two series,
      // the margin is 1 and halfSpread is 0.5, giving -0.5 and 0.5; one series gets 0.
      for (int i = 0; i < surfaceChart.Series.Count; i++)
      {
        (surfaceChart.Series[i] as SurfaceSeries).GroundLevelMargin = groundLevelMargin * i - halfSpread;
      }
    }

    private void enableMeshSelection_Checked(object sender, RoutedEventArgs e)
    {
      // Mesh selection follows the checkbox's current state, and a null state counts as off.
      if ((sender as CheckBox).IsChecked.GetValueOrDefault())
      {
        surfaceChart.AllowMeshSelection = true;
      }
      else
      {
        surfaceChart.AllowMeshSelection = false;
      }
    }
  }
}
