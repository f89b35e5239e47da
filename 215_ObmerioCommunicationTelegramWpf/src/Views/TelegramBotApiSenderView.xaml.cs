using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.Telegram.Wpf.Views;

/// <summary>
/// Interaction logic for TelegramBotApiSenderView.xaml
/// </summary>
public partial class TelegramBotApiSenderView : SimpleView
{
    /// <summary>
    /// Shown through the data template bound to its view model.
    /// </summary>
    public TelegramBotApiSenderView()
    {
        InitializeComponent();
    }
}
