// Plain stand-in for the vendor assembly MindFusion.Keyboard.Wpf that the samples reference.
namespace MindFusion.UI.Wpf
{
	using System.Collections.ObjectModel;
	using System.Windows.Controls;
	using System.Windows.Input;

	/// <summary>
	/// An on-screen keyboard: shows the keys of its current layout and sends them to the focused text box.
	/// </summary>
	public class VirtualKeyboard : ItemsControl
	{
		private KeyboardLayout templateLayout;
		private bool shiftDown;

		public Collection<KeyboardLayout> LayoutRing { get; } = new Collection<KeyboardLayout>();

		public bool AutoFill { get; set; }

		public bool AutoReleaseModifierKeys { get; set; }

		public bool PreventActivation { get; set; }

		public KeyboardLayout TemplateLayout
		{
			get { return templateLayout; }
			set { templateLayout = value; ForceUpdateLayout(); }
		}

		public void SelectLayout(int index)
		{
			TemplateLayout = LayoutRing[index];
		}

		/// <summary>
		/// Creates the keys of the current layout anew.
		/// </summary>
		public void ForceUpdateLayout()
		{
			Items.Clear();
			if (templateLayout == null)
				return;
			foreach (string content in templateLayout.Keys)
				Items.Add(new RegularKey { Content = content });
		}

		public void SendKey(RegularKey key)
		{
			string text = key.Content as string ?? ((char)key.KeyCode).ToString();
			if (shiftDown)
			{
				text = text.ToUpperInvariant();
				if (AutoReleaseModifierKeys)
					shiftDown = false;
			}
			var box = Keyboard.FocusedElement as TextBox;
			if (box != null)
			{
				box.SelectedText = text;
				box.Select(box.SelectionStart + text.Length, 0);
			}
		}

		public void SendKey(Key key)
		{
			if (key == Key.Shift)
				shiftDown = true;
		}
	}
}
