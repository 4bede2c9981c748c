namespace MindFusion.Reporting.Wpf.Samples.CS.SimpleDataboundReport.nwindDataSetTableAdapters
{
    // The table adapters of this program: each fills its table from the Northwind data file.

    public class EmployeesTableAdapter : nwindTableAdapter<nwindDataSet.EmployeesDataTable>
    {
    }
}
