/*
 * Code-behind for the add-transfer view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class AddBankTransfer
{
    public AddBankTransfer()
    {
        InitializeComponent();
    }
}
