namespace MindFusion.Reporting.Wpf.Samples.CS.CustomReportItems.nwindDataSetTableAdapters
{
    // The table adapters of this program: each fills its table from the Northwind data file.

    public class CategoriesTableAdapter : nwindTableAdapter<nwindDataSet.CategoriesDataTable>
    {
    }

    public class Sales_by_CategoryTableAdapter : nwindTableAdapter<nwindDataSet.Sales_by_CategoryDataTable>
    {
    }
}
