/*
 * Code-behind for the account list view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class ListOfBankAccount
{
    public ListOfBankAccount()
    {
        InitializeComponent();
    }
}
