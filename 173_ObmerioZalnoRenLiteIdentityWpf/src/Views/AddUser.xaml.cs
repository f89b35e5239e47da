/*
 * Code-behind for the add-user view, an AddOrEditView whose constructor loads its XAML markup.
 */
using System.Diagnostics.CodeAnalysis;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.Views;

[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
public partial class AddUser : AddOrEditView
{
    public AddUser()
    {
        InitializeComponent();
    }
}
