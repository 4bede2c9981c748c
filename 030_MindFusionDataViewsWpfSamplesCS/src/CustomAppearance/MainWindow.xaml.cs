/*
 * Builds a sample project of random tasks, links, resources and allocations, shows it in an
 * activity chart and a resource chart that share one view model, and lets the user restyle both.
 * The constructor creates the view model over four empty collections, then fills it only through
 * that view model, so every Generate call must follow CreateViewModel. The PresenterCreated
 * handlers record activity and allocation presenters in two dictionaries keyed by view model.
 * UpdateAllocationCollisions walks the allocation dictionary to paint colliding allocations red. A
 * theme change empties both dictionaries, and the check boxes set or clear chart-wide brushes and
 * dependency settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Collections.ObjectModel;
using MindFusion.DataViews.Wpf.Charting;
using MindFusion.DataViews.Wpf.Samples.CS.Model;
using Task = MindFusion.DataViews.Wpf.Samples.CS.Model.Task;


namespace MindFusion.DataViews.Wpf.Samples.CS.CustomAppearance
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Read once, when the class is first used, so every generated date is measured from the
        /// same instant. The seed is that instant's millisecond part, so it is between 0 and 999.
        /// </summary>
        private static readonly DateTime now = DateTime.Now;
        private static readonly Random rnd = new Random(now.Millisecond);

        IProjectViewModel project;
        /// <summary>
        /// After CreateViewModel, these collections are not touched again here; all later items are
        /// added through project.
        /// </summary>
        ObservableCollection<Task> activities;
        ObservableCollection<Link> dependencies;
        ObservableCollection<Asset> resources;
        ObservableCollection<Allocation> allocations;

        /// <summary>
        /// Filled by the PresenterCreated handlers with at most one presenter per view model, and
        /// emptied when the theme changes.
        /// </summary>
        Dictionary<IActivityViewModel, ActivityPresenter> activityPresenters;
        Dictionary<IResourceAllocationViewModel, AllocationPresenter> allocationPresenters;

        public MainWindow()
        {
            InitializeComponent();

            activities = new ObservableCollection<Task>();
            dependencies = new ObservableCollection<Link>();
            resources = new ObservableCollection<Asset>();
            allocations = new ObservableCollection<Allocation>();

            activityPresenters = new Dictionary<IActivityViewModel, ActivityPresenter>();
            allocationPresenters = new Dictionary<IResourceAllocationViewModel, AllocationPresenter>();

            // Every later Create call goes through this object, so it must exist before any of the
            // Generate methods run.
            project = activityView.CreateViewModel(activities, dependencies, resources, allocations,
                typeof(Task), typeof(Link), typeof(Asset), typeof(Allocation));

            // The resource chart gets the very view model the activity chart created, so
            // allocations made below are shared by both charts.
            resourceView.DataContext = project;

			activityView.ActivityClicked += new EventHandler<ProjectMouseEventArgs>(activityView_ActivityClicked);
            activityView.ActivityModified += new EventHandler<ProjectEventArgs>(activityView_ActivityModified);
            activityView.ActivityModifying += new EventHandler<ProjectValidationEventArgs>(activityView_ActivityModifying);
                        
            resourceView.AllocationModifying += new EventHandler<ProjectValidationEventArgs>(resourceView_AllocationModifying);
            resourceView.AllocationModified += new EventHandler<ProjectEventArgs>(resourceView_AllocationModified);

            GenerateTasks(20);
            // Creates an activity under the first activity in the list; as0.Parent below refers to
            // that activity. The child starts with its parent and lasts two days.
            IActivityViewModel as0 = project.CreateActivity(project.Activities.ElementAt(0));
            as0.ActivityName = "Task 1.1";
            as0.StartTime = as0.Parent.StartTime;
            as0.Duration = TimeSpan.FromDays(2);
            as0.Progress = 0.6;
            as0.ScheduleMode = Charting.ScheduleMode.FixedStart;
            as0.Parent.ScheduleMode = Charting.ScheduleMode.FixedFinish;

            // ElementAt(3) needs at least four activities, which the twenty generated above
            // provide.
            project.Activities.ElementAt(3).IsMilestone = true;
            // Links are made only once all activities exist, because GenerateLinks copies the list
            // as it stands. Allocations come last, since they draw from both the activity list and
            // the resource list, and neither may be empty.
            GenerateLinks(10);

            GenerateResources(5);
            GenerateAllocations(10);
        }

        void resourceView_AllocationModified(object sender, ProjectEventArgs e)
        {
        }

        void activityView_ActivityModifying(object sender, ProjectValidationEventArgs e)
        {
            // Recolors every registered allocation presenter while an activity is being changed,
            // not only the changed activity's allocations.
            UpdateAllocationCollisions();
        }

        void resourceView_AllocationModifying(object sender, ProjectValidationEventArgs e)
        {
            // Returns early for elements that are not allocations or that have no registered
            // presenter, for instance after a theme change has emptied the dictionary.
            IResourceAllocationViewModel allocation = e.Element as IResourceAllocationViewModel;
            if (allocation == null)
                return;

            AllocationPresenter presenter;

            if (!allocationPresenters.TryGetValue(allocation, out presenter))
                return;

            UpdateAllocationCollisions();
        }

        /// <summary>
        /// IsInCollision is read from each presenter. Colliding ones get red border, accent and
        /// mouse-over border; all others get the resource chart's current item brushes. These
        /// brushes are assigned, not bound, so a later change to resourceView's brushes, such as
        /// one from the check boxes, shows on a presenter only after the next call.
        /// </summary>
        void UpdateAllocationCollisions()
        {
            foreach (AllocationPresenter presenter in allocationPresenters.Values)
            {
                if (presenter.IsInCollision)
                {
                    presenter.BorderBrush = Brushes.Red;
                    presenter.AccentBrush = Brushes.Red;
                    presenter.MouseOverBorderBrush = Brushes.Red;
                }
                else
                {
                    presenter.BorderBrush = resourceView.ItemBorderBrush;
                    presenter.AccentBrush = resourceView.ItemAccentBrush;
                    presenter.MouseOverBorderBrush = resourceView.ItemMouseOverBorderBrush;
                }
            }
        }

        void activityView_ActivityModified(object sender, ProjectEventArgs e)
        {
        }

        private void activityView_ActivityClicked(object sender, ProjectMouseEventArgs e)
        {
            ActivityPresenter presenter = e.Element as ActivityPresenter;
        }
        
        void GenerateTasks(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Passing null creates a top-level activity. The start is now plus 0 to 14 whole
                // days, because the upper bound of Next is exclusive. The end falls 3 to 71 hours
                // after the start, and progress is in the range 0 to just under 1. For example,
                // draws of 4 and 10 give a start four days from now and an end ten hours later.
                IActivityViewModel activity = project.CreateActivity(null);
                activity.ActivityName = "Task " + (i + 1);
                activity.StartTime = now.AddDays(rnd.Next(0, 15));
                activity.EndTime = activity.StartTime.AddHours(rnd.Next(3, 72));
                activity.Progress = rnd.NextDouble();
            }

            return;
        }

        void GenerateLinks(int count)
        {
            // Copied to a list so that activities can be picked by index.
            List<IActivityViewModel> All = new List<IActivityViewModel>(project.Activities);
            // rnd.Next(1, last) excludes last, so only indexes 1 to Count-2 are drawn, and the
            // first and last entries never get a link. For 20 activities, that means indexes 1 to
            // 18.
            int last = All.Count - 1;

            for (int i = 0; i < count; i++)
            {
                // The two ends are drawn independently and can be the same activity. A null result
                // from CreateDependency is skipped, and a non-null one gets the DependencyType
                // whose underlying value is 0, 1 or 2.
                IDependencyViewModel dependency = project.CreateDependency(All[rnd.Next(1, last)], All[rnd.Next(1, last)]);
                if (dependency != null)
                    dependency.DependencyType = (DependencyType)rnd.Next(0, 3);
            }

            return;
        }

        void GenerateResources(int count)
        {
            for (int i = 0; i < count; i++)
            {
                IResourceViewModel resource = project.CreateResource();
                // Titles are numbered from 1, and each description is built from its title.
                resource.Title = "Resource " + (i + 1);
                resource.Description = "Description for " + resource.Title;
            }
        }

        /// <summary>
        /// Depends on GenerateTasks and GenerateResources having run, since it picks from both
        /// lists.
        /// </summary>
        void GenerateAllocations(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Indexes run from 0 to Count-1, so any activity and any resource can get an
                // allocation. Pairs may repeat. An empty list makes ElementAt throw.
                IActivityViewModel activity = project.Activities.ElementAt(rnd.Next(0, project.Activities.Count()));
                IResourceViewModel asset = project.Resources.ElementAt(rnd.Next(0, project.Resources.Count()));

                project.CreateResourceAllocation(asset, activity);
            }
        }

        private void themeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo == null)
                return;

            // Selection changes raised before the combo box has loaded, such as an initial
            // selection during startup, are ignored.
            if (!combo.IsLoaded)
                return;

            if (combo.SelectedItem == null)
                return;

            // The item's content text is used as the theme name. An item whose content is "Name"
            // loads /MindFusion.DataViews.Wpf;component/Themes/Name.xaml.
            string theme = (combo.SelectedItem as ComboBoxItem).Content.ToString();
        
            // Both containers are cleared because the new theme goes into only one of them;
            // otherwise the previous theme could stay on the other.
            LayoutRoot.Resources.MergedDictionaries.Clear();
            viewContainer.Resources.MergedDictionaries.Clear();

            // Drops presenters registered under the old theme. The PresenterCreated handlers
            // register new ones as they are created.
            allocationPresenters.Clear();
            activityPresenters.Clear();

            ResourceDictionary custom = new ResourceDictionary();
            custom.MergedDictionaries.Add(new ResourceDictionary()
            {

                Source = new Uri(String.Format("/MindFusion.DataViews.Wpf;component/Themes/{0}.xaml", theme), UriKind.RelativeOrAbsolute)
            });

            // Replaces the target's whole Resources dictionary. Checked applies the theme to all
            // of LayoutRoot; unchecked limits it to viewContainer.
            if (themingStyle.IsChecked.Value)
                LayoutRoot.Resources = custom;
            else
                viewContainer.Resources = custom;
        }

        private void activityView_ActivityPresenterCreated(object sender, BasePresenterEventArgs e)
        {
            ActivityPresenter actPresenter = e.Presenter as ActivityPresenter;
            if (actPresenter == null)
                return;

            IActivityViewModel activity = actPresenter.DataContext as IActivityViewModel;
            // Only the first presenter seen for an activity is recorded. The styling below still
            // runs for every activity presenter.
            if (activity != null && !activityPresenters.Keys.Contains(activity))
                activityPresenters.Add(activity, actPresenter);

            actPresenter.CornerRadius = 2;
            actPresenter.ResourcesLabelFontStyle = System.Windows.FontStyles.Italic;
            actPresenter.ResourcesLabelFontStretch = System.Windows.FontStretches.Condensed;
            actPresenter.ResourcesLabelForeground = Brushes.DarkGreen;
        }

        private void activityView_DependencyPresenterCreated(object sender, DependencyPresenterEventArgs e)
        {
            DependencyPresenter dependencyPresenter = e.Presenter;
            if (dependencyPresenter == null)
                return;

            // Only SameFinish dependencies are painted red; all others keep the chart's dependency
            // styling.
            if (dependencyPresenter.DependencyType == DependencyType.SameFinish)
            {
                dependencyPresenter.Background = Brushes.Red;
                dependencyPresenter.BorderBrush = Brushes.Red;
            }
        }

        private void resourceView_AllocationPresenterCreated(object sender, BasePresenterEventArgs e)
        {
            AllocationPresenter allocationPresenter = e.Presenter as AllocationPresenter;
            if (allocationPresenter == null)
                return;

            IResourceAllocationViewModel allocation = allocationPresenter.DataContext as IResourceAllocationViewModel;
            // Records only the first presenter per allocation, like the activity handler does.
            if (allocation != null && !allocationPresenters.Keys.Contains(allocation))
                allocationPresenters.Add(allocation, allocationPresenter);

            // Runs for each new allocation presenter, so it starts with the right collision
            // colors. Each run revisits every registered presenter.
            UpdateAllocationCollisions();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // e.Source is the check box that raised the routed event, which lets one handler serve
            // many boxes. Any other source is ignored.
            CheckBox cb = e.Source as CheckBox;
            if (cb == null)
                return;

            // The content text must match one of these labels exactly; any other text does
            // nothing. Item settings go to both charts, while dependency settings go to
            // activityView alone.
            switch (cb.Content.ToString())
            {
                case "ItemAccentBrush":
                    activityView.ItemAccentBrush = Brushes.Black;
                    resourceView.ItemAccentBrush = Brushes.Black;
                    break;
                case "ItemBackground":
                    // Dark, light, dark green at offsets 0, 0.5 and 1. An angle of 90 runs the
                    // gradient vertically, and each chart gets its own brush object.
                    activityView.ItemBackground = new LinearGradientBrush(
                        new GradientStopCollection(3)
                        {
                            new GradientStop(Color.FromRgb(0, 127, 14), 0),
                            new GradientStop(Color.FromRgb(123, 255, 35), 0.5),
                            new GradientStop(Color.FromRgb(0, 127, 14), 1)
                        }, 90);

                    resourceView.ItemBackground = new LinearGradientBrush(
                        new GradientStopCollection(3)
                        {
                            new GradientStop(Color.FromRgb(0, 127, 14), 0),
                            new GradientStop(Color.FromRgb(123, 255, 35), 0.5),
                            new GradientStop(Color.FromRgb(0, 127, 14), 1)
                        }, 90);
                    break;
                case "ItemBorderBrush":
                    activityView.ItemBorderBrush = Brushes.DarkGreen;
                    resourceView.ItemBorderBrush = Brushes.DarkGreen;
                    break;
                case "ItemFocusBrush":
                    activityView.ItemFocusBrush = Brushes.White;
                    resourceView.ItemFocusBrush = Brushes.White;
                    break;
                case "ItemMouseOverBackground":
                    // Reverses the item gradient, with light green at the edges and dark green in
                    // the middle.
                    activityView.ItemMouseOverBackground = new LinearGradientBrush(
                        new GradientStopCollection(3)
                        {
                            new GradientStop(Color.FromRgb(123, 255, 35), 0),
                            new GradientStop(Color.FromRgb(0, 127, 14), 0.5),
                            new GradientStop(Color.FromRgb(123, 255, 35), 1)
                        }, 90);
                    resourceView.ItemMouseOverBackground = new LinearGradientBrush(
                        new GradientStopCollection(3)
                        {
                            new GradientStop(Color.FromRgb(123, 255, 35), 0),
                            new GradientStop(Color.FromRgb(0, 127, 14), 0.5),
                            new GradientStop(Color.FromRgb(123, 255, 35), 1)
                        }, 90);
                    break;
                case "ItemMouseOverBorderBrush":
                    activityView.ItemMouseOverBorderBrush = Brushes.Green;
                    resourceView.ItemMouseOverBorderBrush = Brushes.Green;
                    break;
                case "DependenciesArrowSize":
                    activityView.DependenciesArrowSize = 3;
                    break;
                case "DependenciesCornerRadius":
                    activityView.DependenciesCornerRadius = 6;
                    break;
                case "DependenciesFill":
                    activityView.DependenciesFill = Brushes.Orange;
                    break;
                case "DependenciesStroke":
                    activityView.DependenciesStroke = Brushes.Orange;
                    break;
                case "DependenciesStrokeThickness":
                    activityView.DependenciesStrokeThickness = 2;
                    break;
            }
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = e.Source as CheckBox;
            if (cb == null)
                return;

            // ClearValue removes only the local value set in CheckBox_Checked, so each property
            // falls back to its style, theme or default value.
            switch (cb.Content.ToString())
            {
                case "ItemAccentBrush":
                    activityView.ClearValue(BaseChart.ItemAccentBrushProperty);
                    resourceView.ClearValue(BaseChart.ItemAccentBrushProperty);
                    break;
                case "ItemBackground":
                    activityView.ClearValue(BaseChart.ItemBackgroundProperty);
                    resourceView.ClearValue(BaseChart.ItemBackgroundProperty);
                    break;
                case "ItemBorderBrush":
                    activityView.ClearValue(BaseChart.ItemBorderBrushProperty);
                    resourceView.ClearValue(BaseChart.ItemBorderBrushProperty);
                    break;
                case "ItemFocusBrush":
                    activityView.ClearValue(BaseChart.ItemFocusBrushProperty);
                    resourceView.ClearValue(BaseChart.ItemFocusBrushProperty);
                    break;
                case "ItemMouseOverBackground":
                    activityView.ClearValue(BaseChart.ItemMouseOverBackgroundProperty);
                    resourceView.ClearValue(BaseChart.ItemMouseOverBackgroundProperty);
                    break;
                case "ItemMouseOverBorderBrush":
                    activityView.ClearValue(BaseChart.ItemMouseOverBorderBrushProperty);
                    resourceView.ClearValue(BaseChart.ItemMouseOverBorderBrushProperty);
                    break;
                case "DependenciesArrowSize":
                    activityView.ClearValue(ActivityChart.DependenciesArrowSizeProperty);
                    break;
                case "DependenciesCornerRadius":
                    activityView.ClearValue(ActivityChart.DependenciesCornerRadiusProperty);
                    break;
                case "DependenciesFill":
                    activityView.ClearValue(ActivityChart.DependenciesFillProperty);
                    break;
                case "DependenciesStroke":
                    activityView.ClearValue(ActivityChart.DependenciesStrokeProperty);
                    break;
                case "DependenciesStrokeThickness":
                    activityView.ClearValue(ActivityChart.DependenciesStrokeThicknessProperty);
                    break;
            }
        }
    }
}
