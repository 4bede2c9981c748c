using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MindFusion.Reporting;
using MindFusion.Reporting.Wpf;

namespace MindFusion.Reporting.Wpf.Samples.CS.ListBinding
{
	[Flags]
	public enum MovieGenres
	{
		None = 0,
		Drama = 1 << 0,
		Crime = 1 << 1,
		Thriller = 1 << 2,
		Action = 1 << 3,
		Adventure = 1 << 4,
		SciFi = 1 << 5,
		Fantasy = 1 << 6,
		Mystery = 1 << 7,
		Romance = 1 << 8,
		All = 0xffff,
	}

	public class MovieInfo
	{
		public string Name { get; set; }
		public ImageSource Image { get; set; }
		public double Rating { get; set; }
		public DateTime ReleaseDate { get; set; }
		public string Director { get; set; }
		public string Writers { get; set; }
		public MovieGenres Genre { get; set; }
		public string Tagline { get; set; }
		public string Plot { get; set; }
		public string Cast { get; set; }
	}

	public class App : Application
	{
		public void InitializeComponent()
		{
			this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
		}
		
		[System.STAThreadAttribute()]
		public static void Main()
		{
			App app = new App();
			app.InitializeComponent();
			app.Run();
		}
	}

	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();

#pragma warning disable 612, 618
            Report report = Report.FromDictionary(
                    new System.Uri("ListBoundReport.xaml", UriKind.Relative),
                    "listBoundReport");

			report.QueryDetails += (s, e) =>
				{
					if (s is DataRange && (s as DataRange).Name == "GenreRange")
					{
						MovieInfo movie = e.MasterRow as MovieInfo;

						var genres = new List<MovieGenres>();
						foreach (MovieGenres genre in Enum.GetValues(typeof(MovieGenres)))
						{
							if (genre == MovieGenres.None)
								continue;

							if ((movie.Genre & genre) == genre)
								genres.Add(genre);
						}

						// Provide a list containing only the genres the current
						// movie belongs to. The new list will become the master data.
						e.Details = genres;
					}
				};

			report.Run();
#pragma warning restore 612, 618

            ReportLayout rl = report.Layout(
                new Size(816, 1056), new Thickness(48), PageOrientation.Portrait);
            FixedDocumentRenderTarget target = new FixedDocumentRenderTarget();
            rl.RenderAllPages(target);
            viewer.Document = target.Document;
		}
	}

	public partial class RatingViewer : UserControl
	{
		public RatingViewer()
		{
			this.InitializeComponent();
		}

		public double Rating
		{
			get => (double)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

		public static readonly DependencyProperty RatingProperty = 
			DependencyProperty.Register("Rating", typeof(double), typeof(RatingViewer), 
			new PropertyMetadata(OnRatingChanged));

		private static void OnRatingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as RatingViewer).OnRatingChanged((double)e.NewValue);
		}

		private void OnRatingChanged(double newValue)
		{
			star1.Source = (newValue >= 2) ? StarImage : (newValue > 1) ? StarMidImage : StarDisabledImage;
			star2.Source = (newValue >= 4) ? StarImage : (newValue > 3) ? StarMidImage : StarDisabledImage;
			star3.Source = (newValue >= 6) ? StarImage : (newValue > 5) ? StarMidImage : StarDisabledImage;
			star4.Source = (newValue >= 8) ? StarImage : (newValue > 7) ? StarMidImage : StarDisabledImage;
			star5.Source = (newValue >= 10) ? StarImage : (newValue > 9) ? StarMidImage : StarDisabledImage;
		}

		private static ImageSource LoadImage(string path)
		{
			BitmapImage image = new BitmapImage();
			image.BeginInit();
			image.UriSource = new Uri(path, UriKind.Relative);
			image.EndInit();
			return image;
		}

		private static ImageSource StarImage = LoadImage("Images/Star.png");

		private static ImageSource StarDisabledImage = LoadImage("Images/StarDisabled.png");

		private static ImageSource StarMidImage = LoadImage("Images/StarMid.png");
	}
}
