/*
 * Lets XAML assign a whole InputBindingCollection to a UIElement through an attached property,
 * which the read-only UIElement.InputBindings does not allow directly. Each time the attached
 * value changes, the callback copies the new collection's bindings into the element's own
 * collection.
 */
using System.Windows;
using System.Windows.Input;

namespace Obmerio.Wpf.Helpers
{
    public class AttachInputBindings
    {
        public static readonly DependencyProperty InputBindingsProperty =
            DependencyProperty.RegisterAttached("InputBindings", typeof(InputBindingCollection), typeof(AttachInputBindings), new FrameworkPropertyMetadata(new InputBindingCollection(), new PropertyChangedCallback(
                    delegate (DependencyObject sender, DependencyPropertyChangedEventArgs e)
                    {
                        // Targets that are not UIElements are ignored, since only UIElement has
                        // InputBindings.
                        if ((sender as UIElement) == null)
                            return;

                        var element = (UIElement)sender;
                        // Clearing first makes each assignment replace the element's bindings
                        // instead of appending to them.
                        element.InputBindings.Clear();
                        element.InputBindings.AddRange((InputBindingCollection)e.NewValue);
                    }
                    )));
        public static InputBindingCollection GetInputBindings(UIElement element)
        {
            return (InputBindingCollection)element.GetValue(InputBindingsProperty);
        }

        public static void SetInputBindings(UIElement element, InputBindingCollection inputBindings)
        {
            element.SetValue(InputBindingsProperty, inputBindings);
        }
    }
}
