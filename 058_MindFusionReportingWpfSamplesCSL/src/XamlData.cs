/*
 * Builds sample chart data with one entry per January 1st from 1995 to 2015, 21 in all, storing
 * each date as an OLE Automation number. Each of the four series starts at its own random value
 * and then takes a random step every year.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MindFusion.Reporting.Wpf.Samples.CS.LineChart
{
    public class Chart1DataCollection : List<ChartData>
    {
        public Chart1DataCollection()
        {
            var random = new Random(DateTime.Now.Millisecond);
            int from = 1995;
            int to = 2015;

            // Each starting value lies in [500, 1500).
            double y1 = random.NextDouble() * 1000 + 500;
            double y2 = random.NextDouble() * 1000 + 500;
            double y3 = random.NextDouble() * 1000 + 500;
            double y4 = random.NextDouble() * 1000 + 500;
            for (int i = from; i <= to; i++)
            {
                Add(new ChartData()
                {
                    XData = new DateTime(i, 1, 1).ToOADate(),
                    Y1Data = y1,
                    Y2Data = y2,
                    Y3Data = y3,
                    Y4Data = y4,
                });
                // Each step lies in [-100, 200), so a series rises by 50 per year on average; for
                // example, a draw of 0.2 gives 60 - 100 = -40.
                y1 += random.NextDouble() * 300 - 100;
                y2 += random.NextDouble() * 300 - 100;
                y3 += random.NextDouble() * 300 - 100;
                y4 += random.NextDouble() * 300 - 100;
            }
        }
    }

    public class ChartData
    {
        public object XData { get; set; }
        public object Y1Data { get; set; }
        public object Y2Data { get; set; }
        public object Y3Data { get; set; }
        public object Y4Data { get; set; }
    }
}
