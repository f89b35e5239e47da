/*
 * Code-behind for the transaction list view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class ListOfBankTransaction
{
    public ListOfBankTransaction()
    {
        InitializeComponent();
    }
}
