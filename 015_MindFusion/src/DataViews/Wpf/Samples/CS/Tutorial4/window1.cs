/*
 * Builds a small sample project in memory and shows it in two views. The constructor fills four
 * observable collections: seven activities, eight finish-to-start dependencies, three resources
 * and four resource allocations. It then asks activityView to build one project view model over
 * those collections. resourceView gets that same model as its data context, so both views work on
 * the same objects.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Media.Effects;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

namespace MindFusion.DataViews.Wpf.Samples.CS.Tutorial4
{
    /// <summary>
    /// Interaction logic for Window1.xaml.
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // This must run first, because activityView and resourceView are used at the end of
            // the constructor and are not set before this call.
            InitializeComponent ();

            // ObservableCollection raises change notifications, so items added or removed later
            // reach any bound view.
            var activities = new ObservableCollection<Activity> ();
            var dependencies = new ObservableCollection<Dependency> ();
            var resources = new ObservableCollection<Resource> ();
            var allocations = new ObservableCollection<ResourceAllocation> ();

            // Start and end are equal, so this is a zero-length start marker set at midnight
            // today.
            var a0 = new Activity
            {
                StartTime = DateTime.Today,
                EndTime = DateTime.Today,
                Progress = 1,
                ActivityName = "Project start"
            };
            activities.Add (a0);

            // Dates are set by hand from earlier activities rather than computed from the
            // dependencies. If today is day 0, Task 1 spans days 0 to 6.
            var a1 = new Activity
            {
                StartTime = a0.EndTime,
                EndTime = a0.EndTime.AddDays (6),
                Progress = 1,
                ActivityName = "Task 1"
            };
            activities.Add (a1);

            // Task 2 runs from day 0 to day 3, in parallel with Task 1.
            var a2 = new Activity
            {
                StartTime = a0.EndTime,
                EndTime = a0.EndTime.AddDays (3),
                Progress = 1,
                ActivityName = "Task 2"
            };
            activities.Add (a2);

            // Task 3 runs from day 3 to day 4, right after Task 2.
            var a3 = new Activity
            {
                StartTime = a2.EndTime,
                EndTime = a2.EndTime.AddDays (1),
                Progress = 1,
                ActivityName = "Task 3"
            };
            activities.Add (a3);

            // Task 4 depends on both Task 1 and Task 3, so it starts at the later finish. That is
            // day 6 from Task 1, not day 4 from Task 3. It runs to day 8.
            var a4 = new Activity
            {
                StartTime = a1.EndTime,
                EndTime = a1.EndTime.AddDays (2),
                Progress = 0.7,
                ActivityName = "Task 4"
            };
            activities.Add (a4);

            // Task 5 runs from day 6 to day 9 and is 35% done.
            var a5 = new Activity
            {
                StartTime = a1.EndTime,
                EndTime = a1.EndTime.AddDays (3),
                Progress = 0.35,
                ActivityName = "Task 5"
            };
            activities.Add (a5);

            // The end marker sits at day 9, Task 5's finish. This is later than Task 4's finish at
            // day 8, and both lead into it.
            var a6 = new Activity
            {
                StartTime = a5.EndTime,
                EndTime = a5.EndTime,
                Progress = 0,
                ActivityName = "Project end"
            };
            activities.Add (a6);

            // Each link is finish-to-start and matches the hand-set dates above: the To activity
            // never starts before its From activity ends.
            dependencies.Add (new Dependency
            {
                From = a0,
                To = a1,
                DependencyType = DependencyType.FinishStart
            });
            dependencies.Add (new Dependency
            {
                From = a0,
                To = a2,
                DependencyType = DependencyType.FinishStart
            });
            dependencies.Add (new Dependency
            {
                From = a2,
                To = a3,
                DependencyType = DependencyType.FinishStart
            });
            dependencies.Add (new Dependency
            {
                From = a1,
                To = a4,
                DependencyType = DependencyType.FinishStart
            });
            dependencies.Add (new Dependency
            {
                From = a3,
                To = a4,
                DependencyType = DependencyType.FinishStart
            });
            dependencies.Add (new Dependency
            {
                From = a1,
                To = a5,
                DependencyType = DependencyType.FinishStart
            });
            dependencies.Add (new Dependency
            {
                From = a4,
                To = a6,
                DependencyType = DependencyType.FinishStart
            });
            dependencies.Add (new Dependency
            {
                From = a5,
                To = a6,
                DependencyType = DependencyType.FinishStart
            });

            var r1 = new Resource
            {
                Title = "Location 1",
                Description = "This is location 1"
            };
            resources.Add (r1);
            // The allocation copies Task 1's times and progress. DateTime and double are value
            // types, so later edits to the activity are not reflected here.
            var al1_1 = new ResourceAllocation
            {
                Activity = a1,
                Resource = r1,
                StartTime = a1.StartTime,
                EndTime = a1.EndTime,
                Progress = a1.Progress,
            };
            allocations.Add (al1_1);

            var r2 = new Resource
            {
                Title = "Location 2",
                Description = "This is location 2"
            };
            resources.Add (r2);
            // Allocation times need not match the activity. This one ends half a day early, at day
            // 2.5 instead of day 3.
            var al2_1 = new ResourceAllocation
            {
                Activity = a2,
                Resource = r2,
                StartTime = a2.StartTime,
                EndTime = a2.EndTime.AddDays (-0.5),
                Progress = a2.Progress,
            };
            allocations.Add (al2_1);
            // Location 2 serves two activities one after another, from day 0 to 2.5 and from day 3
            // to 4.
            var al2_2 = new ResourceAllocation
            {
                Activity = a3,
                Resource = r2,
                StartTime = a3.StartTime,
                EndTime = a3.EndTime,
                Progress = a3.Progress,
            };
            allocations.Add (al2_2);

            var r3 = new Resource
            {
                Title = "Device 1",
                Description = "This is a device used by Task 5"
            };
            resources.Add (r3);
            var al3_1 = new ResourceAllocation
            {
                Activity = a5,
                Resource = r3,
                StartTime = a5.StartTime,
                EndTime = a5.EndTime,
                Progress = a5.Progress,
            };
            allocations.Add (al3_1);

            // The item types are passed along with the collections, so the model knows the
            // concrete class behind each collection.
            IProjectViewModel projModel = activityView.CreateViewModel (
                activities,
                dependencies,
                resources,
                allocations,
                typeof (Activity),
                typeof (Dependency),
                typeof (Resource),
                typeof (ResourceAllocation));

            // resourceView reuses the model created by activityView instead of building its own.
            resourceView.DataContext = projModel;
        }
    }
}
