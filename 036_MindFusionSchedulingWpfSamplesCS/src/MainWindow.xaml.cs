/*
 * Main window of a WPF sample that clears a scheduling control, edits its appointments and reads
 * or writes its schedule as iCalendar (.ics) files through the DDay.iCal library. Loading clears
 * the schedule and turns each plain VEVENT into an Appointment, or into several clones when one
 * rule lists more than one BYDAY or BYMONTHDAY value. It records recurring items by UID in
 * recurrentItems, then applies RECURRENCE-ID overrides and EXDATE deletions to their occurrences
 * in later passes. Saving maps items back: fields, an RRULE, deleted exceptions as EXDATEs and
 * changed exceptions as separate events carrying RECURRENCE-ID. The two CopyPropertiesNoRec
 * overloads share the non-recurrence field mapping in each direction.
 */
using DDay.iCal;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;
using DDay.iCal.Serialization;
using DDay.iCal.Serialization.iCalendar;
using DDay.iCal.Serialization.iCalendar.DataTypes;
using Microsoft.Win32;
using MindFusion.Scheduling;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ICalendarFormat
{
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();

			// BeginInit and EndInit bracket the view and header changes so the control takes them
			// as one initialization step.
			calendar.BeginInit();
			calendar.CurrentView = CalendarView.Month;
			calendar.MonthSettings.DaySettings.HeaderSize = 24;
			calendar.EndInit();
		}

		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			LicenseWindow licWnd = new LicenseWindow();
			licWnd.Owner = this;
			licWnd.ShowDialog();
		}

		private void clear_Click(object sender, RoutedEventArgs e)
		{
			calendar.Schedule.Clear();
		}

		private void save_Click(object sender, RoutedEventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			// Pairs of description and pattern separated by bars; the same filter is used by the
			// open dialog.
			dlg.Filter = "ICalendar files (*.ics)|*.ics|All files|*.*||";
			// ShowDialog returns a nullable bool, so only an explicit true saves; a cancelled
			// dialog leaves the file untouched.
			if (dlg.ShowDialog(this) == true)
				this.SaveICalendar(dlg.FileName);
		}

		private void load_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "ICalendar files (*.ics)|*.ics|All files|*.*||";
			if (dlg.ShowDialog(this) == true)
				this.LoadICalendar(dlg.FileName);
		}

		private void calendar_ItemClick(object sender, ItemMouseEventArgs e)
		{
			// Only a left-button double click with the right button up opens the editor; single
			// clicks fall through to the control's own handling.
			if (e.Clicks == 2 && e.LeftButton == MouseButtonState.Pressed
				 && e.RightButton == MouseButtonState.Released)
			{
				// ResetDrag is called before the modal form opens, so the drag state from the
				// clicks is cleared first.
				calendar.ResetDrag();
				EditItem(e.Item as Appointment);
			}
		}

		private void EditItem(Appointment app)
		{
			AppointmentForm dlg = new AppointmentForm(calendar.Schedule);
			dlg.SetAppointment(app);
			dlg.ShowDialog();
		}

		/// <summary>
		/// Maps an iCalendar UID to every schedule item built from that event's rules; one UID can
		/// hold several items because multi-day rules are split into clones. It is rebuilt on each
		/// load and is null before the first.
		/// </summary>
		private Dictionary<string, List<Item>> recurrentItems;

		/// <summary>
		/// Maps one System.DayOfWeek to its single flag; values outside the seven days give None.
		/// </summary>
		private DaysOfWeek ToDaysOfWeek(DayOfWeek d)
		{
			switch (d)
			{
				case DayOfWeek.Friday: return DaysOfWeek.Friday;
				case DayOfWeek.Monday: return DaysOfWeek.Monday;
				case DayOfWeek.Saturday: return DaysOfWeek.Saturday;
				case DayOfWeek.Sunday: return DaysOfWeek.Sunday;
				case DayOfWeek.Thursday: return DaysOfWeek.Thursday;
				case DayOfWeek.Tuesday: return DaysOfWeek.Tuesday;
				case DayOfWeek.Wednesday: return DaysOfWeek.Wednesday;
				default: return DaysOfWeek.None;
			}
		}

		/// <summary>
		/// Expects a single flag; None or a combination of flags falls to the default and yields
		/// Monday.
		/// </summary>
		private DayOfWeek FromDaysOfWeek(DaysOfWeek d)
		{
			switch (d)
			{
				case DaysOfWeek.Friday: return DayOfWeek.Friday;
				case DaysOfWeek.Monday: return DayOfWeek.Monday;
				case DaysOfWeek.Saturday: return DayOfWeek.Saturday;
				case DaysOfWeek.Sunday: return DayOfWeek.Sunday;
				case DaysOfWeek.Thursday: return DayOfWeek.Thursday;
				case DaysOfWeek.Tuesday: return DayOfWeek.Tuesday;
				case DaysOfWeek.Wednesday: return DayOfWeek.Wednesday;
				default: return DayOfWeek.Monday;
			}
		}

		/// <summary>
		/// Values outside the seven days skip the switch and yield Monday.
		/// </summary>
		private DayOfWeekType ToDayOfWeekType(DayOfWeek d)
		{
			switch (d)
			{
				case DayOfWeek.Friday: return DayOfWeekType.Friday;
				case DayOfWeek.Monday: return DayOfWeekType.Monday;
				case DayOfWeek.Saturday: return DayOfWeekType.Saturday;
				case DayOfWeek.Sunday: return DayOfWeekType.Sunday;
				case DayOfWeek.Thursday: return DayOfWeekType.Thursday;
				case DayOfWeek.Tuesday: return DayOfWeekType.Tuesday;
				case DayOfWeek.Wednesday: return DayOfWeekType.Wednesday;
			}
			return DayOfWeekType.Monday;
		}

		private DayOfWeek FromDayOfWeekType(DayOfWeekType d)
		{
			switch (d)
			{
				case DayOfWeekType.Friday: return DayOfWeek.Friday;
				case DayOfWeekType.Monday: return DayOfWeek.Monday;
				case DayOfWeekType.Saturday: return DayOfWeek.Saturday;
				case DayOfWeekType.Sunday: return DayOfWeek.Sunday;
				case DayOfWeekType.Thursday: return DayOfWeek.Thursday;
				case DayOfWeekType.Tuesday: return DayOfWeek.Tuesday;
				case DayOfWeekType.Wednesday: return DayOfWeek.Wednesday;
				default: return DayOfWeek.Monday;
			}
		}

		/// <summary>
		/// Linear search by exact name, returning the first match or null so the caller can create
		/// and register a new location.
		/// </summary>
		private Location GetLocation(string name)
		{
			foreach (Location loc in calendar.Schedule.Locations)
				if (loc.Name == name)
					return loc;
			return null;
		}

		/// <summary>
		/// Same exact-name search over contacts; null tells the caller to create one.
		/// </summary>
		private Contact GetContact(string name)
		{
			foreach (Contact c in calendar.Schedule.Contacts)
				if (c.Name == name)
					return c;
			return null;
		}

		/// <summary>
		/// Appends to the list for id, creating it on first use, so items keep the order they were
		/// created in.
		/// </summary>
		private void RegisterRecurrenceMaster(string id, Item item)
		{
			List<Item> items = null;
			if (recurrentItems.ContainsKey(id))
				items = recurrentItems[id];
			else
			{
				items = new List<Item>();
				recurrentItems[id] = items;
			}
			items.Add(item);
		}

		/// <summary>
		/// Copies non-recurrence data from an iCalendar event onto an item. Attendees and locations
		/// are matched by name against the schedule and created only when missing, so a repeated
		/// name reuses one object. Only the first alarm becomes the reminder.
		/// </summary>
		private void CopyPropertiesNoRec(Item item, Event ievent)
		{
			item.StartTime = ievent.Start.Value;
			item.EndTime = ievent.End.Value;
			item.AllDayEvent = ievent.IsAllDay;
			if (ievent.Summary != null)
				item.HeaderText = ievent.Summary.Value;
			if (ievent.Description != null)
				item.DescriptionText = ievent.Description.Value;

			if (ievent.Attendee != null)
			{
				foreach (Cal_Address attendee in ievent.Attendee)
				{
					string name = attendee.Value;

					Contact c = GetContact(name);
					if (c == null)
					{
						c = new Contact();
						c.Name = name;

						// A comma marks "Last, First": "Doe, Jane" gives FirstName Jane and
						// LastName Doe; a single part becomes FirstName.
						if (name.IndexOf(",") != -1)
						{
							string[] names = name.Split(new char[] { ',' },
								StringSplitOptions.RemoveEmptyEntries);
							if (names.Length > 1)
							{
								c.FirstName = names[1].Trim();
								c.LastName = names[0].Trim();
							}
							else if (names.Length > 0)
								c.FirstName = names[0].Trim();
						}
						else
						{
							// Otherwise "First Last" by spaces: "Jane Doe" gives Jane and Doe,
							// while "Jane Ann Doe" gives Jane and Ann, since any third word is
							// dropped.
							string[] names = name.Split(new char[] { ' ' },
								StringSplitOptions.RemoveEmptyEntries);
							if (names.Length > 1)
							{
								c.FirstName = names[0].Trim();
								c.LastName = names[1].Trim();
							}
							else if (names.Length > 0)
								c.FirstName = names[0].Trim();
						}

						if (attendee.EmailAddress != null)
							c.Email = attendee.EmailAddress;

						calendar.Schedule.Contacts.Add(c);
					}
					item.Contacts.Add(c);
				}
			}

			if (ievent.Location != null)
			{
				string lName = ievent.Location.Value;

				Location loc = GetLocation(lName);
				if (loc == null)
				{
					loc = new Location();
					loc.Name = lName;
					calendar.Schedule.Locations.Add(loc);
				}

				item.Location = loc;
			}

			if (ievent.Alarms.Count > 0)
			{
				Alarm alarm = ievent.Alarms[0];
				Reminder r = new Reminder();
				// If the description cannot be cast to a string, the empty catch keeps the
				// reminder and leaves its message unset.
				try
				{
					r.Message = (string)alarm.Description;
				}
				catch
				{ }
				// A relative trigger becomes an interval reminder; an absolute one becomes a
				// reminder at the trigger's date and time.
				if (alarm.Trigger.IsRelative)
				{
					if (alarm.Trigger.Related == DDay.iCal.DataTypes.Trigger.TriggerRelation.Start)
					{
						r.Type = ReminderType.Interval;
						// Negated so that a trigger of -PT15M, fifteen minutes before the start,
						// gives a TimeInterval of +15 minutes.
						r.TimeInterval = -alarm.Trigger.Duration.Value;
					}
					else
					{
						r.Type = ReminderType.Interval;
						// An end-related trigger is converted to one relative to the start by
						// adding the item's length, then negated like the start case. Example: a
						// 1-hour item with TRIGGER;RELATED=END:-PT15M gives -(-15 min + 60 min) =
						// -45 minutes, 45 minutes after the start.
						r.TimeInterval = -(alarm.Trigger.Duration.Value + (item.EndTime - item.StartTime));
					}
				}
				else
				{
					r.Type = ReminderType.Time;
					r.Time = alarm.Trigger.DateTime.Value;
				}

				item.Reminder = r;
			}
		}

		/// <summary>
		/// Reverse mapping from item to event. Header and description are written only when
		/// non-empty, and attendees carry only the contact name, not the email.
		/// </summary>
		private void CopyPropertiesNoRec(Event ievent, Item item)
		{
			ievent.Start = new Date_Time(item.StartTime);
			ievent.End = new Date_Time(item.EndTime);
			ievent.IsAllDay = item.AllDayEvent;
			if (item.HeaderText != "")
				ievent.Summary = new Text(item.HeaderText);
			if (item.DescriptionText != "")
				ievent.Description = new Text(item.DescriptionText);

			if (item.Contacts.Count > 0)
			{
				ievent.Attendee = new Cal_Address[item.Contacts.Count];
				for (int i = 0; i < item.Contacts.Count; i++)
				{
					Cal_Address attendee = new Cal_Address();
					attendee.Value = item.Contacts[i].Name;
					ievent.Attendee[i] = attendee;
				}
			}

			if (item.Location != null)
				ievent.Location = item.Location.Name;

			if (item.Reminder != null)
			{
				// The alarm is built on the event and added to its Alarms afterwards.
				Alarm alarm = new Alarm(ievent);
				alarm.Trigger = new DDay.iCal.DataTypes.Trigger();

				// Interval reminders are written as start-related durations with the sign flipped,
				// the inverse of loading: 15 minutes becomes -PT15M. Nulling the unused trigger
				// part leaves one trigger form.
				if (item.Reminder.Type == ReminderType.Interval)
				{
					alarm.Trigger.Related = DDay.iCal.DataTypes.
						Trigger.TriggerRelation.Start;
					alarm.Trigger.Duration = new DDay.iCal.DataTypes.Duration(
						-item.Reminder.TimeInterval);
					alarm.Trigger.DateTime = null;
				}
				else
				{
					alarm.Trigger.DateTime = new Date_Time(item.Reminder.Time);
					alarm.Trigger.Duration = null;
				}

				ievent.Alarms.Add(alarm);
			}
		}

		private void LoadICalendar(string fileName)
		{
			// Loading replaces the current schedule instead of merging into it.
			calendar.Schedule.Clear();

			recurrentItems = new Dictionary<string, List<Item>>();

			// Overrides and exclusion dates are held until every master is built, since an
			// override may come before its master in the file.
			List<Event> exceptions = new List<Event>();
			Dictionary<string, List<System.DateTime>> exdates =
				new Dictionary<string, List<System.DateTime>>();
			iCalendar iCal = iCalendar.LoadFromFile(fileName);

			foreach (UniqueComponent component in iCal.UniqueComponents)
			{
				if (component is Event)
				{
					Event ievent = component as Event;

					// An event with RECURRENCE-ID changes one occurrence of another event and is
					// not turned into an appointment of its own.
					if (ievent.Properties != null && ievent.Properties.Count > 0 &&
						ievent.Properties.ContainsKey("RECURRENCE-ID"))
					{
						exceptions.Add(ievent);
						continue;
					}

					Appointment app = new Appointment();
					CopyPropertiesNoRec(app, ievent);

					if (ievent.ExDate != null)
					{
						List<System.DateTime> dates = new List<System.DateTime>();
						// Only the start of the first period of each EXDATE entry is kept.
						foreach (RDate date in ievent.ExDate)
							if (date.Periods != null && date.Periods.Count > 0)
								dates.Add(date.Periods[0].StartTime.Value);
						// Keyed by UID, so a later event with the same UID replaces the earlier
						// list.
						exdates[ievent.UID.Value] = dates;
					}

					if (ievent.RRule != null)
					{
						int rruleIterations = 0;
						// Each RRULE gets its own Recurrence; rruleIterations decides whether it
						// goes on app or on a clone of it.
						foreach (Recur rrule in ievent.RRule)
						{
							Recurrence recur = new Recurrence();
							recur.StartDate = ievent.DTStart.Value;
							// COUNT is checked first, then UNTIL; a rule with neither never ends.
							if (rrule.Count > 0)
							{
								recur.NumOccurrences = rrule.Count;
								recur.RecurrenceEnd = RecurrenceEnd.After;
							}
							else if (rrule.Until != null)
							{
								recur.EndDate = rrule.Until.Value;
								recur.RecurrenceEnd = RecurrenceEnd.On;
							}
							else
							{
								recur.RecurrenceEnd = RecurrenceEnd.Never;
							}

							if (rrule.Frequency == Recur.FrequencyType.Daily)
							{
								// A daily rule with BYDAY becomes weekly with one item per listed
								// day: FREQ=DAILY;BYDAY=MO,WE gives two appointments, one weekly
								// on Monday and one on Wednesday. The continue skips the shared
								// attach step because these items are already added.
								if (rrule.ByDay == null || rrule.ByDay.Count == 0)
								{
									recur.Pattern = RecurrencePattern.Daily;
									recur.DailyRecurrence = DailyRecurrence.Days;
									recur.Days = rrule.Interval;
								}
								else
								{
									recur.Pattern = RecurrencePattern.Weekly;
									recur.Weeks = 1;
									for (int i = 0; i < rrule.ByDay.Count; i++)
									{
										// The same recur is updated for each day and each item
										// receives recur.Clone().
										recur.DaysOfWeek = ToDaysOfWeek(
											rrule.ByDay[i].DayOfWeek);

										if (i == 0)
										{
											app.Recurrence = recur.Clone() as Recurrence;
											calendar.Schedule.Items.Add(app);
											RegisterRecurrenceMaster(ievent.UID.Value,
												app);
										}
										else
										{
											Appointment clone = app.Clone()
												as Appointment;
											clone.Recurrence = recur.Clone()
												as Recurrence;
											calendar.Schedule.Items.Add(clone);
											RegisterRecurrenceMaster(ievent.UID.Value,
												clone);
										}
									}
									continue;
								}
							}
							else if (rrule.Frequency == Recur.FrequencyType.Weekly)
							{
								recur.Pattern = RecurrencePattern.Weekly;
								// INTERVAL becomes the week step; unlike the daily case, all BYDAY
								// values are merged into one recurrence.
								recur.Weeks = rrule.Interval;
								
								DaysOfWeek days = DaysOfWeek.None;
								// Flags are OR-ed: BYDAY=MO,FR gives Monday|Friday on a single
								// item.
								foreach (Recur.DaySpecifier d in rrule.ByDay)
									days |= ToDaysOfWeek(d.DayOfWeek);
								// A rule with no BYDAY repeats on the start date's weekday.
								if (days == DaysOfWeek.None)
									days = ToDaysOfWeek(ievent.DTStart.Value.DayOfWeek);
								recur.DaysOfWeek = days;
							}
							else if (rrule.Frequency == Recur.FrequencyType.Monthly)
							{
								recur.Pattern = RecurrencePattern.Monthly;
								recur.Months = rrule.Interval;
								// Monthly BYDAY gives one item per entry with an ordinal: 2TU
								// gives the second Tuesday and -1FR the last Friday. Ordinals
								// other than -1 and 1 to 4 leave Occurrence as it was.
								if (rrule.ByDay != null && rrule.ByDay.Count > 0)
								{
									recur.MonthlyRecurrence = MonthlyRecurrence.The;
									for (int i = 0; i < rrule.ByDay.Count; i++)
									{
										recur.Day = ToDayOfWeekType(
											rrule.ByDay[i].DayOfWeek);

										switch (rrule.ByDay[i].Num)
										{
											case -1: recur.Occurrence = Occurrence.Last;
												break;
											case 1: recur.Occurrence = Occurrence.First;
												break;
											case 2: recur.Occurrence = Occurrence.Second;
												break;
											case 3: recur.Occurrence = Occurrence.Third;
												break;
											case 4: recur.Occurrence = Occurrence.Fourth;
												break;
										}

										if (i == 0)
										{
											app.Recurrence = recur.Clone()
												as Recurrence;
											calendar.Schedule.Items.Add(app);
											RegisterRecurrenceMaster(ievent.UID.Value,
												app);
										}
										else
										{
											Appointment clone = app.Clone()
												as Appointment;
											clone.Recurrence = recur.Clone()
												as Recurrence;
											calendar.Schedule.Items.Add(clone);
											RegisterRecurrenceMaster(ievent.UID.Value,
												clone);
										}
									}
									continue;
								}
								else if (rrule.ByMonthDay != null &&
									rrule.ByMonthDay.Count > 0)
								{
									// Each BYMONTHDAY value gets its own item: BYMONTHDAY=1,15
									// gives two appointments, on day 1 and day 15.
									recur.MonthlyRecurrence = MonthlyRecurrence.Each;
									for (int i = 0; i < rrule.ByMonthDay.Count; i++)
									{
										recur.DayOfMonth = rrule.ByMonthDay[i];
										if (i == 0)
										{
											app.Recurrence = recur.Clone()
												as Recurrence;
											calendar.Schedule.Items.Add(app);
											RegisterRecurrenceMaster(ievent.UID.Value,
												app);
										}
										else
										{
											Appointment clone = app.Clone()
												as Appointment;
											clone.Recurrence = recur.Clone()
												as Recurrence;
											calendar.Schedule.Items.Add(clone);
											RegisterRecurrenceMaster(ievent.UID.Value,
												clone);
										}
									}
									continue;
								}
							}
							else if (rrule.Frequency == Recur.FrequencyType.Yearly)
							{
								// Only the pattern is set for yearly rules; other yearly settings
								// keep the Recurrence defaults.
								recur.Pattern = RecurrencePattern.Yearly;
							}

							// Shared attach step for rules not split per day; the master is
							// registered only when it has a UID.
							if (rruleIterations == 0)
							{
								app.Recurrence = recur;
								calendar.Schedule.Items.Add(app);
								if (ievent.RRule != null
									&& ievent.RRule.Length > 0
									&& ievent.UID != null)
									RegisterRecurrenceMaster(ievent.UID.Value, app);
							}
							else
							{
								Appointment clone = app.Clone() as Appointment;
								clone.Recurrence = recur.Clone() as Recurrence;
								calendar.Schedule.Items.Add(clone);
								RegisterRecurrenceMaster(ievent.UID.Value, clone);
							}
							
							rruleIterations++;
						}
					}
					else
					{
						// Non-recurring events are not registered, so overrides or exclusion dates
						// naming their UID find nothing and are skipped.
						calendar.Schedule.Items.Add(app);
					}
				}
			}

			foreach (Event exc in exceptions)
			{
				// The RECURRENCE-ID value gives the start of the occurrence being overridden.
				Date_Time dt = new Date_Time((exc.Properties["RECURRENCE-ID"]
					as Property).Value);

				List<Item> items;
				if (!recurrentItems.TryGetValue(exc.UID.Value, out items) ||
					items == null || items.Count == 0)
					continue;

				foreach (Item item in items)
				{
					if (item.Recurrence == null)
						continue;
					// Asking for items between dt and dt finds the occurrence that starts exactly
					// then; the first master that yields one takes the override and the loop
					// stops, so only one clone changes.
					ItemCollection occ = item.Recurrence.GenerateItems(dt.Value, dt.Value);
					if (occ.Count > 0)
					{
						CopyPropertiesNoRec(occ[0], exc);
						break;
					}
				}
			}

			// Exclusion dates are applied to the same registered items, deleting the first
			// matching occurrence of each date.
			foreach (string id in exdates.Keys)
			{
				List<Item> items;
				if (!recurrentItems.TryGetValue(id, out items) ||
					items == null || items.Count == 0)
					continue;
				List<DateTime> dates = exdates[id];
				foreach (DateTime d in dates)
				{
					foreach (Item item in items)
					{
						if (item.Recurrence == null)
							continue;
						ItemCollection occ = item.Recurrence.GenerateItems(d, d);
						if (occ.Count > 0)
						{
							// The true argument marks the occurrence deleted rather than just
							// changed.
							item.Recurrence.MarkException(occ[0], true);
							break;
						}
					}
				}
			}
		}

		private void SaveICalendar(string fileName)
		{
			iCalendar iCal = new iCalendar();
			// Identifies the producer in the written calendar.
			iCal.ProductID = "MindFusion.Scheduling Control";

			foreach (Item item in calendar.Schedule.Items)
			{
				// Every schedule item, recurring or not, gets its own event created in iCal.
				Event ievent = iCal.Create<Event>();
				CopyPropertiesNoRec(ievent, item);

				if (item.Recurrence != null)
				{
					Recur rrule = new Recur();

					// On writes UNTIL, After writes COUNT and Never writes neither; Count 0
					// matches the loader's rrule.Count > 0 test for "no COUNT".
					switch (item.Recurrence.RecurrenceEnd)
					{
						case RecurrenceEnd.On:
							rrule.Count = 0;
							rrule.Until = new Date_Time(item.Recurrence.EndDate);
							break;
						case RecurrenceEnd.Never:
							rrule.Count = 0;
							rrule.Until = null;
							break;
						case RecurrenceEnd.After:
							rrule.Count = item.Recurrence.NumOccurrences;
							rrule.Until = null;
							break;
					}
					switch (item.Recurrence.Pattern)
					{
						case RecurrencePattern.Daily:
							rrule.Frequency = Recur.FrequencyType.Daily;
							// Day intervals become INTERVAL; weekends and weekdays become BYDAY
							// lists, which loading later splits into per-day weekly items.
							switch (item.Recurrence.DailyRecurrence)
							{
								case DailyRecurrence.Days:
									rrule.Interval = item.Recurrence.Days;
									break;
								case DailyRecurrence.Weekends:
									rrule.ByDay = new List<Recur.DaySpecifier>();
									rrule.ByDay.Add(new Recur.DaySpecifier(
										DayOfWeek.Saturday));
									rrule.ByDay.Add(new Recur.DaySpecifier(
										DayOfWeek.Sunday));
									break;
								case DailyRecurrence.Weekdays:
									rrule.ByDay = new List<Recur.DaySpecifier>();
									rrule.ByDay.Add(new Recur.DaySpecifier(
										DayOfWeek.Monday));
									rrule.ByDay.Add(new Recur.DaySpecifier(
										DayOfWeek.Tuesday));
									rrule.ByDay.Add(new Recur.DaySpecifier(
										DayOfWeek.Wednesday));
									rrule.ByDay.Add(new Recur.DaySpecifier(
										DayOfWeek.Thursday));
									rrule.ByDay.Add(new Recur.DaySpecifier(
										DayOfWeek.Friday));
									break;
							}
							break;
						case RecurrencePattern.Weekly:
							rrule.Frequency = Recur.FrequencyType.Weekly;
							rrule.Interval = item.Recurrence.Weeks;
							// Each set flag adds one BYDAY entry, in order from Monday to Sunday.
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Monday)
								> 0) rrule.ByDay.Add(new Recur.DaySpecifier(
									DayOfWeek.Monday));
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Tuesday)
								> 0) rrule.ByDay.Add(new Recur.DaySpecifier(
									DayOfWeek.Tuesday));
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Wednesday)
								> 0) rrule.ByDay.Add(new Recur.DaySpecifier(
									DayOfWeek.Wednesday));
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Thursday)
								> 0) rrule.ByDay.Add(new Recur.DaySpecifier(
									DayOfWeek.Thursday));
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Friday)
								> 0) rrule.ByDay.Add(new Recur.DaySpecifier(
									DayOfWeek.Friday));
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Saturday)
								> 0) rrule.ByDay.Add(new Recur.DaySpecifier(
									DayOfWeek.Saturday));
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Sunday)
								> 0) rrule.ByDay.Add(new Recur.DaySpecifier(
									DayOfWeek.Sunday));
							break;
						case RecurrencePattern.Monthly:
							rrule.Frequency = Recur.FrequencyType.Monthly;
							rrule.Interval = item.Recurrence.Months;

							// Each writes a BYMONTHDAY value; The writes a single BYDAY entry
							// whose ordinal mirrors the loader's mapping.
							switch (item.Recurrence.MonthlyRecurrence)
							{
								case MonthlyRecurrence.Each:
									rrule.ByMonthDay.Add(
										item.Recurrence.DayOfMonth);
									break;
								case MonthlyRecurrence.The:
									Recur.DaySpecifier ds = new Recur.DaySpecifier();
									ds.DayOfWeek = FromDayOfWeekType(
										item.Recurrence.Day);
									switch (item.Recurrence.Occurrence)
									{
										case Occurrence.Last:
											ds.Num = -1;
											break;
										case Occurrence.First:
											ds.Num = 1;
											break;
										case Occurrence.Second:
											ds.Num = 2;
											break;
										case Occurrence.Third:
											ds.Num = 3;
											break;
										case Occurrence.Fourth:
											ds.Num = 4;
											break;
									}
									rrule.ByDay.Add(ds);
									break;
							}
							break;
						case RecurrencePattern.Yearly:
							rrule.Frequency = Recur.FrequencyType.Yearly;
							break;
					}

					// Deleted exceptions become EXDATE entries at the start time of their
					// exception item.
					List<RecurrenceException> exceptions = new List<RecurrenceException>();
					foreach (RecurrenceException exc in item.Recurrence.Exceptions)
					{
						if (exc.IsDeleted)
							exceptions.Add(exc);
					}

					if (exceptions.Count > 0)
					{
						for (int i = 0; i < exceptions.Count; i++)
							ievent.AddSingleException(new Date_Time(
								exceptions[i].Item.StartTime));
					}


					// Changed exceptions become separate events with the master's UID and a
					// RECURRENCE-ID holding the original start of that occurrence. On load, this
					// lets the master be found in recurrentItems and matched through
					// GenerateItems.
					foreach (RecurrenceException exc in item.Recurrence.Exceptions)
					{
						if (!exc.IsDeleted)
						{
							Event exception = iCal.Create<Event>();
							CopyPropertiesNoRec(exception, exc.Item);
							bool inrange = false;
							string dt = new Date_TimeSerializer(
								new Date_Time(item.Recurrence.GetOccurrence(
									exc.Item.OccurrenceIndex, ref inrange,
									true).StartTime))
								.SerializeToString();
							Property p = new Property(exception,
								"RECURRENCE-ID", dt);
							exception.UID = new Text(ievent.UID.Value);
						}
					}

					// The rule is attached only after the exceptions have been written.
					ievent.AddRecurrence(rrule);
				}
			}

			// The whole calendar, masters and exception events alike, is written to fileName in
			// one call.
			iCalendarSerializer s = new iCalendarSerializer();
			s.iCalendar = iCal;
			s.Serialize(fileName);
		}
	}
}
