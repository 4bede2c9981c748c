using System;

namespace MindFusion.DataViews.Wpf.Samples.CS.Tutorial4
{
    /// <summary>
    /// A task of the project.
    /// </summary>
    public class Activity
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double Progress { get; set; }
        public string ActivityName { get; set; }
    }

    /// <summary>
    /// Links two activities.
    /// </summary>
    public class Dependency : IDependency
    {
        public DependencyType DependencyType { get; set; }
        public object From { get; set; }
        public object To { get; set; }
    }

    /// <summary>
    /// A location or device that activities use.
    /// </summary>
    public class Resource
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Holds a resource for an activity.
    /// </summary>
    public class ResourceAllocation
    {
        public Activity Activity { get; set; }
        public Resource Resource { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double Progress { get; set; }
    }
}
