/*
 * Code-behind for the case definition add-or-edit view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Views;

public partial class AddOrEditCaseDefinition : AddOrEditView
{
    public AddOrEditCaseDefinition()
    {
        InitializeComponent();
    }
}
