/*
 * Code-behind that routes input-box keys to the chat view model: Enter tries a /open command and
 * then a natural-language open request, Escape clears the input, and Up and Down browse recent
 * questions.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obmerio.Generic.Ai.Wpf.ViewModels;

namespace Obmerio.Generic.Ai.Wpf.Views;

public partial class AiChatView : UserControl
{
    public AiChatView()
    {
        InitializeComponent();
    }

    private void Input_KeyDown(object sender, KeyEventArgs e)
    {
        if (DataContext is not AiChatViewModel vm) return;
        if (e.Key == Key.Enter)
        {
            // Enter is marked handled only when one of these opened a view; otherwise the key
            // passes on unhandled.
            bool handled = vm.TryHandleSlashCommand() || vm.TryHandleNaturalOpenIntent();
            if (handled)
            {
                e.Handled = true;
                return;
            }
        }
        if (e.Key == Key.Escape)
        {
            vm.ClearInputAndResetMruNavigation();
            e.Handled = true;
            return;
        }

        if (e.Key == Key.Up)
        {
            vm.SelectPreviousMru();
            e.Handled = true;
            return;
        }

        if (e.Key == Key.Down)
        {
            vm.SelectNextMru();
            e.Handled = true;
        }
    }
}
