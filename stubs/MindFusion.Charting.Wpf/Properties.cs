// Plain stand-in for the vendor assembly MindFusion.Charting.Wpf that the samples reference.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.mindfusion.eu/charting/wpf", "MindFusion.Charting.Wpf")]

namespace MindFusion.Charting
{
	/// <summary>
	/// Holds the namespace that the samples import.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}

namespace MindFusion.Charting.Themes
{
	/// <summary>
	/// Holds the namespace that the samples import.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
