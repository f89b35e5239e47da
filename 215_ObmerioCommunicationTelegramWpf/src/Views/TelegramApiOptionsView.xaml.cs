/*
 * Code-behind for the Telegram API options view, whose constructor only loads its XAML through
 * InitializeComponent.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.Communication.Telegram.Wpf.Views;
/// <summary>
/// Interaction logic for TelegramApiOptionsView.xaml
/// </summary>
public partial class TelegramApiOptionsView : SimpleView
{
    public TelegramApiOptionsView()
    {
        InitializeComponent();
    }
}
