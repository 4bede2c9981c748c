/*
 * Event data that carries one object, set in the constructor and replaceable through Sender.
 */
using System;

namespace WpfChartThemeEditor
{
    public class LostFocusEventArgs : EventArgs
    {
        private object sender;

        public LostFocusEventArgs(object obj)
        {
            sender = obj;
        }

        public object Sender { get => sender; set => sender = value; }
    }
}
