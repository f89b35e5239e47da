using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;

/// <summary>
/// Interaction logic for AddFileGroup.xaml
/// </summary>
public partial class AddFileGroup : AddOrEditView
{
    /// <summary>
    /// Group add screen has no code-behind logic beyond loading its XAML.
    /// </summary>
    public AddFileGroup()
    {
        this.InitializeComponent();
    }
}
