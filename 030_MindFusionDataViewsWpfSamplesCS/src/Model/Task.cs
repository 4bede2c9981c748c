/*
 * Task holds a title, start and finish times, a progress value and a collection of child tasks. It
 * raises PropertyChanged whenever a setter stores a different value; equal values return early, so
 * assigning the same value twice raises just one event. The constructor creates SubTasks empty
 * rather than null.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using MindFusion.DataViews.Wpf;

namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
    public class Task : INotifyPropertyChanged
    {
        public Task()
        {
            subTasks = new ObservableCollection<Task>();
        }

        #region Properties
        string title;
        public string Title
        {
            get { return title; }
            set
            {
                if (title == value)
                    return;

                title = value;
                RaisePropertyChanged("Title");
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue, and Finish defaults to DateTime.MaxValue, so a task with
        /// neither set spans the full DateTime range.
        /// </summary>
        DateTime start = DateTime.MinValue;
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

        DateTime finish = DateTime.MaxValue;
        public DateTime Finish
        {
            get { return finish; }
            set
            {
                if (finish == value)
                    return;

                finish = value;
                RaisePropertyChanged("Finish");
            }
        }

        double progress;
        public double Progress
        {
            get { return progress; }
            set
            {
                // Exact floating-point comparison, so any difference in the value, however small,
                // raises the event.
                if (progress == value)
                    return;

                progress = value;
                RaisePropertyChanged("Progress");
            }
        }

        ObservableCollection<Task> subTasks;
        public ObservableCollection<Task> SubTasks
        {
            get { return subTasks; }
            set
            {
                // The event fires only when the collection object is replaced; changes to its
                // items are reported by the collection itself.
                if (subTasks == value)
                    return;

                subTasks = value;
                RaisePropertyChanged("SubTasks");
            }
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscribers, the event is null and nothing is raised.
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
