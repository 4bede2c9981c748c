// Plain stand-in for the vendor assembly MindFusion.Keyboard.Wpf that the samples reference.
namespace MindFusion.UI.Wpf.ColorSchemes
{
	/// <summary>
	/// The colour scheme keyboards are drawn with.
	/// </summary>
	public static class ColorScheme
	{
		public static Scheme Scheme { get; set; }
	}

	public enum Scheme
	{
		Default,
		MetroDark
	}
}
