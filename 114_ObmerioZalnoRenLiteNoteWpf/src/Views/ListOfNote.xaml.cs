/*
 * Code-behind for the note list view; InitializeComponent loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf.Views;

public partial class ListOfNote : ListOfView
{
    public ListOfNote()
        : base()
    {
        InitializeComponent();
    }
}
