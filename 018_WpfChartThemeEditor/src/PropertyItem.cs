/*
 * Shows one row of a property tree built by reflection: a header, a value box, and a panel of
 * child rows made from the public properties of the object the row stands for. A row is either a
 * root or category row, where Info is null and Component is the object shown, or a property row,
 * where Info names a property read from Component. OnApplyTemplate picks up the template parts and
 * calls Update, which fills the header and the value box. The first expansion builds the child
 * rows once in OnIsExpandedChanged, and each child gets this row's display settings and a binding
 * to the shared header column width. The first hover over the value box adds type-specific editors
 * through RenderContentEditors, while collections are edited in a modal dialog that restores a
 * snapshot when the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System.Windows.Data;

namespace WpfChartThemeEditor
{
    /// <summary>
    /// Rows nest. Each child row is another PropertyItem whose Level is one more than its parent's,
    /// so the visual tree mirrors the object graph the user has expanded.
    /// </summary>
    public class PropertyItem : Control
    {
        #region Dependency Properties
        /// <summary>
        /// DeclaredOnly limits child rows to public instance properties declared on the object's
        /// own type. Any other value uses Type.GetProperties(), which returns all public
        /// properties, inherited and static ones included. The default is All.
        /// </summary>
        public static readonly DependencyProperty PropertyDisplayTypeProperty =
            DependencyProperty.Register("PropertyDisplayType", typeof(PropertyDisplayType),
            typeof(PropertyItem), new PropertyMetadata(PropertyDisplayType.All, OnPropertyDisplayTypeChanged));
        /// <summary>
        /// Read by OnIsExpandedChanged when the children are first built, and passed down to each
        /// child so the whole subtree uses the same choice.
        /// </summary>
        public PropertyDisplayType PropertyDisplayType
        {
            get { return (PropertyDisplayType)GetValue(PropertyDisplayTypeProperty); }
            set { SetValue(PropertyDisplayTypeProperty, value); }
        }
        /// <summary>
        /// Shared change callback for display type, sort type and the read-only flag. It refreshes
        /// only this row through Update; child rows that were already built keep their settings,
        /// because openPanel stops them from being rebuilt.
        /// </summary>
        private static void OnPropertyDisplayTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PropertyItem).Update();
        }
        /// <summary>
        /// Alphabetically lists child properties by name directly under this row. Any other value
        /// inserts one category row per CategoryAttribute value, and each of those lists its own
        /// properties when it is expanded.
        /// </summary>
        public static readonly DependencyProperty PropertySortTypeProperty =
            DependencyProperty.Register("PropertySortType", typeof(PropertySortType),
            typeof(PropertyItem), new PropertyMetadata(PropertySortType.Alphabetically, OnPropertyDisplayTypeChanged));
        public PropertySortType PropertySortType
        {
            get { return (PropertySortType)GetValue(PropertySortTypeProperty); }
            set { SetValue(PropertySortTypeProperty, value); }
        }
        /// <summary>
        /// When true (the default), properties for which Utilities.IsPropertyEnabled returns false
        /// are listed too. When false, they are left out of both the child list and the category
        /// scan.
        /// </summary>
        public static readonly DependencyProperty ShowReadOnlyPropertyesProperty =
             DependencyProperty.Register("ShowReadOnlyPropertyes", typeof(bool), typeof(PropertyItem), new PropertyMetadata(true, OnPropertyDisplayTypeChanged));
        public bool ShowReadOnlyPropertyes
        {
            get { return (bool)GetValue(ShowReadOnlyPropertyesProperty); }
            set { SetValue(ShowReadOnlyPropertyesProperty, value); }
        }
        /// <summary>
        /// Filled in by the parent row from the property's DescriptionAttribute. It stays empty
        /// when the property has no such attribute, and this class never reads it.
        /// </summary>
        public static readonly DependencyProperty PropertyDescriptionProperty =
            DependencyProperty.Register("PropertyDescription", typeof(string), typeof(PropertyItem), new PropertyMetadata(""));
        public string PropertyDescription
        {
            get { return (string)GetValue(PropertyDescriptionProperty); }
            set { SetValue(PropertyDescriptionProperty, value); }
        }
        /// <summary>
        /// On a category row, the category it groups; on a property row, the category taken from
        /// the property's attribute. The empty string means no category, and the header then shows
        /// "Misk".
        /// </summary>
        public static readonly DependencyProperty PropertyCategoryProperty =
            DependencyProperty.Register("PropertyCategory", typeof(string), typeof(PropertyItem), new PropertyMetadata(""));
        public string PropertyCategory
        {
            get { return (string)GetValue(PropertyCategoryProperty); }
            set { SetValue(PropertyCategoryProperty, value); }
        }
        /// <summary>
        /// Null for root and category rows. Otherwise the property shown on this row; its value is
        /// read from Component on every use, so the row always reflects the current value.
        /// </summary>
        public static readonly DependencyProperty InfoProperty =
            DependencyProperty.Register("Info", typeof(PropertyInfo), typeof(PropertyItem), new PropertyMetadata(null));
        public PropertyInfo Info
        {
            get { return (PropertyInfo)GetValue(InfoProperty); }
            set { SetValue(InfoProperty, value); }
        }
        /// <summary>
        /// For property rows, the object that owns Info. For root and category rows, the object
        /// itself. Category rows get the same object as their parent so they can list its
        /// properties again, filtered by category.
        /// </summary>
        public static readonly DependencyProperty ComponentProperty =
            DependencyProperty.Register("Component", typeof(object), typeof(PropertyItem), new PropertyMetadata(null));
        public object Component
        {
            get { return GetValue(ComponentProperty); }
            set { SetValue(ComponentProperty, value); }
        }
        /// <summary>
        /// Computed in Update from Utilities.ShowExpander, and computed again on a property row
        /// whenever its value box loses focus, since a new value can change whether there is
        /// anything to expand.
        /// </summary>
        public static readonly DependencyProperty ExpanderVisibilityProperty =
            DependencyProperty.Register("ExpanderVisibility", typeof(Visibility),
            typeof(PropertyItem), new PropertyMetadata(Visibility.Collapsed));
        public Visibility ExpanderVisibility
        {
            get { return (Visibility)GetValue(ExpanderVisibilityProperty); }
            set { SetValue(ExpanderVisibilityProperty, value); }
        }
        /// <summary>
        /// Toggled by the expander button. Every change runs OnIsExpandedChanged, but the child
        /// rows are built only on the first expansion.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool),
            typeof(PropertyItem), new PropertyMetadata(false, OnIsExpandedChanged));
        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }
        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PropertyItem).OnIsExpandedChanged();
        }
        /// <summary>
        /// Nesting depth. The root keeps the default 0 and each child is given its parent's Level +
        /// 1, e.g. a property two expansions below the root has Level 2.
        /// </summary>
        public static readonly DependencyProperty LevelProperty =
            DependencyProperty.Register("Level", typeof(int),
            typeof(PropertyItem), new PropertyMetadata(0));
        public int Level
        {
            get { return (int)GetValue(LevelProperty); }
            set { SetValue(LevelProperty, value); }
        }
        /// <summary>
        /// A two-way binding to the Width of the parent's first grid column. Update applies it to
        /// this row's first column, so dragging the header splitter on any row resizes the header
        /// column of the whole tree.
        /// </summary>
        public static readonly DependencyProperty SplitBindingProperty =
            DependencyProperty.Register("SplitBinding", typeof(Binding),
            typeof(PropertyItem), new PropertyMetadata(null, OnBindingChanged));
        public Binding SplitBinding
        {
            get { return (Binding)GetValue(SplitBindingProperty); }
            set { SetValue(SplitBindingProperty, value); }
        }
        /// <summary>
        /// Set by the parent on property rows. Its path is the property name, its source is
        /// Component, it is TwoWay when the property is writable and OneWay otherwise, and it goes
        /// through a BindingConverter that gets the property type as parameter. The value box, the
        /// swatch and several editors reuse this one binding.
        /// </summary>
        public static readonly DependencyProperty BindingProperty =
            DependencyProperty.Register("Binding", typeof(Binding),
            typeof(PropertyItem), new PropertyMetadata(null, OnBindingChanged));
        public Binding Binding
        {
            get { return (Binding)GetValue(BindingProperty); }
            set { SetValue(BindingProperty, value); }
        }
        /// <summary>
        /// Both binding properties run Update on change. For a new child row these are set before
        /// it is in the visual tree, so Update returns at once and the real work happens later, in
        /// OnApplyTemplate.
        /// </summary>
        private static void OnBindingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PropertyItem).Update();
        }
        #endregion
        #region Fields
        /// <summary>
        /// Template parts looked up by name in OnApplyTemplate. Any of them is null if the template
        /// lacks that part, and they stay null before the template is applied.
        /// </summary>
        private TextBlock header;
        private TextBox contentBox;
        private StackPanel contentPanel;
        private Button expander;
        private Grid contentGrid;
        private Grid rootGrid;
        /// <summary>
        /// applyTemplate becomes true once the template parts are known; Update does nothing before
        /// that. openPanel becomes true after the first build of the child rows, so expanding again
        /// reuses them.
        /// </summary>
        private bool applyTemplate, openPanel;
        /// <summary>
        /// Written by the parent when it creates a child, never read in this class.
        /// </summary>
        private bool isMainItem;
        private bool isCategoryItem;
        private bool firstEdit;//if "true" is first time of editing box
        /// <summary>
        /// Created by SetColorBorder. It must exist before Update or RenderContentEditors binds its
        /// Background, which is only done on rows that called SetColorBorder first.
        /// </summary>
        private Border colorInnerBorder;//only for color editing
        #endregion
        /// <summary>
        /// No setup here. The row does nothing until Info or Component is set and the template is
        /// applied.
        /// </summary>
        public PropertyItem()
        {

        }
        /// <summary>
        /// Makes the default style keyed by this type supply the template, which is expected to
        /// provide the PART_ elements looked up in OnApplyTemplate.
        /// </summary>
        static PropertyItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PropertyItem),
                new FrameworkPropertyMetadata(typeof(PropertyItem)));
        }
        /// <summary>
        /// Can run again if the template is replaced. Each run fetches the parts again and redoes
        /// Update.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            rootGrid = GetTemplateChild("PART_RootGrid") as Grid;
            header = GetTemplateChild("PART_HeaderBox") as TextBlock;
            contentGrid = GetTemplateChild("PART_ContentGrid") as Grid;
            contentBox = GetTemplateChild("PART_ContentBox") as TextBox;
            contentPanel = GetTemplateChild("PART_ContentPanel") as StackPanel;
            // The expander is the only part that is wired up here; all other parts are filled in
            // by Update.
            expander = GetTemplateChild("PART_Expander") as Button;
            if (expander != null)
            {
                // The click only flips IsExpanded. Building the child rows is left to the property
                // change callback.
                expander.Click += delegate
                {
                    IsExpanded = !IsExpanded;
                };
            }
            // The flag must be set before Update is called, otherwise Update would return without
            // doing anything.
            applyTemplate = true;
            Update();
        }
        /// <summary>
        /// The preview event tunnels from the window down to the clicked element, so a click on a
        /// nested row raises Active on that row and on every enclosing PropertyItem as well.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            OnActive(EventArgs.Empty);
        }
        #region Methods
        /// <summary>
        /// Builds the child rows from the object shown on this row. The first expansion after the
        /// template is applied, with a non-null object, fills contentPanel; later calls only change
        /// the expander text.
        /// </summary>
        private void OnIsExpandedChanged()
        {
            if (expander != null)
            {
                // "-" while expanded and "+" while collapsed, so the text always matches the
                // state.
                expander.Content = IsExpanded ? "-" : "+";
            }

            // The object whose properties become children: the property's current value on a
            // property row, or Component itself on a root or category row.
            object component = Info != null ? Info.GetValue(Component, null) : Component;
            // One converter instance is shared by the bindings of all child rows built in this
            // pass.
            BindingConverter convert = new BindingConverter();

            // Skips the build when the children already exist, when the template parts are not yet
            // known, or when there is nothing to inspect. A row whose value is null therefore
            // stays empty even when it is expanded.
            if (!openPanel && applyTemplate && contentPanel != null && component != null)
            {
                // Set before the build starts, so a second change to IsExpanded during the build
                // cannot fill the panel twice.
                openPanel = true;
                contentPanel.Children.Clear();

                // The array is indexed directly below, and its order does not matter because the
                // names are sorted afterwards.
                PropertyInfo[] properties = PropertyDisplayType == PropertyDisplayType.DeclaredOnly ?
                         component.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly) :
                         component.GetType().GetProperties();

                // The ResourceDictionary serves only as a name-to-PropertyInfo map.
                ResourceDictionary dictionary = new ResourceDictionary();
                List<string> propertyNames = new List<string>();
                for (int i = 0; i < properties.Length; i++)
                {
                    // Called for every property of the object before any filtering, so it also
                    // runs for properties that are hidden or left out later.
                    Utilities.CloneFrozenObject(properties[i], component);
                    // Keyed by property name, so when several properties share a name (for example
                    // one redeclared with new), the name is listed once and the later one in the
                    // array is the one shown.
                    if (!propertyNames.Contains(properties[i].Name))
                        propertyNames.Add(properties[i].Name);
                    dictionary[properties[i].Name] = properties[i];
                }
                // List<string>.Sort uses the current culture's string comparison. Both branches
                // below walk the names in this sorted order.
                propertyNames.Sort();
                // Category rows always take this branch, even when sorting by category, so a
                // category row lists its matching properties and never nests further category
                // rows.
                if (PropertySortType == PropertySortType.Alphabetically || IsCategoryItem)
                {
                    foreach (string name in propertyNames)
                    {
                        PropertyInfo property = dictionary[name] as PropertyInfo;
                        // A property is listed when Utilities.IsPropertyEnabled accepts it, or
                        // when read-only properties are to be shown anyway.
                        if (Utilities.IsPropertyEnabled(property) || ShowReadOnlyPropertyes)
                        {
                            // Attributes inherited from base declarations are included. If an
                            // attribute type occurs more than once, the last one in the array wins
                            // for description and category.
                            object[] attributes = property.GetCustomAttributes(true);
                            bool isHidden = false;
                            string description = "";
                            string category = "";
                            foreach (object attribute in attributes)
                            {
                                if (attribute is Attribute)
                                {
                                    Attribute attr = attribute as Attribute;
                                    if (attr is DescriptionAttribute)
                                    {
                                        description = (attr as DescriptionAttribute).Description;
                                    }
                                    if (attr is CategoryAttribute)
                                    {
                                        category = (attr as CategoryAttribute).Category;
                                    }
                                    // Only an explicit Browsable(false) hides a property.
                                    // Properties with no BrowsableAttribute are shown.
                                    if (attr is BrowsableAttribute && !(attr as BrowsableAttribute).Browsable)
                                    {
                                        isHidden = true;
                                    }
                                }
                            }
                            if (!isHidden)
                            {
                                // Inside a category row, only properties whose category equals
                                // this row's category are kept. The "" row picks up every property
                                // without a CategoryAttribute, because category stays "" for
                                // those.
                                if (PropertySortType == PropertySortType.ByCategory && IsCategoryItem)
                                {
                                    if (PropertyCategory != category)
                                    {
                                        continue;
                                    }
                                }
                                // The child copies this row's display settings and goes one level
                                // deeper. Its Info is the property and its Component is the object
                                // that owns it.
                                PropertyItem item = new PropertyItem();
                                item.IsMainItem = false;
                                item.Level = Level + 1;
                                item.Info = property;
                                item.Component = component;
                                item.PropertySortType = PropertySortType;
                                item.PropertyDisplayType = PropertyDisplayType;
                                item.PropertyDescription = description;
                                item.PropertyCategory = category;
                                item.ShowReadOnlyPropertyes = ShowReadOnlyPropertyes;
                                // The parent's Active handler is empty. CollectionEditorClosed
                                // from a child, however, is raised again by this row, so that
                                // event reaches the top of the tree.
                                item.Active += OnItemActive;
                                item.CollectionEditorClosed += OnPropertyItemCollectionEditorClosed;

                                // The binding path is only the property name, so it resolves on
                                // the object given as Source.
                                Binding b = new Binding(property.Name);
                                b.Source = component;
                                // Read-only properties get a OneWay binding. That way a text box
                                // bound to it never tries to write back.
                                b.Mode = property.CanWrite ? BindingMode.TwoWay : BindingMode.OneWay;
                                b.Converter = convert;
                                // The converter gets the declared property type as its parameter,
                                // e.g. typeof(Brush) for a Brush property.
                                b.ConverterParameter = property.PropertyType;
                                item.Binding = b;

                                // Every child binds to this row's own first column, which is
                                // itself bound to its parent's. Through this chain a width of 120
                                // set at the root reaches every level.
                                Binding sB = new Binding("Width");
                                sB.Source = rootGrid.ColumnDefinitions[0];
                                sB.Mode = BindingMode.TwoWay;
                                item.SplitBinding = sB;

                                // Adding the child to the panel puts it into the visual tree,
                                // where its template is applied and its OnApplyTemplate calls
                                // Update.
                                contentPanel.Children.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    //sorting by category
                    List<string> categories = new List<string>();
                    // Records whether any visible property lacks a category, so that a group for
                    // those can be added after the named ones.
                    bool containsNoCategory = false;
                    foreach (string name in propertyNames)
                    {
                        PropertyInfo property = dictionary[name] as PropertyInfo;
                        if (Utilities.IsPropertyEnabled(property) || ShowReadOnlyPropertyes)
                        {
                            object[] attributes = property.GetCustomAttributes(true);
                            bool isHidden = false;
                            // Tells a missing CategoryAttribute apart from one whose value is the
                            // empty string. Both end up in the same "" group below.
                            bool containsCategory = false;
                            string category = "";
                            foreach (object attribute in attributes)
                            {
                                if (attribute is Attribute)
                                {
                                    Attribute attr = attribute as Attribute;
                                    if (attr is DescriptionAttribute)
                                    {
                                        string descr = (attr as DescriptionAttribute).Description;
                                    }
                                    if (attr is CategoryAttribute)
                                    {
                                        category = (attr as CategoryAttribute).Category;
                                        containsCategory = true;
                                    }
                                    if (attr is BrowsableAttribute && !(attr as BrowsableAttribute).Browsable)
                                    {
                                        isHidden = true;
                                    }
                                }
                            }
                            // Categories of visible properties are kept in order of first
                            // appearance in the sorted name list and without duplicates.
                            if (!isHidden && containsCategory && !categories.Contains(category))
                            {
                                categories.Add(category);
                            }
                            // Hidden properties count toward neither a named category nor the
                            // uncategorized group, so a category that only hidden properties use
                            // gets no row.
                            if (!isHidden && !containsCategory)
                            {
                                containsNoCategory = true;
                            }
                        }
                    }
                    // The uncategorized group always comes last. With properties "Alpha" (category
                    // "Z"), "Beta" (category "A") and "Gamma" (none), the rows are Z, A, then "".
                    if (containsNoCategory)
                    {
                        categories.Add("");
                    }
                    foreach (string category in categories)
                    {
                        // A category row has Info null and the same Component as this row. When it
                        // is expanded, it runs this method again and lists only its own category,
                        // through the branch above.
                        PropertyItem item = new PropertyItem();
                        item.IsMainItem = false;
                        item.IsCategoryItem = true;
                        item.Level = Level + 1;
                        item.Info = null;
                        item.Component = component;
                        item.PropertySortType = PropertySortType;
                        item.PropertyDisplayType = PropertyDisplayType;
                        item.PropertyCategory = category;
                        item.ShowReadOnlyPropertyes = ShowReadOnlyPropertyes;
                        item.Active += OnItemActive;
                        item.CollectionEditorClosed += OnPropertyItemCollectionEditorClosed;

                        Binding sB = new Binding("Width");
                        sB.Source = rootGrid.ColumnDefinitions[0];
                        sB.Mode = BindingMode.TwoWay;
                        item.SplitBinding = sB;

                        contentPanel.Children.Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// Raises the event again with this row as sender, so a close deep in the tree reaches the
        /// top one level at a time.
        /// </summary>
        private void OnPropertyItemCollectionEditorClosed(object sender, EventArgs e)
        {
            OnCollectionEditorClosed(e);
        }
        private void OnItemActive(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Fills in the header and the value box from Info and Component, sets up the value box
        /// events, and arranges for editors to be built on the first hover. It returns at once
        /// until the template has been applied.
        /// </summary>
        public void Update()
        {
            if (!applyTemplate)
            {
                return;
            }
            // Binds this row's header column width to the parent's column, which makes the
            // splitter shared across all rows.
            if (SplitBinding != null)
            {
                rootGrid.ColumnDefinitions[0].SetBinding(ColumnDefinition.WidthProperty, SplitBinding);
            }

            // Root and category rows: the value shown is Component itself, since there is no
            // property to read.
            if (Info == null)
            {
                #region  main or category item
                if (header != null)
                {
                    if (IsCategoryItem)
                    {
                        // The empty category, used for properties without a CategoryAttribute, is
                        // shown as "Misk". Category rows get a bold header and a light gray
                        // background.
                        header.Text = PropertyCategory == "" ? "Misk" : PropertyCategory;
                        header.FontWeight = FontWeights.Bold;
                        (header.Parent as Grid).Background = new SolidColorBrush(Color.FromArgb(255, 233, 233, 233));
                    }
                    else
                    {
                        // The root row shows the short type name of the object, e.g.
                        // "SolidColorBrush". This line expects Component to be non-null.
                        header.Text = Component.GetType().Name;
                    }
                    // The Copy/Paste menu is created on the first hover over the header; after
                    // that the ContextMenu check stops it from being rebuilt.
                    header.MouseEnter += delegate
                    {
                        if (header.ContextMenu == null)
                        {
                            ApplyContextMenuOnHeader();
                        }
                    };
                    // The Component overload of Utilities.ShowExpander decides here. Property rows
                    // use the overload that also takes Info.
                    ExpanderVisibility = Utilities.ShowExpander(Component, ShowReadOnlyPropertyes, PropertyDisplayType) ? Visibility.Visible : Visibility.Collapsed;
                }
                if (contentBox != null)
                {
                    // A category row has no value of its own, so its value box is hidden but still
                    // takes space, keeping the columns lined up.
                    if (IsCategoryItem)
                    {
                        contentBox.Visibility = Visibility.Hidden;
                        (contentBox.Parent as Grid).Background = new SolidColorBrush(Color.FromArgb(255, 233, 233, 233));
                    }
                    else
                    {
                        bool useDefaultBind = false;
                        //if content is editable type
                        if (!Utilities.IsCollection(Component.GetType()) && ExpanderVisibility != Visibility.Visible)
                        {
                            if (Utilities.IsEditableType(Component))
                            {
                                if (Component != null)
                                {
                                    // A one-time ToString with no binding, so later changes to
                                    // Component do not show here until something sets the text
                                    // again.
                                    contentBox.Text = Component.ToString();
                                }
                                else
                                {
                                    useDefaultBind = true;
                                }
                            }
                            else
                            {
                                useDefaultBind = true;
                            }
                        }
                        else
                        {
                            useDefaultBind = true;
                        }
                        if (useDefaultBind)
                        {
                            // The fallback shows the type name, or "(null)", in gray italics and
                            // turns off focus so the box cannot be edited.
                            contentBox.Text = Component != null ? Component.GetType().ToString() : "(null)";
                            contentBox.ToolTip = (Component != null ? Component.GetType().ToString() : "(null)");
                            contentBox.FontStyle = FontStyles.Italic;
                            contentBox.Foreground = Brushes.Gray;
                            contentBox.Focusable = false;
                            contentBox.Cursor = Cursors.Arrow;
                        }
                    }

                    // Pressing Return or leaving the box raises ValueBoxLostFocus with the text
                    // box as sender. Root rows leave it to the listeners to use the text.
                    contentBox.LostFocus += delegate (object s, RoutedEventArgs e)
                    {
                        OnValueBoxLostFocus(new LostFocusEventArgs(s));
                    };
                    contentBox.KeyDown += delegate (object s, KeyEventArgs e)
                    {
                        if (e.Key == Key.Return)
                        {
                            OnValueBoxLostFocus(new LostFocusEventArgs(s));
                        }
                    };
                }
                // Only enabled boxes get editors. A Brush shown at the root also gets a color
                // swatch in front of its text.
                if (contentGrid != null && contentBox.IsEnabled)
                {
                    if (Component is Brush)
                    {
                        SetColorBorder(Component as Brush);
                    }
                    // The editors are built on the first hover only; firstEdit stops them from
                    // being built again.
                    contentBox.MouseEnter += delegate
                    {
                        if (!firstEdit)
                        {
                            firstEdit = true;
                            RenderContentEditors();
                        }
                    };
                }
                #endregion 
            }
            else
            {
                #region property item
                if (header != null)
                {
                    // These four property names are shown as bold section headers, and their value
                    // box is hidden further below.
                    if (Info.Name == "AxisSettings" || Info.Name == "ChartSettings" || Info.Name == "SeriesSettings" ||
                        Info.Name == "RadarChartSettings")
                    {
                        header.Text = Info.Name;
                        header.FontWeight = FontWeights.Bold;
                    }
                    else if (IsCategoryItem)
                    {
                        // The same category styling as the root branch, for a category row that
                        // still carries a property.
                        header.Text = PropertyCategory == "" ? "Misk" : PropertyCategory;
                        header.FontWeight = FontWeights.Bold;
                        (header.Parent as Grid).Background = new SolidColorBrush(Color.FromArgb(255, 233, 233, 233));
                    }
                    else
                    {
                        header.Text = Info.Name;
                    }
                    header.MouseEnter += delegate
                    {
                        if (header.ContextMenu == null)
                        {
                            ApplyContextMenuOnHeader();
                        }
                    };
                    // Uses the overload that takes the property, so the decision can depend on the
                    // declared type as well as on the current value.
                    ExpanderVisibility = Utilities.ShowExpander(Info, Component, ShowReadOnlyPropertyes, PropertyDisplayType) ? Visibility.Visible : Visibility.Collapsed;
                }
                if (contentBox != null)
                {
                    // Reading the value can throw, e.g. when the getter fails. The error is
                    // swallowed and value stays null, which sends the row to the fallback display.
                    object value = null;
                    try
                    {
                        value = Info.GetValue(Component, null);
                    }
                    catch { }
                    if (Info.Name == "AxisSettings" || Info.Name == "ChartSettings" || Info.Name == "SeriesSettings" ||
                        Info.Name == "RadarChartSettings")
                    {
                        contentBox.Visibility = Visibility.Hidden;
                    }
                    else if (IsCategoryItem)
                    {
                        contentBox.Visibility = Visibility.Hidden;
                        (contentBox.Parent as Grid).Background = new SolidColorBrush(Color.FromArgb(255, 233, 233, 233));
                    }
                    else
                    {
                        bool useDefaultBind = false;
                        //if content is editable type
                        if (!Utilities.IsCollection(Info.PropertyType) && ExpanderVisibility != Visibility.Visible)
                        {
                            // A property gets a live, editable binding when its type is editable
                            // and it has a value. A Brush property counts even while null, so a
                            // missing brush can still be set.
                            if (Utilities.IsEditableType(Info.PropertyType) && (value != null || Info.PropertyType == typeof(Brush)))
                            {
                                // Uses the parent-made Binding, so edits reach the property when
                                // it is writable.
                                contentBox.SetBinding(TextBox.TextProperty, Binding);
                            }
                            else
                            {
                                useDefaultBind = true;
                            }
                        }
                        else
                        {
                            useDefaultBind = true;
                        }
                        if (useDefaultBind)
                        {
                            // The fallback uses a separate OneWay binding with OneWayConverter for
                            // both text and tooltip, so the box follows the value but never writes
                            // it.
                            Binding b = new Binding(Info.Name);
                            b.Source = Component;
                            b.Converter = new OneWayConverter();
                            b.Mode = BindingMode.OneWay;
                            contentBox.SetBinding(TextBox.TextProperty, b);
                            contentBox.SetBinding(ToolTipProperty, b);
                            contentBox.FontStyle = FontStyles.Italic;
                            contentBox.Foreground = Brushes.Gray;
                            contentBox.Focusable = false;
                            contentBox.Cursor = Cursors.Arrow;
                        }
                    }
                    // Read-only or otherwise disabled properties get a disabled box, and the
                    // editor setup below is skipped for them.
                    contentBox.IsEnabled = Utilities.IsPropertyEnabled(Info);
                    // On leaving the box, the typed text is written to the property and read back
                    // at once, so the box shows the value as it was actually stored or converted.
                    // For a OneWay binding UpdateSource has no effect.
                    contentBox.LostFocus += delegate
                    {
                        BindingExpression be = contentBox.GetBindingExpression(TextBox.TextProperty);
                        if (be != null)
                        {
                            be.UpdateSource();
                            be.UpdateTarget();
                        }
                        // Computed again because a new value can turn a null into an object whose
                        // properties can be expanded.
                        ExpanderVisibility = Utilities.ShowExpander(Info, Component, ShowReadOnlyPropertyes, PropertyDisplayType) ?
                            Visibility.Visible : Visibility.Collapsed;
                    };
                    // Return commits the same way as losing focus, without moving focus away and
                    // without recomputing the expander.
                    contentBox.KeyDown += delegate (object s, KeyEventArgs e)
                    {
                        if (e.Key == Key.Return)
                        {
                            BindingExpression be = contentBox.GetBindingExpression(TextBox.TextProperty);
                            if (be != null)
                            {
                                be.UpdateSource();
                                be.UpdateTarget();
                            }
                        }
                    };
                }
                // This relies on the earlier block having found contentBox, since it reads
                // contentBox.IsEnabled.
                if (contentGrid != null && contentBox.IsEnabled)
                {
                    // A Brush property gets a swatch whose Background follows the property through
                    // the same Binding as the text.
                    if (Info.PropertyType == typeof(Brush))
                    {
                        SetColorBorder(null);
                        colorInnerBorder.SetBinding(Border.BackgroundProperty, Binding);
                    }
                    contentBox.MouseEnter += delegate
                    {
                        if (!firstEdit)
                        {
                            firstEdit = true;
                            RenderContentEditors();
                        }
                    };
                }
                #endregion
            }
        }
        /// <summary>
        /// Adds editors on top of the value box in contentGrid, chosen by the type of the value.
        /// Each starts at opacity 0 and fades in on hover through SetAnimation. An element at
        /// opacity 0 still takes mouse input, so the editor sits over the text box and receives
        /// clicks.
        /// </summary>
        private void RenderContentEditors()
        {
            // Root and category rows: the editors work on Component itself.
            if (Info == null)
            {
                //main or category item has no property info
                //so string format has no effect
                if (Component is bool)
                {
                    //bool true/false
                    ComboBox comboBox = new ComboBox { Opacity = 0 };
                    // The choices are the two boxed booleans. The text box mirrors the selection,
                    // and each change raises ValueBoxLostFocus with the combo box as sender;
                    // Component itself is not written here.
                    comboBox.Items.Add(true);
                    comboBox.Items.Add(false);
                    comboBox.SelectedItem = Component;
                    contentGrid.Children.Add(comboBox);
                    SetAnimation(comboBox);
                    Binding b = new Binding("SelectedItem");
                    b.Source = comboBox;
                    contentBox.SetBinding(TextBox.TextProperty, b);
                    comboBox.SelectionChanged += delegate (object s, SelectionChangedEventArgs e)
                    {
                        OnValueBoxLostFocus(new LostFocusEventArgs(s));
                    };
                }
                else if (Component.GetType().IsEnum)
                {
                    //enum values
                    ComboBox comboBox = new ComboBox { Opacity = 0 };
                    // The items are all values of Component's enum type, with the current value
                    // selected.
                    comboBox.ItemsSource = Enum.GetValues(Component.GetType());
                    comboBox.SelectedItem = Component;
                    contentGrid.Children.Add(comboBox);
                    SetAnimation(comboBox);
                    Binding b = new Binding("SelectedItem");
                    b.Source = comboBox;
                    contentBox.SetBinding(TextBox.TextProperty, b);
                    comboBox.SelectionChanged += delegate (object s, SelectionChangedEventArgs e)
                    {
                        OnValueBoxLostFocus(new LostFocusEventArgs(s));
                    };
                }
                else if (Component is Brush)
                {
                    // CanChangeBrushType is false here, so the editor keeps the brush's kind.
                    // Z-index 1 lifts it above the swatch and the text.
                    BrushEditor editor = new BrushEditor { Opacity = 0, CanChangeBrushType = false };
                    Panel.SetZIndex(editor, 1);
                    contentGrid.Children.Add(editor);
                    editor.OutputBrush = Component as Brush;
                    SetAnimation(editor);
                    Binding b = new Binding("OutputBrush");
                    b.Source = editor;
                    contentBox.SetBinding(TextBox.TextProperty, b);
                    // colorInnerBorder exists at this point, because Update called SetColorBorder
                    // for a Brush Component before registering the hover handler that leads here.
                    colorInnerBorder.SetBinding(Border.BackgroundProperty, b);
                }
                else if (Utilities.IsCollection(Component.GetType()) && Component != null)
                {
                    Button ellipse = new Button
                    {
                        HorizontalAlignment = HorizontalAlignment.Right,
                        Content = "...",
                        Width = 22,
                        ToolTip = "Edit items in this collection.",
                        Opacity = 0
                    };
                    contentGrid.Children.Add(ellipse);
                    SetAnimation(ellipse);
                    ellipse.Click += OnCollectionEditClick;
                }
            }
            else
            {
                // Bool properties: the items are true at index 0 and false at index 1.
                // SelectedIndex is bound two-way to the property through BoolToIndexConverter.
                if (Info.PropertyType == typeof(bool))
                {
                    Binding b = new Binding(Info.Name);
                    b.Source = Component;
                    b.Mode = BindingMode.TwoWay;
                    b.Converter = new BoolToIndexConverter();
                    ComboBox box = new ComboBox { Opacity = 0 };
                    box.Items.Add(true);
                    box.Items.Add(false);
                    box.SetBinding(Selector.SelectedIndexProperty, b);
                    contentGrid.Children.Add(box);
                    // contentGrid.Tag keeps the combo box so that Paste in OnMenuItemClick can
                    // refresh its selection.
                    contentGrid.Tag = box;
                    SetAnimation(box);
                    // After a change, the combo box and the text are read back from the source, so
                    // both show the stored value.
                    box.SelectionChanged += delegate
                    {
                        BindingExpression be = box.GetBindingExpression(Selector.SelectedIndexProperty);
                        be.UpdateTarget();

                        contentBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
                    };
                }
                else if (Info.PropertyType.IsEnum)
                {
                    ComboBox box = new ComboBox { Opacity = 0 };
                    // Enum properties: both the selection and the tooltip are bound to the shared
                    // Binding.
                    box.ItemsSource = Enum.GetValues(Info.PropertyType);
                    box.SetBinding(ToolTipProperty, Binding);
                    box.SetBinding(Selector.SelectedItemProperty, Binding);
                    contentGrid.Children.Add(box);
                    contentGrid.Tag = box;
                    SetAnimation(box);
                    // The chosen value is also written directly through reflection. A failing
                    // setter shows its message, and the read-back then puts the box back to the
                    // stored value.
                    box.SelectionChanged += delegate
                    {
                        try
                        {
                            Info.SetValue(Component, box.SelectedItem, null);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        BindingExpression be = box.GetBindingExpression(Selector.SelectedItemProperty);
                        be.UpdateTarget();

                        contentBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
                    };
                }
                else if (Info.PropertyType == typeof(FontFamily))
                {
                    // FontFamily properties: the items are the installed system font families, and
                    // the selection is written through the shared Binding.
                    ComboBox box = new ComboBox { Opacity = 0 };
                    box.SetBinding(ToolTipProperty, Binding);
                    box.SetBinding(Selector.SelectedItemProperty, Binding);
                    contentGrid.Children.Add(box);
                    contentGrid.Tag = box;
                    SetAnimation(box);
                    foreach (FontFamily font in Fonts.SystemFontFamilies)
                    {
                        box.Items.Add(font);
                    }
                    box.SelectionChanged += delegate
                    {
                        BindingExpression be = box.GetBindingExpression(Selector.SelectedItemProperty);
                        be.UpdateTarget();

                        contentBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
                    };
                }
                else if (Info.PropertyType == typeof(DashStyle))
                {
                    // DashStyle properties: the list holds the names of the public properties of
                    // DashStyles in reflection order, and the selected index goes through
                    // DashStyleToIndexConverter.
                    Binding b = new Binding(Info.Name);
                    b.Source = Component;
                    b.Mode = BindingMode.TwoWay;
                    b.Converter = new DashStyleToIndexConverter();
                    ComboBox box = new ComboBox { Opacity = 0 };
                    box.SetBinding(ToolTipProperty, Binding);
                    box.SetBinding(Selector.SelectedIndexProperty, b);
                    contentGrid.Children.Add(box);
                    contentGrid.Tag = box;
                    SetAnimation(box);
                    PropertyInfo[] dashStyles = typeof(DashStyles).GetProperties();
                    for (int i = 0; i < dashStyles.Length; i++)
                    {
                        box.Items.Add(dashStyles[i].Name);
                    }
                    box.SelectionChanged += delegate
                    {
                        // Gray text marks the fallback display. The first selection switches the
                        // text box to the live Binding in normal black text.
                        if (contentBox.Foreground == Brushes.Gray)
                        {
                            contentBox.SetBinding(TextBox.TextProperty, Binding);
                            contentBox.Foreground = Brushes.Black;
                            contentBox.FontStyle = FontStyles.Normal;
                        }
                        BindingExpression be = box.GetBindingExpression(Selector.SelectedIndexProperty);
                        be.UpdateTarget();

                        contentBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
                    };
                }
                else if (Info.PropertyType == typeof(FontStyle) ||
                    Info.PropertyType == typeof(FontWeight) ||
                    Info.PropertyType == typeof(FontStretch) ||
                    Info.PropertyType == typeof(Cursor))
                {
                    // FontStyle, FontWeight, FontStretch and Cursor properties: the items are the
                    // values of the static properties on the matching FontStyles, FontWeights,
                    // FontStretches or Cursors class.
                    ComboBox box = new ComboBox { Opacity = 0 };
                    box.SetBinding(ToolTipProperty, Binding);
                    box.SetBinding(Selector.SelectedItemProperty, Binding);
                    contentGrid.Children.Add(box);
                    contentGrid.Tag = box;
                    SetAnimation(box);
                    PropertyInfo[] items = null;
                    if (Info.PropertyType == typeof(FontStyle))
                    {
                        items = typeof(FontStyles).GetProperties();
                    }
                    else if (Info.PropertyType == typeof(FontWeight))
                    {
                        items = typeof(FontWeights).GetProperties();
                    }
                    else if (Info.PropertyType == typeof(FontStretch))
                    {
                        items = typeof(FontStretches).GetProperties();
                    }
                    else if (Info.PropertyType == typeof(Cursor))
                    {
                        items = typeof(Cursors).GetProperties();
                    }

                    foreach (PropertyInfo item in items)
                    {
                        System.Object itemValue = item.GetValue(null, null);
                        // Equal values are listed once. For example FontWeights.Normal and
                        // FontWeights.Regular are both weight 400, so only the first of them is
                        // added.
                        if (!box.Items.Contains(itemValue))
                            box.Items.Add(itemValue);
                    }

                    box.SelectionChanged += delegate
                    {
                        if (contentBox.Foreground == Brushes.Gray)
                        {
                            contentBox.SetBinding(TextBox.TextProperty, Binding);
                            contentBox.Foreground = Brushes.Black;
                            contentBox.FontStyle = FontStyles.Normal;
                        }
                        BindingExpression be = box.GetBindingExpression(Selector.SelectedItemProperty);
                        be.UpdateTarget();

                        contentBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
                    };
                }
                else if (Info.PropertyType == typeof(Brush))
                {
                    // Brush properties: Tag carries the owning object. The editor's OutputBrush is
                    // bound to the property through the shared Binding.
                    BrushEditor editor = new BrushEditor { Opacity = 0, Tag = Component };
                    Panel.SetZIndex(editor, 1);
                    editor.SetBinding(BrushEditor.OutputBrushProperty, Binding);
                    SetAnimation(editor);
                    contentGrid.Children.Add(editor);
                    // From here on, the text shows the editor's OutputBrushText and the swatch
                    // shows its OutputBrush, instead of the bindings set in Update.
                    BindingOperations.ClearBinding(contentBox, TextBox.TextProperty);
                    Binding b = new Binding("OutputBrushText");
                    b.Source = editor;
                    contentBox.SetBinding(TextBox.TextProperty, b);
                    BindingOperations.ClearBinding(colorInnerBorder, Border.BackgroundProperty);
                    Binding b2 = new Binding("OutputBrush");
                    b2.Source = editor;
                    colorInnerBorder.SetBinding(Border.BackgroundProperty, b2);
                    // When the editor reports a frozen brush, the property is given a Clone of it.
                    // Freezable.Clone returns a modifiable copy, so later edits work on that copy.
                    editor.BrushIsFrozen += delegate
                    {
                        Brush brush = Info.GetValue(Component, null) as Brush;
                        Info.SetValue(Component, brush.Clone(), null);
                    };
                }
                else if (Utilities.IsCollection(Info.PropertyType))
                {
                    Button ellipse = new Button 
                    { 
                        HorizontalAlignment = HorizontalAlignment.Right, 
                        Content = "...", 
                        Width = 22,
                        ToolTip = "Edit items in this collection.",
                        Opacity = 0
                    };
                    contentGrid.Children.Add(ellipse);
                    SetAnimation(ellipse);
                    ellipse.Click += OnCollectionEditClick;
                }
            }
        }
        /// <summary>
        /// Copy and Paste act on this row's value.
        /// </summary>
        private void ApplyContextMenuOnHeader()
        {
            MenuItem mCopy = new MenuItem { Header = "Copy" };
            mCopy.Click += OnMenuItemClick;
            MenuItem mPaste = new MenuItem { Header = "Paste" };
            mPaste.Click += OnMenuItemClick;
            ContextMenu menu = new ContextMenu();
            menu.Items.Add(mCopy);
            menu.Items.Add(mPaste);
            header.ContextMenu = menu;
        }
        /// <summary>
        /// The header texts are matched as strings, so the menu texts and these literals must stay
        /// the same.
        /// </summary>
        private void OnMenuItemClick(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            if (item.Header.ToString() == "Copy")
            {
                if (Info != null)
                {
                    // PropertyGrid.copyObject is one static slot shared by all rows and grids, so
                    // the last Copy anywhere is what Paste uses.
                    PropertyGrid.copyObject = Info.GetValue(Component, null);
                }
                else
                {
                    PropertyGrid.copyObject = Component;
                }
            }
            // Nothing is pasted until something has been copied.
            if (item.Header.ToString() == "Paste" && PropertyGrid.copyObject != null)
            {
                try
                {
                    // Assigning an object of the wrong type makes the setter throw, and its
                    // message is shown.
                    if (Info != null)
                    {
                        Info.SetValue(Component, PropertyGrid.copyObject, null);
                    }
                    else
                    {
                        // On a root or category row, Paste only replaces Component on this row.
                        Component = PropertyGrid.copyObject;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // Re-reads the text from its binding so the pasted value is shown at once.
                BindingExpression be = contentBox.GetBindingExpression(TextBox.TextProperty);
                if (be != null)
                {
                    be.UpdateTarget();
                }
                // Tag is set only by the combo box editors in RenderContentEditors, and only after
                // the first hover. Both the SelectedItem and the SelectedIndex binding are tried,
                // since different editors use different ones.
                if (contentGrid.Tag != null)
                {
                    ComboBox box = contentGrid.Tag as ComboBox;
                    BindingExpression beItem = box.GetBindingExpression(Selector.SelectedItemProperty);
                    BindingExpression beIndex = box.GetBindingExpression(Selector.SelectedIndexProperty);
                    if (beItem != null)
                    {
                        beItem.UpdateTarget();
                    }
                    if (beIndex != null)
                    {
                        beIndex.UpdateTarget();
                    }
                }
            }
        }
        //for brush
        private void SetColorBorder(Brush brush)
        {
            //move out a little
            Thickness pad = contentBox.Padding;
            pad.Left += 23;
            contentBox.Padding = pad;
            //add color border
            colorInnerBorder = new Border();
            colorInnerBorder.Background = brush;
            // FindResource throws when the main window cannot resolve "TriangleDrawing", so that
            // resource must be available.
            GeometryDrawing tDrawing = (GeometryDrawing)Application.Current.MainWindow.FindResource("TriangleDrawing");
            // Viewport units default to the element's bounds, so 0.4 repeats the pattern 2.5 times
            // across each side of the swatch.
            DrawingBrush tileBrush = new DrawingBrush()
            {
                TileMode = TileMode.Tile,
                Viewport = new Rect(0, 0, 0.4, 0.4),
                Drawing = tDrawing,
            };
            // The inner border paints the brush over the tiled pattern, so transparent parts of
            // the brush let the pattern show through.
            Border backColorBorder = new Border()
            {
                Child = colorInnerBorder,
                Background = tileBrush,
            };
            // A 20-unit swatch with a gray outline, pinned to the left edge of the content grid,
            // inside the space made by the padding above.
            Border colorBorder = new Border
            {
                Padding = new Thickness(1),
                Width = 20,
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(4, 3, 4, 3),
                Child = backColorBorder,
                BorderThickness = new Thickness(1),
                BorderBrush = new SolidColorBrush(Colors.Gray)
            };
            contentGrid.Children.Add(colorBorder);
        }
        /// <summary>
        /// Fades the element in over 0.4 s on mouse enter and out on mouse leave. The animation
        /// holds its last value, which overrides the local Opacity of 0. Each fade starts from a
        /// fixed value, so leaving halfway through a fade-in first jumps to 1.
        /// </summary>
        private void SetAnimation(FrameworkElement element)
        {
            element.MouseEnter += delegate
            {
                DoubleAnimation animation = new DoubleAnimation(0, 1, TimeSpan.FromSeconds(0.4));
                element.BeginAnimation(FrameworkElement.OpacityProperty, animation);
            };
            element.MouseLeave += delegate
            {
                DoubleAnimation animation = new DoubleAnimation(1, 0, TimeSpan.FromSeconds(0.4));
                element.BeginAnimation(FrameworkElement.OpacityProperty, animation);
            };
        }
        /// <summary>
        /// Opens the collection in a modal CollectionEditor. A snapshot of the items is taken
        /// first, so the collection can be put back when the dialog is cancelled.
        /// </summary>
        private void OnCollectionEditClick(object sender, RoutedEventArgs e)
        {
            //new collection,
            //source, target
            object collection = null;
            // On a root or category row the collection is Component itself.
            if (Info == null)
            {
                collection = Component;
            }
            else
            {
                // On a property row, the collection is the current value of the property.
                collection = Info.GetValue(Component, null);

                if (collection == null)
                {
                    // A null collection is replaced by an empty array or a new instance from the
                    // parameterless constructor, so the editor always has an object to work on; a
                    // type with neither, such as an interface, cannot be edited.
                    ConstructorInfo constructor = Info.PropertyType.GetConstructor(Type.EmptyTypes);
                    if (Info.PropertyType.IsArray)
                    {
                        collection = Array.CreateInstance(Info.PropertyType.GetElementType(), 0);
                    }
                    else if (constructor != null)
                    {
                        collection = constructor.Invoke(null);
                    }
                    else
                    {
                        MessageBox.Show("Invalid Operation");
                        return;
                    }
                    // The new, empty collection is stored on the object before the editor opens,
                    // so it stays there even if the dialog is cancelled.
                    Info.SetValue(Component, collection, null);
                }
                else if (collection is DoubleCollection)
                {
                    // A DoubleCollection is replaced by a new one holding the same numbers, and
                    // the instance read back from the property is the one edited.
                    DoubleCollection source = collection as DoubleCollection;
                    DoubleCollection target = new DoubleCollection();
                    for (int i = 0; i < source.Count; i++)
                    {
                        target.Add(source[i]);
                    }
                    Info.SetValue(Component, target, null);
                    collection = Info.GetValue(Component, null);
                }
            }
            // sourceArr holds the items and, for dictionaries, sourceKeysArr holds the key at the
            // same index. Both stay null when no snapshot can be taken.
            Array sourceArr = null;
            Array sourceKeysArr = null;
            if (collection != null)
            {
                List<Type> types = new List<Type>(collection.GetType().GetInterfaces());
                // cType flags, in order: IDictionary, non-generic ICollection, IList, and a
                // generic ICollection`1 or IList`1 matched by name.
                bool[] cType = new bool[4];
                foreach (Type type in types)
                {
                    if (type == typeof(IDictionary))
                        cType[0] = true;
                    if (type == typeof(ICollection))
                        cType[1] = true;
                    if (type == typeof(IList))
                        cType[2] = true;
                    if (type.Name == "ICollection`1" || type.Name == "IList`1")
                        cType[3] = true;
                }
                //create source array
                //IDictionary
                if (cType[0])
                {
                    sourceArr = Array.CreateInstance(typeof(object), (collection as IDictionary).Count);
                    sourceKeysArr = Array.CreateInstance(typeof(object), (collection as IDictionary).Count);
                    // Starts at -1 because the index is raised before each write, so the first
                    // pair lands at slot 0.
                    int index = -1;
                    foreach (object key in (collection as IDictionary).Keys)
                    {
                        ++index;
                        sourceArr.SetValue((collection as IDictionary)[key], index);
                        sourceKeysArr.SetValue(key, index);
                    }
                }
                //ICollection
                else if (cType[1])
                {
                    sourceArr = Array.CreateInstance(typeof(object), (collection as ICollection).Count);
                    int index = 0;
                    foreach (object obj in (collection as ICollection))
                    {
                        sourceArr.SetValue(obj, index);
                        ++index;
                    }
                }
                else if (cType[2])
                {
                    sourceArr = Array.CreateInstance(typeof(object), (collection as IList).Count);
                    for (int i = 0; i < (collection as IList).Count; i++)
                    {
                        sourceArr.SetValue((collection as IList)[i], i);
                    }
                }
                else if (cType[3])
                {
                    // For generic-only collections, the size comes from a public Count property
                    // found by reflection. If there is none, no snapshot is taken.
                    PropertyInfo pi = collection.GetType().GetProperty("Count");
                    if (pi != null)
                    {
                        int count = (int)pi.GetValue(collection, null);
                        sourceArr = Array.CreateInstance(typeof(object), count);
                        int index = 0;
                        foreach (object obj in collection as IEnumerable)
                        {
                            sourceArr.SetValue(obj, index);
                            ++index;
                        }
                    }
                }
                //clone-copy if possible
                if (sourceArr != null)
                {
                    // Only non-null items with a public method named Clone are replaced in the
                    // snapshot; all others stay as the same references.
                    for (int i = 0; i < sourceArr.Length; i++)
                    {
                        object m = sourceArr.GetValue(i);
                        // Each item is replaced by its own Clone result where one exists, so
                        // changes the editor makes to the live item objects do not reach the
                        // snapshot. A null item stays null.
                        if (m == null)
                            continue;
                        MethodInfo mi = m.GetType().GetMethod("Clone");
                        if (mi != null)
                        {
                            ParameterInfo[] pi = mi.GetParameters();
                            if (pi == null || pi.Length == 0)
                            {
                                object backup = mi.Invoke(m, null);
                                sourceArr.SetValue(backup, i);
                            }
                            else
                            {
                                // Clone overloads with parameters get their declared defaults,
                                // false for a bool parameter without one, and null otherwise. For
                                // example Clone(bool deep) is called as Clone(false).
                                List<object> mList = new List<object>();
                                foreach (ParameterInfo p in pi)
                                {
                                    if (!(p.DefaultValue is DBNull))
                                    {
                                        mList.Add(p.DefaultValue);
                                    }
                                    else
                                    {
                                        if (p.ParameterType == typeof(bool))
                                        {
                                            mList.Add(false);
                                        }
                                        else
                                        {
                                            mList.Add(null);
                                        }
                                    }
                                }
                                object backup = mi.Invoke(m, mList.ToArray());
                                sourceArr.SetValue(backup, i);
                            }
                        }
                    }
                }
            }
            // The editor gets the same display settings as this row. The dialog is a fixed 700 by
            // 450 tool window that shares the main window's resources.
            CollectionEditor editor = new CollectionEditor(collection) { propertyDisplayType = PropertyDisplayType, showReadOnlyPropertyes = ShowReadOnlyPropertyes };
            if (new Window
            {
                WindowStyle = WindowStyle.ToolWindow,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Width = 700,
                Height = 450,
                Resources = Application.Current.MainWindow.Resources,
                Content = editor
            }.ShowDialog() == true)
            {
                // On OK, only array collections are assigned back, taking the editor's
                // SelectedObject. For other types nothing is assigned here.
                if (Info != null)
                {
                    if (Info.PropertyType.IsArray)
                    {
                        try
                        {
                            Info.SetValue(Component, editor.SelectedObject, null);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                else
                {
                    if (Component.GetType().IsArray)
                    {
                        Component = editor.SelectedObject;
                    }
                }
                // Raised only when the dialog is confirmed. Parents raise it again, so it reaches
                // the top of the tree.
                OnCollectionEditorClosed(EventArgs.Empty);
            }
            else
            {
                // On cancel, the snapshot is put back. Without a snapshot the collection stays as
                // the editor left it.
                if (sourceArr != null)
                {
                    if (Info != null ? Info.PropertyType.IsArray : collection.GetType().IsArray)
                    {
                        // Arrays are rebuilt with their real element type and assigned back. If a
                        // snapshot item does not fit that type, Array.SetValue throws.
                        Array targetArr = Array.CreateInstance((Info != null ? Info.PropertyType : collection.GetType()).GetElementType(), sourceArr.Length);
                        for (int i = 0; i < sourceArr.Length; i++)
                        {
                            targetArr.SetValue(sourceArr.GetValue(i), i);
                        }
                        if (Info != null)
                        {
                            try
                            {
                                Info.SetValue(Component, targetArr, null);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                Component = targetArr;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                    else
                    {
                        List<Type> types = new List<Type>(collection.GetType().GetInterfaces());
                        // Dictionaries are cleared and refilled with the saved key and value
                        // pairs, in the order they were enumerated.
                        if (types.Contains(typeof(IDictionary)))
                        {
                            try
                            {
                                (collection as IDictionary).Clear();
                                for (int i = 0; i < sourceArr.Length; i++)
                                {
                                    (collection as IDictionary).Add(sourceKeysArr.GetValue(i), sourceArr.GetValue(i));
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        else if (types.Contains(typeof(IList)))
                        {
                            try
                            {
                                // Lists are emptied from the last index down to the first and then
                                // refilled in snapshot order.
                                for (int i = (collection as IList).Count - 1; i >= 0; i--)
                                {
                                    (collection as IList).Remove((collection as IList)[i]);
                                }
                                for (int i = 0; i < sourceArr.Length; i++)
                                {
                                    (collection as IList).Add(sourceArr.GetValue(i));
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Raised on every left mouse press inside the row, before any child element handles it.
        /// </summary>
        private void OnActive(EventArgs e)
        {
            if (Active != null)
            {
                Active(this, e);
            }
        }
        /// <summary>
        /// Raised after a confirmed collection edit on this row, or when a child row reports one.
        /// </summary>
        private void OnCollectionEditorClosed(EventArgs e)
        {
            if (CollectionEditorClosed != null)
            {
                CollectionEditorClosed(this, e);
            }
        }
        /// <summary>
        /// Raised when the value box loses focus or Return is pressed, and on root rows also when
        /// an editor's selection changes. The argument wraps the element that caused it.
        /// </summary>
        private void OnValueBoxLostFocus(LostFocusEventArgs e)
        {
            if (ValueBoxLostFocus != null)
            {
                ValueBoxLostFocus(this, e);
            }
        }
        #endregion
        #region Property Accessors
        /// <summary>
        /// Written when child rows are created; not read in this class.
        /// </summary>
        public bool IsMainItem
        {
            get { return isMainItem; }
            set { isMainItem = value; }
        }
        /// <summary>
        /// Marks rows created per category when sorting by category. It changes the header, the
        /// value box, and how the children are filtered.
        /// </summary>
        internal bool IsCategoryItem
        {
            get { return isCategoryItem; }
            set { isCategoryItem = value; }
        }
        /// <summary>
        /// Both accessors return null until the template has been applied.
        /// </summary>
        internal TextBlock Header
        {
            get { return header; }
        }
        internal StackPanel ContentPanel
        {
            get { return contentPanel; }
        }
        #endregion
        #region Events
        /// <summary>
        /// Internal events, so only code in this assembly can subscribe to them.
        /// </summary>
        internal event EventHandler Active;
        internal event EventHandler<LostFocusEventArgs> ValueBoxLostFocus;
        internal event EventHandler CollectionEditorClosed;
        #endregion
    }
}
