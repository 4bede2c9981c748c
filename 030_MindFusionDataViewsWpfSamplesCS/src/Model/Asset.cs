/*
 * Asset holds a title, a description and a collection of allocations, and raises PropertyChanged
 * whenever a setter stores a different value. The constructor creates an empty Allocations
 * collection, so it is not null unless null is assigned.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
    public class Asset : INotifyPropertyChanged
    {
        public Asset()
        {
            allocations = new ObservableCollection<Allocation>();
        }

        #region Properties
        string title;
        public string Title
        {
            get { return title; }
            set
            {
                // Strings compare by value here, so assigning an equal text raises no event.
                if (title == value)
                    return;

                title = value;
                RaisePropertyChanged("Title");
            }
        }

        string desctiption;
        public string Description
        {
            get { return desctiption; }
            set
            {
                if (desctiption == value)
                    return;

                desctiption = value;
                RaisePropertyChanged("Description");
            }
        }

        ObservableCollection<Allocation> allocations;
        public ObservableCollection<Allocation> Allocations
        {
            get { return allocations; }
            set
            {
                // The event fires only when the collection object is replaced. Items added to or
                // removed from it are reported by the collection's own CollectionChanged event.
                if (allocations == value)
                    return;

                allocations = value;
                RaisePropertyChanged("Allocations");
            }
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        private void RaisePropertyChanged(string name)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
