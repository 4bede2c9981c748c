/*
 * Event data naming the property that changed; the name comes from the constructor and can later
 * be replaced through the setter.
 */
using System;

namespace WpfChartThemeEditor
{
    public class SettingsChangedEventArgs : EventArgs
    {
        private string propertyName;

        public SettingsChangedEventArgs(string propertyName) 
        {
            this.propertyName = propertyName;
        }

        public string PropertyName
        {
            get { return this.propertyName; }
            set { this.propertyName = value; }
        }
    }
}
