/*
 * Builds a keyboard window that appears without taking activation or a taskbar entry, so focus
 * stays where typing happens.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Media3D;
using System.Windows.Threading;

namespace PopupKeyboard
{
    public partial class PopupKeyboardWindow : Window
    {
        public PopupKeyboardWindow()
        {
            InitializeComponent();
            this.ShowActivated = false;
            this.ShowInTaskbar = false;

            this.vk.PreventActivation = true;
        }

    }
}
