using System;

namespace MindFusion.Reporting.Wpf.Samples.CS.Barcodes
{
  /// <summary>
  /// A ticket to an event: what, when and where, its price and discount, and its barcode.
  /// </summary>
  public class EventInfo
  {
    public string Name { get; set; }

    public DateTime Date { get; set; }

    public double Discount { get; set; }

    public string Location { get; set; }

    public string Address { get; set; }

    public double Price { get; set; }

    public string Barcode { get; set; }
  }
}
