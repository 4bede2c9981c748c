// Plain stand-in for the vendor assembly MindFusion.Keyboard.Wpf that the samples reference.
namespace MindFusion.UI.Wpf
{
	using System.Windows.Controls;

	/// <summary>
	/// A key that types its content, or the character of its key code.
	/// </summary>
	public class RegularKey : Button
	{
		public RegularKey()
		{
			Focusable = false;
		}

		public RegularKey(int keyCode) : this()
		{
			KeyCode = keyCode;
		}

		public int KeyCode { get; set; }

		protected override void OnClick()
		{
			base.OnClick();
			(ItemsControl.ItemsControlFromItemContainer(this) as VirtualKeyboard)?.SendKey(this);
		}
	}

	/// <summary>
	/// Special keys.
	/// </summary>
	public enum Key
	{
		Enter,
		Shift
	}
}
