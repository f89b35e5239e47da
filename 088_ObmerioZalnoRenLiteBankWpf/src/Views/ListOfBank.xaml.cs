/*
 * Code-behind for the bank list view; construction loads its XAML-defined content.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Views
{
    public partial class ListOfBank
    {
        public ListOfBank()
        {
            InitializeComponent();
        }
    }
}
