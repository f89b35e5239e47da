using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Communication.Telegram.Wpf.Views;

/// <summary>
/// Interaction logic for <c>TelegramApiSettingsView.xaml</c>.
/// </summary>
public partial class TelegramApiSettingsView: SimpleView
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TelegramApiSettingsView"/> class.
    /// </summary>
    public TelegramApiSettingsView()
    {
        // Loads the XAML-defined content; without it the view has no visual tree.
        InitializeComponent();
    }
}
