// Plain stand-in for the vendor assembly MindFusion.DataViews.Wpf that the samples reference.
namespace MindFusion.Drawing
{
	/// <summary>
	/// Holds the namespace that the samples import.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}

namespace MindFusion.Windows
{
	/// <summary>
	/// Holds the namespace that the samples import.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}

namespace MindFusion.DataViews.Wpf
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using MindFusion.DataViews.Wpf.Charting;

	/// <summary>
	/// A dependency item: the activities it links and how.
	/// </summary>
	public interface IDependency
	{
		DependencyType DependencyType { get; set; }

		object From { get; set; }

		object To { get; set; }
	}

	/// <summary>
	/// A project: its activities, dependencies, resources and allocations, each wrapping an item of
	/// the caller's collections.
	/// </summary>
	public interface IProjectViewModel
	{
		IEnumerable<IActivityViewModel> Activities { get; }

		IEnumerable<IResourceViewModel> Resources { get; }

		IActivityViewModel CreateActivity(IActivityViewModel parent);

		IDependencyViewModel CreateDependency(IActivityViewModel from, IActivityViewModel to);

		IResourceViewModel CreateResource();

		IResourceAllocationViewModel CreateResourceAllocation(IResourceViewModel resource, IActivityViewModel activity);
	}

	public interface IActivityViewModel
	{
		string ActivityName { get; set; }

		DateTime StartTime { get; set; }

		DateTime EndTime { get; set; }

		TimeSpan Duration { get; set; }

		double Progress { get; set; }

		bool IsMilestone { get; set; }

		ScheduleMode ScheduleMode { get; set; }

		IActivityViewModel Parent { get; }
	}

	public interface IDependencyViewModel
	{
		DependencyType DependencyType { get; set; }
	}

	public interface IResourceViewModel
	{
		string Title { get; set; }

		string Description { get; set; }
	}

	public interface IResourceAllocationViewModel
	{
	}

	/// <summary>
	/// How a dependency links its activities; the samples name two values twice.
	/// </summary>
	public enum DependencyType
	{
		FinishStart,
		StartStart,
		SameFinish,
		FromFinishToStart = FinishStart
	}

	/// <summary>
	/// Reads and writes an item's properties under the names the item classes use for them.
	/// </summary>
	internal abstract class ItemViewModel
	{
		protected ItemViewModel(object item)
		{
			Item = item;
		}

		internal object Item { get; }

		internal T Get<T>(params string[] names)
		{
			PropertyInfo property = Find(names);
			return property == null ? default(T) : (T)property.GetValue(Item, null);
		}

		internal void Set(object value, params string[] names)
		{
			PropertyInfo property = Find(names);
			if (property != null && property.CanWrite)
				property.SetValue(Item, value, null);
		}

		private PropertyInfo Find(string[] names)
		{
			return names.Select(n => Item.GetType().GetProperty(n)).FirstOrDefault(p => p != null);
		}
	}

	internal class ActivityViewModel : ItemViewModel, IActivityViewModel
	{
		public ActivityViewModel(object item, IActivityViewModel parent)
			: base(item)
		{
			Parent = parent;
		}

		public string ActivityName
		{
			get { return Get<string>("ActivityName", "Title", "Name"); }
			set { Set(value, "ActivityName", "Title", "Name"); }
		}

		public DateTime StartTime
		{
			get { return Get<DateTime>("StartTime", "Start"); }
			set { Set(value, "StartTime", "Start"); }
		}

		public DateTime EndTime
		{
			get { return Get<DateTime>("EndTime", "End", "Finish"); }
			set { Set(value, "EndTime", "End", "Finish"); }
		}

		public TimeSpan Duration
		{
			get { return EndTime - StartTime; }
			set { EndTime = StartTime + value; }
		}

		public double Progress
		{
			get { return Get<double>("Progress"); }
			set { Set(value, "Progress"); }
		}

		public bool IsMilestone { get; set; }

		public ScheduleMode ScheduleMode { get; set; }

		public IActivityViewModel Parent { get; }

		internal IList Children
		{
			get { return Get<IList>("Children", "SubTasks"); }
		}
	}

	internal class DependencyViewModel : ItemViewModel, IDependencyViewModel
	{
		public DependencyViewModel(object item)
			: base(item)
		{
		}

		public DependencyType DependencyType
		{
			get { return Get<DependencyType>("DependencyType"); }
			set { Set(value, "DependencyType"); }
		}
	}

	internal class ResourceViewModel : ItemViewModel, IResourceViewModel
	{
		public ResourceViewModel(object item)
			: base(item)
		{
		}

		public string Title
		{
			get { return Get<string>("Title"); }
			set { Set(value, "Title"); }
		}

		public string Description
		{
			get { return Get<string>("Description"); }
			set { Set(value, "Description"); }
		}
	}

	internal class AllocationViewModel : ItemViewModel, IResourceAllocationViewModel
	{
		public AllocationViewModel(object item, ResourceViewModel resource)
			: base(item)
		{
			Resource = resource;
		}

		internal ResourceViewModel Resource { get; }

		internal DateTime Start
		{
			get { return Get<DateTime>("StartTime", "Start"); }
		}

		internal DateTime End
		{
			get { return Get<DateTime>("EndTime", "End"); }
		}
	}

	/// <summary>
	/// The view model of a project, over the caller's four collections: the items already in them
	/// are wrapped, and the items it creates are instances of the caller's four types, added to
	/// those collections.
	/// </summary>
	internal class ProjectViewModel : IProjectViewModel
	{
		private readonly IList activities, dependencies, resources, allocations;
		private readonly Type activityType, dependencyType, resourceType, allocationType;
		private readonly List<ActivityViewModel> activityModels = new List<ActivityViewModel>();
		private readonly List<ResourceViewModel> resourceModels = new List<ResourceViewModel>();

		public ProjectViewModel(IEnumerable activities, IEnumerable dependencies, IEnumerable resources, IEnumerable allocations,
			Type activityType, Type dependencyType, Type resourceType, Type allocationType)
		{
			this.activities = (IList)activities;
			this.dependencies = (IList)dependencies;
			this.resources = (IList)resources;
			this.allocations = (IList)allocations;
			this.activityType = activityType;
			this.dependencyType = dependencyType;
			this.resourceType = resourceType;
			this.allocationType = allocationType;

			foreach (object item in activities)
				AddActivity(item, null);
			foreach (object item in dependencies)
				Dependencies.Add(new DependencyViewModel(item));
			foreach (object item in resources)
				resourceModels.Add(new ResourceViewModel(item));
			foreach (object item in allocations)
			{
				object resource = item.GetType().GetProperty("Resource")?.GetValue(item, null) ?? item.GetType().GetProperty("Asset")?.GetValue(item, null);
				Allocations.Add(new AllocationViewModel(item, resourceModels.FirstOrDefault(r => r.Item == resource)));
			}
		}

		/// <summary>
		/// Raised when the project gets a new activity, dependency or allocation.
		/// </summary>
		internal event EventHandler<ItemAddedEventArgs> ItemAdded;

		public IEnumerable<IActivityViewModel> Activities
		{
			get { return activityModels; }
		}

		public IEnumerable<IResourceViewModel> Resources
		{
			get { return resourceModels; }
		}

		internal List<DependencyViewModel> Dependencies { get; } = new List<DependencyViewModel>();

		internal List<AllocationViewModel> Allocations { get; } = new List<AllocationViewModel>();

		/// <summary>
		/// Creates an activity, a child of the parent's item when a parent is given.
		/// </summary>
		public IActivityViewModel CreateActivity(IActivityViewModel parent)
		{
			object item = Activator.CreateInstance(activityType);
			ActivityViewModel parentModel = parent as ActivityViewModel;
			(parentModel?.Children ?? activities).Add(item);
			ActivityViewModel model = AddActivity(item, parentModel);
			ItemAdded?.Invoke(this, new ItemAddedEventArgs(model));
			return model;
		}

		/// <summary>
		/// Links two activities; an activity is not linked to itself, so that gives null.
		/// </summary>
		public IDependencyViewModel CreateDependency(IActivityViewModel from, IActivityViewModel to)
		{
			if (from == to)
				return null;
			IDependency item = (IDependency)Activator.CreateInstance(dependencyType);
			item.From = ((ActivityViewModel)from).Item;
			item.To = ((ActivityViewModel)to).Item;
			dependencies.Add(item);
			DependencyViewModel model = new DependencyViewModel(item);
			Dependencies.Add(model);
			ItemAdded?.Invoke(this, new ItemAddedEventArgs(model));
			return model;
		}

		public IResourceViewModel CreateResource()
		{
			object item = Activator.CreateInstance(resourceType);
			resources.Add(item);
			ResourceViewModel model = new ResourceViewModel(item);
			resourceModels.Add(model);
			return model;
		}

		/// <summary>
		/// Allocates the resource to the activity for the activity's time.
		/// </summary>
		public IResourceAllocationViewModel CreateResourceAllocation(IResourceViewModel resource, IActivityViewModel activity)
		{
			object item = Activator.CreateInstance(allocationType);
			ResourceViewModel resourceModel = (ResourceViewModel)resource;
			AllocationViewModel model = new AllocationViewModel(item, resourceModel);
			model.Set(((ActivityViewModel)activity).Item, "Activity", "Task");
			model.Set(resourceModel.Item, "Resource", "Asset");
			model.Set(activity.StartTime, "StartTime", "Start");
			model.Set(activity.EndTime, "EndTime", "End");
			model.Set(activity.Progress, "Progress");
			allocations.Add(item);
			Allocations.Add(model);
			ItemAdded?.Invoke(this, new ItemAddedEventArgs(model));
			return model;
		}

		private ActivityViewModel AddActivity(object item, ActivityViewModel parent)
		{
			ActivityViewModel model = new ActivityViewModel(item, parent);
			activityModels.Add(model);
			foreach (object child in (IEnumerable)model.Children ?? new object[0])
				AddActivity(child, model);
			return model;
		}
	}

	internal class ItemAddedEventArgs : EventArgs
	{
		public ItemAddedEventArgs(object model)
		{
			Model = model;
		}

		public object Model { get; }
	}
}
