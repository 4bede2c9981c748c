/*
 * Window whose handlers drive the vkb keyboard. The two buttons put focus on txtEdit and then send
 * keys through vkb. The check boxes switch vkb's AutoFill and AutoReleaseModifierKeys on or off.
 */
namespace CommonAPI
{
    using MindFusion.UI.Wpf;
    using System.Windows;

    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void btnSendString_Click(object sender, RoutedEventArgs e)
        {
            // Focus goes back to txtEdit before any key is sent, since clicking the button can
            // take focus away from it.
            txtEdit.Focus();

            if (vkb != null)
            {
                // The whole string goes out as the Content of one RegularKey, and Enter follows
                // it.
                vkb.SendKey(new RegularKey() { Content = "www.google.com" });
                vkb.SendKey(Key.Enter);
            }
        }

        private void shiftedKey_Click(object sender, RoutedEventArgs e)
        {
            txtEdit.Focus();

            if (vkb != null)
            {
                RegularKey MyKey = new RegularKey(49);
                // Shift is sent before MyKey, so the order of these two calls decides which key
                // acts as the modifier.
                vkb.SendKey(Key.Shift);
                vkb.SendKey(MyKey);
            }
        }

        private void autofill_Unchecked(object sender, RoutedEventArgs e)
        {
            vkb.AutoFill = false;
        }

        private void autofill_Checked(object sender, RoutedEventArgs e)
        {
            vkb.AutoFill = true;
        }

        private void canKeyUnlockSpecialKey_Unchecked(object sender, RoutedEventArgs e)
        {
            vkb.AutoReleaseModifierKeys = false;
        }

        private void canKeyUnlockSpecialKey_Checked(object sender, RoutedEventArgs e)
        {
            vkb.AutoReleaseModifierKeys = true;
        }
    }
}
