/*
 * Code-behind that passes product-selector events to the view model: confirmed products go to
 * AddSelectedProductsAsync, and a cancel closes the selector. If DataContext is not an
 * AddStockDocumentViewModel, both handlers do nothing.
 */
using System;
using System.Windows.Controls;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Product.Shared.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Views;

public partial class AddStockDocument : AddOrEditView
{
	public AddStockDocument()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The event signature requires async void, and this handler does not catch exceptions from
	/// AddSelectedProductsAsync.
	/// </summary>
	private async void ProductSelector_SelectionConfirmed(object? sender, ProductSelectionEventArgs e)
	{
		if (DataContext is AddStockDocumentViewModel viewModel)
		{
			await viewModel.AddSelectedProductsAsync(e.Products);
		}
	}

	private void ProductSelector_SelectionCancelled(object? sender, EventArgs e)
	{
		if (DataContext is AddStockDocumentViewModel viewModel)
		{
			viewModel.IsProductSelectorOpen = false;
		}
	}
}
