/*
 * Code-behind for the add-branch view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class AddBankBranch
{
    public AddBankBranch()
    {
        InitializeComponent();
    }
}
