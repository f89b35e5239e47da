/*
 * Code-behind for the invoice edit screen that adds shortcuts to its invoice-item grid. Picking a
 * price-list entry copies its value into the focused row's UnitPrice cell, and Ctrl with a digit
 * key from 1 to 5 moves to the next cell. Both hand focus back to the grid before advancing.
 * Double-clicking a row inside a popup editor closes that popup.
 */
using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obmerio.ZalnoRen.Lite.Views
{
    /// <summary>
    /// Interaction logic for AddOrEditInvoice.xaml
    /// </summary>
    public partial class AddOrEditInvoice : Obmerio.Wpf.Abstractions.Controls.AddOrEditView
    {
        public AddOrEditInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes to whichever row is focused when the selection changes; a sender that is not a
        /// ListBoxEdit, or a selection that is not a SimpleMenuItem, does nothing.
        /// </summary>
        private void priceList_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            var editor = sender as DevExpress.Xpf.Editors.ListBoxEdit;
            if (editor is not null) {
                var item = editor.SelectedItem as Wpf.ViewModels.SimpleMenuItem;
                if (item is not null) {

                    string c = "UnitPrice";
                    var rowHandle = grdInvoiceItems.View.FocusedRowHandle;

                    this.grdInvoiceItems.SetCellValue(rowHandle, c, item.Value);



                    // Focus must return to the grid first, because the price list holds it, so
                    // that MoveNextCell advances the grid's own focused cell.
                    this.grdInvoiceItems.View.Focus();

                    this.grdInvoiceItems.View.MoveNextCell();
                }
            
            }
                
        }


        void SetCellValue(int i)
        {
            _ = this.grdInvoiceItems.View.FocusedRowData.Row;
            _ = this.grdInvoiceItems.View.FocusedRowHandle;

            this.grdInvoiceItems.View.Focus();

            this.grdInvoiceItems.View.MoveNextCell();
    
        }
        /// <summary>
        /// Each digit is checked separately, so holding Ctrl with 1 and 3 together calls
        /// SetCellValue twice and advances two cells.
        /// </summary>
        private void SpinEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                if (Keyboard.IsKeyDown(Key.D1))
                    SetCellValue(1);

                if (Keyboard.IsKeyDown(Key.D2))
                    SetCellValue(2);

                if (Keyboard.IsKeyDown(Key.D3))
                    SetCellValue(3);

                if (Keyboard.IsKeyDown(Key.D4))
                    SetCellValue(4);

                if (Keyboard.IsKeyDown(Key.D5))
                    SetCellValue(5);
            }
        }
        private void TableView_RowDoubleClick(object sender, DevExpress.Xpf.Grid.RowDoubleClickEventArgs e)
        {
            // Acts only when the table view belongs to a popup editor such as a dropdown grid;
            // anywhere else the double-click is ignored.
            if (BaseEdit.GetOwnerEdit((DependencyObject)sender) is PopupBaseEdit popup)
            {

                popup.ClosePopup();
            }
        }
    }
}
