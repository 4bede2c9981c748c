// Plain stand-in for the vendor assembly MindFusion.Scheduling.Wpf that the samples reference.
namespace MindFusion.Scheduling
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Linq;
	using System.Xml;

	/// <summary>
	/// The items, contacts, resources and locations of a calendar, and their XML file.
	/// </summary>
	public class Schedule
	{
		private static readonly Dictionary<string, Type> ItemClasses = new Dictionary<string, Type>
		{
			{ "appointment", typeof(Appointment) }
		};

		public ItemCollection Items { get; } = new ItemCollection();

		public ContactCollection Contacts { get; } = new ContactCollection();

		public ResourceCollection Resources { get; } = new ResourceCollection();

		public ObservableCollection<Location> Locations { get; } = new ObservableCollection<Location>();

		/// <summary>
		/// Removes all items, contacts, resources and locations.
		/// </summary>
		public void Clear()
		{
			Items.Clear();
			Contacts.Clear();
			Resources.Clear();
			Locations.Clear();
		}

		/// <summary>
		/// Gets the items that overlap the time range and have the contact among their contacts.
		/// </summary>
		public ItemCollection GetAllItems(DateTime from, DateTime to, Contact contact)
		{
			ItemCollection items = new ItemCollection();
			foreach (Item item in Items.Where(i => i.StartTime < to && i.EndTime > from && i.Contacts.Contains(contact)))
				items.Add(item);
			return items;
		}

		/// <summary>
		/// Registers an item class under the name its items are saved with, so that loading
		/// creates items of that class.
		/// </summary>
		public static void RegisterItemClass(Type itemClass, string name, int version)
		{
			ItemClasses[name] = itemClass;
		}

		/// <summary>
		/// Writes the items to an XML file, each under the name its class is registered with.
		/// </summary>
		public void SaveTo(string fileName)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("schedule");
			document.AppendChild(root);
			XmlSerializationContext context = new XmlSerializationContext(document);
			foreach (Item item in Items)
			{
				XmlElement element = document.CreateElement("item");
				element.SetAttribute("class", ItemClasses.First(c => c.Value == item.GetType()).Key);
				item.SaveTo(element, context);
				root.AppendChild(element);
			}
			document.Save(fileName);
		}

		/// <summary>
		/// Replaces the items with those of an XML file written by SaveTo.
		/// </summary>
		public void LoadFrom(string fileName)
		{
			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			XmlSerializationContext context = new XmlSerializationContext(document);
			List<Item> loaded = new List<Item>();
			foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("item"))
			{
				Item item = (Item)Activator.CreateInstance(ItemClasses[element.GetAttribute("class")]);
				item.LoadFrom(element, context);
				loaded.Add(item);
			}
			Items.Clear();
			foreach (Item item in loaded)
				Items.Add(item);
		}
	}

	public class ItemCollection : ObservableCollection<Item>
	{
	}

	public class ResourceCollection : ObservableCollection<Resource>
	{
	}

	/// <summary>
	/// Contacts, found by position or by Id.
	/// </summary>
	public class ContactCollection : ObservableCollection<Contact>
	{
		public Contact this[string id]
		{
			get { return this.FirstOrDefault(c => c.Id == id); }
		}
	}

	/// <summary>
	/// Reads and writes item values as child elements of an item's XML element.
	/// </summary>
	public class XmlSerializationContext
	{
		private readonly XmlDocument document;

		internal XmlSerializationContext(XmlDocument document)
		{
			this.document = document;
		}

		public void WriteString(string value, string name, XmlElement parent)
		{
			XmlElement element = document.CreateElement(name);
			element.InnerText = value ?? "";
			parent.AppendChild(element);
		}

		public string ReadString(string name, XmlElement parent)
		{
			XmlElement element = parent[name];
			return element == null ? null : element.InnerText;
		}

		public void WriteBool(bool value, string name, XmlElement parent)
		{
			WriteString(XmlConvert.ToString(value), name, parent);
		}

		public bool ReadBool(string name, XmlElement parent)
		{
			return XmlConvert.ToBoolean(ReadString(name, parent));
		}

		internal void WriteDateTime(DateTime value, string name, XmlElement parent)
		{
			WriteString(value.ToString("o", CultureInfo.InvariantCulture), name, parent);
		}

		internal DateTime ReadDateTime(string name, XmlElement parent)
		{
			return DateTime.Parse(ReadString(name, parent), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		}
	}
}
