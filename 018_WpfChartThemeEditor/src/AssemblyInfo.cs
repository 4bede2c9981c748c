using System.Windows;

// The default styles of PropertyGrid, PropertyItem, BrushEditor and CollectionEditor stand in
// Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
