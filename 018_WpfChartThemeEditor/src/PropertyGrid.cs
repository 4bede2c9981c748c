/*
 * Builds a property editor by reflecting over SelectedObject and filling a templated stack panel
 * with PropertyItem rows. The rows are either one row for a primitive, collection, brush, string
 * or enum value, one row per visible property in name order, or one row per category.
 * OnApplyTemplate gets the template parts and wires the sort buttons, display combo box, search
 * box and splitter, then sets applyTemplate and runs the first Update. Update throws away and
 * rebuilds every row whenever SelectedObject, PropertyDisplayType, PropertySortType or
 * ShowReadOnlyPropertyes changes. Every row shares one name-column width through a TwoWay binding
 * to the splitter grid's first column, and row events come back up as Description changes or
 * re-raised grid events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace WpfChartThemeEditor
{
    /// <summary>
    /// 属性窗口（类似 VS 的属性窗口）
    /// </summary>
    public class PropertyGrid : Control
    {
        public PropertyGrid()
        {
        }

        static PropertyGrid()
        {
            // Makes the control look up its default style by the PropertyGrid type key, so the
            // template that supplies the PART_ elements comes from the theme.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PropertyGrid), new FrameworkPropertyMetadata(typeof(PropertyGrid)));
        }

        /// <summary>
        /// Panel that Update fills with rows; it stays null until the template is applied, and
        /// Update then only returns.
        /// </summary>
        private StackPanel contentPanel;
        /// <summary>
        /// Update does nothing until OnApplyTemplate sets this, so property changes made before the
        /// template exists build no rows.
        /// </summary>
        private bool applyTemplate = false;
        /// <summary>
        /// Makes the splitter start at half width only on the first SizeChanged; later resizes keep
        /// whatever width the user dragged to.
        /// </summary>
        private bool passSlitArrange = false;
        /// <summary>
        /// Its first column's Width is the one value every row binds to, so all name columns line
        /// up and move together.
        /// </summary>
        private Grid spliterGrid;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Row 3 of the root grid holds the description area, so the template must define at
            // least four rows. The same sizing runs in OnDescriptionVisibilityChanged, but that
            // callback can fire before the template exists, so it is repeated here.
            rootGrid = GetTemplateChild("PART_RootGrid") as Grid;
            if (rootGrid != null)
            {
                if (this.DescriptionVisibility == Visibility.Visible)
                {
                    // Visible gives a fixed 50-pixel description strip; any other value lets the
                    // row shrink to its content.
                    rootGrid.RowDefinitions[3].Height = new GridLength(50);
                }
                else
                {
                    rootGrid.RowDefinitions[3].Height = GridLength.Auto;
                }
            }

            // The buttons only set PropertySortType; its change callback is what rebuilds the
            // rows.
            Button cateBtn = this.GetTemplateChild("PART_CategoryButton") as Button;
            if (cateBtn != null)
            {
                cateBtn.Click += (s, e) =>
                {
                    this.PropertySortType = PropertySortType.ByCategory;
                };
            }
            Button alphaBtn = this.GetTemplateChild("PART_AlphaButton") as Button;
            if (alphaBtn != null)
            {
                alphaBtn.Click += (s, e) =>
                {
                    this.PropertySortType = PropertySortType.Alphabetically;
                };
            }

            //绑定数据的显示方式的下拉框
            ComboBox comboBox = this.GetTemplateChild("PART_DisplayBox") as ComboBox;
            if (comboBox != null)
            {
                // Enum.GetValues lists the values in ascending numeric order, so that is the order
                // shown in the box.
                comboBox.ItemsSource = Enum.GetValues(typeof(PropertyDisplayType)).Cast<PropertyDisplayType>();

                // Binding SelectedItem to PropertyDisplayType keeps the box in step when the
                // property is set from code.
                Binding enumBinding = new Binding("PropertyDisplayType");
                enumBinding.Source = this;
                comboBox.SetBinding(ComboBox.SelectedItemProperty, enumBinding);
                // Index 0 maps to All and every other index to DeclaredOnly, so the box matches
                // the enum only while All is its lowest value.
                comboBox.SelectionChanged += (s, e) =>
                {
                    if ((s as ComboBox).SelectedIndex == 0)
                    {
                        this.PropertyDisplayType = PropertyDisplayType.All;
                    }
                    else
                    {
                        this.PropertyDisplayType = PropertyDisplayType.DeclaredOnly;
                    }
                };
            }

            //ContentPanel
            contentPanel = this.GetTemplateChild("PART_ContentPanel") as StackPanel;

            spliterGrid = (this.GetTemplateChild("PART_SpliterGrid") as Grid);

            // The search box drives ScrollToItem; the scroll viewer is what it moves.
            box = this.GetTemplateChild("PART_SearchBox") as TextBox;

            viewer = this.GetTemplateChild("PART_ContentScrollViewer") as ScrollViewer;

            if (box != null)
            {
                // Each keystroke clears stopSearch and restarts the row count at zero, so every
                // search begins again from the top. Lowercasing both the text and the headers
                // makes the prefix match case-insensitive. An empty box matches the very first
                // row.
                box.TextChanged += (s, e) =>
                {
                    stopSearch = false;
                    int index = 0;
                    ScrollToItem(contentPanel, box.Text.ToLower(), ref index);
                };
            }

            if (spliterGrid != null)
            {
                // The handler below caps the name column and sets its first width, so it has to
                // run on layout and not only once.
                spliterGrid.SizeChanged += OnSpliterGridSizeChanged;
            }
            // The flag must be set before Update, or Update would return without building the
            // first set of rows.
            applyTemplate = true;
            Update();
        }

        /// <summary>
        /// Static, so a single value is shared by every PropertyGrid instance.
        /// </summary>
        static internal object copyObject = null;

        TextBox box;
        private ScrollViewer viewer;

        /// <summary>
        /// Shared between the TextChanged handler and the recursion; once it is true, every pending
        /// level of ScrollToItem stops.
        /// </summary>
        Boolean stopSearch = false;

        /// <summary>
        /// Depth-first walk over the items, looking for the first header that starts with boxText.
        /// index counts the rows passed, children included. stopSearch ends the whole recursion
        /// once one item has been scrolled to. Every child of panel must be a PropertyItem, or the
        /// foreach cast throws.
        /// </summary>
        private void ScrollToItem(StackPanel panel, String boxText, ref int index)
        {
            if (stopSearch)
            {
                return;
            }

            foreach (PropertyItem item in panel.Children)
            {
                // The count goes up before the test, so the first row is index 1, and rows in
                // expanded children are counted too.
                index++;

                if (item.Header.Text.ToLower().StartsWith(boxText) && !stopSearch)//搜索匹配函数，目前是首字母匹配
                {
                    double itemHeight = item.ActualHeight;
                    // The offset assumes every row above has the matched row's height. With a
                    // height of 20, an index of 5 and a 60-pixel viewport, the offset is 100 - 60
                    // = 40, which brings the matched row into view near the bottom.
                    viewer.ScrollToVerticalOffset(itemHeight * index - viewer.ViewportHeight);
                    stopSearch = true;
                    return;
                }
                else if (item.ContentPanel.Children.Count > 0 && !stopSearch)//顺便添加了递归的代码，看是不是子项有符合内容
                {
                    // A parent is expanded before its children are searched, so a match inside it
                    // can be seen. Parents passed without a match are left expanded.
                    item.IsExpanded = true;
                    ScrollToItem(item.ContentPanel, boxText, ref index);
                }
            }
        }
        private void OnSpliterGridSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Leaves at least 20 pixels for the value column. A 300-pixel grid gets a MaxWidth of
            // 280, and Math.Max keeps the limit at 0 when the grid is narrower than 20.
            spliterGrid.ColumnDefinitions[0].MaxWidth = Math.Max(0, spliterGrid.ActualWidth - 20);

            if (!passSlitArrange)
            {
                passSlitArrange = true;
                // First layout only: a 300-pixel-wide grid starts with a 150-pixel name column.
                spliterGrid.ColumnDefinitions[0].Width = new GridLength(spliterGrid.ActualWidth / 2);
            }
        }

        void Update()
        {
            if (contentPanel != null)
            {
                // Clearing first means a null SelectedObject leaves an empty panel and not the
                // rows of the previous object.
                contentPanel.Children.Clear();
            }

            if (SelectedObject == null || contentPanel == null || !applyTemplate)
            {
                return;
            }

            //绑定用的转换器
            BindingConverter converter = new BindingConverter();
            // One converter instance serves every property binding built below; the
            // ConverterParameter of each binding tells it the target property type.
            if (SelectedObject.GetType().IsPrimitive ||
                Utilities.IsCollection(SelectedObject.GetType()) ||
                SelectedObject is Brush ||
                SelectedObject is String ||
                SelectedObject.GetType().IsEnum)
            {
                //如果当前有选中项，而且他是基元类型、集合、画刷、字符串或者枚举类型，那么他就没有相关的子属性
                //这种情况下显示的只有一个PropertyItem特殊处理
                PropertyItem propertyItem = new PropertyItem()
                {
                    IsMainItem = true,
                    Level = 0,
                    Info = null,
                    Component = SelectedObject,
                    PropertySortType = this.PropertySortType,
                    PropertyDisplayType = this.PropertyDisplayType,
                    ShowReadOnlyPropertyes = this.ShowReadOnlyPropertyes,
                };
                // Only this single-value row is wired to ValueBoxLostFocus; rows built for
                // properties or categories forward only Active and CollectionEditorClosed.
                propertyItem.Active += OnItemActive;
                propertyItem.ValueBoxLostFocus += propertyItem_ValueBoxLostFocus;
                propertyItem.CollectionEditorClosed += OnPropertyItemCollectionEditorClosed;
                // TwoWay lets a drag in any row write the column width, which then flows back to
                // every other row bound to the same column.
                Binding splitGridBinding = new Binding("Width");
                splitGridBinding.Source = this.spliterGrid.ColumnDefinitions[0];
                splitGridBinding.Mode = BindingMode.TwoWay;
                propertyItem.SplitBinding = splitGridBinding;

                contentPanel.Children.Add(propertyItem);
            }
            else
            {
                //对当前选中项的所有成员进行反射
                PropertyInfo[] propertyInfos = this.PropertyDisplayType == PropertyDisplayType.DeclaredOnly ? SelectedObject.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public) : SelectedObject.GetType().GetProperties();

                // The resource dictionary serves as a name-to-PropertyInfo map. When two reflected
                // properties share a name, the later one overwrites the earlier, so only that one
                // gets a row.
                ResourceDictionary rd = new ResourceDictionary();
                List<String> proNames = new List<string>();

                //不进行排序，先把反射结果放在资源字典里面
                for (int i = 0; i < propertyInfos.Length; i++)
                {
                    // Runs for every reflected property, including ones filtered out or hidden
                    // later.
                    Utilities.CloneFrozenObject(propertyInfos[i], SelectedObject);
                    // A name is listed once, even when a property redeclared with new shares it.
                    if (!proNames.Contains(propertyInfos[i].Name))
                        proNames.Add(propertyInfos[i].Name);
                    rd[propertyInfos[i].Name] = propertyInfos[i];
                }
                // Both sort modes walk this sorted name list. In the category mode, categories
                // therefore appear in the order their first property name comes up.
                proNames.Sort();

                if (this.PropertySortType == PropertySortType.Alphabetically)
                {//如果是按照字母排序，那么直接报每一条应反射出来的属性显示出来就好了
                    //下面就是把属性一个个显示出来的代码了
                    foreach (String name in proNames)
                    {
                        PropertyInfo proInfo = rd[name] as PropertyInfo;

                        // Properties are filtered on Utilities.IsPropertyEnabled before any
                        // attribute is read, unless read-only ones are shown.
                        if (Utilities.IsPropertyEnabled(proInfo) || this.ShowReadOnlyPropertyes)
                        {
                            // Passing true includes attributes inherited from base declarations.
                            object[] infos = proInfo.GetCustomAttributes(true);

                            // This flag becomes true only for [Browsable(false)], which hides
                            // the property.
                            bool isHidden = false;
                            // Empty defaults apply when an attribute is absent; if an attribute
                            // type occurs more than once, the last one read wins.
                            string description = "";
                            string category = "";
                            foreach (object obj in infos)
                            {
                                if (obj is Attribute)
                                {
                                    var attri = obj as Attribute;
                                    if (attri is DescriptionAttribute)
                                    {
                                        description = (attri as DescriptionAttribute).Description;
                                    }
                                    if (attri is CategoryAttribute)
                                    {
                                        category = (attri as CategoryAttribute).Category;
                                    }
                                    if (attri is BrowsableAttribute)
                                    {
                                        if (!(attri as BrowsableAttribute).Browsable)
                                        {
                                            isHidden = true;
                                        }
                                    }
                                }
                            }

                            if (!isHidden)
                            {
                                PropertyItem propertyItem = new PropertyItem()
                                {
                                    IsMainItem = true,
                                    Level = 0,
                                    Info = proInfo,
                                    Component = SelectedObject,
                                    PropertyDisplayType = this.PropertyDisplayType,
                                    PropertySortType = this.PropertySortType,
                                    PropertyDescription = description,
                                    PropertyCategory = category,
                                    ShowReadOnlyPropertyes = this.ShowReadOnlyPropertyes
                                };

                                propertyItem.Active += OnItemActive;
                                propertyItem.CollectionEditorClosed += OnPropertyItemCollectionEditorClosed;
                                // The path is the property name on SelectedObject. Read-only
                                // properties get OneWay, because TwoWay on a property with no
                                // setter cannot write back.
                                Binding binding = new Binding(proInfo.Name);
                                binding.Source = this.SelectedObject;
                                binding.Mode = proInfo.CanWrite ? BindingMode.TwoWay : BindingMode.OneWay;
                                binding.Converter = converter;
                                binding.ConverterParameter = proInfo.PropertyType;
                                propertyItem.Binding = binding;

                                Binding splitGridBinding = new Binding("Width");
                                splitGridBinding.Source = this.spliterGrid.ColumnDefinitions[0];
                                splitGridBinding.Mode = BindingMode.TwoWay;
                                propertyItem.SplitBinding = splitGridBinding;
                                contentPanel.Children.Add(propertyItem);
                            }
                        }
                    }
                }
                else
                {
                    // Category names in first-seen order, built from the sorted property names;
                    // each one becomes a single category row.
                    List<String> categorys = new List<string>();

                    // Becomes true when any visible, enabled property has no CategoryAttribute;
                    // all such properties are grouped under the empty category name.
                    bool hasOtherCategory = false;

                    //遍历所有子属性，并且记录它们的分类，然后就可以开始创建PropertyItem绑定整个属性窗口了
                    foreach (String name in proNames)
                    {
                        PropertyInfo proInfo = rd[name] as PropertyInfo;
                        if (Utilities.IsPropertyEnabled(proInfo) || this.ShowReadOnlyPropertyes)
                        {
                            object[] infos = proInfo.GetCustomAttributes(true);

                            bool isHidden = false;
                            string description = "";
                            string category = "";
                            bool specifiedCategory = false;
                            foreach (object obj in infos)
                            {
                                if (obj is Attribute)
                                {
                                    var attri = obj as Attribute;
                                    if (attri is DescriptionAttribute)
                                    {
                                        description = (attri as DescriptionAttribute).Description;
                                    }
                                    if (attri is CategoryAttribute)
                                    {
                                        category = (attri as CategoryAttribute).Category;
                                        specifiedCategory = true;
                                    }
                                    if (attri is BrowsableAttribute)
                                    {
                                        if (!(attri as BrowsableAttribute).Browsable)
                                        {
                                            isHidden = true;
                                        }
                                    }
                                }
                            }
                            // A category is added once, even if many properties share it, and
                            // only for a visible property.
                            if (!isHidden && specifiedCategory && !categorys.Contains(category))
                            {
                                categorys.Add(category);
                            }
                            // Hidden properties never create the uncategorized group, just as they
                            // never add a named category.
                            if (!isHidden && !specifiedCategory)
                            {
                                hasOtherCategory = true;
                            }
                        }
                    }
                    if (hasOtherCategory)
                    {
                        // The uncategorized group is appended after every named category, so it is
                        // always the last row.
                        categorys.Add("");
                    }

                    //和上文类似，遍历所有分类，创建PropertyItem
                    foreach (String cateName in categorys)
                    {
                        // Category rows carry no Info, only the category name and the component.
                        PropertyItem propertyItem = new PropertyItem()
                        {
                            IsMainItem = true,
                            IsCategoryItem = true,
                            Level = 0,
                            Info = null,
                            Component = SelectedObject,
                            PropertyDisplayType = this.PropertyDisplayType,
                            PropertySortType = this.PropertySortType,
                            PropertyCategory = cateName,
                            ShowReadOnlyPropertyes = this.ShowReadOnlyPropertyes
                        };

                        // Category rows subscribe to Active and CollectionEditorClosed but not to
                        // ValueBoxLostFocus.
                        propertyItem.Active += OnItemActive;
                        propertyItem.CollectionEditorClosed += OnPropertyItemCollectionEditorClosed;
                        Binding splitGridBinding = new Binding("Width");
                        splitGridBinding.Source = this.spliterGrid.ColumnDefinitions[0];
                        splitGridBinding.Mode = BindingMode.TwoWay;
                        propertyItem.SplitBinding = splitGridBinding;
                        contentPanel.Children.Add(propertyItem);
                    }
                }
            }
        }

        #region  PropertyItem event

        /// <summary>
        /// Re-raises the row's event with the grid as sender.
        /// </summary>
        void propertyItem_ValueBoxLostFocus(object sender, LostFocusEventArgs e)
        {
            OnValueBoxLostFocus(e);
        }

        void OnItemActive(object sender, EventArgs e)
        {
            PropertyItem item = sender as PropertyItem;
            // Copies the active row's description into Description, which the template can show in
            // the description row.
            Description = item.PropertyDescription;
        }

        private void OnPropertyItemCollectionEditorClosed(object sender, EventArgs e)
        {
            // Re-raises the row event through the public method, so CollectionEditorClosed
            // handlers see the grid as sender.
            this.OnCollectionEditorClosed(e);
        }

        #endregion

        #region dependency properties

        public object SelectedObject
        {
            get { return (object)GetValue(SelectedObjectProperty); }
            set { SetValue(SelectedObjectProperty, value); }
        }

        public static readonly DependencyProperty SelectedObjectProperty =
            DependencyProperty.Register("SelectedObject", typeof(object), typeof(PropertyGrid),
            new PropertyMetadata(null, OnSelectedObjectsChanged));

        private static void OnSelectedObjectsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // While BrushEditor.brushEditorIsOpen is set, a new SelectedObject is stored but no
            // rebuild happens, so the rows keep showing the previous object until the next
            // rebuild.
            if (!BrushEditor.brushEditorIsOpen)
            {
                (d as PropertyGrid).Update();
            }
        }

        public PropertyDisplayType PropertyDisplayType
        {
            get { return (PropertyDisplayType)GetValue(PropertyDisplayTypeProperty); }
            set { SetValue(PropertyDisplayTypeProperty, value); }
        }

        public static readonly DependencyProperty PropertyDisplayTypeProperty =
            DependencyProperty.Register("PropertyDisplayType", typeof(PropertyDisplayType), typeof(PropertyGrid),
            new PropertyMetadata(PropertyDisplayType.All, OnPropertyDisplayTypeChanged));

        /// <summary>
        /// Shared change callback for PropertyDisplayType, PropertySortType and
        /// ShowReadOnlyPropertyes: each of them triggers a full rebuild.
        /// </summary>
        private static void OnPropertyDisplayTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PropertyGrid).Update();
        }


        public PropertySortType PropertySortType
        {
            get { return (PropertySortType)GetValue(PropertySortTypeProperty); }
            set { SetValue(PropertySortTypeProperty, value); }
        }

        public static readonly DependencyProperty PropertySortTypeProperty =
            DependencyProperty.Register("PropertySortType", typeof(PropertySortType), typeof(PropertyGrid),
            new PropertyMetadata(PropertySortType.Alphabetically, OnPropertyDisplayTypeChanged));


        public bool ShowReadOnlyPropertyes
        {
            get { return (bool)GetValue(ShowReadOnlyPropertyesProperty); }
            set { SetValue(ShowReadOnlyPropertyesProperty, value); }
        }

        public static readonly DependencyProperty ShowReadOnlyPropertyesProperty =
            DependencyProperty.Register("ShowReadOnlyPropertyes", typeof(bool), typeof(PropertyGrid),
            new PropertyMetadata(true, OnPropertyDisplayTypeChanged));


        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(PropertyGrid),
            new PropertyMetadata(new CornerRadius(0)));

        public Brush SectionBackground
        {
            get { return (Brush)GetValue(SectionBackgroundProperty); }
            set { SetValue(SectionBackgroundProperty, value); }
        }

        public static readonly DependencyProperty SectionBackgroundProperty =
            DependencyProperty.Register("SectionBackground", typeof(Brush), typeof(PropertyGrid),
            new PropertyMetadata(null));


        public Brush SectionBorderBrush
        {
            get { return (Brush)GetValue(SectionBorderBrushProperty); }
            set { SetValue(SectionBorderBrushProperty, value); }
        }

        public static readonly DependencyProperty SectionBorderBrushProperty =
            DependencyProperty.Register("SectionBorderBrush", typeof(Brush), typeof(PropertyGrid),
            new PropertyMetadata(null));


        public Thickness SectionBorderThickness
        {
            get { return (Thickness)GetValue(SectionBorderThicknessProperty); }
            set { SetValue(SectionBorderThicknessProperty, value); }
        }

        public static readonly DependencyProperty SectionBorderThicknessProperty =
            DependencyProperty.Register("SectionBorderThickness", typeof(Thickness), typeof(PropertyGrid),
            new PropertyMetadata(new Thickness(0, 1, 0, 0)));


        public CornerRadius SectionCornerRadius
        {
            get { return (CornerRadius)GetValue(SectionCornerRadiusProperty); }
            set { SetValue(SectionCornerRadiusProperty, value); }
        }

        public static readonly DependencyProperty SectionCornerRadiusProperty =
            DependencyProperty.Register("SectionCornerRadius", typeof(CornerRadius), typeof(PropertyGrid),
            new PropertyMetadata(new CornerRadius(0)));



        public Thickness SectionMargin
        {
            get { return (Thickness)GetValue(SectionMarginProperty); }
            set { SetValue(SectionMarginProperty, value); }
        }

        public static readonly DependencyProperty SectionMarginProperty =
            DependencyProperty.Register("SectionMargin", typeof(Thickness), typeof(PropertyGrid),
            new PropertyMetadata(new Thickness(2)));

        public String Description
        {
            get { return (String)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        /// <summary>
        /// Starts empty and is changed only when a row raises Active.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register("Description", typeof(String), typeof(PropertyGrid), new PropertyMetadata(""));

        public Visibility DescriptionVisibility
        {
            get { return (Visibility)GetValue(DescriptionVisibilityProperty); }
            set { SetValue(DescriptionVisibilityProperty, value); }
        }

        public static readonly DependencyProperty DescriptionVisibilityProperty =
            DependencyProperty.Register("DescriptionVisibility", typeof(Visibility), typeof(PropertyGrid), new PropertyMetadata(Visibility.Visible, OnDescriptionVisibilityChanged));

        /// <summary>
        /// Applies the same height rule as OnApplyTemplate. Before the template is applied rootGrid
        /// is null and nothing changes here; OnApplyTemplate then applies the current value itself.
        /// </summary>
        private static void OnDescriptionVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var propertyGrid = d as PropertyGrid;

            if (propertyGrid.rootGrid != null)
            {
                if (propertyGrid.DescriptionVisibility == Visibility.Visible)
                {
                    propertyGrid.rootGrid.RowDefinitions[3].Height = new GridLength(50);
                }
                else
                {
                    propertyGrid.rootGrid.RowDefinitions[3].Height = GridLength.Auto;
                }
            }
        }

        public String Header
        {
            get { return (String)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(String), typeof(PropertyGrid), new PropertyMetadata(""));

        #endregion

        /// <summary>
        /// Set in OnApplyTemplate from PART_RootGrid; null until then.
        /// </summary>
        private Grid rootGrid;

        #region ValueBoxLostFocus

        /// <summary>
        /// Raised only when the single-value row's value box loses focus.
        /// </summary>
        internal event EventHandler<LostFocusEventArgs> ValueBoxLostFocus;

        /// <summary>
        /// Raised whenever any row closes a collection editor.
        /// </summary>
        internal event EventHandler CollectionEditorClosed;

        #endregion

        public void OnCollectionEditorClosed(EventArgs e)
        {
            // Checks for null first, so raising with no subscribers does nothing.
            if (CollectionEditorClosed != null)
            {
                CollectionEditorClosed(this, e);
            }
        }

        private void OnValueBoxLostFocus(LostFocusEventArgs e)
        {
            // Checks for null first, so the event is skipped when nothing has subscribed.
            if (ValueBoxLostFocus != null)
            {
                ValueBoxLostFocus(this, e);
            }
        }
    }
}
