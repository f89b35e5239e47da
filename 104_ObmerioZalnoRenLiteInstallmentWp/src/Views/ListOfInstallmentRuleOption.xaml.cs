/*
 * Code-behind for a ListOfView; the constructor only initializes the XAML-defined components.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Views;

public partial class ListOfInstallmentRuleOption : ListOfView
{
    public ListOfInstallmentRuleOption() => InitializeComponent();
}
