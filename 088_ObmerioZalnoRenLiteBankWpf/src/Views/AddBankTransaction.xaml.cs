/*
 * Code-behind for the add-transaction view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class AddBankTransaction
{
    public AddBankTransaction()
    {
        InitializeComponent();
    }
}
