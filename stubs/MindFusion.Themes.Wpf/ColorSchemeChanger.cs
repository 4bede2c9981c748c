// Plain stand-in for the vendor assembly MindFusion.Themes.Wpf that the samples reference.
namespace MindFusion.UI.Wpf
{
	using System.Windows.Controls;

	/// <summary>
	/// A control that lets the user pick a colour scheme.
	/// </summary>
	public class ColorSchemeChanger : Control
	{
	}
}
