using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Wpf.Views;

/// <summary>
/// Interaction logic for UserSettingsView.xaml
/// </summary>
public partial class UserSettingsView : AddOrEditView
{
    /// <summary>
    /// Derives from AddOrEditView, so it is hosted as an edit form rather than a simple view.
    /// </summary>
    public UserSettingsView()
    {
        InitializeComponent();
    }
}
