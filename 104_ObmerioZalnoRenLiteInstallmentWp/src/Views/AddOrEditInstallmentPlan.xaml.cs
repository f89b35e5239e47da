/*
 * Code-behind for the installment plan add/edit view. Besides loading its XAML, it stops cells in
 * the installments grid from being edited when a row's payment is locked.
 */
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Views
{
    public partial class AddOrEditInstallmentPlan : AddOrEditView
    {
        public AddOrEditInstallmentPlan()
        {
            InitializeComponent();
        }
        /// <summary>
        /// DevExpress raises ShowingEditor before a cell editor opens, and setting Cancel keeps the
        /// editor closed. Rows that are not CreateInstallmentInput, or whose IsPaymentLocked is
        /// false, can still be edited.
        /// </summary>
        private void GrdInstallmentsTableView_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            if (e.Row is CreateInstallmentInput inputDto && inputDto.IsPaymentLocked)
            {
                e.Cancel = true;
            }
        }
    }
}
