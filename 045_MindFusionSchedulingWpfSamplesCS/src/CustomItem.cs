/*
 * Defines an appointment subtype that carries extra display fields, plus two enums for its kind
 * and status. The ItemPresenter attribute tells the calendar to render each item with
 * CustomItemPresenter.
 */
using System;
using System.Windows.Media;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomTimetableGrid
{
    public enum DataType
    {
        ChangeRx,
        Refill,
        New,
        Extend,
        ChangeSch
    }

    public enum DataStatus
    {
        Confirmed,
        Rescheduled,
        Cancelled
    }

    [ItemPresenter(typeof(CustomItemPresenter))]
    public class CustomItem : Appointment
    {
        public CustomItem() { }

        Color auth;
        public Color Auth
        {
            get { return auth; }
            set
            {
                // Of the properties declared here, only Auth raises change notification. Bindings
                // to the auto-properties below won't refresh if those are changed after display.
                auth = value;
                NotifyPropertyChanged("Auth");
                OnChanged();
            }
        }

        public bool Checked { get; set; }

        public bool Recur { get; set; }

        public bool Delay { get; set; }

        public string Site { get; set; }

        public string Patient { get; set; }

        public string Drug { get; set; }

        public int Qty { get; set; }

        public DataType Type { get; set; }

        public DataStatus Status { get; set; }

        public bool HasAttachment { get; set; }

        public bool HasPrescription { get; set; }

    }

}
