// Plain stand-in for the vendor assembly MindFusion.Keyboard.Wpf that the samples reference.
namespace MindFusion.UI.Wpf
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;

	/// <summary>
	/// The keys of a keyboard, read from a layout file: a root element holding
	/// one Key element a key, whose Content attribute is the text the key types.
	/// </summary>
	public class KeyboardLayout
	{
		private KeyboardLayout(XDocument document)
		{
			Keys = document.Root.Elements("Key").Select(k => (string)k.Attribute("Content")).ToList();
		}

		public IList<string> Keys { get; }

		public static KeyboardLayout Create(string path)
		{
			return new KeyboardLayout(XDocument.Load(path));
		}

		public static KeyboardLayout Create(Stream stream)
		{
			return new KeyboardLayout(XDocument.Load(stream));
		}
	}
}
