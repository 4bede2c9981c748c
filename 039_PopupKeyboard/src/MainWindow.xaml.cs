/*
 * Opens the main window and, once its template is applied, shows an owned popup keyboard, then
 * puts focus in the edit box.
 */
using System.Windows;
using System.Windows.Controls;

namespace PopupKeyboard
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            ShowKeyboard();
        }


        private void ShowKeyboard()
        {
            var popup = new PopupKeyboardWindow();

            // Owning the popup keeps it above its owner and closes it along with the owner.
            popup.Owner = Application.Current.MainWindow;
            popup.Show();

            // Set focus to the TextBox
            if (txtEdit != null)
            {
                txtEdit.Focus();
            }
        }

    }
}
