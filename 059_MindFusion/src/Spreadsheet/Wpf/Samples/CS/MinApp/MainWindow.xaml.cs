/*
 * Fills a new worksheet in the window's workbook with bold labels, two numbers and a formula
 * summing them, then widens the first three columns.
 */
using System.Windows;

namespace MindFusion.Spreadsheet.Wpf.Samples.CS.MinApp
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            var ws = workbook.Worksheets.Add();
            ws.Cells["A1"].Data = "Hello";
            ws.Cells["B1"].Data = "WPF!";
            ws.Cells["A3"].Data = 10;
            ws.Cells["B3"].Data = 20;
            // The formula reads A3 and B3, so with 10 and 20 it evaluates to 30.
            ws.Cells["C3"].Data = "=SUM(A3:B3)";

            ws.Cells["A1"].Style.FontBold = true;
            ws.Cells["B1"].Style.FontBold = true;
            ws.Cells["C3"].Style.FontBold = true;

            ws.Columns[0].Width = "80pt";
            ws.Columns[1].Width = "80pt";
            ws.Columns[2].Width = "80pt";
        }
    }
}
