using System.Windows;

namespace Obmerio.Wpf.Abstractions.Helpers
{
    public static partial class TreeHelper
    {
        /// <summary>
        /// Walks up through GetParentObject and returns the first ancestor of type T, or null.
        /// </summary>
        public static T TryFindParent<T>(this DependencyObject child) where T : DependencyObject
        {
            DependencyObject parent = GetParentObject(child);
            while (parent != null && parent is not T)
                parent = GetParentObject(parent);
            return parent as T;
        }
    }
}
