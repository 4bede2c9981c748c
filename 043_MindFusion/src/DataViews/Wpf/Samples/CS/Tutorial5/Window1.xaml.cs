/*
 * Builds a small in-memory project schedule in the window's constructor and shows it in two views.
 * The constructor fills four lists: activities, some with nested subtasks, finish-to-start
 * dependencies between them, resources, and allocations that tie activities to resources over a
 * time span. It then passes the lists and their element types to activityView.CreateViewModel. The
 * returned view model is set as resourceView's DataContext, so both views share one project.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using MindFusion.Drawing;
using MindFusion.Windows;
using System.Windows.Controls;

namespace MindFusion.DataViews.Wpf.Samples.CS.Tutorial5
{
	public partial class Window1 : Window
	{
		/// <summary>
		/// Created by activityView from the four lists and shared with resourceView through its
		/// DataContext.
		/// </summary>
		IProjectViewModel project;

		/// <summary>
		/// Source collections for CreateViewModel, filled only in the constructor.
		/// </summary>
		List<MyActivity> myActivities;
		List<MyDependency> myDependencies;
		List<MyResource> myResources;
		List<MyAllocation> myAllocations;
		
		public Window1()
		{
			InitializeComponent();

			this.myActivities = new List<MyActivity>();
			this.myDependencies = new List<MyDependency>();
			this.myResources = new List<MyResource>();
			this.myAllocations = new List<MyAllocation>();

			// Each activity's dates are derived from a predecessor's End. For example, task1 runs
			// from today to day 6, task4 and task5 start at day 6, and projectEnd sits at
			// task5.End, which is day 9.
			MyActivity projectStart, task1, task2, task3, task4, task5, projectEnd;

			projectStart = new MyActivity();
			projectStart.Start = DateTime.Today;
			projectStart.End = DateTime.Today;
			// Progress values here range from 0 to 1.
			projectStart.Progress = 1;
			projectStart.Name = "Project start";
			this.myActivities.Add(projectStart);

			task1 = new MyActivity();
			task1.Start = projectStart.End;
			task1.End = projectStart.End.AddDays(6);
			task1.Progress = 1;
			task1.Name = "Task 1";
			this.myActivities.Add(task1);

			task2 = new MyActivity();
			task2.Start = projectStart.End;
			task2.End = projectStart.End.AddDays(3);
			task2.Progress = 1;
			task2.Name = "Task 2";
			// The subtasks are not added to myActivities themselves. Subtask 2.1 covers day 0 to 1
			// and 2.2 covers day 1 to 3, so together they fill task2's three days.
			task2.Children.Add(new MyActivity()
			{
				Name = "SubTask 2.1",
				Start = task2.Start,
				End = task2.Start.AddDays(1),
				Progress = 1
			});
			task2.Children.Add(new MyActivity()
			{
				Name = "SubTask 2.2",
				Start = task2.Start.AddDays(1),
				End = task2.Start.AddDays(3),
				Progress = 1
			});
			this.myActivities.Add(task2);

			task3 = new MyActivity();
			task3.Start = task2.End;
			task3.End = task2.End.AddDays(1);
			task3.Progress = 1;
			task3.Name = "Task 3";
			this.myActivities.Add(task3);

			task4 = new MyActivity();
			task4.Start = task1.End;
			task4.End = task1.End.AddDays(2);
			task4.Progress = 0.7;
			task4.Name = "Task 4";
			this.myActivities.Add(task4);

			task5 = new MyActivity();
			task5.Start = task1.End;
			task5.End = task1.End.AddDays(3);
			task5.Progress = 0.35;
			task5.Name = "Task 5";
			this.myActivities.Add(task5);

			projectEnd = new MyActivity();
			projectEnd.Start = task5.End;
			projectEnd.End = task5.End; // zero-duration milestone
			projectEnd.Progress = 0;
			projectEnd.Name = "Project end";
			this.myActivities.Add(projectEnd);

			// Every link is finish-to-start. Task4 has two predecessors: task1 ends at day 6 and
			// task3 ends at day 4. Its start at task1.End matches the later of the two.
			this.myDependencies.Add(new MyDependency() { From = projectStart, To = task1, DependencyType = DependencyType.FromFinishToStart });
			this.myDependencies.Add(new MyDependency() { From = projectStart, To = task2, DependencyType = DependencyType.FromFinishToStart });
			this.myDependencies.Add(new MyDependency() { From = task2, To = task3, DependencyType = DependencyType.FromFinishToStart });
			this.myDependencies.Add(new MyDependency() { From = task1, To = task4, DependencyType = DependencyType.FromFinishToStart });
			this.myDependencies.Add(new MyDependency() { From = task3, To = task4, DependencyType = DependencyType.FromFinishToStart });
			this.myDependencies.Add(new MyDependency() { From = task1, To = task5, DependencyType = DependencyType.FromFinishToStart });
			this.myDependencies.Add(new MyDependency() { From = task4, To = projectEnd, DependencyType = DependencyType.FromFinishToStart });
			this.myDependencies.Add(new MyDependency() { From = task5, To = projectEnd, DependencyType = DependencyType.FromFinishToStart });
			// Indexes 0 and 1 depend on the order of the two Children.Add calls above.
			this.myDependencies.Add(new MyDependency() { From = task2.Children[0], To = task2.Children[1], DependencyType = DependencyType.FromFinishToStart });

			MyResource location1 = new MyResource() { Title = "Location 1", Description = "This is location 1" };
			this.myResources.Add(location1);

			this.myAllocations.Add(new MyAllocation() { Activity = task1, Resource = location1, Start = task1.Start, End = task1.End, Progress = task1.Progress });

			MyResource location2 = new MyResource() { Title = "Location 2", Description = "This is location 2" };
			this.myResources.Add(location2);

			// This allocation ends half a day before task2 ends (day 2.5 instead of 3), so an
			// allocation's span can differ from its activity's.
			this.myAllocations.Add(new MyAllocation() { Activity = task2, Resource = location2, Start = task2.Start, End = task2.End.AddDays(-0.5), Progress = task2.Progress });
			this.myAllocations.Add(new MyAllocation() { Activity = task3, Resource = location2, Start = task3.Start, End = task3.End, Progress = task3.Progress });

			MyResource device = new MyResource() { Title = "Device 1", Description = "This is a device used by Task 5" };
			this.myResources.Add(device);
			this.myAllocations.Add(new MyAllocation() { Activity = task5, Resource = device, Start = task5.Start, End = task5.End, Progress = task5.Progress });

			// The element types are passed alongside the lists so the view model knows which
			// classes the items are.
			project = activityView.CreateViewModel(
				myActivities,
				myDependencies,
				myResources,
				myAllocations,
				typeof(MyActivity),
				typeof(MyDependency),
				typeof(MyResource),
				typeof(MyAllocation));

			resourceView.DataContext = project;
		}
	}

	class MyActivity
	{
		public MyActivity()
		{
			// Children is created here and has a private setter, so the list reference is never
			// null.
			Children = new List<MyActivity>();
		}

		public string Name { get; set; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public double Progress { get; set; }
		public List<MyActivity> Children { get; private set; }
	}

	/// <summary>
	/// From and To are typed as object. Here they always hold MyActivity instances.
	/// </summary>
	class MyDependency : IDependency
	{
		public DependencyType DependencyType { get; set; }
		public object From { get; set; }
		public object To { get; set; }
	}

	class MyResource
	{
		public string Title { get; set; }
		public string Description { get; set; }
	}

	class MyAllocation
	{
		/// <summary>
		/// Start, End and Progress are copied from the activity when the allocation is built.
		/// </summary>
		public MyActivity Activity { get; set; }
		public MyResource Resource { get; set; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public double Progress { get; set; }
	}
}
