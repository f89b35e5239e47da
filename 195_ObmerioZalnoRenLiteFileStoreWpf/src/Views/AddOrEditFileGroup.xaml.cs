/*
 * Code-behind for the file group edit view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;

public partial class AddOrEditFileGroup : AddOrEditView
{
    public AddOrEditFileGroup()
    {
        InitializeComponent();
    }
}
