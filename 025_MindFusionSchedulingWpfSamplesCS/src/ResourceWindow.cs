/*
 * A modal dialog that creates or edits one calendar item. The combo box lists the contacts in the
 * order of calendar.ItemContacts, so a selected index is also an index into that collection. The
 * constructor prefills the fields from an existing item, while Set prefills them for a new one. OK
 * validates the input, writes it back, and adds the item to the schedule only when it is new.
 */
using System;
using System.Windows;
using System.Globalization;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ResourceView
{
    public partial class ResourceWindow : Window
    {
        public ResourceWindow(Calendar calendar, Item item)
        {
            InitializeComponent();
            // The list is cleared so its indices match ItemContacts one for one, which
            // OkButton_Click relies on.
            this.PersonComboBox.Items.Clear();
            foreach (Contact c in calendar.ItemContacts)
            {
                this.PersonComboBox.Items.Add(c.FirstName + " " + c.LastName);
            }
            
            this._calendar = calendar;
            this._item = item;
            if (this._item != null)
            {
                this.NameText.Text = this._item.HeaderText;
                // The invariant "MM/dd/yyyy HH:mm" format matches the invariant-culture parse in
                // OkButton_Click, so unedited text parses back to the same minute.
                this.FromText.Text = 
                    this._item.StartTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                this.ToText.Text = 
                    this._item.EndTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                if (this._item.Contacts.Count > 0)
                {
                    // Only the first contact is shown, and the match is by reference, so a contact
                    // missing from ItemContacts leaves the selection at -1.
                    Contact con = this._item.Contacts[0];
                    for (int i = 0; i < this._calendar.ItemContacts.Count; i++)
                    {
                        if (this._calendar.ItemContacts[i] == con)
                        {
                            this.PersonComboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        private Calendar _calendar;
        private Item _item;

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.PersonComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Select person!");
                return;
            }

            // The add flag defers adding a new item until every check has passed, so invalid input
            // never puts a half-filled item into the schedule.
            Item item = this._item;
            bool add = false;
            if (item == null)
            {
                item = new Appointment();
                add = true;
            }

            DateTime start = item.StartTime;
            // A failed parse returns before any field is assigned, so an existing item keeps all
            // its old values.
            if (!DateTime.TryParse(this.FromText.Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out start))
            {
                MessageBox.Show("Start date is in the wrong format!");
                return;
            }
            DateTime end = item.EndTime;
            if (!DateTime.TryParse(this.ToText.Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
            {
                MessageBox.Show("End date is in the wrong format!");
                return;
            }


            item.HeaderText = this.NameText.Text;
            item.StartTime = start;
            item.EndTime = end;
            // Clearing first replaces any earlier contacts with the single selected one.
            item.Contacts.Clear();
            item.Contacts.Add(
                this._calendar.ItemContacts[this.PersonComboBox.SelectedIndex]);

            if (add)
            {
                this._calendar.Schedule.Items.Add(item);
            }

            // Setting DialogResult closes the dialog and makes ShowDialog return true.
            this.DialogResult = true;
        }

        /// <summary>
        /// Prefills a new item: the end is one day after the clicked date. It uses _calendar, so it
        /// must be called after the constructor.
        /// </summary>
        public void Set(DateTime date, Contact c)
        {
            this.FromText.Text = date.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
            this.ToText.Text = 
                (date + TimeSpan.FromDays(1)).ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
            
            for (int i = 0; i < this._calendar.ItemContacts.Count; i++)
            {
                if (this._calendar.ItemContacts[i] == c)
                {
                    this.PersonComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog with false. No item has been changed at this point.
            this.DialogResult = false;
        }
    }
}
