namespace WpfChartThemeEditor
{
    /// <summary>
    /// How the property grid orders its rows.
    /// </summary>
    public enum PropertySortType
    {
        ByCategory,
        Alphabetically
    }
}
