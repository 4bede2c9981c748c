namespace WpfChartThemeEditor
{
    /// <summary>
    /// The kind of brush the brush editor edits.
    /// </summary>
    public enum BrushType
    {
        None,
        Solid,
        Linear,
        Radial
    }
}
