using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;

/// <summary>
/// Interaction logic for EditFileGroup.xaml
/// </summary>
public partial class EditFileGroup : AddOrEditView
{
    /// <summary>
    /// Group edit screen has no code-behind logic beyond loading its XAML.
    /// </summary>
    public EditFileGroup()
    {
        this.InitializeComponent();
    }
}
