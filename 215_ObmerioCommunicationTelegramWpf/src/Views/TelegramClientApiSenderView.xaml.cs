using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.Telegram.Wpf.Views;

/// <summary>
/// Interaction logic for TelegramClientApiSenderView.xaml
/// </summary>
public partial class TelegramClientApiSenderView : SimpleView
{
    /// <summary>
    /// Shown through the data template bound to its view model.
    /// </summary>
    public TelegramClientApiSenderView()
    {
        InitializeComponent();
    }
}
