/*
 * Presenter for CustomItem that keys its default style to its own type so a theme template can
 * draw it.
 */
using MindFusion.Scheduling;


namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomTimetableGrid
{
		public class CustomItemPresenter : ItemPresenter
		{
			public CustomItemPresenter(Calendar calendar)
				: base(calendar)
			{
                    this.DefaultStyleKey = typeof(CustomItemPresenter);
			}
		}
}
