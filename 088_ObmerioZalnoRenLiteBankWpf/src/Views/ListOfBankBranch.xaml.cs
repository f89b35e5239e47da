/*
 * Code-behind for the branch list view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class ListOfBankBranch
{
    public ListOfBankBranch()
    {
        InitializeComponent();
    }
}
