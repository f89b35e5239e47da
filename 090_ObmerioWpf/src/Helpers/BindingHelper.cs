/*
 * Two attached properties for DevExpress grid columns that turn a plain value set in XAML into a
 * Binding. Setting Path gives the column a two-way Binding on that path, and setting Tag puts into
 * the column's Tag a two-way Binding whose Source is the given object. The work happens only in
 * the change callbacks, so the getters return the raw value, not the Binding built from it.
 */
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Data;

namespace Obmerio.Wpf.Helpers
{
    public static class BindingHelper
    {
        public static string GetPath(GridColumn obj)
        {
            return (string)obj.GetValue(PathProperty);
        }

        public static void SetPath(GridColumn obj, string value)
        {
            obj.SetValue(PathProperty, value);
        }

        public static readonly DependencyProperty PathProperty = DependencyProperty.RegisterAttached(
            "Path",
            typeof(string),
            typeof(BindingHelper),
            new PropertyMetadata((d, e) =>
            {
                // Null, empty or whitespace paths leave the column's current Binding as it is, so
                // clearing Path does not remove a binding set earlier.
                if (!string.IsNullOrWhiteSpace(e.NewValue as string))
                    ((GridColumn)d).Binding = new Binding((string)e.NewValue)
                    {
                        Mode = BindingMode.TwoWay,
                    };
            }));

        public static object GetTag(GridColumn obj)
        {
            return obj.GetValue(TagProperty);
        }

        public static void SetTag(GridColumn obj, object value)
        {
            obj.SetValue(TagProperty, value);
        }

        public static readonly DependencyProperty TagProperty = DependencyProperty.RegisterAttached(
            "Tag",
            typeof(object),
            typeof(BindingHelper),
            new PropertyMetadata((d, e) =>
            {
                // A null value leaves Tag unchanged; any other value becomes the Binding's Source
                // rather than being stored directly, so the column's Tag ends up holding a Binding
                // object.
                if (e.NewValue != null)
                    ((GridColumn)d).Tag = new Binding
                    {
                        Source = e.NewValue,
                        Mode = BindingMode.TwoWay,
                    };
            }));
    }
}
