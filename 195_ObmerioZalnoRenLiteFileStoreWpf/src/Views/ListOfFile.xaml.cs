using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.FileStore.Wpf.Views;

/// <summary>
/// Interaction logic for ListOfFile.xaml
/// </summary>
public partial class ListOfFile : ListOfView
{
    /// <summary>
    /// File list screen; its grid is filled by the ListOfView base.
    /// </summary>
    public ListOfFile()
    {
        this.InitializeComponent();
    }
}
