/*
 * A UserControl, shown inside a popup, for picking several products from a DevExpress grid that is
 * filtered by product status. When it becomes visible or SelectedProductIds is replaced, rows
 * whose Id is in that set are reselected. OK gathers the selected rows into SelectedProducts and
 * raises SelectionConfirmed, while Cancel raises SelectionCancelled. Both buttons first copy the
 * grid's search text into the static ProductSearchTransferBuffer, which restores it the next time
 * the table view loads or the control is shown. That buffer also backs the grid's copy and paste
 * cell menu items. Dragging the title bar moves the popup, and the resize grip resizes it within
 * its owner's bounds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;

namespace Obmerio.ZalnoRen.Lite.Product.Shared.Wpf.Views;

public partial class ProductMultiSelectView : UserControl
{
	public event EventHandler<ProductSelectionEventArgs> SelectionConfirmed;
	public event EventHandler SelectionCancelled;

	public static readonly DependencyProperty HostDataContextProperty =
		DependencyProperty.Register("HostDataContext", typeof(object), typeof(ProductMultiSelectView));

	public object HostDataContext
	{
		get => GetValue(HostDataContextProperty);
		set => SetValue(HostDataContextProperty, value);
	}

	/// <summary>
	/// Defaults to "Active", so the grid starts filtered to that status; every change reapplies the
	/// filter immediately.
	/// </summary>
	public static readonly DependencyProperty ProductStatuFilterProperty = DependencyProperty.Register(
		nameof(ProductStatuFilter),
		typeof(string),
		typeof(ProductMultiSelectView),
		new PropertyMetadata("Active", OnProductStatuFilterChanged));

	public string ProductStatuFilter
	{
		get => (string)GetValue(ProductStatuFilterProperty);
		set => SetValue(ProductStatuFilterProperty, value);
	}

	/// <summary>
	/// Only assigning a different collection runs RestoreSelection; changing items inside the same
	/// collection instance does not raise the callback.
	/// </summary>
	public static readonly DependencyProperty SelectedProductIdsProperty = DependencyProperty.Register(
		nameof(SelectedProductIds),
		typeof(IEnumerable<Guid>),
		typeof(ProductMultiSelectView),
		new PropertyMetadata(null, OnSelectedProductIdsChanged));

	public IEnumerable<Guid> SelectedProductIds
	{
		get => (IEnumerable<Guid>)GetValue(SelectedProductIdsProperty);
		set => SetValue(SelectedProductIdsProperty, value);
	}

	/// <summary>
	/// Written only by OkButton_Click, so it stays empty until the first confirm and then holds the
	/// last confirmed selection, even after a later cancel.
	/// </summary>
	public IReadOnlyList<ProductDto> SelectedProducts { get; private set; } = Array.Empty<ProductDto>();

	/// <summary>
	/// Used only by ResizeGrip_DragDelta as lower size bounds, which are reduced when the owner is
	/// smaller than these values.
	/// </summary>
	private const double MinimumPopupWidth = 640;
	private const double MinimumPopupHeight = 320;
	private const double PopupMargin = 48;
	/// <summary>
	/// Captured in TableView_Loaded; while null, RestoreSearchText does nothing.
	/// </summary>
	private TableView? productTableView;

	public ProductMultiSelectView()
	{
		InitializeComponent();
		PART_TitleBar.DragDelta += TitleBar_DragDelta;
		// The control is reused each time it is shown, so selection and search text are refreshed
		// on every show rather than only once.
		IsVisibleChanged += (_, e) =>
		{
			if ((bool)e.NewValue)
			{
				RestoreSelection();
				RestoreSearchText();
			}
		};
		// Clears any title-bar drag offset, so the popup reopens at its default position each time
		// it is loaded.
		Loaded += (_, _) =>
		{
			PopupTranslateTransform.X = 0;
			PopupTranslateTransform.Y = 0;
			ApplyProductStatuFilter();
		};
	}

	private static void OnProductStatuFilterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((ProductMultiSelectView)d).ApplyProductStatuFilter();
	}

	private static void OnSelectedProductIdsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((ProductMultiSelectView)d).RestoreSelection();
	}

	private void ApplyProductStatuFilter()
	{
		// The property-changed callback can run before the grid part exists; the Loaded handler
		// applies the filter again later.
		if (PART_GridControl == null)
		{
			return;
		}

		// Quotes are doubled for the filter syntax: "Men's" becomes [ProductStatu] = 'Men''s'. A
		// null or empty status removes the filter entirely.
		var escaped = ProductStatuFilter?.Replace("'", "''");
		PART_GridControl.FilterString = string.IsNullOrEmpty(escaped)
			? null
			: $"[ProductStatu] = '{escaped}'";
	}

	private void TableView_Loaded(object sender, RoutedEventArgs e)
	{
		if (sender is not TableView tableView)
		{
			return;
		}

		// The table view reference is only reachable here, so search restore and the filter are
		// run again once it is available.
		productTableView = tableView;
		ApplyProductStatuFilter();
		RestoreSearchText();
	}

	private void RestoreSearchText()
	{
		if (productTableView == null)
		{
			return;
		}

		// An empty buffer leaves the current search string untouched instead of clearing it.
		if (!string.IsNullOrEmpty(ProductSearchTransferBuffer.Text))
		{
			productTableView.SearchString = ProductSearchTransferBuffer.Text;
		}

		// Focus is queued on the dispatcher rather than set now, so the request runs after the
		// current event has finished.
		productTableView.Dispatcher.BeginInvoke(() =>
		{
			productTableView.SearchControl?.Focus();
		});
	}

	private void CopySearchText()
	{
		// An empty search leaves the buffer untouched, so clearing the search box does not erase
		// text saved earlier.
		if (!string.IsNullOrEmpty(productTableView?.SearchString))
		{
			ProductSearchTransferBuffer.Text = productTableView.SearchString;
		}
	}

	private void CopyCell_ItemClick(object? sender, ItemClickEventArgs e)
	{
		// Requires the menu item's CommandParameter to be the grid and a focused data row; a
		// negative handle does not point at a data row, so the click is ignored.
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
		// Pastes the buffer's string into the focused cell; any conversion to the column's type is
		// left to SetCellValue.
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

	private void RestoreSelection()
	{
		// Nothing happens while hidden; the IsVisibleChanged handler calls this again when the
		// control is shown.
		if (PART_GridControl == null || !IsVisible)
		{
			return;
		}

		// Queued at Loaded priority so that matching runs after the pending layout and data work
		// has been processed.
		Dispatcher.BeginInvoke(() =>
		{
			// Null ids become an empty set, so every row ends up unselected.
			var selectedIds = SelectedProductIds?.ToHashSet() ?? [];

			PART_GridControl.UnselectAll();
			// Only visible rows are checked. With ids {A, B} and B hidden by the status filter,
			// only A is selected, and a later OK would return A alone.
			for (var i = 0; i < PART_GridControl.VisibleRowCount; i++)
			{
				var handle = PART_GridControl.GetRowHandleByVisibleIndex(i);
				if (PART_GridControl.GetRow(handle) is ProductDto product &&
				    selectedIds.Contains(product.Id))
				{
					PART_GridControl.SelectItem(handle);
				}
			}
		}, System.Windows.Threading.DispatcherPriority.Loaded);
	}

	private void TitleBar_DragDelta(object sender, DragDeltaEventArgs e)
	{
		// Offsets accumulate across drags until the Loaded handler resets them.
		PopupTranslateTransform.X += e.HorizontalChange;
		PopupTranslateTransform.Y += e.VerticalChange;
	}

	private void ResizeGrip_DragDelta(object sender, DragDeltaEventArgs e)
	{
		// Expects a chain of this control, then the popup element, then the owning editor; with
		// any other parent the drag is ignored.
		if (Parent is not FrameworkElement popup ||
		    popup.Parent is not FrameworkElement ownerEdit)
		{
			return;
		}

		// Example: an owner 900×500 gives a maximum of 852×452 and a minimum of 640×320, so
		// dragging a 700-wide popup by +200 clamps its width to 852. An owner 600 wide gives a
		// maximum and minimum of 552, which fixes the width.
		var maxWidth = Math.Max(0, ownerEdit.ActualWidth - PopupMargin);
		var maxHeight = Math.Max(0, ownerEdit.ActualHeight - PopupMargin);
		// An owner with no measured size yet skips resizing.
		if (maxWidth == 0 || maxHeight == 0)
		{
			return;
		}

		var minWidth = Math.Min(MinimumPopupWidth, maxWidth);
		var minHeight = Math.Min(MinimumPopupHeight, maxHeight);
		popup.MaxWidth = maxWidth;
		popup.MaxHeight = maxHeight;
		popup.Width = Math.Clamp(popup.ActualWidth + e.HorizontalChange, minWidth, maxWidth);
		popup.Height = Math.Clamp(popup.ActualHeight + e.VerticalChange, minHeight, maxHeight);
	}

	private void OkButton_Click(object sender, RoutedEventArgs e)
	{
		// Search text is saved before the selection is read, so it survives even if a handler
		// closes the popup.
		CopySearchText();
		// OfType keeps only rows that are ProductDto and drops any other row objects.
		SelectedProducts = PART_GridControl.GetSelectedRowHandles()
			.Select(handle => PART_GridControl.GetRow(handle))
			.OfType<ProductDto>()
			.ToList();

		// The event carries the same list instance that SelectedProducts holds.
		SelectionConfirmed?.Invoke(this, new ProductSelectionEventArgs(SelectedProducts));
	}

	private void CancelButton_Click(object sender, RoutedEventArgs e)
	{
		CopySearchText();
		SelectionCancelled?.Invoke(this, EventArgs.Empty);
	}
}

/// <summary>
/// Carries the confirmed products to SelectionConfirmed subscribers.
/// </summary>
public class ProductSelectionEventArgs : EventArgs
{
	public ProductSelectionEventArgs(IReadOnlyList<ProductDto> products)
	{
		Products = products;
	}

	public IReadOnlyList<ProductDto> Products { get; }
}

/// <summary>
/// Holds one value per process, shared by every instance of both views: search text, copied cell
/// values and Ctrl+C text all overwrite the same slot.
/// </summary>
internal static class ProductSearchTransferBuffer
{
	public static string? Text { get; set; }
}
