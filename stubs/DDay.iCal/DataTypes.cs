// A replacement for the DDay.iCal library, written for this project: no registry serves DDay.iCal
// for net48. It holds the members the ICalendarFormat sample calls and reads and writes real
// iCalendar (RFC 5545) text.
namespace DDay.iCal.DataTypes
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// A DATE-TIME or DATE value: yyyyMMddTHHmmss, with Z for UTC, or yyyyMMdd.
	/// </summary>
	public class Date_Time
	{
		public Date_Time(DateTime value)
		{
			Value = value;
		}

		/// <summary>
		/// Parses iCalendar date-time text; a UTC value (ending in Z) becomes local time.
		/// </summary>
		public Date_Time(string value)
		{
			value = value.Trim();
			if (value.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
				Value = DateTime.ParseExact(value.Substring(0, value.Length - 1), "yyyyMMdd'T'HHmmss",
					CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal).ToLocalTime();
			else
				Value = DateTime.ParseExact(value, new[] { "yyyyMMdd'T'HHmmss", "yyyyMMdd" },
					CultureInfo.InvariantCulture, DateTimeStyles.None);
		}

		public DateTime Value { get; set; }
	}

	/// <summary>
	/// A TEXT value.
	/// </summary>
	public class Text
	{
		public Text(string value)
		{
			Value = value;
		}

		public string Value { get; set; }

		public static implicit operator Text(string value)
		{
			return value == null ? null : new Text(value);
		}

		public static implicit operator string(Text text)
		{
			return text == null ? null : text.Value;
		}
	}

	/// <summary>
	/// An attendee: the name it is shown with and its e-mail address.
	/// </summary>
	public class Cal_Address
	{
		public string Value { get; set; }

		public string EmailAddress { get; set; }
	}

	/// <summary>
	/// A DURATION value, such as -PT15M or P1DT2H.
	/// </summary>
	public class Duration
	{
		private static readonly Regex Format = new Regex(
			@"^([+-])?P(?:(\d+)W)?(?:(\d+)D)?(?:T(?:(\d+)H)?(?:(\d+)M)?(?:(\d+)S)?)?$", RegexOptions.IgnoreCase);

		public Duration(TimeSpan value)
		{
			Value = value;
		}

		public TimeSpan Value { get; set; }

		internal static Duration Parse(string text)
		{
			Match m = Format.Match(text.Trim());
			if (!m.Success)
				throw new FormatException("Invalid duration: " + text);
			Func<int, int> part = i => m.Groups[i].Success ? int.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture) : 0;
			TimeSpan value = new TimeSpan(part(2) * 7 + part(3), part(4), part(5), part(6));
			return new Duration(m.Groups[1].Value == "-" ? value.Negate() : value);
		}

		public override string ToString()
		{
			TimeSpan v = Value.Duration();
			StringBuilder text = new StringBuilder(Value < TimeSpan.Zero ? "-P" : "P");
			if (v.Days > 0)
				text.Append(v.Days).Append('D');
			if (v.Hours > 0 || v.Minutes > 0 || v.Seconds > 0 || v.Days == 0)
			{
				text.Append('T');
				if (v.Hours > 0)
					text.Append(v.Hours).Append('H');
				if (v.Minutes > 0)
					text.Append(v.Minutes).Append('M');
				if (v.Seconds > 0 || (v.Hours == 0 && v.Minutes == 0))
					text.Append(v.Seconds).Append('S');
			}
			return text.ToString();
		}
	}

	/// <summary>
	/// When an alarm goes off: a duration from the event's start or end, or a date and time.
	/// </summary>
	public class Trigger
	{
		public enum TriggerRelation
		{
			Start,
			End
		}

		public Duration Duration { get; set; }

		public Date_Time DateTime { get; set; }

		public TriggerRelation Related { get; set; }

		public bool IsRelative
		{
			get { return Duration != null; }
		}
	}

	/// <summary>
	/// A recurrence rule (RRULE).
	/// </summary>
	public class Recur
	{
		public enum FrequencyType
		{
			Secondly,
			Minutely,
			Hourly,
			Daily,
			Weekly,
			Monthly,
			Yearly
		}

		/// <summary>
		/// A BYDAY entry: a day of the week, with the ordinal Num within the month or 0 for every.
		/// </summary>
		public class DaySpecifier
		{
			public DaySpecifier()
			{
			}

			public DaySpecifier(DayOfWeek dayOfWeek)
			{
				DayOfWeek = dayOfWeek;
			}

			public DayOfWeek DayOfWeek { get; set; }

			public int Num { get; set; }
		}

		public FrequencyType Frequency { get; set; }

		public int Interval { get; set; } = 1;

		public int Count { get; set; }

		public Date_Time Until { get; set; }

		public List<DaySpecifier> ByDay { get; set; } = new List<DaySpecifier>();

		public List<int> ByMonthDay { get; set; } = new List<int>();
	}

	/// <summary>
	/// A list of periods, as an EXDATE holds.
	/// </summary>
	public class RDate
	{
		public List<Period> Periods { get; } = new List<Period>();
	}

	/// <summary>
	/// A period of time, known by its start.
	/// </summary>
	public class Period
	{
		public Date_Time StartTime { get; set; }
	}
}
