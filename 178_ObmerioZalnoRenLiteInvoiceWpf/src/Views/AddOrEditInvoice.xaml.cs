/*
 * Code-behind for the invoice edit view. It builds the product multi-select view into
 * productSelectorHost the first time the view model's IsProductSelectorOpen becomes true. It
 * passes the selector's confirm and cancel events back to the view model. While the view is loaded
 * it listens to the view model's PropertyChanged, and it stops listening on unload. It also
 * handles grid input: a price list choice writes into the focused row's UnitPriceDisplay cell,
 * Ctrl plus a digit advances the cell, and complimentary rows never open an editor.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.Core.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Shared.Wpf.Views;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.ViewModels;
using System.ComponentModel;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.Views
{
    /// <summary>
    /// Interaction logic for AddOrEditInvoice.xaml
    /// </summary>
    public partial class AddOrEditInvoice : AddOrEditView
    {
        /// <summary>
        /// Holds the view model currently subscribed to. It is null while the view is unloaded or
        /// when DataContext is not an AddOrEditInvoiceViewModel.
        /// </summary>
        private AddOrEditInvoiceViewModel _productSelectorViewModel;

        public AddOrEditInvoice()
        {
            InitializeComponent();
            Loaded += (_, _) => AttachProductSelector();
            Unloaded += (_, _) => DetachProductSelector();
            // A DataContext change before loading is left to the Loaded handler. After loading,
            // the handler rewires to the new view model.
            DataContextChanged += (_, _) =>
            {
                if (IsLoaded)
                {
                    AttachProductSelector();
                }
            };
        }

        private void AttachProductSelector()
        {
            // Detaching first means an attach on Loaded followed by one on DataContextChanged
            // never subscribes twice. It also unhooks the previous view model.
            DetachProductSelector();

            _productSelectorViewModel = DataContext as AddOrEditInvoiceViewModel;
            if (_productSelectorViewModel == null)
            {
                return;
            }

            _productSelectorViewModel.PropertyChanged += ProductSelectorViewModel_PropertyChanged;
            // This covers a selector that is already open when the view model is attached, because
            // no PropertyChanged would report it.
            EnsureProductSelector();
        }

        private void DetachProductSelector()
        {
            if (_productSelectorViewModel != null)
            {
                _productSelectorViewModel.PropertyChanged -= ProductSelectorViewModel_PropertyChanged;
            }

            _productSelectorViewModel = null;
        }

        private void ProductSelectorViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AddOrEditInvoiceViewModel.IsProductSelectorOpen))
            {
                EnsureProductSelector();
            }
        }

        private void EnsureProductSelector()
        {
            // The selector is built only once. After that the host's Child is non-null, so later
            // opens reuse the same instance.
            if (_productSelectorViewModel?.IsProductSelectorOpen != true || productSelectorHost.Child != null)
            {
                return;
            }

            var productSelector = new ProductMultiSelectView();
            // An empty Binding binds to the inherited DataContext itself, so the selector follows
            // whatever view model this view holds.
            productSelector.SetBinding(ProductMultiSelectView.HostDataContextProperty, new Binding());
            productSelector.SetBinding(ProductMultiSelectView.SelectedProductIdsProperty, new Binding(nameof(AddOrEditInvoiceViewModel.SelectedProductIds)));
            productSelector.SelectionConfirmed += ProductSelector_SelectionConfirmed;
            productSelector.SelectionCancelled += ProductSelector_SelectionCancelled;

            productSelectorHost.Child = productSelector;
        }

        private void priceList_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            var menu = sender as ListBoxEdit;
            if (menu is not null)
            {
                SimpleMenuItem? menuItem = menu.SelectedItem as SimpleMenuItem;

                if (menuItem is not null)
                {
                    // The chosen item's Value is written into the focused row, and focus then
                    // moves to the next cell so typing can continue.
                    int rowHandle = grdInvoiceItems.View.FocusedRowHandle;
                    grdInvoiceItems.SetCellValue(rowHandle, "UnitPriceDisplay", menuItem.Value);
                    grdInvoiceItems.View.Focus();
                    grdInvoiceItems.View.MoveNextCell();
                }
            }
        }

        /// <summary>
        /// Returns focus to the grid and advances to the next cell.
        /// </summary>
        private void SetCellValue(int i)
        {
            var row = grdInvoiceItems.View.FocusedRowData.Row as AddOrEditInvoiceDetailDto;
            var activatedRowHandle = grdInvoiceItems.View.FocusedRowHandle;

            grdInvoiceItems.View.Focus();
            grdInvoiceItems.View.MoveNextCell();
        }

        private void SpinEdit_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Ctrl with a top-row digit 1 to 5 advances the cell. Each digit is checked
            // separately, so holding Ctrl+1 and Ctrl+3 together advances twice.
            var isCtrlDown = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            if (isCtrlDown)
            {
                if (Keyboard.IsKeyDown(Key.D1))
                {
                    SetCellValue(1);
                }

                if (Keyboard.IsKeyDown(Key.D2))
                {
                    SetCellValue(2);
                }

                if (Keyboard.IsKeyDown(Key.D3))
                {
                    SetCellValue(3);
                }

                if (Keyboard.IsKeyDown(Key.D4))
                {
                    SetCellValue(4);
                }

                if (Keyboard.IsKeyDown(Key.D5))
                {
                    SetCellValue(5);
                }
            }
        }

        private void GrdInvoiceItemsTableView_ShowingEditor(object sender, DevExpress.Xpf.Grid.ShowingEditorEventArgs e)
        {
            // Cancelling here stops any cell of a complimentary row from being edited.
            if (e.Row is AddOrEditInvoiceDetailDto detail && detail.IsComplimentary)
            {
                e.Cancel = true;
            }
        }

        private async void ProductSelector_SelectionConfirmed(object sender, ProductSelectionEventArgs e)
        {
            if (DataContext is AddOrEditInvoiceViewModel viewModel)
            {
                // async void is needed for an event handler. An exception from
                // AddSelectedProductsAsync is not caught here.
                await viewModel.AddSelectedProductsAsync(e.Products);
            }
        }

        private void ProductSelector_SelectionCancelled(object sender, System.EventArgs e)
        {
            if (DataContext is AddOrEditInvoiceViewModel viewModel)
            {
                // This only clears the flag. The selector instance stays in the host for the next
                // time it opens.
                viewModel.IsProductSelectorOpen = false;
            }
        }
    }
}
