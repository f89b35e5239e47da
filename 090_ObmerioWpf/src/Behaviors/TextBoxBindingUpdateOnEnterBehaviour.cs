/*
 * Attaches to a TextBox and, when Enter is pressed in it, pushes the current Text value through
 * its Text binding to the source. The KeyDown handler is hooked in OnAttached and removed in
 * OnDetaching, so a detached box stops updating on Enter.
 */
using Obmerio.Wpf.ViewModels;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Obmerio.Wpf.Behaviors;
public class TextBoxBindingUpdateOnEnterBehaviour : Microsoft.Xaml.Behaviors.Behavior<TextBox>
{
    protected override void OnAttached()
    {
        AssociatedObject.KeyDown += OnTextBoxKeyDown;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.KeyDown -= OnTextBoxKeyDown;
    }

    private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter)
        {
            TextBox? textBox = sender as TextBox;
            BindingExpression bindingExpression = textBox.GetBindingExpression(TextBox.TextProperty);
            bindingExpression.UpdateSource();
        }
    }
}
