using System;
using System.Windows.Media;

namespace MindFusion.Reporting.Wpf.Samples.CS.Exporting
{
    /// <summary>
    /// MovieInfo holds information about movies that can be used in a report
    /// </summary>
    public class MovieInfo
    {
        public string Name { get; set; }

        public ImageSource Image { get; set; }

        public double Rating { get; set; }

        public DateTime ReleaseDate { get; set; }

        public string Director { get; set; }

        public string Writers { get; set; }

        /// <summary>
        /// Genre is a flag set, so one movie can carry several genres; for example, Drama | Crime
        /// is 0x0003.
        /// </summary>
        public MovieGenres Genre { get; set; }

        public string Tagline { get; set; }

        public string Plot { get; set; }

        public string Cast { get; set; }
    }
}
