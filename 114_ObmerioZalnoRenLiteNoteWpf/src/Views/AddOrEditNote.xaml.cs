using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf.Views;

/// <summary>
/// Interaction logic for AddOrEditNote.xaml
/// </summary>
public partial class AddOrEditNote : AddOrEditView
{
    /// <summary>
    /// InitializeComponent builds the empty grid named in the XAML; the inherited AddOrEditView
    /// fills it.
    /// </summary>
    public AddOrEditNote()
    {
        InitializeComponent();
    }
}
