/*
 * Code-behind for a SimpleView; the constructor only calls InitializeComponent, so layout and
 * bindings come from the XAML.
 */
using DevExpress.Xpf.Editors;
using Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Views;

public partial class InstallmentOptionsView : SimpleView
{
    public InstallmentOptionsView() => InitializeComponent();
}
