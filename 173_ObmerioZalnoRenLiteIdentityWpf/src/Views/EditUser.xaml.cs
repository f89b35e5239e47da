/*
 * Code-behind for the edit-user view, an AddOrEditView whose constructor only loads its XAML.
 */
using System.Diagnostics.CodeAnalysis;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.Views;

[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
public partial class EditUser : AddOrEditView
{
    public EditUser()
    {
        InitializeComponent();
    }
}
