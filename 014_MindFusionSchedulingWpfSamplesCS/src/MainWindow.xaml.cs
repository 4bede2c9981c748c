/*
 * Fills the window's calendar in code: it registers eight resources, then adds one green all-day
 * appointment and five red all-day "Holiday" appointments, all assigned to the first resource. All
 * of this runs between BeginInit and EndInit, the ISupportInitialize pair, so the calendar
 * receives the whole batch as one initialization.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Scheduling.Wpf;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ResourceSchedule
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>

  public partial class MainWindow : Window
  {
    public MainWindow()
    {
      // Must run first, because it creates the calendar field from the XAML that every later line
      // uses.
      InitializeComponent();

      calendar.BeginInit();

      // Create some resources
      Resource resource = null;

      resource = new Resource();
      // Each name is three parts joined by newline characters, so it holds three lines of text.
      resource.Name = "Helpdesk\n" + "Region-A\n" + "ALFA";
      // The order of adding fixes the index, and index 0 (this Helpdesk resource) is the one every
      // appointment below refers to.
      calendar.ItemResources.Add(resource);

      resource = new Resource();
      resource.Name = "Installation\n" + "Region-A\n" + "BRAVO";
      calendar.ItemResources.Add(resource);

      resource = new Resource();
      resource.Name = "Intervention\n" + "Region-A\n" + "CHARL";
      calendar.ItemResources.Add(resource);

      resource = new Resource();
      resource.Name = "OFFICE\n" + "Region-A\n" + "DELTA";
      calendar.ItemResources.Add(resource);

      resource = new Resource();
      resource.Name = "Training\n" + "Region-A\n" + "ECHO";
      calendar.ItemResources.Add(resource);

      resource = new Resource();
      resource.Name = "Exhibition\n" + "Region-A\n" + "Norland";
      calendar.ItemResources.Add(resource);

      resource = new Resource();
      resource.Name = "Maintenance\n" + "Region-A\n" + "Velden";
      calendar.ItemResources.Add(resource);

      resource = new Resource();
      resource.Name = "Hotline\n" + "Region-A\n" + "Harrow";
      calendar.ItemResources.Add(resource);

      // Create and prepare an appointment

      Appointment app = null;

      app = new Appointment();
      app.StartTime = new DateTime(2007, 6, 10);
      // The end is midnight at the start of 15 June, which is exactly where the first red item
      // begins.
      app.EndTime = new DateTime(2007, 6, 15);
      app.AllDayEvent = true;
      app.HeaderText = "TN014201";
      app.Resources.Add(calendar.ItemResources[0]);
      calendar.SetItemTooltip(app, "This is a tooltip for item " + app.HeaderText);

      // Normal and selected looks get separate style objects with the same values, so selecting
      // the item keeps its green look.
      CalendarStyle style = new CalendarStyle();
      style.Background = new SolidColorBrush(Color.FromRgb(0, 255, 0));
      style.TextAlignment = TextAlignment.Left;
      style.VerticalAlignment = VerticalAlignment.Top;
      style.HorizontalAlignment = HorizontalAlignment.Left;

      calendar.SetItemStyle(app, style);


      style = new CalendarStyle();
      style.Background = new SolidColorBrush(Color.FromRgb(0, 255, 0));
      style.TextAlignment = TextAlignment.Left;
      style.VerticalAlignment = VerticalAlignment.Top;
      style.HorizontalAlignment = HorizontalAlignment.Left;

      calendar.SetSelectedItemStyle(app, style);

      // Add the item
      calendar.Schedule.Items.Add(app);

      // Produces five consecutive one-day blocks right after the green item.
      for (int i = 0; i < 5; i++)
      {
        app = new Appointment();
        // Example: i = 0 gives 15 to 16 June, and i = 4 gives 19 to 20 June.
        app.StartTime = new DateTime(2007, 6, 15 + i);
        app.EndTime = new DateTime(2007, 6, 16 + i);
        app.AllDayEvent = true;
        app.HeaderText = "Holiday";
        app.Resources.Add(calendar.ItemResources[0]);
        calendar.SetItemTooltip(app, "This is a tooltip for item " + app.HeaderText);


        style = new CalendarStyle();
        style.Background = new SolidColorBrush(Color.FromRgb(255, 0, 0));
        style.TextAlignment = TextAlignment.Left;
        style.VerticalAlignment = VerticalAlignment.Top;
        style.HorizontalAlignment = HorizontalAlignment.Left;
        style.Foreground = Brushes.White;

        calendar.SetItemStyle(app, style);


        // A second object with the same values keeps these items red with white text while
        // selected.
        style = new CalendarStyle();
        style.Background = new SolidColorBrush(Color.FromRgb(255, 0, 0));
        style.TextAlignment = TextAlignment.Left;
        style.VerticalAlignment = VerticalAlignment.Top;
        style.HorizontalAlignment = HorizontalAlignment.Left;
        style.Foreground = Brushes.White;

        calendar.SetSelectedItemStyle(app, style);

        // Add the item
        calendar.Schedule.Items.Add(app);
      }

      // Closes the initialization opened by BeginInit above.
      calendar.EndInit();
    }
  }
}
