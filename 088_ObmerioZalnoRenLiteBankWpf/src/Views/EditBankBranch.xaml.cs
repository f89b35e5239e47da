/*
 * Code-behind for the edit-branch view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class EditBankBranch
{
    public EditBankBranch()
    {
        InitializeComponent();
    }
}
