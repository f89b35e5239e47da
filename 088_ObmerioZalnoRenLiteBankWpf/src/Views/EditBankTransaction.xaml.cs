/*
 * Code-behind for the edit-transaction view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class EditBankTransaction
{
    public EditBankTransaction()
    {
        InitializeComponent();
    }
}
