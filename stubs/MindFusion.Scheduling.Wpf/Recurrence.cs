// Plain stand-in for the vendor assembly MindFusion.Scheduling.Wpf that the samples reference.
namespace MindFusion.Scheduling
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// The rule by which a master item repeats, and the occurrences changed or deleted from it.
	/// </summary>
	public class Recurrence : ICloneable
	{
		public DateTime StartDate { get; set; }

		public DateTime EndDate { get; set; }

		public int NumOccurrences { get; set; }

		public RecurrenceEnd RecurrenceEnd { get; set; }

		public RecurrencePattern Pattern { get; set; }

		public DailyRecurrence DailyRecurrence { get; set; }

		public int Days { get; set; } = 1;

		public int Weeks { get; set; } = 1;

		public DaysOfWeek DaysOfWeek { get; set; }

		public int Months { get; set; } = 1;

		public MonthlyRecurrence MonthlyRecurrence { get; set; }

		public int DayOfMonth { get; set; } = 1;

		public DayOfWeekType Day { get; set; }

		public Occurrence Occurrence { get; set; }

		public List<RecurrenceException> Exceptions { get; private set; } = new List<RecurrenceException>();

		internal Item Master { get; set; }

		/// <summary>
		/// Returns a copy of the rule, held by no item and with no exceptions.
		/// </summary>
		public object Clone()
		{
			Recurrence copy = (Recurrence)MemberwiseClone();
			copy.Master = null;
			copy.Exceptions = new List<RecurrenceException>();
			return copy;
		}

		/// <summary>
		/// Returns the occurrences that start between the two dates, changed occurrences as changed
		/// and deleted ones left out.
		/// </summary>
		public ItemCollection GenerateItems(DateTime from, DateTime to)
		{
			ItemCollection items = new ItemCollection();
			int index = 0;
			foreach (DateTime start in Starts(to).TakeWhile(s => s <= to))
			{
				if (start >= from)
				{
					RecurrenceException exception = Exceptions.FirstOrDefault(e => e.Item.OccurrenceIndex == index);
					if (exception == null)
						items.Add(CreateOccurrence(index, start));
					else if (!exception.IsDeleted)
						items.Add(exception.Item);
				}
				index++;
			}
			return items;
		}

		/// <summary>
		/// Returns the occurrence at the index, as the rule makes it or, unless original is set, as
		/// changed; inRange tells whether the rule has an occurrence at that index.
		/// </summary>
		public Item GetOccurrence(int index, ref bool inRange, bool original)
		{
			DateTime start = Starts(DateTime.MaxValue).Skip(index).Take(1).DefaultIfEmpty(DateTime.MinValue).First();
			inRange = start != DateTime.MinValue;
			RecurrenceException exception = Exceptions.FirstOrDefault(e => e.Item.OccurrenceIndex == index);
			if (!original && exception != null)
				return exception.Item;
			return inRange ? CreateOccurrence(index, start) : null;
		}

		/// <summary>
		/// Records an occurrence as changed from the master, or as deleted.
		/// </summary>
		public void MarkException(Item item, bool deleted)
		{
			if (item == Master)
				return;
			Exceptions.RemoveAll(e => e.Item.OccurrenceIndex == item.OccurrenceIndex);
			Exceptions.Add(new RecurrenceException(item, deleted));
			item.RecurrenceState = RecurrenceState.Exception;
		}

		private Item CreateOccurrence(int index, DateTime start)
		{
			Item occurrence = (Item)Activator.CreateInstance(Master.GetType());
			occurrence.BecomeOccurrence(Master, index, start);
			return occurrence;
		}

		/// <summary>
		/// The starts of the occurrences in order, from the master's start to the recurrence's end
		/// or the last date given.
		/// </summary>
		private IEnumerable<DateTime> Starts(DateTime last)
		{
			DateTime first = Master.StartTime.Date;
			int count = 0;
			for (DateTime day = first; day <= last && day < DateTime.MaxValue.Date; day = day.AddDays(1))
			{
				if ((RecurrenceEnd == RecurrenceEnd.On && day > EndDate.Date) ||
					(RecurrenceEnd == RecurrenceEnd.After && count >= NumOccurrences))
					yield break;
				if (Matches(day, first))
				{
					count++;
					yield return day + Master.StartTime.TimeOfDay;
				}
			}
		}

		private bool Matches(DateTime day, DateTime first)
		{
			switch (Pattern)
			{
				case RecurrencePattern.Daily:
					if (DailyRecurrence == DailyRecurrence.Weekdays)
						return day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday;
					if (DailyRecurrence == DailyRecurrence.Weekends)
						return day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday;
					return (day - first).Days % Math.Max(Days, 1) == 0;
				case RecurrencePattern.Weekly:
					int week = (day - first.AddDays(-(int)first.DayOfWeek)).Days / 7;
					// A weekly rule with no days set repeats on the day of the week that it starts on.
					DaysOfWeek days = DaysOfWeek == DaysOfWeek.None ? (DaysOfWeek)(1 << (int)first.DayOfWeek) : DaysOfWeek;
					return week % Math.Max(Weeks, 1) == 0 && (days & (DaysOfWeek)(1 << (int)day.DayOfWeek)) != 0;
				case RecurrencePattern.Monthly:
					int months = (day.Year - first.Year) * 12 + day.Month - first.Month;
					if (months % Math.Max(Months, 1) != 0)
						return false;
					if (MonthlyRecurrence == MonthlyRecurrence.Each)
						return day.Day == DayOfMonth;
					return (int)day.DayOfWeek == (int)Day && (Occurrence == Occurrence.Last
						? day.AddDays(7).Month != day.Month
						: (day.Day - 1) / 7 == (int)Occurrence);
				default:
					return day.Month == first.Month && day.Day == first.Day;
			}
		}
	}

	/// <summary>
	/// An occurrence changed from the master item, or deleted.
	/// </summary>
	public class RecurrenceException
	{
		public RecurrenceException(Item item, bool isDeleted)
		{
			Item = item;
			IsDeleted = isDeleted;
		}

		public Item Item { get; }

		public bool IsDeleted { get; }
	}

	public enum RecurrencePattern
	{
		Daily,
		Weekly,
		Monthly,
		Yearly
	}

	public enum RecurrenceEnd
	{
		Never,
		On,
		After
	}

	public enum DailyRecurrence
	{
		Days,
		Weekdays,
		Weekends
	}

	public enum MonthlyRecurrence
	{
		Each,
		The
	}

	/// <summary>
	/// Days of the week as flags, Sunday the lowest bit as in System.DayOfWeek.
	/// </summary>
	[Flags]
	public enum DaysOfWeek
	{
		None = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64
	}

	/// <summary>
	/// A day of the week, numbered as System.DayOfWeek.
	/// </summary>
	public enum DayOfWeekType
	{
		Sunday,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday
	}

	/// <summary>
	/// Which of a month's days of a kind: the first to the fourth, or the last.
	/// </summary>
	public enum Occurrence
	{
		First,
		Second,
		Third,
		Fourth,
		Last
	}
}
