/*
 * ListOfView code-behind; the XAML supplies everything apart from the InitializeComponent call.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Views;

public partial class ListOfInstallmentRule : ListOfView
{
    public ListOfInstallmentRule() => InitializeComponent();
}
