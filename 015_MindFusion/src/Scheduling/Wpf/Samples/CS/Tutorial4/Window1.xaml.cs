/*
 * Sets up a WPF calendar whose interactively created items are a custom appointment type,
 * registered with the schedule under the name "myapp" for XML storage, and reacts to a
 * double-click on such an item with a message. The custom type adds a Kept flag that is carried
 * through saving, loading, recurrence occurrences and cloning.
 */
using System.Windows;
using System.Windows.Controls;
using MindFusion.Scheduling;
using System.Xml;

namespace MindFusion.Scheduling.Wpf.Samples.CS.Tutorial4
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1 : Window
	{
		public Window1()
		{
			InitializeComponent();

			calendar.InteractiveItemType = typeof(MyApp);
			Schedule.RegisterItemClass(typeof(MyApp), "myapp", 1);
		}

		void calendar_ItemClick(object sender, ItemMouseEventArgs e)
		{
			if (e.Item is MyApp && e.Clicks == 2)
			{
				// Cancels any drag the clicks started before the modal message box takes over.
				calendar.ResetDrag();
				MessageBox.Show("This is our item!");
			}
		}

	}

	public class MyApp : Appointment
	{
		public MyApp()
		{
			kept = true;
		}

		bool kept;
		public bool Kept
		{
			get { return kept; }
			set
			{
				kept = value;
				// Changing Kept on an occurrence of a recurring item marks it as an exception to
				// its series.
				if (Recurrence != null)
					Recurrence.MarkException(this, false);
			}
		}

		public override void SaveTo(XmlElement element, XmlSerializationContext context)
		{
			base.SaveTo(element, context);
			context.WriteBool(kept, "Kept", element);
		}

		public override void LoadFrom(XmlElement element, XmlSerializationContext context)
		{
			base.LoadFrom(element, context);
			// The "Kept" name must match the one SaveTo writes.
			kept = context.ReadBool("Kept", element);
		}

		protected override void CopyOccurrence(Item master)
		{
			base.CopyOccurrence(master);
			// Generated occurrences take their Kept value from the recurring master.
			this.kept = (master as MyApp).Kept;
		}

		public override object Clone()
		{
			MyApp result = new MyApp();

			result.AllDayEvent = AllDayEvent;
			result.DescriptionText = DescriptionText;
			result.EndTime = EndTime;
			result.HeaderText = HeaderText;
			result.Location = Location;
			result.Locked = Locked;
			result.Priority = Priority;
			result.Reminder = Reminder;
			result.StartTime = StartTime;
			result.Tag = Tag;
			result.Task = Task;
			result.Visible = Visible;
			foreach (Resource r in Resources)
				result.Resources.Add(r);
			foreach (Contact c in Contacts)
				result.Contacts.Add(c);
			result.Kept = Kept;

			return result;
		}
	}
}
