/*
 * Seeds the calendar with three contacts and twenty randomly timed appointments, then turns
 * double-clicks into a ResourceWindow dialog. A double-click on an empty date in a contact's row
 * opens the dialog prefilled with that date and contact, for a new item. A double-click on an
 * existing item opens the same dialog to edit that item in place.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ResourceView
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // add some contacts
            Contact contact0 = new Contact();
            Contact contact1 = new Contact();
            Contact contact2 = new Contact();
            contact0.FirstName = "Douglas";
            contact0.Id="CNT38efa514-6c3c-409d-a155-2a01c96bcb22";
            contact0.LastName = "Clark";
            contact1.FirstName = "Jayna";
            contact1.Id="CNTd467fd8f-a5bc-45c0-a6c3-714a9219ea05";
            contact1.LastName = "Silversteed";
            contact2.FirstName = "Joe";
            contact2.Id="CNT38d9bb6d-61d2-4140-bc99-3d469abfda74";
            contact2.LastName = "Timberwood";
            this._calendar.ItemContacts.Add(contact0);
            this._calendar.ItemContacts.Add(contact1);
            this._calendar.ItemContacts.Add(contact2);

            // add some resources
            Appointment app = null;
            Random random = new Random();
            // Each start is 3 to 12 days after the calendar's Date, since random.Next(10) yields 0
            // to 9, and each length is 24 to 47 hours.
            for (int i = 0; i < 20; i++)
            {
                app = new Appointment();
                app.StartTime = this._calendar.Date + 
                    TimeSpan.FromDays(random.Next(10) + 3);
                app.EndTime = app.StartTime + 
                    TimeSpan.FromHours(24 + random.Next(24));
                app.HeaderText = "Resource " + i;
                // random.Next(3) yields 0 to 2, so this stays in range only while exactly three
                // contacts are added above.
                app.Contacts.Add(this._calendar.ItemContacts[random.Next(3)]);
                this._calendar.Schedule.Items.Add(app);
            }
        }

        private void _calendar_DateClick(object sender, ResourceDateEventArgs e)
        {
            if (e.Clicks == 2 && e.LeftButton == MouseButtonState.Pressed)
            {
                this._calendar.ResetDrag();

                // A resource that is not a Contact opens no dialog.
                Contact person = e.Resource as Contact;
                if (person == null)
                    return;

                // A null item tells the dialog to create a new appointment on OK, and Set then
                // fills in the clicked date and contact.
                ResourceWindow resWindow = new ResourceWindow(this._calendar, null);
                resWindow.Set(e.Date, person);
                resWindow.ShowDialog();
            }
        }

        private void _calendar_ItemClick(object sender, ItemMouseEventArgs e)
        {
            if (e.Clicks == 2 && e.LeftButton == MouseButtonState.Pressed)
            {
                this._calendar.ResetDrag();

                // Passing the clicked item makes the dialog write its changes into that same
                // object.
                ResourceWindow resWindow = new ResourceWindow(this._calendar, e.Item);
                resWindow.ShowDialog();
            }
        }
    }
}
