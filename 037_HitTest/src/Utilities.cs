/*
 * Builds palettes of eight WPF brushes for chart series, as the library's BrushCollection or as a
 * plain List<Brush>. The gradient-fill overloads chain from fewest to most parameters, filling in
 * horizontal direction and full opacity as defaults. Stroke brush i matches fill i from the same
 * alpha, so the two collections line up by index. Every call constructs new brush objects, so a
 * caller may change a returned brush without touching the result of another call.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using MindFusion.Charting.Wpf;

namespace HitTest
{
    public class Utilities
    {
        /// <summary>
        /// Gets a set of opaque horizontal gradient fills
        /// </summary>
        /// <returns>Returns the set of gradient fills</returns>
        public static BrushCollection GetGradientFills()
        {
            // Horizontal is the default; the next overload also supplies alpha 255.
            return GetGradientFills(false);
        }

        /// <summary>
        /// Gets a set of opaque gradient fills
        /// </summary>
        /// <param name="vertical">Specifies the direction of the brush</param>
        /// <returns>Returns the set of gradient fills</returns>
        public static BrushCollection GetGradientFills(bool vertical)
        {
            // Alpha 255 makes every generated color fully opaque.
            return GetGradientFills(vertical, 255);
        }

        /// <summary>
        /// Gets a set of gradient fills
        /// </summary>
        /// <param name="vertical">Specifies the brush direction</param>
        /// <param name="transparency">Specifies the transparency of the brushes</param>
        /// <returns>Returns the set of gradient fills</returns>
        public static BrushCollection GetGradientFills(bool vertical, byte transparency)
        {
            // The collection holds exactly eight brushes, indexed 0 to 7, matching the eight
            // stroke brushes from GetGradientStrokes.
            BrushCollection brushes = new BrushCollection();

            for (int i = 0; i < 8; i++)
            {
                LinearGradientBrush linear = new LinearGradientBrush();
                // WPF brush points default to coordinates relative to the filled shape's bounds,
                // so (0,0) is its top-left corner.
                linear.StartPoint = new Point(0, 0);

                // Vertical runs from (0,0) to (0,1), top to bottom; otherwise (0,0) to (1,0), left
                // to right.
                if (vertical)
                    linear.EndPoint = new Point(0, 1);
                else
                    linear.EndPoint = new Point(1, 0);

                Color start = new Color();
                Color end = new Color();

                // Exactly one branch matches each index, pairing a light start color with a darker
                // end color; transparency goes into the alpha byte, so 128 gives roughly
                // half-transparent brushes.
                if (i == 0)
                {
                    start = Color.FromArgb(transparency, 189, 252, 189);
                    end = Color.FromArgb(transparency, 145, 191, 141);
                }

                if (i == 1)
                {
                    start = Color.FromArgb(transparency, 255, 222, 190);
                    end = Color.FromArgb(transparency, 255, 194, 132);
                }

                if (i == 2)
                {
                    start = Color.FromArgb(transparency, 188, 189, 250);
                    end = Color.FromArgb(transparency, 116, 131, 149);
                }

                if (i == 3)
                {
                    start = Color.FromArgb(transparency, 235, 181, 235);
                    end = Color.FromArgb(transparency, 194, 6, 194);
                }

                if (i == 4)
                {
                    start = Color.FromArgb(transparency, 245, 244, 218);
                    end = Color.FromArgb(transparency, 238, 233, 173);
                }

                if (i == 5)
                {
                    start = Color.FromArgb(transparency, 171, 234, 234);
                    end = Color.FromArgb(transparency, 98, 161, 163);
                }

                if (i == 6)
                {
                    start = Color.FromArgb(transparency, 252, 214, 165);
                    end = Color.FromArgb(transparency, 172, 134, 85);
                }

                if (i == 7)
                {
                    start = Color.FromArgb(transparency, 91, 232, 255);
                    end = Color.FromArgb(transparency, 91, 144, 255);
                }

                // Offset 0 puts the start color at StartPoint and offset 1 puts the end color at
                // EndPoint, blending linearly in between.
                GradientStop startStop = new GradientStop();
                startStop.Color = start;
                startStop.Offset = 0.0;
                linear.GradientStops.Add(startStop);

                GradientStop endStop = new GradientStop();
                endStop.Color = end;
                endStop.Offset = 1;
                linear.GradientStops.Add(endStop);

                brushes.Add(linear);
            }


            return brushes;
        }

        /// <summary>
        /// Gets a set of gradient strokes for the series in the data view 
        /// </summary>
        /// <returns>Returns the set of gradient strokes</returns>
        public static BrushCollection GetGradientStrokes()
        {
            // Defaults to fully opaque strokes, as the fill overloads do.
            return GetGradientStrokes(255);
        }

        /// <summary>
        /// Gets a set of gradient strokes for the series in the data view 
        /// </summary>
        /// <param name="transparency">Specifies the transparency of the colors in the set of strokes</param>
        /// <returns>Returns the set of gradient strokes</returns>
        public static BrushCollection GetGradientStrokes(byte transparency)
        {
            // Despite the method name, these are solid brushes, not gradients.
            BrushCollection brushes = new BrushCollection();

            for (int i = 0; i < 8; i++)
            {
                // Every index from 0 to 7 matches one branch below, so a brush is always assigned
                // before being added.
                SolidColorBrush brush = null;

                // Each stroke is the matching fill's end color darkened by 50 per channel, e.g.
                // fill 0 ends at (145,191,141), giving stroke (95,141,91); index 3's green is 1
                // because its end green, 6, cannot drop by 50.
                if (i == 0)
                    brush = new SolidColorBrush(
                        Color.FromArgb(transparency, 95, 141, 91));

                if (i == 1)
                    brush = new SolidColorBrush(
                        Color.FromArgb(transparency, 205, 144, 82));

                if (i == 2)
                    brush = new SolidColorBrush(
                        Color.FromArgb(transparency, 66, 81, 99));

                if (i == 3)
                    brush = new SolidColorBrush(
                        Color.FromArgb(transparency, 144, 1, 144));

                if (i == 4)
                    brush = new SolidColorBrush(
                        Color.FromArgb(transparency, 188, 183, 123));

                if (i == 5)
                    brush = new SolidColorBrush(
                        Color.FromArgb(transparency, 48, 111, 113));

                if (i == 6)
                    brush = new SolidColorBrush(
                        Color.FromArgb(transparency, 122, 84, 35));

                if (i == 7)
                    brush = new SolidColorBrush(
                        Color.FromArgb(transparency, 41, 94, 205));

                brushes.Add(brush);
            }


            return brushes;
        }

        /// <summary>
        /// Returns eight opaque solid fills in a new List&lt;Brush&gt; rather than a
        /// BrushCollection, with no gradient or transparency options.
        /// </summary>
        public static List<Brush> GetFills()
        {
            return new List<Brush>(new Brush[]{
                new SolidColorBrush(Color.FromArgb(255, 223, 115, 102)),
                new SolidColorBrush(Color.FromArgb(255, 170, 164, 98)),
                new SolidColorBrush(Color.FromArgb(255, 197, 175, 197)),
                new SolidColorBrush(Color.FromArgb(255, 169, 191, 213)),
                new SolidColorBrush(Color.FromArgb(255, 133, 173, 130)),
                new SolidColorBrush(Color.FromArgb(255, 107, 120, 134)),
                new SolidColorBrush(Color.FromArgb(255, 213, 204, 125)),
                new SolidColorBrush(Color.FromArgb(255, 218, 147, 86)) });
        }

        /// <summary>
        /// All eight entries share one dark gray but are separate instances, so the list has the
        /// same length as GetFills and changing one brush leaves the others unchanged.
        /// </summary>
        public static List<Brush> GetStrokes()
        {
            return new List<Brush>(
                new Brush[] { new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)) });
        }
    }
}
