/*
 * Allocation holds a start and end time, a progress value and references to one Task and one
 * Asset. Each setter stores a new value and raises PropertyChanged with the property's name, but
 * returns without an event when the value is equal. Task and Asset are compared with ==, which for
 * these classes means reference equality.
 */
using System;
using System.ComponentModel;

namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
    public class Allocation : INotifyPropertyChanged
    {
        #region Properties
        DateTime start;
        public DateTime Start
        {
            get { return start; }
            set
            {
                if (start == value)
                    return;

                start = value;
                RaisePropertyChanged("Start");
            }
        }

        DateTime end;
        public DateTime End
        {
            get { return end; }
            set
            {
                if (end == value)
                    return;

                end = value;
                RaisePropertyChanged("End");
            }
        }

        double progress;
        public double Progress
        {
            get { return progress; }
            set
            {
                if (progress == value)
                    return;

                progress = value;
                RaisePropertyChanged("Progress");
            }
        }
                
        Task task;
        public Task Task
        {
            get { return task; }
            set
            {
                if (task == value)
                    return;

                task = value;
                RaisePropertyChanged("Task");
            }
        }

        Asset asset;
        public Asset Asset
        {
            get { return asset; }
            set
            {
                if (asset == value)
                    return;

                asset = value;
                RaisePropertyChanged("Asset");
            }
        }
        #endregion

        #region Events
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscribers, the event is null and nothing is raised. The method is
            // protected, so derived classes can raise the event too.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// Wraps the name in new event arguments, so each change raises its own
        /// PropertyChangedEventArgs.
        /// </summary>
        void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
