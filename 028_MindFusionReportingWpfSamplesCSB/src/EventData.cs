/*
 * Builds an in-memory list of ten identical sample event records and exposes them as an array,
 * serving as a report data source.
 */
using System;
using System.Collections.Generic;

namespace MindFusion.Reporting.Wpf.Samples.CS.Barcodes
{
  public class EventData
  {
    private List<EventInfo> items;
    
    public EventData()
    {
      items = new List<EventInfo>();

      for (int cnt = 0; cnt < 10; cnt++)
      {
        EventInfo eventInfo = new EventInfo()
        {
          Name = "New Year's Concert",
          Date = new DateTime(DateTime.Today.Year, 12, 31).AddHours(18),
          Discount = 10,
          Location = "Balcony",
          Address = "Symphony Hall",
          Price = 30,
          Barcode = "123456789012"
        };
        items.Add(eventInfo);
      }
    }

    public EventInfo[] Items
    {
      // ToArray builds a new array on each read.
      get { return items.ToArray(); }
    }
  }
}
