// A replacement for the DDay.iCal library, written for this project: no registry serves DDay.iCal
// for net48. It holds the members the ICalendarFormat sample calls and reads and writes real
// iCalendar (RFC 5545) text.
namespace DDay.iCal
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using DDay.iCal.Components;
	using DDay.iCal.Serialization.iCalendar;

	/// <summary>
	/// An iCalendar object: its product id and its components.
	/// </summary>
	public class iCalendar
	{
		public string ProductID { get; set; }

		public List<UniqueComponent> UniqueComponents { get; } = new List<UniqueComponent>();

		/// <summary>
		/// Adds a new component with a fresh UID to the calendar and returns it.
		/// </summary>
		public T Create<T>() where T : UniqueComponent, new()
		{
			T component = new T();
			component.UID = new DDay.iCal.DataTypes.Text(Guid.NewGuid().ToString());
			UniqueComponents.Add(component);
			return component;
		}

		/// <summary>
		/// Reads a calendar from an iCalendar file.
		/// </summary>
		public static iCalendar LoadFromFile(string fileName)
		{
			using (StreamReader reader = new StreamReader(fileName))
			{
				return iCalendarSerializer.Deserialize(reader);
			}
		}
	}

	/// <summary>
	/// A property of a component that has no member of its own, such as RECURRENCE-ID.
	/// </summary>
	public class Property
	{
		/// <summary>
		/// Creates the property and adds it to the component.
		/// </summary>
		public Property(UniqueComponent parent, string name, string value)
		{
			Name = name;
			Value = value;
			parent.Properties[name] = this;
		}

		public string Name { get; }

		public string Value { get; set; }
	}
}
