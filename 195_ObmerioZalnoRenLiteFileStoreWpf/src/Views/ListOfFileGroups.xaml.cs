/*
 * Code-behind for the file group list view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;

public partial class ListOfFileGroups : ListOfView
{
    public ListOfFileGroups()
    {
        InitializeComponent();
    }
}
