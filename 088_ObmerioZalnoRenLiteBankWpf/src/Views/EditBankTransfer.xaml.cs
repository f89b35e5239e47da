/*
 * Code-behind for the edit-transfer view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class EditBankTransfer
{
    public EditBankTransfer()
    {
        InitializeComponent();
    }
}
