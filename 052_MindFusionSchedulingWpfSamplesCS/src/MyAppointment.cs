/*
 * An appointment that copies its first resource's image and name into its own properties whenever
 * its resource collection changes. The attribute makes the scheduler draw it with
 * MyAppointmentPresenter.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Media;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomItemTemplates {
    [ItemPresenter(typeof(MyAppointmentPresenter))]
    public class MyAppointment : Appointment {
        public MyAppointment() {
            Resources.CollectionChanged += Resources_CollectionChanged;
        }

        public ImageSource Image { get; set; }
        public string ResourceName { get; set; }

        private void Resources_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // Only the first resource counts. An empty collection clears the image and sets the
            // name to an empty string.
            if( Resources.Count > 0 ) {
                MyResource mr = Resources[0] as MyResource;
                Image = mr.Image;
                ResourceName = mr.Name;
            }
            else {
                Image = null;
                ResourceName = "";
            }
        }
    }
}
