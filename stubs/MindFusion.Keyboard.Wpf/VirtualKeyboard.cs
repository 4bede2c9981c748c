// Plain stand-in for the vendor assembly MindFusion.Keyboard.Wpf that the samples reference.
namespace MindFusion.UI.Wpf
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Interop;

	/// <summary>
	/// An on-screen keyboard: shows the keys of its current layout and sends them to the focused text box.
	/// </summary>
	public class VirtualKeyboard : ItemsControl
	{
		private const int GWL_EXSTYLE = -20;
		private const int WS_EX_NOACTIVATE = 0x08000000;

		/// <summary>
		/// The keys shown when no layout is set: digits, letters and space.
		/// </summary>
		private static readonly string[] DefaultKeys = "1234567890qwertyuiopasdfghjklzxcvbnm ".Select(c => c.ToString()).ToArray();

		/// <summary>
		/// The characters of the US layout's digit and symbol keys, and the same keys shifted.
		/// </summary>
		private const string Unshifted = "1234567890-=[]\\;',./`";
		private const string Shifted = "!@#$%^&*()_+{}|:\"<>?~";

		private KeyboardLayout templateLayout;
		private bool shiftDown;

		public VirtualKeyboard()
		{
			ForceUpdateLayout();
			Loaded += OnLoaded;
		}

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
		/// Creates the keys of the current layout anew, or the default keys when no layout is set;
		/// with more than one layout in the ring, a last key selects the next one, wrapping round.
		/// </summary>
		public void ForceUpdateLayout()
		{
			Items.Clear();
			foreach (string content in templateLayout != null ? templateLayout.Keys : (IEnumerable<string>)DefaultKeys)
				Items.Add(new RegularKey { Content = content });
			if (LayoutRing.Count > 1)
			{
				Button next = new Button { Content = "Layout", Focusable = false };
				next.Click += (s, e) => SelectLayout((LayoutRing.IndexOf(templateLayout) + 1) % LayoutRing.Count);
				Items.Add(next);
			}
		}

		public void SendKey(RegularKey key)
		{
			string text = key.Content as string ?? ((char)key.KeyCode).ToString();
			if (shiftDown)
			{
				text = new string(text.Select(c => Unshifted.IndexOf(c) >= 0 ? Shifted[Unshifted.IndexOf(c)] : char.ToUpperInvariant(c)).ToArray());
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

		/// <summary>
		/// With PreventActivation set, the window that hosts the keyboard is not activated by
		/// clicks, so the focus stays in the window the keys are sent to.
		/// </summary>
		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			Window window = Window.GetWindow(this);
			if (!PreventActivation || window == null)
				return;
			IntPtr handle = new WindowInteropHelper(window).Handle;
			SetWindowLong(handle, GWL_EXSTYLE, GetWindowLong(handle, GWL_EXSTYLE) | WS_EX_NOACTIVATE);
		}

		[DllImport("user32.dll")]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll")]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
	}
}
