/*
 * A scheduling resource with an image, which MyAppointment copies when it is assigned.
 */
using System.Windows.Media;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomItemTemplates {
    public class MyResource : Resource {
        public MyResource() {
        }

        public ImageSource Image { get; set; }
    }
}
