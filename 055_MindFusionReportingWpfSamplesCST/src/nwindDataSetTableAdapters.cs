namespace MindFusion.Reporting.Wpf.Samples.CS.Tutorial1.nwindDataSetTableAdapters
{
    // The table adapters of this program: each fills its table from the Northwind data file.

    public class ProductsTableAdapter : nwindTableAdapter<nwindDataSet.ProductsDataTable>
    {
    }
}
