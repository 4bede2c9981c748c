// Plain stand-in for the vendor assembly MindFusion.DataViews.Wpf that the samples reference.
namespace MindFusion.DataViews.Wpf.Charting
{
	using System;
	using System.Collections;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	/// <summary>
	/// The base of the project charts: the brushes of their items.
	/// </summary>
	public abstract class BaseChart : Control
	{
		public static readonly DependencyProperty ItemAccentBrushProperty = DependencyProperty.Register(
			"ItemAccentBrush", typeof(Brush), typeof(BaseChart));

		public static readonly DependencyProperty ItemBackgroundProperty = DependencyProperty.Register(
			"ItemBackground", typeof(Brush), typeof(BaseChart));

		public static readonly DependencyProperty ItemBorderBrushProperty = DependencyProperty.Register(
			"ItemBorderBrush", typeof(Brush), typeof(BaseChart));

		public static readonly DependencyProperty ItemFocusBrushProperty = DependencyProperty.Register(
			"ItemFocusBrush", typeof(Brush), typeof(BaseChart));

		public static readonly DependencyProperty ItemMouseOverBackgroundProperty = DependencyProperty.Register(
			"ItemMouseOverBackground", typeof(Brush), typeof(BaseChart));

		public static readonly DependencyProperty ItemMouseOverBorderBrushProperty = DependencyProperty.Register(
			"ItemMouseOverBorderBrush", typeof(Brush), typeof(BaseChart));

		public Brush ItemAccentBrush
		{
			get { return (Brush)GetValue(ItemAccentBrushProperty); }
			set { SetValue(ItemAccentBrushProperty, value); }
		}

		public Brush ItemBackground
		{
			get { return (Brush)GetValue(ItemBackgroundProperty); }
			set { SetValue(ItemBackgroundProperty, value); }
		}

		public Brush ItemBorderBrush
		{
			get { return (Brush)GetValue(ItemBorderBrushProperty); }
			set { SetValue(ItemBorderBrushProperty, value); }
		}

		public Brush ItemFocusBrush
		{
			get { return (Brush)GetValue(ItemFocusBrushProperty); }
			set { SetValue(ItemFocusBrushProperty, value); }
		}

		public Brush ItemMouseOverBackground
		{
			get { return (Brush)GetValue(ItemMouseOverBackgroundProperty); }
			set { SetValue(ItemMouseOverBackgroundProperty, value); }
		}

		public Brush ItemMouseOverBorderBrush
		{
			get { return (Brush)GetValue(ItemMouseOverBorderBrushProperty); }
			set { SetValue(ItemMouseOverBorderBrushProperty, value); }
		}
	}

	/// <summary>
	/// A Gantt chart of a project's activities and dependencies. It creates a presenter for each
	/// activity and dependency of the project it shows, and raises an event for each.
	/// </summary>
	public class ActivityChart : BaseChart
	{
		public static readonly DependencyProperty DependenciesArrowSizeProperty = DependencyProperty.Register(
			"DependenciesArrowSize", typeof(double), typeof(ActivityChart));

		public static readonly DependencyProperty DependenciesCornerRadiusProperty = DependencyProperty.Register(
			"DependenciesCornerRadius", typeof(double), typeof(ActivityChart));

		public static readonly DependencyProperty DependenciesFillProperty = DependencyProperty.Register(
			"DependenciesFill", typeof(Brush), typeof(ActivityChart));

		public static readonly DependencyProperty DependenciesStrokeProperty = DependencyProperty.Register(
			"DependenciesStroke", typeof(Brush), typeof(ActivityChart));

		public static readonly DependencyProperty DependenciesStrokeThicknessProperty = DependencyProperty.Register(
			"DependenciesStrokeThickness", typeof(double), typeof(ActivityChart));

		public event EventHandler<BasePresenterEventArgs> ActivityPresenterCreated;

		public event EventHandler<DependencyPresenterEventArgs> DependencyPresenterCreated;

#pragma warning disable CS0067 // raised by the mouse handling of a drawn chart, which the stand-in has not
		public event EventHandler<ProjectMouseEventArgs> ActivityClicked;

		public event EventHandler<ProjectValidationEventArgs> ActivityModifying;

		public event EventHandler<ProjectEventArgs> ActivityModified;
#pragma warning restore CS0067

		public double DependenciesArrowSize
		{
			get { return (double)GetValue(DependenciesArrowSizeProperty); }
			set { SetValue(DependenciesArrowSizeProperty, value); }
		}

		public double DependenciesCornerRadius
		{
			get { return (double)GetValue(DependenciesCornerRadiusProperty); }
			set { SetValue(DependenciesCornerRadiusProperty, value); }
		}

		public Brush DependenciesFill
		{
			get { return (Brush)GetValue(DependenciesFillProperty); }
			set { SetValue(DependenciesFillProperty, value); }
		}

		public Brush DependenciesStroke
		{
			get { return (Brush)GetValue(DependenciesStrokeProperty); }
			set { SetValue(DependenciesStrokeProperty, value); }
		}

		public double DependenciesStrokeThickness
		{
			get { return (double)GetValue(DependenciesStrokeThicknessProperty); }
			set { SetValue(DependenciesStrokeThicknessProperty, value); }
		}

		/// <summary>
		/// Creates the view model of a project over the four collections, whose items are of the
		/// four types given, in the same order, and shows it.
		/// </summary>
		public IProjectViewModel CreateViewModel(IEnumerable activities, IEnumerable dependencies, IEnumerable resources, IEnumerable allocations,
			Type activityType, Type dependencyType, Type resourceType, Type allocationType)
		{
			ProjectViewModel project = new ProjectViewModel(activities, dependencies, resources, allocations,
				activityType, dependencyType, resourceType, allocationType);
			DataContext = project;
			foreach (object model in project.Activities.Cast<object>().Concat(project.Dependencies))
				CreatePresenter(model);
			// As a laid-out chart would, an added item gets its presenter once the creating call has returned.
			project.ItemAdded += (s, e) => Dispatcher.BeginInvoke(new Action(() => CreatePresenter(e.Model)));
			return project;
		}

		private void CreatePresenter(object model)
		{
			DependencyViewModel dependency = model as DependencyViewModel;
			if (dependency != null)
				DependencyPresenterCreated?.Invoke(this, new DependencyPresenterEventArgs(new DependencyPresenter { DataContext = dependency, DependencyType = dependency.DependencyType }));
			else if (model is IActivityViewModel)
				ActivityPresenterCreated?.Invoke(this, new BasePresenterEventArgs(new ActivityPresenter { DataContext = model }));
		}
	}

	/// <summary>
	/// A chart of the resources of a project and their allocations. It creates a presenter for each
	/// allocation of the project in its DataContext, and raises an event for each.
	/// </summary>
	public class ResourceChart : BaseChart
	{
		public ResourceChart()
		{
			DataContextChanged += (s, e) =>
			{
				ProjectViewModel project = e.NewValue as ProjectViewModel;
				if (project == null)
					return;
				foreach (AllocationViewModel allocation in project.Allocations)
					CreatePresenter(project, allocation);
				project.ItemAdded += (p, a) =>
				{
					if (a.Model is AllocationViewModel && DataContext == project)
						CreatePresenter(project, (AllocationViewModel)a.Model);
				};
			};
		}

		public event EventHandler<BasePresenterEventArgs> AllocationPresenterCreated;

#pragma warning disable CS0067 // raised by the mouse handling of a drawn chart, which the stand-in has not
		public event EventHandler<ProjectValidationEventArgs> AllocationModifying;

		public event EventHandler<ProjectEventArgs> AllocationModified;
#pragma warning restore CS0067

		private void CreatePresenter(ProjectViewModel project, AllocationViewModel allocation)
		{
			AllocationPresenter presenter = new AllocationPresenter(project) { DataContext = allocation };
			AllocationPresenterCreated?.Invoke(this, new BasePresenterEventArgs(presenter));
		}
	}

	/// <summary>
	/// The element that draws an activity.
	/// </summary>
	public class ActivityPresenter : Control
	{
		public double CornerRadius { get; set; }

		public FontStyle ResourcesLabelFontStyle { get; set; }

		public FontStretch ResourcesLabelFontStretch { get; set; }

		public Brush ResourcesLabelForeground { get; set; }
	}

	/// <summary>
	/// The element that draws a dependency.
	/// </summary>
	public class DependencyPresenter : Control
	{
		public DependencyType DependencyType { get; set; }
	}

	/// <summary>
	/// The element that draws an allocation.
	/// </summary>
	public class AllocationPresenter : Control
	{
		private readonly ProjectViewModel project;

		internal AllocationPresenter(ProjectViewModel project)
		{
			this.project = project;
		}

		public Brush AccentBrush { get; set; }

		public Brush MouseOverBorderBrush { get; set; }

		/// <summary>
		/// Whether another allocation of the same resource overlaps this one in time.
		/// </summary>
		public bool IsInCollision
		{
			get
			{
				AllocationViewModel allocation = (AllocationViewModel)DataContext;
				return project.Allocations.Any(other => other != allocation && other.Resource == allocation.Resource &&
					other.Start < allocation.End && allocation.Start < other.End);
			}
		}
	}

	public class BasePresenterEventArgs : EventArgs
	{
		public BasePresenterEventArgs(Control presenter)
		{
			Presenter = presenter;
		}

		public Control Presenter { get; }
	}

	public class DependencyPresenterEventArgs : EventArgs
	{
		public DependencyPresenterEventArgs(DependencyPresenter presenter)
		{
			Presenter = presenter;
		}

		public DependencyPresenter Presenter { get; }
	}

	public class ProjectEventArgs : EventArgs
	{
	}

	public class ProjectValidationEventArgs : ProjectEventArgs
	{
		public object Element { get; set; }
	}

	public class ProjectMouseEventArgs : ProjectEventArgs
	{
		public object Element { get; set; }
	}

	/// <summary>
	/// Which of an activity's ends stays fixed when it is scheduled.
	/// </summary>
	public enum ScheduleMode
	{
		FixedStart,
		FixedFinish
	}
}

namespace MindFusion.DataViews.Wpf
{
	/// <summary>
	/// The activity chart as the samples that map this namespace name it.
	/// </summary>
	public class ActivityChart : Charting.ActivityChart
	{
	}

	/// <summary>
	/// The resource chart as the samples that map this namespace name it.
	/// </summary>
	public class ResourceChart : Charting.ResourceChart
	{
	}
}
