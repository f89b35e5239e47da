/*
 * Code-behind for the edit-case-definition view, which only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Views;

public partial class EditCaseDefinition : AddOrEditView
{
    public EditCaseDefinition()
    {
        InitializeComponent();
    }
}
