/*
 * Code-behind for the transfer list view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class ListOfBankTransfer
{
    public ListOfBankTransfer()
    {
        InitializeComponent();
    }
}
