// A replacement for the DDay.iCal library, written for this project: no registry serves DDay.iCal
// for net48. It holds the members the ICalendarFormat sample calls and reads and writes real
// iCalendar (RFC 5545) text.
namespace DDay.iCal.Serialization
{
	using System.Collections.Generic;
	using System.IO;
	using System.Text;

	/// <summary>
	/// One content line, NAME;PARAM=VALUE:value, and the text rules of RFC 5545: folding long
	/// lines and escaping TEXT values.
	/// </summary>
	internal class ContentLine
	{
		public string Name;
		public Dictionary<string, string> Parameters = new Dictionary<string, string>();
		public string Value;

		public ContentLine(string name, string value)
		{
			Name = name;
			Value = value;
		}

		public string Parameter(string name)
		{
			string value;
			return Parameters.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>
		/// Splits a content line at the first colon outside quotes, and its name part at semicolons.
		/// </summary>
		public static ContentLine Parse(string line)
		{
			int colon = -1;
			bool quoted = false;
			for (int i = 0; i < line.Length && colon < 0; i++)
			{
				if (line[i] == '"')
					quoted = !quoted;
				else if (line[i] == ':' && !quoted)
					colon = i;
			}
			if (colon < 0)
				throw new InvalidDataException("Invalid iCalendar line: " + line);
			string[] parts = line.Substring(0, colon).Split(';');
			ContentLine content = new ContentLine(parts[0].ToUpperInvariant(), line.Substring(colon + 1));
			for (int i = 1; i < parts.Length; i++)
			{
				int equals = parts[i].IndexOf('=');
				if (equals > 0)
					content.Parameters[parts[i].Substring(0, equals).ToUpperInvariant()] = parts[i].Substring(equals + 1).Trim('"');
			}
			return content;
		}

		/// <summary>
		/// Writes the line, folded so that no line is longer than 75 characters.
		/// </summary>
		public void Write(TextWriter writer)
		{
			StringBuilder text = new StringBuilder(Name);
			foreach (KeyValuePair<string, string> parameter in Parameters)
			{
				string value = parameter.Value.IndexOfAny(new[] { ':', ';', ',' }) >= 0 ? "\"" + parameter.Value + "\"" : parameter.Value;
				text.Append(';').Append(parameter.Key).Append('=').Append(value);
			}
			text.Append(':').Append(Value);
			string line = text.ToString();
			writer.Write(line.Substring(0, System.Math.Min(75, line.Length)));
			for (int i = 75; i < line.Length; i += 74)
				writer.Write("\r\n " + line.Substring(i, System.Math.Min(74, line.Length - i)));
			writer.Write("\r\n");
		}

		/// <summary>
		/// Reads the content lines of a file, joining folded lines.
		/// </summary>
		public static List<ContentLine> ReadAll(TextReader reader)
		{
			List<string> lines = new List<string>();
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				if ((line.StartsWith(" ") || line.StartsWith("\t")) && lines.Count > 0)
					lines[lines.Count - 1] += line.Substring(1);
				else if (line.Length > 0)
					lines.Add(line);
			}
			return lines.ConvertAll(Parse);
		}

		public static string Escape(string text)
		{
			return text.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
		}

		public static string Unescape(string text)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\\' && i + 1 < text.Length)
				{
					i++;
					result.Append(text[i] == 'n' || text[i] == 'N' ? '\n' : text[i]);
				}
				else
					result.Append(text[i]);
			}
			return result.ToString();
		}
	}
}

namespace DDay.iCal.Serialization.iCalendar.DataTypes
{
	using System;
	using System.Globalization;
	using DDay.iCal.DataTypes;

	/// <summary>
	/// Writes a date and time as iCalendar DATE-TIME text.
	/// </summary>
	public class Date_TimeSerializer
	{
		private readonly Date_Time dateTime;

		public Date_TimeSerializer(Date_Time dateTime)
		{
			this.dateTime = dateTime;
		}

		public string SerializeToString()
		{
			DateTime value = dateTime.Value;
			// A value whose Kind is not Utc is written with no TZID parameter in this stub.
			// DDay.iCal can write a time zone id with a date-time.
			return value.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture) + (value.Kind == DateTimeKind.Utc ? "Z" : "");
		}
	}
}

namespace DDay.iCal.Serialization.iCalendar
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Text;
	using DDay.iCal.Components;
	using DDay.iCal.DataTypes;
	using DDay.iCal.Serialization.iCalendar.DataTypes;

	/// <summary>
	/// Writes a calendar as iCalendar text, and reads one back.
	/// </summary>
	public class iCalendarSerializer
	{
		private static readonly string[] DayNames = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };

		public global::DDay.iCal.iCalendar iCalendar { get; set; }

		/// <summary>
		/// Writes the calendar to a file: a VCALENDAR holding a VEVENT for each event.
		/// </summary>
		public void Serialize(string fileName)
		{
			// Only the Event components of the calendar are written in this stub. DDay.iCal's
			// serializer also writes to-dos, journals and time zone components.
			using (StreamWriter writer = new StreamWriter(fileName, false, new UTF8Encoding(false)))
			{
				new ContentLine("BEGIN", "VCALENDAR").Write(writer);
				new ContentLine("VERSION", "2.0").Write(writer);
				new ContentLine("PRODID", iCalendar.ProductID ?? "").Write(writer);
				foreach (Event ievent in iCalendar.UniqueComponents.OfType<Event>())
					WriteEvent(writer, ievent);
				new ContentLine("END", "VCALENDAR").Write(writer);
			}
		}

		private static void WriteEvent(TextWriter writer, Event ievent)
		{
			new ContentLine("BEGIN", "VEVENT").Write(writer);
			if (ievent.UID != null)
				new ContentLine("UID", ContentLine.Escape(ievent.UID.Value)).Write(writer);
			WriteDate(writer, "DTSTART", ievent.DTStart, ievent.IsAllDay);
			WriteDate(writer, "DTEND", ievent.End, ievent.IsAllDay);
			WriteText(writer, "SUMMARY", ievent.Summary);
			WriteText(writer, "DESCRIPTION", ievent.Description);
			WriteText(writer, "LOCATION", ievent.Location);
			foreach (Cal_Address attendee in ievent.Attendee ?? new Cal_Address[0])
			{
				ContentLine line = new ContentLine("ATTENDEE", attendee.Value);
				if (attendee.EmailAddress != null)
				{
					line.Parameters["CN"] = attendee.Value;
					line.Value = "MAILTO:" + attendee.EmailAddress;
				}
				line.Write(writer);
			}
			foreach (Recur rule in ievent.RRule ?? new Recur[0])
				new ContentLine("RRULE", RuleText(rule)).Write(writer);
			foreach (RDate date in ievent.ExDate ?? new List<RDate>())
				foreach (Period period in date.Periods)
					WriteDate(writer, "EXDATE", period.StartTime, false);
			foreach (Property property in ievent.Properties.Values)
				new ContentLine(property.Name, property.Value).Write(writer);
			foreach (Alarm alarm in ievent.Alarms)
			{
				new ContentLine("BEGIN", "VALARM").Write(writer);
				// Every alarm is written here with ACTION:DISPLAY and only a description and a
				// trigger. DDay.iCal writes the alarm's own action and its other properties, such
				// as attachments and repeat.
				new ContentLine("ACTION", "DISPLAY").Write(writer);
				WriteText(writer, "DESCRIPTION", alarm.Description);
				ContentLine trigger;
				if (alarm.Trigger.IsRelative)
				{
					trigger = new ContentLine("TRIGGER", alarm.Trigger.Duration.ToString());
					if (alarm.Trigger.Related == Trigger.TriggerRelation.End)
						trigger.Parameters["RELATED"] = "END";
				}
				else
				{
					trigger = new ContentLine("TRIGGER", new Date_TimeSerializer(alarm.Trigger.DateTime).SerializeToString());
					trigger.Parameters["VALUE"] = "DATE-TIME";
				}
				trigger.Write(writer);
				new ContentLine("END", "VALARM").Write(writer);
			}
			new ContentLine("END", "VEVENT").Write(writer);
		}

		private static void WriteDate(TextWriter writer, string name, Date_Time date, bool dateOnly)
		{
			if (date == null)
				return;
			ContentLine line = new ContentLine(name, dateOnly
				? date.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
				: new Date_TimeSerializer(date).SerializeToString());
			if (dateOnly)
				line.Parameters["VALUE"] = "DATE";
			line.Write(writer);
		}

		private static void WriteText(TextWriter writer, string name, Text text)
		{
			if (text != null && text.Value != null)
				new ContentLine(name, ContentLine.Escape(text.Value)).Write(writer);
		}

		private static string RuleText(Recur rule)
		{
			// Only FREQ, INTERVAL, COUNT, UNTIL, BYDAY and BYMONTHDAY are written here. DDay.iCal
			// also writes rule parts such as BYMONTH, BYSETPOS and WKST.
			List<string> parts = new List<string> { "FREQ=" + rule.Frequency.ToString().ToUpperInvariant() };
			if (rule.Interval > 0)
				parts.Add("INTERVAL=" + rule.Interval.ToString(CultureInfo.InvariantCulture));
			if (rule.Count > 0)
				parts.Add("COUNT=" + rule.Count.ToString(CultureInfo.InvariantCulture));
			if (rule.Until != null)
				parts.Add("UNTIL=" + new Date_TimeSerializer(rule.Until).SerializeToString());
			if (rule.ByDay != null && rule.ByDay.Count > 0)
				parts.Add("BYDAY=" + string.Join(",", rule.ByDay.Select(d => (d.Num != 0 ? d.Num.ToString(CultureInfo.InvariantCulture) : "") + DayNames[(int)d.DayOfWeek])));
			if (rule.ByMonthDay != null && rule.ByMonthDay.Count > 0)
				parts.Add("BYMONTHDAY=" + string.Join(",", rule.ByMonthDay.Select(d => d.ToString(CultureInfo.InvariantCulture))));
			return string.Join(";", parts);
		}

		/// <summary>
		/// Reads a calendar: its product id and its VEVENTs with their alarms.
		/// </summary>
		internal static global::DDay.iCal.iCalendar Deserialize(TextReader reader)
		{
			global::DDay.iCal.iCalendar calendar = new global::DDay.iCal.iCalendar();
			Event ievent = null;
			Alarm alarm = null;
			// Only VEVENTs and their VALARMs are built in this stub, and PRODID is the only
			// calendar-level line kept. DDay.iCal also loads to-dos, journals, time zones and
			// calendar properties such as METHOD.
			foreach (ContentLine line in ContentLine.ReadAll(reader))
			{
				if (line.Name == "BEGIN" && line.Value.Equals("VEVENT", StringComparison.OrdinalIgnoreCase))
					ievent = new Event();
				else if (line.Name == "BEGIN" && line.Value.Equals("VALARM", StringComparison.OrdinalIgnoreCase) && ievent != null)
					alarm = new Alarm(ievent) { Trigger = new Trigger() };
				else if (line.Name == "END" && line.Value.Equals("VALARM", StringComparison.OrdinalIgnoreCase) && alarm != null)
				{
					ievent.Alarms.Add(alarm);
					alarm = null;
				}
				else if (line.Name == "END" && line.Value.Equals("VEVENT", StringComparison.OrdinalIgnoreCase) && ievent != null)
				{
					// RFC 5545: with no DTEND the event ends DURATION after its start; with neither, a DATE
					// start lasts the day and a DATE-TIME start ends as it starts.
					Property duration;
					if (ievent.End == null && ievent.DTStart != null)
						ievent.End = new Date_Time(ievent.DTStart.Value + (ievent.Properties.TryGetValue("DURATION", out duration)
							? Duration.Parse(duration.Value).Value : TimeSpan.FromDays(ievent.IsAllDay ? 1 : 0)));
					calendar.UniqueComponents.Add(ievent);
					ievent = null;
				}
				else if (alarm != null)
					ReadAlarmLine(alarm, line);
				else if (ievent != null)
					ReadEventLine(ievent, line);
				else if (line.Name == "PRODID")
					calendar.ProductID = line.Value;
			}
			return calendar;
		}

		private static void ReadEventLine(Event ievent, ContentLine line)
		{
			switch (line.Name)
			{
				case "UID": ievent.UID = new Text(ContentLine.Unescape(line.Value)); break;
				case "DTSTART":
					ievent.DTStart = new Date_Time(line.Value);
					ievent.IsAllDay = line.Parameter("VALUE") == "DATE";
					break;
				case "DTEND": ievent.End = new Date_Time(line.Value); break;
				case "SUMMARY": ievent.Summary = new Text(ContentLine.Unescape(line.Value)); break;
				case "DESCRIPTION": ievent.Description = new Text(ContentLine.Unescape(line.Value)); break;
				case "LOCATION": ievent.Location = new Text(ContentLine.Unescape(line.Value)); break;
				case "ATTENDEE":
					Cal_Address attendee = new Cal_Address { Value = line.Parameter("CN") ?? line.Value };
					if (line.Value.StartsWith("MAILTO:", StringComparison.OrdinalIgnoreCase))
						attendee.EmailAddress = line.Value.Substring(7);
					ievent.Attendee = (ievent.Attendee ?? new Cal_Address[0]).Concat(new[] { attendee }).ToArray();
					break;
				case "RRULE": ievent.AddRecurrence(ParseRule(line.Value)); break;
				case "EXDATE":
					foreach (string date in line.Value.Split(','))
						ievent.AddSingleException(new Date_Time(date));
					break;
				default: new Property(ievent, line.Name, line.Value); break;
			}
		}

		private static void ReadAlarmLine(Alarm alarm, ContentLine line)
		{
			if (line.Name == "DESCRIPTION")
				alarm.Description = new Text(ContentLine.Unescape(line.Value));
			else if (line.Name == "TRIGGER" && line.Parameter("VALUE") == "DATE-TIME")
				alarm.Trigger.DateTime = new Date_Time(line.Value);
			else if (line.Name == "TRIGGER")
			{
				alarm.Trigger.Duration = Duration.Parse(line.Value);
				alarm.Trigger.Related = line.Parameter("RELATED") == "END" ? Trigger.TriggerRelation.End : Trigger.TriggerRelation.Start;
			}
		}

		private static Recur ParseRule(string text)
		{
			Recur rule = new Recur();
			foreach (string part in text.Split(';'))
			{
				int equals = part.IndexOf('=');
				if (equals < 0)
					continue;
				string value = part.Substring(equals + 1);
				// Rule parts other than FREQ, INTERVAL, COUNT, UNTIL, BYMONTHDAY and BYDAY are
				// dropped in this stub. DDay.iCal's Recur also reads parts such as BYMONTH,
				// BYSETPOS and WKST.
				switch (part.Substring(0, equals).ToUpperInvariant())
				{
					case "FREQ": rule.Frequency = (Recur.FrequencyType)Enum.Parse(typeof(Recur.FrequencyType), value, true); break;
					case "INTERVAL": rule.Interval = int.Parse(value, CultureInfo.InvariantCulture); break;
					case "COUNT": rule.Count = int.Parse(value, CultureInfo.InvariantCulture); break;
					case "UNTIL": rule.Until = new Date_Time(value); break;
					case "BYMONTHDAY": rule.ByMonthDay = value.Split(',').Select(d => int.Parse(d, CultureInfo.InvariantCulture)).ToList(); break;
					case "BYDAY":
						rule.ByDay = value.Split(',').Select(d => new Recur.DaySpecifier
						{
							DayOfWeek = (DayOfWeek)Array.IndexOf(DayNames, d.Substring(d.Length - 2).ToUpperInvariant()),
							Num = d.Length > 2 ? int.Parse(d.Substring(0, d.Length - 2), CultureInfo.InvariantCulture) : 0
						}).ToList();
						break;
				}
			}
			return rule;
		}
	}
}
