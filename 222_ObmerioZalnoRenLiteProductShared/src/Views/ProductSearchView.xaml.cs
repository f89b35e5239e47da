/*
 * A single-product picker built on a DevExpress LookUpEdit whose popup grid is filtered by product
 * status, with ProductId exposed for two-way binding. The grid's table view and grid control are
 * captured when the view loads, and only then can the filter and search text be applied. Opening
 * the popup restores search text from the shared ProductSearchTransferBuffer, and closing it saves
 * the text back, so searches carry over between this view and the multi-select view. Ctrl+C copies
 * the editor's display text into that buffer, the grid's menu copies and pastes cells through it,
 * and double-clicking a row closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;

namespace Obmerio.ZalnoRen.Lite.Product.Shared.Wpf.Views;

public partial class ProductSearchView : UserControl
{
	/// <summary>
	/// Binds two-way by default, so a binding writes values back without needing Mode=TwoWay.
	/// </summary>
	public static readonly DependencyProperty ProductIdProperty =
		DependencyProperty.Register(
			nameof(ProductId),
			typeof(Guid?),
			typeof(ProductSearchView),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

	public static readonly DependencyProperty HostDataContextProperty =
		DependencyProperty.Register("HostDataContext", typeof(object), typeof(ProductSearchView));

	public Guid? ProductId
	{
		get => (Guid?)GetValue(ProductIdProperty);
		set => SetValue(ProductIdProperty, value);
	}

	public object HostDataContext
	{
		get => GetValue(HostDataContextProperty);
		set => SetValue(HostDataContextProperty, value);
	}

	/// <summary>
	/// Defaults to "Active"; a change reapplies the filter once the grid has been captured.
	/// </summary>
	public static readonly DependencyProperty ProductStatuFilterProperty =
		DependencyProperty.Register(
			nameof(ProductStatuFilter),
			typeof(string),
			typeof(ProductSearchView),
			new PropertyMetadata("Active", OnProductStatuFilterChanged));

	public string ProductStatuFilter
	{
		get => (string)GetValue(ProductStatuFilterProperty);
		set => SetValue(ProductStatuFilterProperty, value);
	}

	private static void OnProductStatuFilterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((ProductSearchView)d).ApplyProductStatuFilter();
	}

	public ProductSearchView()
	{
		InitializeComponent();
		// Before the table view has loaded, productTableView is null and the restore does nothing;
		// TableView_Loaded runs it again afterwards.
		PART_LookUpEdit.PopupOpened += (_, _) => RestoreSearchText();
		PART_LookUpEdit.PopupClosing += (_, _) => CopySearchText();
	}

	private void LookUpEdit_PreviewKeyDown(object sender, KeyEventArgs e)
	{
		// CTRL+C inside the LookUpEdit copies the displayed selected product name.
		if (e.Key != Key.C || (Keyboard.Modifiers & ModifierKeys.Control) == 0)
		{
			return;
		}

		// Empty display text leaves the buffer unchanged.
		if (sender is BaseEdit { DisplayText: { Length: > 0 } text })
		{
			ProductSearchTransferBuffer.Text = text;
		}

		// The key is marked handled even when nothing was copied, so the editor's own Ctrl+C
		// handling never runs.
		e.Handled = true;
	}

	private void CopyCell_ItemClick(object? sender, ItemClickEventArgs e)
	{
		// Same guard as in the multi-select view: the CommandParameter must be the grid and a data
		// row must be focused.
		if (sender is not BarButtonItem item ||
		    item.CommandParameter is not GridControl gridControl ||
		    gridControl.View is not TableView tableView ||
		    gridControl.CurrentColumn is not GridColumn column ||
		    tableView.FocusedRowHandle < 0)
		{
			return;
		}

		var value = gridControl.GetCellValue(tableView.FocusedRowHandle, column);
		if (value != null)
		{
			ProductSearchTransferBuffer.Text = value.ToString();
		}
	}

	private void PasteCell_ItemClick(object? sender, ItemClickEventArgs e)
	{
		// Does nothing when the buffer is empty, so an empty paste cannot blank a cell.
		if (string.IsNullOrEmpty(ProductSearchTransferBuffer.Text) ||
		    sender is not BarButtonItem item ||
		    item.CommandParameter is not GridControl gridControl ||
		    gridControl.View is not TableView tableView ||
		    gridControl.CurrentColumn is not GridColumn column ||
		    tableView.FocusedRowHandle < 0)
		{
			return;
		}

		gridControl.SetCellValue(tableView.FocusedRowHandle, column, ProductSearchTransferBuffer.Text);
	}

	/// <summary>
	/// Both fields stay null until TableView_Loaded runs, and the filter and search methods return
	/// early until then.
	/// </summary>
	private TableView? productTableView;
	private GridControl? productGridControl;

	private void TableView_Loaded(object sender, RoutedEventArgs e)
	{
		if (sender is not TableView tableView)
		{
			return;
		}

		productTableView = tableView;
		// If the view's DataControl is not a GridControl, the status filter is never applied.
		productGridControl = tableView.DataControl as GridControl;
		ApplyProductStatuFilter();
		RestoreSearchText();
	}

	private void ApplyProductStatuFilter()
	{
		if (productGridControl == null)
		{
			return;
		}

		// Example: the status "Men's" becomes [ProductStatu] = 'Men''s'. A null or empty status
		// clears the filter.
		var escaped = ProductStatuFilter?.Replace("'", "''");
		productGridControl.FilterString = string.IsNullOrEmpty(escaped)
			? null
			: $"[ProductStatu] = '{escaped}'";
	}

	private void RestoreSearchText()
	{
		if (productTableView == null)
		{
			return;
		}

		if (!string.IsNullOrEmpty(ProductSearchTransferBuffer.Text))
		{
			productTableView.SearchString = ProductSearchTransferBuffer.Text;
		}

		productTableView.Dispatcher.BeginInvoke(() =>
		{
			productTableView.SearchControl?.Focus();
		});
	}

	private void CopySearchText()
	{
		// Called while the popup is closing; an empty search leaves the earlier buffer text in
		// place.
		if (!string.IsNullOrEmpty(productTableView?.SearchString))
		{
			ProductSearchTransferBuffer.Text = productTableView.SearchString;
		}
	}
	private void TableView_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
	{
		// Finds the editor that hosts the grid and closes its popup, so a double-click ends
		// picking without further input.
		if (BaseEdit.GetOwnerEdit(sender as System.Windows.DependencyObject) is PopupBaseEdit popupEdit)
		{
			popupEdit.ClosePopup();
		}
	}
}
