// Plain stand-in for the vendor assembly MindFusion.Scheduling.Wpf that the samples reference.
namespace MindFusion.Scheduling
{
	using System;
	using System.ComponentModel;
	using System.Xml;

	/// <summary>
	/// A schedule item: its time, texts, contacts, resources and flags.
	/// </summary>
	public abstract class Item : ICloneable, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public string HeaderText
		{
			get { return headerText; }
			set { Change(ref headerText, value); }
		}

		public string DescriptionText
		{
			get { return descriptionText; }
			set { Change(ref descriptionText, value); }
		}

		public DateTime StartTime
		{
			get { return startTime; }
			set { Change(ref startTime, value); }
		}

		public DateTime EndTime
		{
			get { return endTime; }
			set { Change(ref endTime, value); }
		}

		/// <summary>
		/// The length of the item.
		/// </summary>
		public TimeSpan Duration
		{
			get { return EndTime - StartTime; }
		}

		public bool AllDayEvent
		{
			get { return allDayEvent; }
			set { Change(ref allDayEvent, value); }
		}

		public int Priority
		{
			get { return priority; }
			set { Change(ref priority, value); }
		}

		public bool Locked { get; set; }

		public bool Visible { get; set; } = true;

		public bool AllowMove { get; set; } = true;

		public bool AllowChangeStart { get; set; } = true;

		public bool AllowChangeEnd { get; set; } = true;

		public object Tag { get; set; }

		public Location Location
		{
			get { return location; }
			set { Change(ref location, value); }
		}

		public Reminder Reminder
		{
			get { return reminder; }
			set { Change(ref reminder, value); }
		}

		public Task Task { get; set; }

		/// <summary>
		/// The recurrence of the item; the item becomes the master that its occurrences repeat.
		/// </summary>
		public Recurrence Recurrence
		{
			get { return recurrence; }
			set
			{
				recurrence = value;
				RecurrenceState = value == null ? RecurrenceState.NotRecurring : RecurrenceState.Master;
				if (value != null)
					value.Master = this;
			}
		}

		/// <summary>
		/// The position of an occurrence among its recurrence's occurrences.
		/// </summary>
		public int OccurrenceIndex { get; internal set; }

		public ContactCollection Contacts { get; private set; } = new ContactCollection();

		public ResourceCollection Resources { get; private set; } = new ResourceCollection();

		public RecurrenceState RecurrenceState { get; internal set; }

		private Recurrence recurrence;
		private string headerText, descriptionText;
		private DateTime startTime, endTime;
		private bool allDayEvent;
		private int priority;
		private Location location;
		private Reminder reminder;
		private bool filling;

		/// <summary>
		/// Sets a value; a changed occurrence becomes an exception of its recurrence, unless it is
		/// being filled from its master.
		/// </summary>
		private void Change<T>(ref T field, T value)
		{
			field = value;
			if (RecurrenceState == RecurrenceState.Occurrence && !filling)
				recurrence.MarkException(this, false);
		}

		protected void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Tells the views that the item changed; the stand-in's views draw nothing to update.
		/// </summary>
		protected void OnChanged()
		{
		}

		/// <summary>
		/// Writes the item's values under its XML element.
		/// </summary>
		public virtual void SaveTo(XmlElement element, XmlSerializationContext context)
		{
			context.WriteString(HeaderText, "headerText", element);
			context.WriteString(DescriptionText, "descriptionText", element);
			context.WriteDateTime(StartTime, "startTime", element);
			context.WriteDateTime(EndTime, "endTime", element);
			context.WriteBool(AllDayEvent, "allDayEvent", element);
			context.WriteBool(Locked, "locked", element);
			context.WriteBool(Visible, "visible", element);
			context.WriteString(Priority.ToString(System.Globalization.CultureInfo.InvariantCulture), "priority", element);
		}

		/// <summary>
		/// Reads the values that SaveTo wrote.
		/// </summary>
		public virtual void LoadFrom(XmlElement element, XmlSerializationContext context)
		{
			HeaderText = context.ReadString("headerText", element);
			DescriptionText = context.ReadString("descriptionText", element);
			StartTime = context.ReadDateTime("startTime", element);
			EndTime = context.ReadDateTime("endTime", element);
			AllDayEvent = context.ReadBool("allDayEvent", element);
			Locked = context.ReadBool("locked", element);
			Visible = context.ReadBool("visible", element);
			Priority = int.Parse(context.ReadString("priority", element), System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Copies the values an occurrence takes from the recurrence's master item.
		/// </summary>
		protected virtual void CopyOccurrence(Item master)
		{
			HeaderText = master.HeaderText;
			DescriptionText = master.DescriptionText;
			AllDayEvent = master.AllDayEvent;
			Priority = master.Priority;
			Location = master.Location;
			Reminder = master.Reminder;
			foreach (Contact contact in master.Contacts)
				Contacts.Add(contact);
			foreach (Resource resource in master.Resources)
				Resources.Add(resource);
		}

		/// <summary>
		/// Makes this item the occurrence at the index of the master's recurrence.
		/// </summary>
		internal void BecomeOccurrence(Item master, int index, DateTime start)
		{
			recurrence = master.Recurrence;
			RecurrenceState = RecurrenceState.Occurrence;
			OccurrenceIndex = index;
			filling = true;
			StartTime = start;
			EndTime = start + master.Duration;
			CopyOccurrence(master);
			filling = false;
		}

		/// <summary>
		/// Returns a copy of the item with its own contact and resource lists.
		/// </summary>
		public virtual object Clone()
		{
			Item copy = (Item)MemberwiseClone();
			copy.Contacts = new ContactCollection();
			copy.Resources = new ResourceCollection();
			foreach (Contact contact in Contacts)
				copy.Contacts.Add(contact);
			foreach (Resource resource in Resources)
				copy.Resources.Add(resource);
			return copy;
		}
	}

	public class Appointment : Item
	{
	}

	/// <summary>
	/// A to-do item.
	/// </summary>
	public class Task : Item
	{
	}

	/// <summary>
	/// Something an item uses or is assigned to.
	/// </summary>
	public class Resource
	{
		public string Id { get; set; }

		public string Name { get; set; }
	}

	/// <summary>
	/// A person an item is assigned to.
	/// </summary>
	public class Contact : Resource
	{
		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Email { get; set; }
	}

	/// <summary>
	/// A place an item happens at.
	/// </summary>
	public class Location : Resource
	{
	}

	/// <summary>
	/// A reminder of an item: at a time, or an interval before the item starts.
	/// </summary>
	public class Reminder
	{
		public string Message { get; set; }

		public ReminderType Type { get; set; }

		public TimeSpan TimeInterval { get; set; }

		public DateTime Time { get; set; }
	}

	public enum ReminderType
	{
		Interval,
		Time
	}

	public enum TimeUnit
	{
		Second,
		Hour,
		Day
	}

	public enum RecurrenceState
	{
		NotRecurring,
		Master,
		Occurrence,
		Exception
	}
}
