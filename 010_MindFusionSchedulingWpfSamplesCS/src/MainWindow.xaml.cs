/*
 * Fills a calendar control with ten contacts and 21 read-only, full-day appointments spread over
 * four consecutive days. The constructor first builds the contacts and registers them in two
 * collections: the calendar's ItemContacts and the schedule's Contacts. It then creates each
 * appointment, attaches contacts to it by looking them up in the schedule's Contacts by Id, and
 * adds it to the schedule's Items. All setup sits between BeginInit and EndInit on the calendar.
 * The contact lookups only work because the contacts are registered before any appointment is
 * built.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MindFusion.Scheduling.Wpf;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ResourceTable
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Every step of the sample runs here, once, when the window is created; there are no other
        /// members or event handlers.
        /// </summary>
        public MainWindow()
        {
            // Must come first, because it loads the XAML that creates the _calendar control; any
            // use of _calendar before this call would find the field still unset.
            InitializeComponent();

            // Opens an initialization batch that is closed by EndInit at the end of the
            // constructor, so the control can hold off processing until all contacts and items are
            // in place; every statement that changes the calendar belongs between the two calls.
            _calendar.BeginInit();
			
			// All ten contacts are created before any appointment, since appointments can only
			// reference contacts that already exist in the schedule.
			Contact contact1 = new Contact();
			Contact contact2 = new Contact();
			Contact contact3 = new Contact();
			Contact contact4 = new Contact();
			Contact contact5 = new Contact();
			Contact contact6 = new Contact();
			Contact contact7 = new Contact();
			Contact contact8 = new Contact();
			Contact contact9 = new Contact();
			Contact contact10 = new Contact();

            // FirstName and Name hold the same text, and Id is that text with an "Id" prefix. The
            // appointment code below finds contacts by this exact Id string, so changing an Id
            // here means changing every lookup that uses it.
            contact1.FirstName = "Adam";
            contact1.Id = "IdAdam";
            contact1.Name = "Adam";

            contact2.FirstName = "Boris";
            contact2.Id = "IdBoris";
            contact2.Name = "Boris";

            contact3.FirstName = "Carl";
            contact3.Id = "IdCarl";
            contact3.Name = "Carl";

            contact4.FirstName = "Dario";
            contact4.Id = "IdDario";
            contact4.Name = "Dario";

            contact5.FirstName = "Emil";
            contact5.Id = "IdEmil";
            contact5.Name = "Emil";

            contact6.FirstName = "Felix";
            contact6.Id = "IdFelix";
            contact6.Name = "Felix";

            contact7.FirstName = "Gus";
            contact7.Id = "IdGus";
            contact7.Name = "Gus";

            contact8.FirstName = "Hugo";
            contact8.Id = "IdHugo";
            contact8.Name = "Hugo";

            contact9.FirstName = "Ivan";
            contact9.Id = "IdIvan";
            contact9.Name = "Ivan";

            contact10.FirstName = "Jonas";
            contact10.Id = "IdJonas";
            contact10.Name = "Jonas";

            // Contacts are added in a fixed order, first through tenth, and the loop below copies
            // them in that same order.
            _calendar.ItemContacts.Add(contact1);
            _calendar.ItemContacts.Add(contact2);
            _calendar.ItemContacts.Add(contact3);
            _calendar.ItemContacts.Add(contact4);
            _calendar.ItemContacts.Add(contact5);
            _calendar.ItemContacts.Add(contact6);
            _calendar.ItemContacts.Add(contact7);
            _calendar.ItemContacts.Add(contact8);
            _calendar.ItemContacts.Add(contact9);
            _calendar.ItemContacts.Add(contact10);
            // Copies every contact from ItemContacts into Schedule.Contacts, so the same ten
            // objects end up in both collections. The indexer lookups by Id below search
            // Schedule.Contacts, so this loop must run before any appointment is built.
            foreach (Contact contact in _calendar.ItemContacts) _calendar.Schedule.Contacts.Add(contact);

			// Each appointment covers one whole day, from midnight to the next midnight; this
			// first group of appointments all falls on the first of the four days.
			Appointment app = new Appointment();

			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			// Attaches the contact found by Id in the schedule; the same contact object is shared
			// by every appointment that names it, not copied.
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdAdam" ] );

			app.HeaderText = "12 Alder Rd (1)";			
			// The first contact's seven appointments on the first day share identical start and
			// end times. They differ only in header text and in Priority, which steps down by one
			// each time: 0, -1, -2 and so on through -6.
			app.Priority = 0;
            // All three edit flags are set to false on every appointment in this method, so none
            // of the items can be moved or have its start or end changed.
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// Assigns a fresh object to the reused variable; the previous appointment is
			// unaffected because Schedule.Items still holds a reference to it.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdAdam" ] );

			app.HeaderText = "34 Birch Dr (1)";			
			app.Priority = - 1;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdAdam" ] );

			app.HeaderText = "56 Cedar Ave (1)";			
			app.Priority = - 2;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdAdam" ] );

			app.HeaderText = "78 Dogwood Ln (1)";			
			app.Priority = - 3;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdAdam" ] );

			app.HeaderText = "90 Elm St (1)";			
			app.Priority = - 4;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdAdam" ] );

			app.HeaderText = "110 Fir St (1)";			
			app.Priority = - 5;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdAdam" ] );

			app.HeaderText = "132 Hazel Ave (1)";			
			app.Priority = - 6;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// Moves to the second day, and Priority goes back to 0, since nothing else for this
			// contact falls on that day.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 28 );
			app.EndTime = new DateTime( 2006, 3, 29 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdAdam" ] );

			app.HeaderText = "154 Juniper Way (1)";			
			app.Priority = 0;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// A single appointment can hold several contacts; here two contacts share one item.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdBoris" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdIvan" ] );

			app.HeaderText = "176 Larch Blvd (17)";			
			app.Priority = 0;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdBoris" ] );

			app.HeaderText = "198 Linden Ter (14)";			
			app.Priority = - 1;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// This item attaches nine of the ten contacts, every one except the first, has empty
			// header text and a Priority of -100, far below the 0 to -6 range used elsewhere. It
			// covers the same first day as the addressed items for these contacts.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdBoris" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdCarl" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdDario" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdEmil" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdFelix" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdGus" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdHugo" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdIvan" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdJonas" ] );

			app.HeaderText = "";			
			app.Priority = - 100;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// A second empty-header item with Priority -100 on the first day, attached to six
			// contacts. Those six are a subset of the previous item's nine, so each of them
			// carries both of these items on that day.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdCarl" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdEmil" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdFelix" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdGus" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdHugo" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdJonas" ] );

			app.HeaderText = "";			
			app.Priority = - 100;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// Third day; this pairs two contacts who also each have items on the first day.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 29 );
			app.EndTime = new DateTime( 2006, 3, 30 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdBoris" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdFelix" ] );

			app.HeaderText = "210 Oak Blvd. (43)";			
			app.Priority = 0;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// The second and fourth contacts' lookups are the same indexer calls used throughout,
			// so an Id typo anywhere in this list breaks only that appointment's lookup.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdCarl" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdIvan" ] );

			app.HeaderText = "232 Pine Rd (?)";			
			app.Priority = - 1;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 29 );
			app.EndTime = new DateTime( 2006, 3, 30 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdCarl" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdGus" ] );

			app.HeaderText = "254 W Poplar Rd (17)";			
			app.Priority = 0;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// Priority resets per contact and day: the fourth and seventh contacts start back at 0
			// here even though other items on the same day used lower values.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdDario" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdGus" ] );

			app.HeaderText = "276 Rowan Dr (6)";			
			app.Priority = 0;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdDario" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdHugo" ] );

			app.HeaderText = "298 Spruce Blvd (16)";			
			app.Priority = - 1;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 29 );
			app.EndTime = new DateTime( 2006, 3, 30 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdDario" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdIvan" ] );

			app.HeaderText = "310 Sycamore Dr (7)";			
			app.Priority = 0;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// Fourth and last day in the sample data; no appointment in this method extends beyond
			// it.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 30 );
			app.EndTime = new DateTime( 2006, 3, 31 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdDario" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdGus" ] );

			app.HeaderText = "332 Walnut Dr (16)";			
			app.Priority = 0;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 27 );
			app.EndTime = new DateTime( 2006, 3, 28 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdEmil" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdFelix" ] );

			app.HeaderText = "354 Willow Rd (21)";			
			app.Priority = 0;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// The final item shares the fourth day with the previous one. Both hold the seventh
			// contact, which is why this one gets Priority -1.
			app = new Appointment();
			app.StartTime = new DateTime( 2006, 3, 30 );
			app.EndTime = new DateTime( 2006, 3, 31 );
			
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdFelix" ] );
			app.Contacts.Add( _calendar.Schedule.Contacts[ "IdGus" ] );

			app.HeaderText = "376 Yew Dr (41)";			
			app.Priority = - 1;
            app.AllowMove = false;
            app.AllowChangeStart = false;
            app.AllowChangeEnd = false;			
			_calendar.Schedule.Items.Add( app );

			// Closes the batch opened by BeginInit. It must be the last call to the calendar in
			// this constructor, after all contacts and the 21 appointments have been added.
			_calendar.EndInit();
		}
    }
}
