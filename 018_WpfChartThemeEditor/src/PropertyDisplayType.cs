namespace WpfChartThemeEditor
{
    /// <summary>
    /// Which properties the property grid lists: all of them, or only those the object's own type
    /// declares. All comes first, because the display combo maps index 0 to it.
    /// </summary>
    public enum PropertyDisplayType
    {
        All,
        DeclaredOnly
    }
}
