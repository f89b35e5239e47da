using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.Views;

/// <summary>
/// Add/edit user form code-behind.
/// </summary>
public partial class AddOrEditUser : AddOrEditView
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AddOrEditUser"/> class.
    /// </summary>
    public AddOrEditUser()
    {
        // Builds the named grid and image from the XAML, so they are null until this call.
        InitializeComponent();
    }
}
