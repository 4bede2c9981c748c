using System;
using System.Collections.Generic;
using MindFusion.DataViews.Wpf.Samples.CS.Model;
using Xunit;

namespace Samples.Tests
{
    /// <summary>
    /// 030 CustomAppearance: the chart follows its Task, Asset and Allocation items through
    /// PropertyChanged.
    /// </summary>
    public class GanttModelTests
    {
        [Fact]
        public void SettersRaisePropertyChangedOnlyOnARealChangeWithTheirName()
        {
            var task = new Task();
            var asset = new Asset();
            var allocation = new Allocation();
            var names = new List<string>();
            task.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            asset.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            allocation.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            for (int i = 0; i < 2; i++)
            {
                task.Title = "Task 1";
                task.Start = new DateTime(2026, 1, 1);
                task.Finish = new DateTime(2026, 1, 2);
                task.Progress = 0.5;
                asset.Description = "Resource";
                allocation.Task = task;
                allocation.Asset = asset;
                allocation.End = new DateTime(2026, 1, 2);
            }

            Assert.Equal(new[] { "Title", "Start", "Finish", "Progress", "Description", "Task", "Asset", "End" }, names);
        }

        [Fact]
        public void NewTaskSpansEveryDateAndCollectionsAreReady()
        {
            var task = new Task();

            Assert.Equal(DateTime.MinValue, task.Start);
            Assert.Equal(DateTime.MaxValue, task.Finish);
            Assert.Empty(task.SubTasks);
            Assert.Empty(new Asset().Allocations);
        }
    }
}
