/*
 * A WPF control that edits the array, list, dictionary or other collection held in SelectedObject.
 * A list box shows one entry per element, a combo box offers the types that may be added, and a
 * PropertyGrid edits the selected element. Once the template is applied, InitializeCollection
 * finds the element type, gathers addable types by reflection and fills both boxes, and it runs
 * again whenever a different SelectedObject is assigned. AddItem and RemoveItem change lists and
 * dictionaries in place and then refresh the list box; arrays cannot change size, so they are
 * replaced by a resized copy assigned back to SelectedObject. Edited primitive, string and enum
 * list elements come back from the grid's value box through SetItemValue, and the OK and Cancel
 * buttons close the hosting dialog window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using XG = System.Windows.Controls.Grid;

namespace WpfChartThemeEditor
{
      /// <summary>
      /// Its look comes from the default style that the static constructor keys to this type. That
      /// template has to supply the PART_ elements looked up in OnApplyTemplate, and the editor has
      /// to be the direct content of a Window for OK and Cancel to work.
      /// </summary>
      public class CollectionEditor : Control
      {
            /// <summary>
            /// WPF raises OnSelectedObjectChanged only when the new value differs from the old one,
            /// so assigning the same instance again does nothing. That is why additions and
            /// removals made in place call FillListBox themselves.
            /// </summary>
            public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register("SelectedObject", typeof(object), typeof(CollectionEditor),
                                                                               new PropertyMetadata(null, new PropertyChangedCallback(OnSelectedObjectChanged)));

            static CollectionEditor()
            {
                  DefaultStyleKeyProperty.OverrideMetadata(typeof(CollectionEditor), new FrameworkPropertyMetadata(typeof(CollectionEditor)));
            }

            public CollectionEditor()
            {
            }

            /// <summary>
            /// No template is applied yet at this point, so the change callback's
            /// InitializeCollection returns at once. The collection is loaded later by
            /// OnApplyTemplate.
            /// </summary>
            public CollectionEditor(object selectedObject) : this()
            {
                  // The placeholder is set while the callback is suppressed. The next assignment
                  // therefore always differs from the current value, and the callback runs even
                  // when selectedObject is null.
                  dontUpdate = true;
                  SelectedObject = new object();
                  dontUpdate = false;
                  SelectedObject = selectedObject;
            }


            /// <summary>
            /// When true, OnSelectedObjectChanged skips InitializeCollection; it is raised only
            /// around the placeholder assignment in the constructor.
            /// </summary>
            private bool dontUpdate = false;
            /// <summary>
            /// Stays false until OnApplyTemplate has looked up the parts. Until then
            /// InitializeCollection, which fills listBox and selectionBox, does nothing.
            /// </summary>
            private bool aplyTemplate = false;

            ListBox listBox;
            ComboBox selectionBox;
            PropertyGrid propertyGrid;
            Button addButton;
            Button removeButton;
            Button okButton;
            Button cancelButton;

            /// <summary>
            /// Element type found by InitializeCollection and used there as the base type when
            /// searching for addable subclasses.
            /// </summary>
            Type selectedType;

            /// <summary>
            /// Both values are copied to the PropertyGrid only once, in OnApplyTemplate. They must
            /// be set before the template is applied, because later changes are not passed on.
            /// </summary>
            internal PropertyDisplayType propertyDisplayType;
            internal bool showReadOnlyPropertyes;

            /// <summary>
            /// Looks up the template parts, wires their events, then marks the template as applied
            /// and loads the current SelectedObject. Each part is fetched with as, so a missing or
            /// differently typed part stays null and its wiring is skipped.
            /// </summary>
            public override void OnApplyTemplate()
            {
                  base.OnApplyTemplate();
                  this.listBox = GetTemplateChild("PART_ItemLIst") as ListBox;
                  this.selectionBox = GetTemplateChild("PART_ItemSelect") as ComboBox;
                  this.propertyGrid = GetTemplateChild("PART_Settings") as PropertyGrid;
                  this.addButton = GetTemplateChild("PART_AddButton") as Button;
                  this.removeButton = GetTemplateChild("PART_RemoveButton") as Button;
                  this.okButton = GetTemplateChild("PART_OkButton") as Button;
                  this.cancelButton = GetTemplateChild("PART_CancelButton") as Button;

                  if (this.propertyGrid != null)
                  {
                        this.propertyGrid.PropertyDisplayType = this.propertyDisplayType;
                        this.propertyGrid.ShowReadOnlyPropertyes = this.showReadOnlyPropertyes;
                        // Writes an edited primitive, string or enum value back into the
                        // collection when the grid's value box loses focus. Text that does not
                        // parse as the element type is reported and leaves the element as it was.
                        this.propertyGrid.ValueBoxLostFocus += (s, e) =>
                        {
                              try
                              {
                                    this.SetItemValue(e);
                              }
                              catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                              {
                                    MessageBox.Show(ex.Message);
                              }
                        };
                  }

                  if (this.addButton != null)
                  {
                        this.addButton.Click += (s, e) => { this.AddItem(); };
                  }

                  if (this.removeButton != null)
                  {
                        this.removeButton.Click += (s, e) => { this.RemoveItem(); };
                  }

                  if (this.listBox != null)
                  {
                        // Maps the list box position back to an element and hands that element to
                        // the grid. Dictionaries are tested first, then IList before ICollection,
                        // so arrays and lists are indexed directly rather than walked.
                        this.listBox.SelectionChanged += (s, e) =>
                        {
                              List<Type> interfaces = new List<Type>(this.SelectedObject.GetType().GetInterfaces());
                              
                              // Positions match because FillListBox added one entry per key in
                              // this same Keys order. index starts at -1 and is raised before the
                              // comparison, so the first key is position 0.
                              if (interfaces.Contains(typeof(IDictionary)))
                              {
                                    if (this.listBox.SelectedIndex >= 0 && this.listBox.SelectedIndex < (this.SelectedObject as IDictionary).Count)
                                    {
                                          int index = -1;

                                          foreach (var key in (this.SelectedObject as IDictionary).Keys)
                                          {
                                                index++;

                                                if (index == this.listBox.SelectedIndex)
                                                {
                                                      // Brushes in a dictionary are replaced by a clone
                                                      // before editing, so the grid edits a separate
                                                      // instance rather than a brush that may be shared
                                                      // elsewhere. The new value is stored under the same
                                                      // key, and the enumeration of Keys ends here.
                                                      if ((this.SelectedObject as IDictionary)[key] is Brush)
                                                      {
                                                            Brush brush = ((this.SelectedObject as IDictionary)[key] as Brush).Clone();
                                                            (this.SelectedObject as IDictionary)[key] = brush;
                                                      }

                                                      // The value is read from the dictionary again so
                                                      // that, for a brush, the grid receives the stored
                                                      // clone rather than the original.
                                                      this.propertyGrid.SelectedObject = (this.SelectedObject as IDictionary)[key];
                                                      break;
                                                }
                                          }
                                    }
                              }
                              else if (interfaces.Contains(typeof(IList)))
                              {
                                    if (this.listBox.SelectedIndex >= 0 && this.listBox.SelectedIndex < (this.SelectedObject as IList).Count)
                                    {
                                          this.propertyGrid.SelectedObject = (this.SelectedObject as IList)[this.listBox.SelectedIndex];
                                    }
                              }
                              else if (interfaces.Contains(typeof(ICollection)))
                              {
                                    // A collection that is an ICollection but not an IList has no
                                    // indexer. It is enumerated until the counter equals the
                                    // selected position.
                                    if (this.listBox.SelectedIndex >= 0 && this.listBox.SelectedIndex < (this.SelectedObject as ICollection).Count)
                                    {
                                          int index = 0;

                                          foreach (var item in this.SelectedObject as ICollection)
                                          {
                                                if (index == this.listBox.SelectedIndex)
                                                {
                                                      this.propertyGrid.SelectedObject = item;
                                                      break;
                                                }
                                                index++;
                                          }
                                    }
                              }
                              else
                              {
                                    // Reached for a collection with none of the non-generic
                                    // interfaces, for instance one implementing only
                                    // ICollection<T>. Count is read by reflection, and the element
                                    // comes from the Tag that FillListBox stored on the entry.
                                    PropertyInfo pi = this.SelectedObject.GetType().GetProperty("Count");
                                    if(pi != null)
                                    {
                                          // The unboxing cast requires the Count property to be of
                                          // type int.
                                          int count = (int)pi.GetValue(this.SelectedObject,null);
                                          if (this.listBox.SelectedIndex >= 0 && this.listBox.SelectedIndex < count)
                                          {
                                                this.propertyGrid.SelectedObject = (this.listBox.SelectedItem as ListBoxItem).Tag;
                                          }
                                    }
                              }

                              if (this.listBox.SelectedItem != null)
                              {
                                    // The header shows the entry's Content, the type of the item or,
                                    // for a dictionary, of the value; a null item shows none.
                                    this.propertyGrid.Header = Convert.ToString((this.listBox.SelectedItem as ListBoxItem).Content);
                              }
                              else
                              {
                                    // With no entry selected the grid is emptied, so it stops
                                    // showing the previously selected element.
                                    this.propertyGrid.Header = "";
                                    this.propertyGrid.SelectedObject = null;
                              }
                        };
                  }

                  if (this.okButton != null)
                  {
                        // Setting DialogResult to true closes the hosting window and makes its
                        // ShowDialog return true. This requires the editor to be that window's
                        // direct Content, shown with ShowDialog.
                        this.okButton.Click += (s, e) => { (this.Parent as Window).DialogResult = true; };
                  }

                  if (this.cancelButton != null)
                  {
                        // Closes the hosting dialog with a false result.
                        this.cancelButton.Click += (s, e) => { (this.Parent as Window).DialogResult = false; };
                  }

                  // Set only after every part has been looked up, so the InitializeCollection call
                  // below, and any later one, can fill the boxes.
                  aplyTemplate = true;
                  InitializeCollection();
            }

            /// <summary>
            /// Recognises the collection, works out which element types can be added, and fills the
            /// list box and the type box. It runs from OnApplyTemplate and from each change of
            /// SelectedObject except the constructor's placeholder step. It returns without effect
            /// until the template is applied and an object is set.
            /// </summary>
            private void InitializeCollection()
            {                 
                  if (!aplyTemplate || SelectedObject == null)
                  {
                        return;
                  }

                  // Becomes true as soon as any recognised collection interface is found.
                  bool interfaces = false;

                  List<Type> ifaces = new List<Type>(this.SelectedObject.GetType().GetInterfaces());
                  foreach (var iface in ifaces)
                  {
                        // Generic interfaces are matched by name, so ICollection<T> and IList<T>
                        // of any T count, as do the non-generic IDictionary, ICollection and
                        // IList.
                        if (iface == typeof(IDictionary) ||
                            iface == typeof(ICollection) ||
                            iface == typeof(IList) ||
                            iface.Name == "ICollection`1" ||
                            iface.Name == "IList`1")
                        {
                              interfaces = true;
                              break;
                        }
                  }

                  // An object with none of these interfaces loads nothing, and both boxes are left
                  // as they were.
                  if (interfaces)
                  {
                        List<Type> selectItems = new List<Type>();

                        // An array offers exactly its element type, with no subclass search. A
                        // double[] gives the single choice double.
                        if (SelectedObject.GetType().IsArray)
                        {
                              selectedType = SelectedObject.GetType().GetElementType();
                              selectItems.Add(selectedType);
                        }
                        else
                        {
                              // The indexer appears as the property named Item, and its type is
                              // the element type: T for List<T>, and the value type for
                              // Dictionary<TKey, TValue>.
                              PropertyInfo item = this.SelectedObject.GetType().GetProperty("Item");

                              if (item != null)
                              {
                                    selectedType = item.PropertyType;

                                    // The element type itself is offered only if it is public,
                                    // concrete and creatable: it needs a parameterless
                                    // constructor, or it must be a primitive, string or enum for
                                    // which AddItem has a default. List<double> therefore offers
                                    // double, while an abstract element type such as Brush is left
                                    // to the subclass search.
                                    if (selectedType.IsPublic &&
                                        selectedType.IsAbstract == false &&
                                       (selectedType.GetConstructor(Type.EmptyTypes) != null || 
                                        selectedType.IsPrimitive ||
                                        selectedType == typeof(string) ||
                                        selectedType.IsEnum))
                                    {
                                          selectItems.Add(selectedType);
                                    }
                              }
                              else
                              {
                                    // Without an Item property, bool becomes the base type for the
                                    // search below and is not itself added to the choices.
                                    selectedType = typeof(bool);
                              }

                              // Every type in every assembly that the executing assembly
                              // references is scanned. Types defined in this assembly itself, or
                              // in assemblies it does not reference, are not found.
                              AssemblyName[] referencedAssemblies = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
                              List<Type> referencedTypes = new List<Type>();
                              foreach (var assembly in referencedAssemblies)
                              {
                                    referencedTypes.AddRange(Assembly.Load(assembly).GetTypes());
                              }
                              foreach (var type in referencedTypes)
                              {
                                    if (type.IsPublic && type.IsAbstract == false && type.IsSubclassOf(selectedType))
                                    {
                                          // These brush types are left out of the choices whenever
                                          // they derive from the element type.
                                          if (type == typeof(BitmapCacheBrush) ||
                                              type == typeof(DrawingBrush) ||
                                              type == typeof(ImageBrush) ||
                                              type == typeof(VisualBrush) ||
                                              type == typeof(TileBrush))
                                          {
                                                continue;
                                          }

                                          // A subclass is offered only if it can be created: it
                                          // needs a parameterless constructor, or it must be a
                                          // primitive, string or enum.
                                          if (type.GetConstructor(Type.EmptyTypes) != null || type.IsPrimitive || type == typeof(string) || type.IsEnum)
                                          {
                                                selectItems.Add(type);
                                          }
                                    }
                              }
                        }

                        FillListBox();

                        this.selectionBox.Items.Clear();
                        foreach (Type selectItem in selectItems)
                        {
                              this.selectionBox.Items.Add(selectItem);
                        }
                        
                        // Selecting the first type lets Add work without the user choosing one.
                        // When the list is empty, AddItem finds no selected type and returns.
                        this.selectionBox.SelectedIndex = 0;
                  }
            }

            /// <summary>
            /// Rebuilds the list box from SelectedObject with one ListBoxItem per element. Each
            /// item's Content is the element's type, and its Tag keeps what the selection handler
            /// may need.
            /// </summary>
            private void FillListBox()
            {
                  if (this.SelectedObject == null)
                  {
                        return;
                  }

                  // Clearing the items drops the selection, so the index is saved first and
                  // restored at the end. After a removal it then points at the entry that moved
                  // into that position.
                  int selectedIndex = this.listBox.SelectedIndex;

                  this.listBox.Items.Clear();
                  List<Type> interfaces = new List<Type>(this.SelectedObject.GetType().GetInterfaces());

                  // For a dictionary, each entry shows the value's type, carries the key and value
                  // in its Tag as a two-element array, and lists both in its tooltip.
                  if (interfaces.Contains(typeof(IDictionary)))
                  {
                        foreach (var key in (this.SelectedObject as IDictionary).Keys)
                        {
                              var val = (this.SelectedObject as IDictionary)[key];
                              // A null value, like a null item in the else branch, has no type
                              // to show.
                              string tooltip = "KEY = " + key.ToString() + ", VALUE = " + val;
                              this.listBox.Items.Add(new ListBoxItem() { ToolTip = tooltip, Content = val?.GetType(), Tag = new object[] { key, val } });
                        }
                  }
                  else
                  {
                        // Any other collection is enumerated in order. The element itself goes
                        // into Tag, where the Count branch of the selection handler reads it back.
                        foreach (var item in this.SelectedObject as IEnumerable)
                        {
                              this.listBox.Items.Add(new ListBoxItem() { Content = item?.GetType(), Tag = item, ToolTip = item?.GetType() });
                        }
                  }

                  this.listBox.SelectedIndex = selectedIndex;
            }

            /// <summary>
            /// Adds one element of the type chosen in the type box. Arrays are rebuilt one element
            /// longer. Primitive, string and enum types get a zero, empty or enum value, and other
            /// types are created through their parameterless constructor. Dictionaries first ask
            /// for a key in a popup, and anything else shows "Invalid Operation".
            /// </summary>
            private void AddItem()
            {
                  if (this.SelectedObject == null)
                  {
                        return;
                  }

                  // The combo box holds the Type objects that InitializeCollection put there; with
                  // nothing selected there is nothing to add.
                  Type type = (Type)this.selectionBox.SelectedItem;
                  if (type == null)
                  {
                        return;
                  }

                  if (this.SelectedObject.GetType().IsArray)
                  {
                        // lastItemIndex holds the new length, one more than the current count. A
                        // 3-element array gives 4: indexes 0 to 2 are copied and index 3 receives
                        // the new value.
                        int lastItemIndex = ((this.SelectedObject as IList).Count + 1);
                        Array array = Array.CreateInstance(this.SelectedObject.GetType().GetElementType(), lastItemIndex);
                        for (int i = 0; i < lastItemIndex; i++)
                        {
                              // Positions below the last copy the old elements in order; only the
                              // last position receives the new value.
                              if (i < lastItemIndex - 1)//return old values
                              {
                                    array.SetValue((this.SelectedObject as IList)[i], i);
                              }//add the new value
                              else if (type.IsPrimitive || type == typeof(string) || type.IsEnum)
                              {
                                    // For a primitive not in this chain, such as byte or float, no
                                    // value is set. The slot keeps the default that
                                    // Array.CreateInstance gave it.
                                    if (type == typeof(bool))
                                          array.SetValue(false,i);
                                    if (type == typeof(string))
                                          array.SetValue("",i);
                                    if (type == typeof(double))
                                          array.SetValue(0.0,i);
                                    // Each slot is given a zero of its own element type, as
                                    // Array.SetValue does not narrow or convert the value.
                                    if (type == typeof(char))
                                          array.SetValue('\0',i);
                                    if (type == typeof(short))
                                          array.SetValue((short)0,i);
                                    if (type == typeof(int))
                                          array.SetValue(0,i);
                                    if (type == typeof(long))
                                          array.SetValue(0L,i);
                                    if (type == typeof(ushort))
                                          array.SetValue((ushort)0,i);
                                    if (type == typeof(uint))
                                          array.SetValue(0U,i);
                                    if (type == typeof(ulong))
                                          array.SetValue(0UL,i);
                                    if (type.IsEnum)
                                    {
                                          // The new element takes the value of the last entry in
                                          // the array returned by type.GetFields().
                                          var fields = type.GetFields();
                                          object last = fields[fields.Length - 1].GetValue(type);
                                          array.SetValue(last,i);
                                    }
                              }
                              else
                              {
                                    object obj = null;
                                    try
                                    {
                                          // Any failure here, including a type without a
                                          // parameterless constructor, shows the message and
                                          // returns before SelectedObject is replaced, so the
                                          // collection keeps its old size.
                                          obj = type.GetConstructor(Type.EmptyTypes).Invoke(null);
                                    }
                                    catch (Exception ex)
                                    {
                                          MessageBox.Show(ex.Message);
                                          return;
                                    }
                                    array.SetValue(obj,i);
                              }
                        }
                        // The original array is not changed. The longer copy becomes the new
                        // SelectedObject, which raises the change callback, reloads both boxes and
                        // leaves the copy reachable only through this property.
                        this.SelectedObject = array;
                  }
                  else if (type.IsPrimitive || type == typeof(string) || type.IsEnum)
                  {
                        // Primitive, string and enum values go into a dictionary under a key from
                        // the popup. For any other collection they are appended through IList.
                        List<Type> interfaces = new List<Type>(this.SelectedObject.GetType().GetInterfaces());
                        if (interfaces.Contains(typeof(IDictionary)))
                        {
                              TextBox textBox = new TextBox() { Margin = new Thickness(4) };
                              // The key typed in the popup becomes a key of the dictionary's key
                              // type. Using the indexer overwrites an existing entry with the same
                              // key instead of failing.
                              bool? dr = this.CreatePopup(textBox).ShowDialog();
                              // Only an OK result adds anything; Cancel or closing the popup
                              // leaves the dictionary unchanged.
                              if(dr==true)
                              {
                                    object key;
                                    try
                                    {
                                          // A key that does not convert shows the error and
                                          // returns at once. This skips the refresh, since nothing
                                          // was changed.
                                          key = this.GetKey(textBox.Text);
                                    }
                                    catch (Exception ex)
                                    {
                                          MessageBox.Show(ex.Message);
                                          return;
                                    }
                                    // As in the array branch, a primitive outside this chain
                                    // stores nothing.
                                    if (type == typeof(bool))
                                          (this.SelectedObject as IDictionary)[key] = false;
                                    if (type == typeof(string))
                                          (this.SelectedObject as IDictionary)[key] = "";
                                    if (type == typeof(double))
                                          (this.SelectedObject as IDictionary)[key] = 0.0;
                                    if (type == typeof(char))
                                          (this.SelectedObject as IDictionary)[key] = '\0';
                                    if (type == typeof(short))
                                          (this.SelectedObject as IDictionary)[key] = (short)0;
                                    if (type == typeof(int))
                                          (this.SelectedObject as IDictionary)[key] = 0;
                                    if (type == typeof(long))
                                          (this.SelectedObject as IDictionary)[key] = 0L;
                                    if (type == typeof(ushort))
                                          (this.SelectedObject as IDictionary)[key] = (ushort)0;
                                    if (type == typeof(uint))
                                          (this.SelectedObject as IDictionary)[key] = 0U;
                                    if (type == typeof(ulong))
                                          (this.SelectedObject as IDictionary)[key] = 0UL;
                                    if (type.IsEnum)
                                    {
                                          var fields = type.GetFields();
                                          object last = fields[fields.Length - 1].GetValue(type);
                                          (this.SelectedObject as IDictionary)[key] = last;
                                    }
                              }
                        }
                        else
                        {
                              // The value lands at the end of the list; a primitive outside this
                              // chain appends nothing.
                              if (type == typeof(bool))
                                    (this.SelectedObject as IList).Add(false);
                              if (type == typeof(string))
                                    (this.SelectedObject as IList).Add("");
                              if (type == typeof(double))
                                    (this.SelectedObject as IList).Add(0.0);
                              if (type == typeof(char))
                                    (this.SelectedObject as IList).Add('\0');
                              if (type == typeof(short))
                                    (this.SelectedObject as IList).Add((short)0);
                              if (type == typeof(int))
                                    (this.SelectedObject as IList).Add(0);
                              if (type == typeof(long))
                                    (this.SelectedObject as IList).Add(0L);
                              if (type == typeof(ushort))
                                    (this.SelectedObject as IList).Add((ushort)0);
                              if (type == typeof(uint))
                                    (this.SelectedObject as IList).Add(0U);
                              if (type == typeof(ulong))
                                    (this.SelectedObject as IList).Add(0UL);
                              if (type.IsEnum)
                              {
                                    var fields = type.GetFields();
                                    object last = fields[fields.Length - 1].GetValue(type);
                                    (this.SelectedObject as IList).Add(last);
                              }
                        }
                  }
                  else if (type.GetConstructor(Type.EmptyTypes) != null)
                  {
                        // Creatable object types: a dictionary gets a new instance under a key
                        // from the popup, and an IList gets it appended. Collections that are
                        // neither are refused.
                        List<Type> interfaces = new List<Type>(this.SelectedObject.GetType().GetInterfaces());
                        if (interfaces.Contains(typeof(IDictionary)))
                        {
                              TextBox textBox = new TextBox() { Margin = new Thickness(4) };
                              bool? dr = this.CreatePopup(textBox).ShowDialog();
                              if (dr == true)
                              {
                                    try
                                    {
                                          // Construction and key conversion share one catch, so a
                                          // failure in either adds nothing and only shows the
                                          // message.
                                          object obj = type.GetConstructor(Type.EmptyTypes).Invoke(null);
                                          (this.SelectedObject as IDictionary)[this.GetKey(textBox.Text)] = obj;
                                    }
                                    catch (Exception ex)
                                    {
                                          MessageBox.Show(ex.Message);
                                    }
                              }
                        }
                        else if (interfaces.Contains(typeof(IList)))
                        {
                              try
                              {
                                    object obj = type.GetConstructor(Type.EmptyTypes).Invoke(null);
                                    (this.SelectedObject as IList).Add(obj);
                              }
                              catch (Exception ex)
                              {
                                    MessageBox.Show(ex.Message);
                              }
                        }
                        else
                        {
                              // Reached, for example, by a collection implementing only
                              // ICollection<T>, which has no non-generic IList to add through.
                              MessageBox.Show("Invalid Operation");
                        }
                  }
                  else
                  {
                        // A type that is neither a primitive, string or enum nor creatable through
                        // a parameterless constructor cannot be added.
                        MessageBox.Show("Invalid Operation");
                  }

                  // Refreshes the list box for every outcome except the early returns. Lists and
                  // dictionaries changed in place do not raise the change callback, so this
                  // refresh is needed.
                  this.FillListBox();
            }

            /// <summary>
            /// Converts the key typed in the popup to the key type of a generic dictionary; other
            /// dictionaries take it as a string. Text that does not convert throws.
            /// </summary>
            private object GetKey(string text)
            {
                  // GetInterface finds the generic IDictionary<TKey, TValue> by name. Non-generic
                  // dictionaries have none and take the raw text as the key.
                  Type dictionaryType = this.SelectedObject.GetType().GetInterface("IDictionary`2");
                  if (dictionaryType == null)
                  {
                        return text;
                  }
                  Type keyType = dictionaryType.GetGenericArguments()[0];
                  // Enum keys are parsed by member name, case-sensitively; other keys go through
                  // Convert.ChangeType with the current culture. For Dictionary<int, Brush> the
                  // text "12" becomes the int 12, while "abc" throws FormatException.
                  return keyType.IsEnum ? Enum.Parse(keyType, text) : Convert.ChangeType(text, keyType);
            }

            /// <summary>
            /// Builds the small key dialog used by AddItem: a two-by-two grid with the label and
            /// text box on the first row and OK and Cancel on the second. The caller keeps the text
            /// box and reads the key from it after ShowDialog returns.
            /// </summary>
            private Window CreatePopup(TextBox box)
            {
                  XG grid = new XG();
                  grid.ColumnDefinitions.Add(new ColumnDefinition());
                  grid.ColumnDefinitions.Add(new ColumnDefinition());
                  grid.RowDefinitions.Add(new RowDefinition());
                  grid.RowDefinitions.Add(new RowDefinition());

                  TextBlock textBlock = new TextBlock() { Text = "Select Key:", VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
                  grid.Children.Add(textBlock);

                  XG.SetColumn(box, 1);
                  grid.Children.Add(box);

                  Button okButton = new Button() { Content = "Ok", Margin = new Thickness(4) };
                  XG.SetColumn(okButton, 0);
                  XG.SetRow(okButton, 1);
                  grid.Children.Add(okButton);

                  Button cancelButton = new Button() { Content = "Cancel", Margin = new Thickness(4) };
                  XG.SetColumn(cancelButton, 1);
                  XG.SetRow(cancelButton, 1);
                  grid.Children.Add(cancelButton);

                  // The grid is the window's Content, so its Parent is the window. Setting
                  // DialogResult closes that window and decides what ShowDialog returns.
                  okButton.Click += (s, e) => { (grid.Parent as Window).DialogResult = true; };
                  cancelButton.Click += (s, e) => { (grid.Parent as Window).DialogResult = false; };

                  // A tool window of fixed 180 by 90 size, centred on the screen, that cannot be
                  // resized.
                  return new Window() { WindowStyle = WindowStyle.ToolWindow, ResizeMode= ResizeMode.NoResize, WindowStartupLocation=WindowStartupLocation.CenterScreen, Width=180, Height=90, Content=grid };
            }

            /// <summary>
            /// Removes one element. From an array it always removes the last one; from a dictionary
            /// or IList it removes the selected one or, with no valid selection, the last one.
            /// Errors thrown by the collection are shown as messages.
            /// </summary>
            private void RemoveItem()
            {
                  if (this.SelectedObject == null)
                  {
                        return;
                  }

                  if (this.SelectedObject.GetType().IsArray)
                  {
                        if ((this.SelectedObject as IList).Count > 0)
                        {
                              // lastItemIndex is the new length. A 3-element array becomes a
                              // 2-element copy holding elements 0 and 1, whichever entry is
                              // selected. An empty array is left as it is.
                              int lastItemIndex = ((this.SelectedObject as IList).Count - 1);
                              Array array = Array.CreateInstance(this.SelectedObject.GetType().GetElementType(), lastItemIndex);
                              for (int i = 0; i < lastItemIndex; i++)
                              {
                                    array.SetValue((this.SelectedObject as IList)[i], i);
                              }
                              this.SelectedObject = array;
                        }
                  }
                  else
                  {
                        List<Type> interfaces = new List<Type>(this.SelectedObject.GetType().GetInterfaces());
                        if (interfaces.Contains(typeof(IDictionary)))
                        {
                              if (this.listBox.SelectedIndex >= 0 && this.listBox.SelectedIndex < (this.SelectedObject as IDictionary).Count)
                              {
                                    int index = -1;

                                    // Removing a key while enumerating Keys makes many
                                    // dictionaries throw InvalidOperationException on the next
                                    // MoveNext, so the enumeration ends at the removed key.
                                    foreach (var key in (this.SelectedObject as IDictionary).Keys)
                                    {
                                          index++;

                                          if (index == this.listBox.SelectedIndex)
                                          {
                                                try
                                                {
                                                      (this.SelectedObject as IDictionary).Remove(key);
                                                }
                                                catch (Exception ex)
                                                {
                                                      MessageBox.Show(ex.Message);
                                                }
                                                break;
                                          }
                                    }
                              }
                              else if ((this.SelectedObject as IDictionary).Count > 0)
                              {
                                    // With no valid selection, the last key in Keys order is
                                    // removed instead, found by counting up to Keys.Count - 1.
                                    int index = -1;

                                    foreach (var key in (this.SelectedObject as IDictionary).Keys)
                                    {
                                          index++;

                                          if (index == (this.SelectedObject as IDictionary).Keys.Count - 1)
                                          {
                                                try
                                                {
                                                      (this.SelectedObject as IDictionary).Remove(key);
                                                }
                                                catch (Exception ex)
                                                {
                                                      MessageBox.Show(ex.Message);
                                                }
                                                break;
                                          }
                                    }
                              }
                        }
                        else if (interfaces.Contains(typeof(IList)))
                        {
                              if (this.listBox.SelectedIndex >= 0 && this.listBox.SelectedIndex < (this.SelectedObject as IList).Count)
                              {
                                    try
                                    {
                                          (this.SelectedObject as IList).RemoveAt(this.listBox.SelectedIndex);
                                    }
                                    catch (Exception ex)
                                    {
                                          MessageBox.Show(ex.Message);
                                    }
                              }
                              else if ((this.SelectedObject as IList).Count > 0)
                              {
                                    // Without a valid selection, the last element of the list is
                                    // removed.
                                    try
                                    {
                                          (this.SelectedObject as IList).RemoveAt((this.SelectedObject as IList).Count - 1);
                                    }
                                    catch (Exception ex)
                                    {
                                          MessageBox.Show(ex.Message);
                                    }
                              }
                        }
                        else
                        {
                              // Collections that are neither arrays, dictionaries nor IList, such
                              // as one implementing only ICollection<T>, cannot be shrunk here.
                              MessageBox.Show("Invalid Operation");
                        }
                  }

                  // Refreshes lists and dictionaries changed in place; an array has already been
                  // reloaded through the change callback.
                  this.FillListBox();
            }

            /// <summary>
            /// Writes the edited text or combo choice back into the list at the selected index. It
            /// is only meaningful for IList collections holding primitive, string or enum values;
            /// other element types and other collections, dictionaries among them, are left alone.
            /// </summary>
            private void SetItemValue(LostFocusEventArgs e)
            {
                  if (!(this.SelectedObject is IList))
                  {
                        return;
                  }

                  // The element's runtime type, not the list's declared element type, picks the
                  // parser. For a List<object> holding 5, the int branch runs.
                  Type type = (this.SelectedObject as IList)[this.listBox.SelectedIndex].GetType();

                  // A bool is edited in a combo box, and its selected item is stored as it is,
                  // without parsing.
                  if (type == typeof(bool))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = (e.Sender as ComboBox).SelectedItem;
                  // Parsing follows the current culture, so under a culture with a decimal comma
                  // the text "1,5" reads as 1.5.
                  if (type == typeof(double))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = double.Parse((e.Sender as TextBox).Text);
                  // char.Parse needs exactly one character; "ab" or empty text throws
                  // FormatException, and the element keeps its value.
                  if (type == typeof(char))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = char.Parse((e.Sender as TextBox).Text);
                  if (type == typeof(short))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = short.Parse((e.Sender as TextBox).Text);
                  if (type == typeof(int))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = int.Parse((e.Sender as TextBox).Text);
                  if (type == typeof(long))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = long.Parse((e.Sender as TextBox).Text);
                  // ushort.Parse("70000") throws OverflowException. The LostFocus handler reports
                  // it, and the element keeps its old value.
                  if (type == typeof(ushort))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = ushort.Parse((e.Sender as TextBox).Text);
                  if (type == typeof(uint))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = uint.Parse((e.Sender as TextBox).Text);
                  if (type == typeof(ulong))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = ulong.Parse((e.Sender as TextBox).Text);
                  if (type == typeof(string))
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = (e.Sender as TextBox).Text;
                  // The combo box's selected item is turned back into the enum by name,
                  // case-sensitively, since ignoreCase is false.
                  if (type.IsEnum)
                        (this.SelectedObject as IList)[this.listBox.SelectedIndex] = Enum.Parse(type, (e.Sender as ComboBox).SelectedItem.ToString(), false);
            }

            /// <summary>
            /// CLR wrapper over SelectedObjectProperty. Setting a different instance reloads the
            /// editor through OnSelectedObjectChanged.
            /// </summary>
            public object SelectedObject
            {
                  get
                  {
                        return (object)GetValue(SelectedObjectProperty);
                  }
                  set
                  {
                        SetValue(SelectedObjectProperty, value);
                  }
            }

            /// <summary>
            /// Reloads the editor for the new collection, except during the constructor's
            /// placeholder step, when dontUpdate is set.
            /// </summary>
            private static void OnSelectedObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                  CollectionEditor collectionEditor = d as CollectionEditor;
                  if (!collectionEditor.dontUpdate)
                  {
                        collectionEditor.InitializeCollection();
                  }
            }
      }
}
