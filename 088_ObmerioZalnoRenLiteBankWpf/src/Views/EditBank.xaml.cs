/*
 * Code-behind for the edit-bank view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;

public partial class EditBank
{
    public EditBank()
    {
        InitializeComponent();
    }
}
