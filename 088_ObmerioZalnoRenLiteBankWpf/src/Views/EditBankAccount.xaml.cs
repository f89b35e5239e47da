/*
 * Code-behind for the edit-account view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class EditBankAccount
{
    public EditBankAccount()
    {
        InitializeComponent();
    }
}
