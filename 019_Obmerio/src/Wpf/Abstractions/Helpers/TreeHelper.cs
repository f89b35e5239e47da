/*
 * Extension helpers that walk WPF element trees. They go up through content, logical and visual
 * parents, down through a mix of logical and visual children, and from a point to the nearest
 * element of a wanted type. FindChildren recurses over GetChildObjects, and TryFindFromPoint
 * hit-tests before handing off to TryFindParent.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections;

namespace Obmerio.Wpf.Abstractions.Helpers
{
    public static partial class TreeHelper
    {
        public static DependencyObject GetParentObject(this DependencyObject child)
        {
            if (child == null) return null;

            //handle content elements separately
            if (child is ContentElement contentElement)
            {
                var parent = ContentOperations.GetParent(contentElement);
                if (parent != null) return parent;

                // Content elements such as text runs are not Visuals, so they are resolved here
                // and never reach VisualTreeHelper.
                return contentElement is FrameworkContentElement fce ? fce.Parent : null;
            }

            //also try searching for parent in framework elements (such as DockPanel, etc)
            if (child is FrameworkElement frameworkElement)
            {
                // The logical parent is tried first. Elements without one, such as those built by
                // a template, use the visual parent below.
                var parent = frameworkElement.Parent;
                if (parent != null) return parent;
            }

            //if it's not a ContentElement/FrameworkElement, rely on VisualTreeHelper
            return VisualTreeHelper.GetParent(child);
        }

        /// <summary>
        /// Walks depth-first, returning each parent before its descendants. It also descends into
        /// matches, so nested matches are all returned; a null source gives an empty sequence.
        /// </summary>
        public static IEnumerable<T> FindChildren<T>(this DependencyObject source) where T : DependencyObject
        {
            if (source != null)
            {
                var childs = GetChildObjects(source);
                foreach (DependencyObject child in childs)
                {
                    if (child != null && child is T childOfSpecificType)
                    {
                        yield return (T)child;
                    }

                    foreach (var descendant in FindChildren<T>(child))
                    {
                        yield return descendant;
                    }
                }
            }
        }

        public static IEnumerable<DependencyObject> GetChildObjects(this DependencyObject parent)
        {
            // Only Visual parents produce children; anything else yields an empty sequence.
            if (parent == default(DependencyObject)) yield break;
            else if (!(parent is Visual)) yield break;
            else 
            if (parent is ContentElement || parent is FrameworkElement)
            {
                // For these two hosts the visual children are read, not the logical ones.
                if (parent is Controls.CrudContentControl || parent is ContentPresenter)
                {
                    int count = VisualTreeHelper.GetChildrenCount(parent);
                    for (int i = 0; i < count; i++)
                    {
                        yield return VisualTreeHelper.GetChild(parent, i);
                    }
                }
                else
                {
                    // Other framework elements use their logical children, skipping entries that
                    // are not DependencyObjects, such as plain strings.
                    foreach (object obj in LogicalTreeHelper.GetChildren(parent))
                    {
                        if (obj is DependencyObject depObj)
                            yield return (DependencyObject)obj;
                    }
                }
            }
            else
            {
                // Visuals that are not framework elements only have visual children.
                int count = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < count; i++)
                {
                    yield return VisualTreeHelper.GetChild(parent, i);
                }
            }
        }


        public static T TryFindFromPoint<T>(UIElement reference, Point point) where T : DependencyObject
        {
            // The point is in the coordinates of reference. InputHitTest returns null when nothing
            // at that point is hit-testable.
            DependencyObject element = reference.InputHitTest(point) as DependencyObject;
            if (element == null) return default(T);
            else if (element is T) return (T)element;
            else return TryFindParent<T>(element);
        }
    }
}
