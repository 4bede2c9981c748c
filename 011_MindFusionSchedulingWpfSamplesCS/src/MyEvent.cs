using System.Xml;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomEvents
{
	/// <summary>
	/// An appointment that carries an additional custom text field.
	/// </summary>
	public class MyEvent : Appointment
	{
		/// <summary>
		/// String that will be displayed at each double-click.
		/// </summary>
		private string _customField;

		/// <summary>
		/// Constructs the object.
		/// </summary>
		public MyEvent()
		{
			// Default is the creation time in 12-hour form, such as "03:45 PM", so interactively
			// created events show when they were made.
			_customField = System.DateTime.Now.ToString("hh:mm tt");
		}

		/// <summary>
		/// The Customfield.
		/// </summary>
		public string CustomField
		{
			get
			{
				return _customField;
			}
			set
			{
				_customField = value;
				// include in exceptions
				if (Recurrence != null)
					Recurrence.MarkException(this, false);
			}
		}

		/// <summary>
		/// This is where this item is saved.
		/// </summary>
		public override void SaveTo(XmlElement element,
			MindFusion.Scheduling.XmlSerializationContext context)
		{
			// The key must match the one read in LoadFrom.
			context.WriteString(_customField, "customField", element);

			base.SaveTo(element, context);
		}

		/// <summary>
		/// This is where you can retrieve the serialized data.
		/// </summary>
		public override void LoadFrom(XmlElement element,
			MindFusion.Scheduling.XmlSerializationContext context)
		{
			_customField = context.ReadString("customField", element);

			base.LoadFrom(element, context);
		}

		/// <summary>
		/// This is your chance to copy any additional field values.
		/// </summary>
		/// <param name="master">Pattern used to create this occurrence.</param>
		protected override void CopyOccurrence(Item master)
		{
			// Assigns the field directly rather than through CustomField, so copying from the
			// master does not mark this occurrence as an exception.
			_customField = (master as MyEvent).CustomField;

			base.CopyOccurrence(master);
		}

		/// <summary>
		/// Override this method to support the copy/paste functionality.
		/// </summary>
		public override object Clone()
		{
			MyEvent copy = new MyEvent();

			copy.AllDayEvent = AllDayEvent;
			copy.DescriptionText = DescriptionText;
			copy.EndTime = EndTime;
			copy.HeaderText = HeaderText;
			copy.Location = Location;
			copy.Locked = Locked;
			copy.Priority = Priority;
			copy.Reminder = Reminder;
			copy.StartTime = StartTime;
			copy.Tag = Tag;
			copy.Task = Task;
			copy.Visible = Visible;

			// The copy gets new lists holding the same Resource and Contact objects.
			foreach (Resource res in Resources)
				copy.Resources.Add(res);
			foreach (Contact cnt in Contacts)
				copy.Contacts.Add(cnt);

			// Replaces the creation-time default set by the constructor.
			copy.CustomField = CustomField;

			return copy;
		}
	}
}
