using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;

/// <summary>
/// Interaction logic for ListOfFileGroup.xaml
/// </summary>
public partial class ListOfFileGroup : ListOfView
{
    /// <summary>
    /// File group list screen; its grid is filled by the ListOfView base.
    /// </summary>
    public ListOfFileGroup()
    {
        this.InitializeComponent();
    }
}
