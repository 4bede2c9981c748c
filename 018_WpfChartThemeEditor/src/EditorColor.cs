/*
 * Keeps a Color dependency property and four double channel properties, A, R, G and B, in step in
 * both directions. Setting Color copies its byte channels into the doubles. Setting any double
 * rounds all four current channel values to bytes and rebuilds Color from them. The shared flag
 * field stops each direction from re-entering the other while it writes.
 */
using System.Windows;
using System.Windows.Media;

namespace WpfChartThemeEditor
{
    public class EditorColor : FrameworkElement
    {
        public EditorColor()
        {

        }



        public double A
        {
            get => (double)GetValue(AProperty);
            set => SetValue(AProperty, value);
        }

        /// <summary>
        /// Each channel defaults to 0.0, so changing one channel before Color is set builds a color
        /// with zeros elsewhere: setting R to 255 alone gives Color.FromArgb(0, 255, 0, 0), a fully
        /// transparent red.
        /// </summary>
        public static readonly DependencyProperty AProperty =
            DependencyProperty.Register("A", typeof(double), typeof(EditorColor), 
                new PropertyMetadata(0.0, new PropertyChangedCallback(OnChanged)));




        public double R
        {
            get => (double)GetValue(RProperty);
            set => SetValue(RProperty, value);
        }

        public static readonly DependencyProperty RProperty =
            DependencyProperty.Register("R", typeof(double), typeof(EditorColor), 
                new PropertyMetadata(0.0, new PropertyChangedCallback(OnChanged)));



        public double G
        {
            get => (double)GetValue(GProperty);
            set => SetValue(GProperty, value);
        }

        public static readonly DependencyProperty GProperty =
            DependencyProperty.Register("G", typeof(double), typeof(EditorColor), 
                new PropertyMetadata(0.0, new PropertyChangedCallback(OnChanged)));



        public double B
        {
            get => (double)GetValue(BProperty);
            set => SetValue(BProperty, value);
        }

        public static readonly DependencyProperty BProperty =
            DependencyProperty.Register("B", typeof(double), typeof(EditorColor), 
                new PropertyMetadata(0.0, new PropertyChangedCallback(OnChanged)));



        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        /// <summary>
        /// The default is new Color(), with every channel zero, and the callback runs only when the
        /// stored value actually changes.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(EditorColor),
                new PropertyMetadata(new Color(), new PropertyChangedCallback(OnColorChanged)));

        private static void OnColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            EditorColor l = d as EditorColor;
            l.OnColorChanged();
        }


        /// <summary>
        /// Each of the four writes below fires OnChanged. The flag makes those calls return early,
        /// so Color is not rebuilt four times from partly updated channels.
        /// </summary>
        private void OnColorChanged()
        {
            if(flag)
            {
                return;
            }
            flag = true;
            this.A = Color.A;
            this.R = Color.R;
            this.G = Color.G;
            this.B = Color.B;
            flag = false;
           
        }
        /// <summary>
        /// True only while one of the two update methods is writing the other side's properties.
        /// </summary>
        bool flag = false;
        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            EditorColor l = d as EditorColor;

            l.OnChanged();


        }

        /// <summary>
        /// All four channels are read, not only the one that changed, because Color is rebuilt
        /// whole.
        /// </summary>
        private void OnChanged()
        {
            if (flag == true)
            {
                return ;
            }
            // Rounds through text, so 127.6 becomes 128; values outside 0 to 255 make byte.Parse
            // throw OverflowException, and a culture whose number format differs may also fail.
            // The flag is set only after the parsing, so such a failure leaves it clear.
            byte a = byte.Parse(this.A.ToString("0"));
            byte r = byte.Parse(this.R.ToString("0"));
            byte g = byte.Parse(this.G.ToString("0"));
            byte b = byte.Parse(this.B.ToString("0"));

            // Setting Color fires OnColorChanged, which would copy the rounded bytes back into A
            // to B. The flag stops that, so the doubles keep their unrounded values: R can stay
            // 127.6 while Color.R is 128.
            flag = true;
            this.Color = Color.FromArgb(a, r, g, b);
            flag = false;
        }
    }
}
