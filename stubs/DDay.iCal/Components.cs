// A replacement for the DDay.iCal library, written for this project: no registry serves DDay.iCal
// for net48. It holds the members the ICalendarFormat sample calls and reads and writes real
// iCalendar (RFC 5545) text.
namespace DDay.iCal.Components
{
	using System.Collections.Generic;
	using DDay.iCal.DataTypes;

	/// <summary>
	/// A component with a UID and its other properties.
	/// </summary>
	public abstract class UniqueComponent
	{
		public Text UID { get; set; }

		public Dictionary<string, Property> Properties { get; } = new Dictionary<string, Property>();
	}

	/// <summary>
	/// A VEVENT: times, texts, attendees, alarms, recurrence rules and excluded dates.
	/// </summary>
	public class Event : UniqueComponent
	{
		public Date_Time DTStart { get; set; }

		public Date_Time Start
		{
			get { return DTStart; }
			set { DTStart = value; }
		}

		public Date_Time End { get; set; }

		public bool IsAllDay { get; set; }

		public Text Summary { get; set; }

		public Text Description { get; set; }

		public Text Location { get; set; }

		public Cal_Address[] Attendee { get; set; }

		public List<Alarm> Alarms { get; } = new List<Alarm>();

		public Recur[] RRule { get; set; }

		public List<RDate> ExDate { get; set; }

		/// <summary>
		/// Excludes the occurrence that starts at the date given.
		/// </summary>
		public void AddSingleException(Date_Time dateTime)
		{
			if (ExDate == null)
				ExDate = new List<RDate>();
			RDate date = new RDate();
			date.Periods.Add(new Period { StartTime = dateTime });
			ExDate.Add(date);
		}

		/// <summary>
		/// Adds a recurrence rule.
		/// </summary>
		public void AddRecurrence(Recur recur)
		{
			List<Recur> rules = new List<Recur>(RRule ?? new Recur[0]);
			rules.Add(recur);
			RRule = rules.ToArray();
		}
	}

	/// <summary>
	/// A VALARM of an event.
	/// </summary>
	public class Alarm
	{
		public Alarm(UniqueComponent parent)
		{
			Parent = parent;
		}

		public UniqueComponent Parent { get; }

		public Text Description { get; set; }

		public Trigger Trigger { get; set; }
	}
}
