/*
 * Link is a plain IDependency with auto-properties; changing them raises no notification.
 */
namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
    public class Link : IDependency
    {
        #region IDependency
        public DependencyType DependencyType { get; set; }

        public object From { get; set; }

        public object To { get; set; }
        #endregion
    }
}
