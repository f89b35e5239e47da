/*
 * Code-behind for the edit-payment view; the constructor only runs InitializeComponent.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Views
{
    public partial class EditInstallmentPayment : AddOrEditView
    {
        public EditInstallmentPayment()
        {
            InitializeComponent();
        }
    }
}
