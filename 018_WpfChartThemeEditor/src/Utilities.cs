using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;

namespace WpfChartThemeEditor
{
    public class Utilities
    {
        /// <summary>
        /// Builds a closed generic type from one type argument and calls the constructor that
        /// matches args. For example, (typeof(List&lt;&gt;), typeof(Brush)) with no args gives a
        /// new List&lt;Brush&gt;. It throws if generic does not take exactly one type parameter or
        /// no constructor fits args.
        /// </summary>
        public static object CreateGeneric(Type generic, Type innerType, params object[] args)
        {
            Type type = generic.MakeGenericType(new Type[] { innerType } );
            return Activator.CreateInstance(type, args);
        }

        /// <summary>
        /// Determines whether a type is a collection.
        /// </summary>
        /// <param name="type">Type to check.</param>
        /// <returns>true if it is, otherwise false.</returns>
        public static bool IsCollection(Type type)
        {
            List<Type> interfaces = new List<Type>(type.GetInterfaces());

            // Any generic type counts here, not only generic collections.
            if (type.IsArray || type.IsGenericType)
                return true;

            foreach (Type t in interfaces)
            {
                // The name test matches ICollection<T> for every T, since only the open name is
                // compared.
                if (t.Name == "ICollection`1" || t == typeof(System.Collections.ICollection))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether a type can be edited by the grid.
        /// </summary>
        /// <param name="type">Type to check.</param>
        /// <returns>true if it can be edited, otherwise false.</returns>
        public static bool IsEditableType(Type type)
        {
            // IsValueType already covers enums and the font structs. Brush is matched by exact
            // type only, so a property declared as SolidColorBrush returns false here, unlike the
            // object overload below.
            if (type.IsValueType || type.IsEnum || type == typeof(FontStyle) || type == typeof(FontWeight) ||
                type == typeof(FontStretch) || type == typeof(Cursor) || type == typeof(DashStyle) ||
                type == typeof(Brush) || type == typeof(string) || type == typeof(FontFamily))
                return true;

            return false;
        }

        /// <summary>
        /// Determines whether a type can be edited by the grid.
        /// </summary>
        /// <param name="component">Instance of the type to check.</param>
        /// <returns>true if it can be edited, otherwise false.</returns>
        public static bool IsEditableType(object component)
        {
            // component must not be null: GetType would throw. The is checks accept Brush
            // subclasses.
            if (component.GetType().IsValueType || component.GetType().IsEnum || component is FontStyle ||
                component is FontWeight || component is FontStretch || component is Cursor || component is DashStyle ||
                component is Brush || component is string || component is FontFamily)
                return true;

            return false;
        }

        /// <summary>
        /// Determines whether a type is simple.
        /// </summary>
        /// <param name="type">Type to check.</param>
        /// <returns>true if it is, otherwise false.</returns>
        public static bool IsSimpleType(Type type)
        {
            // Exact type comparison, as in IsEditableType(Type): a derived brush type is not
            // simple here.
            if (type.IsValueType || type == typeof(Brush) || type == typeof(string) || type == typeof(FontFamily))
                return true;

            return false;
        }

        /// <summary>
        /// Determines whether a value is of simple type.
        /// </summary>
        /// <param name="component">Value to check.</param>
        /// <returns>true if it is, otherwise false.</returns>
        public static bool IsSimpleType(object component)
        {
            // component must not be null, or GetType throws.
            if (component.GetType().IsValueType || component is Brush || component is string || component is FontFamily)
                return true;

            return false;
        }

        /// <summary>
        /// Clone an instance of a freezable object.
        /// </summary>
        /// <param name="info">PropertyInfo instance representing the property holding the value to clone.</param>
        /// <param name="component">Instance of the object that contains the property info.</param>
        public static void CloneFrozenObject(PropertyInfo info, object component)
        {
            object obj = null;
            try
            {
                // A throwing getter is ignored; obj stays null and nothing is cloned.
                obj = info.GetValue(component, null);
            }
            catch { }

            // A frozen Freezable can't be modified, so an unfrozen copy replaces it to let the
            // grid edit it. On a read-only property the clone is discarded and the value stays
            // frozen.
            if (obj != null && obj is Freezable && (obj as Freezable).IsFrozen)
            {
                object clone = obj.GetType().GetMethod("Clone").Invoke(obj, null);
                if (info.CanWrite)
                    info.SetValue(component, clone, null);
            }
        }

        /// <summary>
        /// Determines whether a property info returns an object of type that can be editet in sub-properties.
        /// </summary>
        /// <param name="info">PropertyInfo instance to check.</param>
        /// <param name="component">Instance of the object that contains the property info.</param>
        /// <param name="showReadOnly">true to show read-only sub-properties, otherwise false.</param>
        /// <returns>true if it can be edited in sub-properties, otherwise false.</returns>
        public static bool ShowExpander(PropertyInfo info, object component, bool showReadOnly, PropertyDisplayType displayType)
        {
            // Types that have their own editor, and collections, never get an expander. Brush is
            // compared by exact type here.
            if (info.PropertyType.IsValueType || IsCollection(info.PropertyType) || info.PropertyType == typeof(Brush) ||
                info.PropertyType == typeof(string) || info.PropertyType == typeof(FontFamily) || info.PropertyType == typeof(DashStyle))
                return false;

            object obj = null;
            try
            {
                // Getter exceptions are swallowed and treated like a null value.
                obj = info.GetValue(component, null);
            }
            catch { }

            // no instance means null reference (empty string will appear in place of an expander).
            if (obj == null)
                return false;

            // DeclaredOnly skips inherited properties. The other branch returns all public
            // instance and static properties.
            PropertyInfo[] infos = (displayType == PropertyDisplayType.DeclaredOnly) ? 
                obj.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public) :
                obj.GetType().GetProperties();

            // With read-only shown, any property is enough. Otherwise at least one must be
            // writable or a collection.
            if (showReadOnly && infos.Length > 0)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < infos.Length; i++)
                {
                    if (IsPropertyEnabled(infos[i]))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether an instance of an object can be editet in sub-properties.
        /// </summary>
        /// <param name="component">Instance to check.</param>
        /// <param name="showReadOnly">true to show read-only sub-properties, otherwise false.</param>
        /// <returns>true if it can be edited in sub-properties, otherwise false.</returns>
        public static bool ShowExpander(object component, bool showReadOnly, PropertyDisplayType displayType)
        {
            // component must not be null, or GetType throws.
            if (component.GetType().IsValueType || IsCollection(component.GetType()) || component is Brush ||
                component is string || component is DashStyle || component is FontFamily)
                return false;

            object obj = component;

            // no instance means null reference (empty string will appear in place of an expander).
            if (obj == null)
                return false;

            PropertyInfo[] infos = (displayType == PropertyDisplayType.DeclaredOnly) ?
                obj.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public) :
                obj.GetType().GetProperties();

            if (showReadOnly && infos.Length > 0)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < infos.Length; i++)
                {
                    if (IsPropertyEnabled(infos[i]))
                        return true;
                }
            }

            return false;
        }

        public static bool IsPropertyEnabled(PropertyInfo info)
        {
            // Collections count as enabled without a setter because their items can still be
            // edited in place.
            return info.CanWrite || IsCollection(info.PropertyType);
        }
    }
}
