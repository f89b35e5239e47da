/*
 * Code-behind for the add-bank view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class AddBank
{
    public AddBank()
    {
        InitializeComponent();
    }
}
