/*
 * Code-behind for an AddOrEditView whose constructor only loads its XAML markup.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Views;

public partial class EditInstallmentRuleOption : AddOrEditView
{
    public EditInstallmentRuleOption() => InitializeComponent();
}
