/*
 * Code-behind for the user list view, a ListOfView whose constructor loads its XAML markup.
 */
using System.Diagnostics.CodeAnalysis;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.Views;

[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
public partial class ListOfUser : ListOfView
{
    public ListOfUser()
    {
        InitializeComponent();
    }
}
