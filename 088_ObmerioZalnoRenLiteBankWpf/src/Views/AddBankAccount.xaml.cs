/*
 * Code-behind for the add-account view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class AddBankAccount
{
    public AddBankAccount()
    {
        InitializeComponent();
    }
}
