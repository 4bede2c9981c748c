/*
 * Extends the scheduling library's contact with a WPF image.
 */
using MindFusion.Scheduling;
using System.Windows.Media;

namespace MindFusion.Pack.Wpf.Samples.CS.ScheduleReports
{
    public class ExtendedContact : Contact
    {
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public ImageSource Image { get; set; }
    }
}
