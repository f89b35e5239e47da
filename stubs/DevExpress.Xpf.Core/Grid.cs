// Stand-in for DevExpress.Xpf.Grid and DevExpress.Mvvm.Xpf (not served here): a grid that holds
// its ItemsSource and works out its rows (filtered by FilterString and the view's SearchString),
// selection, focused row and cell values; its views, columns, event args and localizer. Rows are
// not drawn: row handles are the indexes of the visible rows.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Grid
{
    public enum MultiSelectMode { None, Row, MultipleRow, Cell }
    public enum ShowSearchPanelMode { Default, Always, Never }
    public enum SearchPanelHorizontalAlignment { Left, Center, Right, Stretch }
    public enum SearchPanelPosition { Default, OverGroupPanel }

    public class GridColumn : DependencyObject
    {
        public string? FieldName { get; set; }
        public object? Header { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public double Width { get; set; } = double.NaN;
        public BindingBase? Binding { get; set; }
        public object? Tag { get; set; }
    }

    public class GridControl : Control
    {
        public const int InvalidRowHandle = int.MinValue;

        public static readonly DependencyProperty ItemsSourceProperty = Dp.Of<GridControl, object?>(nameof(ItemsSource));
        public static readonly DependencyProperty ViewProperty = Dp.Of<GridControl, DataViewBase?>(nameof(View), null, (d, e) =>
        {
            if (e.OldValue is DataViewBase old) old.DataControl = null;
            if (e.NewValue is DataViewBase view) view.DataControl = (GridControl)d;
        });
        public static readonly DependencyProperty FilterStringProperty = Dp.Of<GridControl, string?>(nameof(FilterString));
        public static readonly DependencyProperty SelectionModeProperty = Dp.Of<GridControl, MultiSelectMode>(nameof(SelectionMode));

        readonly List<object> selected = new();

        public GridControl() => DataController = new GridDataController(this);

        public object? ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataViewBase? View { get => (DataViewBase?)GetValue(ViewProperty); set => SetValue(ViewProperty, value); }
        /// <summary>Row filter; conditions of the form [Field] = 'value' joined by And are applied.</summary>
        public string? FilterString { get => (string?)GetValue(FilterStringProperty); set => SetValue(FilterStringProperty, value); }
        public MultiSelectMode SelectionMode { get => (MultiSelectMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public ObservableCollection<GridColumn> Columns { get; } = new();
        public GridColumn? CurrentColumn { get; set; }
        public GridDataController DataController { get; }

        /// <summary>
        /// Never raised in this stub, as no cells are drawn; DevExpress raises it while forming a
        /// cell's display text.
        /// </summary>
        public event CustomColumnDisplayTextEventHandler? CustomColumnDisplayText;

        public int VisibleRowCount => Rows().Count;
        public int GetRowHandleByVisibleIndex(int visibleIndex) => visibleIndex >= 0 && visibleIndex < VisibleRowCount ? visibleIndex : InvalidRowHandle;
        public object? GetRow(int rowHandle) => Rows() is var rows && rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;

        /// <summary>
        /// Column.Binding is ignored here and only the row object's property named by FieldName is
        /// read, whereas DevExpress also reads columns bound through Binding.
        /// </summary>
        public object? GetCellValue(int rowHandle, GridColumn column) => GetCellValue(rowHandle, column.FieldName!);
        public object? GetCellValue(int rowHandle, string fieldName) => GetRow(rowHandle) is { } row ? row.GetType().GetProperty(fieldName)?.GetValue(row) : null;

        public void SetCellValue(int rowHandle, GridColumn column, object? value) => SetCellValue(rowHandle, column.FieldName!, value);

        /// <summary>Writes the value to the row's property, converting it to the property type when needed.</summary>
        public void SetCellValue(int rowHandle, string fieldName, object? value)
        {
            if (GetRow(rowHandle) is not { } row || row.GetType().GetProperty(fieldName) is not { CanWrite: true } property)
                return;
            if (value != null && !property.PropertyType.IsInstanceOfType(value))
                value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value);
            property.SetValue(row, value);
        }

        /// <summary>
        /// SelectionMode is ignored, so rows are added even when it is None; DevExpress selects
        /// this way only when multiple selection is enabled.
        /// </summary>
        public void SelectItem(int rowHandle)
        {
            if (GetRow(rowHandle) is { } row && !selected.Contains(row))
                selected.Add(row);
        }

        public void UnselectAll() => selected.Clear();

        public int[] GetSelectedRowHandles()
        {
            var rows = Rows();
            return selected.Select(row => rows.IndexOf(row)).Where(handle => handle >= 0).ToArray();
        }

        /// <summary>Writes the columns (field, visibility, position, width) as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
            => new XElement("GridControl", Columns.Select(c => new XElement("Column",
                new XAttribute("FieldName", c.FieldName ?? ""), new XAttribute("Visible", c.Visible),
                new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width)))).Save(stream);

        /// <summary>
        /// Only each column's field, visibility, position and width go into the layout and come
        /// back from it; DevExpress's layout also covers settings such as sorting and grouping.
        /// </summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            foreach (var saved in XElement.Load(stream).Elements("Column"))
                if (Columns.FirstOrDefault(c => c.FieldName == (string?)saved.Attribute("FieldName")) is { } column)
                {
                    column.Visible = (bool?)saved.Attribute("Visible") ?? column.Visible;
                    column.VisibleIndex = (int?)saved.Attribute("VisibleIndex") ?? column.VisibleIndex;
                    column.Width = (double?)saved.Attribute("Width") ?? column.Width;
                }
        }

        /// <summary>The items of ItemsSource that pass FilterString and the view's SearchString, in source order.</summary>
        internal List<object> Rows()
        {
            var rows = (ItemsSource as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
            // Only [Field] = 'value' pieces are matched, each one must hold, and values are
            // compared as text, so other operators are skipped and an Or is read as And;
            // DevExpress parses the full criteria language.
            foreach (Match condition in Regex.Matches(FilterString ?? "", @"\[(\w+)\]\s*=\s*'((?:[^']|'')*)'"))
            {
                var (field, expected) = (condition.Groups[1].Value, condition.Groups[2].Value.Replace("''", "'"));
                rows = rows.Where(row => row.GetType().GetProperty(field)?.GetValue(row)?.ToString() == expected);
            }
            if (View?.SearchString is { Length: > 0 } search)
                rows = rows.Where(row => row.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0 &&
                        (Columns.Count == 0 || Columns.Any(c => c.Visible && c.FieldName == p.Name)))
                    .Any(p => p.GetValue(row)?.ToString()?.Contains(search, StringComparison.CurrentCultureIgnoreCase) == true));
            return rows.ToList();
        }
    }

    public class GridDataController
    {
        readonly GridControl grid;

        internal GridDataController(GridControl grid) => this.grid = grid;

        /// <summary>Handle of the first row whose field equals the value, or InvalidRowHandle.</summary>
        public int FindRowByValue(string fieldName, object? value)
        {
            var rows = grid.Rows();
            var index = rows.FindIndex(row => Equals(row.GetType().GetProperty(fieldName)?.GetValue(row), value));
            return index >= 0 ? index : GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// Rows come back filtered but in source order, since no sorting is applied in this stub.
        /// </summary>
        public IList GetAllFilteredAndSortedRows() => grid.Rows();
    }

    public class RowData
    {
        public RowData(object? row) => Row = row;
        public object? Row { get; }
    }

    /// <summary>How a grid's rows are shown and navigated.</summary>
    public class DataViewBase : Control
    {
        public static readonly DependencyProperty SearchStringProperty = Dp.Of<DataViewBase, string?>(nameof(SearchString), null, twoWay: true);
        public static readonly DependencyProperty ShowSearchPanelModeProperty = Dp.Of<DataViewBase, ShowSearchPanelMode>(nameof(ShowSearchPanelMode));

        public GridControl? DataControl { get; internal set; }
        public string? SearchString { get => (string?)GetValue(SearchStringProperty); set => SetValue(SearchStringProperty, value); }
        public ShowSearchPanelMode ShowSearchPanelMode { get => (ShowSearchPanelMode)GetValue(ShowSearchPanelModeProperty); set => SetValue(ShowSearchPanelModeProperty, value); }
        /// <summary>The search box; none is drawn here.</summary>
        public Control? SearchControl => null;
        public int FocusedRowHandle { get; set; }
        public RowData FocusedRowData => new(DataControl?.GetRow(FocusedRowHandle));

        /// <summary>
        /// Never raised here, and neither is ShowingEditor, since this stub draws no rows or
        /// editors.
        /// </summary>
        public event EventHandler<RowDoubleClickEventArgs>? RowDoubleClick;

        public void MoveFocusedRow(int rowHandle) => FocusedRowHandle = rowHandle;

        /// <summary>No print engine ships here: the preview is not shown.</summary>
        public void ShowPrintPreview(Window owner) { }

        /// <summary>Moves the current column to the next visible column, or to the first column of the next row.</summary>
        public void MoveNextCell()
        {
            if (DataControl is not { } grid)
                return;
            var columns = grid.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var next = grid.CurrentColumn == null ? 0 : columns.IndexOf(grid.CurrentColumn) + 1;
            if (next >= columns.Count && FocusedRowHandle + 1 < grid.VisibleRowCount)
            {
                FocusedRowHandle++;
                next = 0;
            }
            if (next < columns.Count)
                grid.CurrentColumn = columns[next];
        }
    }

    public class TableView : DataViewBase
    {
        public Collection<BarItem> RowCellMenuCustomizations { get; } = new();

        public event EventHandler<ShowingEditorEventArgs>? ShowingEditor;
    }

    public class RowDoubleClickEventArgs : EventArgs
    {
        public RowDoubleClickEventArgs(DataViewBase source) => Source = source;
        public DataViewBase Source { get; }
    }

    public class ShowingEditorEventArgs : CancelEventArgs
    {
        public ShowingEditorEventArgs(object? row) => Row = row;
        public object? Row { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object? value, string? displayText) => (Column, Value, DisplayText) = (column, value, displayText);
        public GridColumn Column { get; }
        public object? Value { get; }
        public string? DisplayText { get; set; }
    }

    public class SelectedItemChangedEventArgs : EventArgs { }

    /// <summary>What a grid context menu was opened on (set on the menu's items).</summary>
    public class GridMenuInfo
    {
        public GridMenuInfo(DataViewBase view) => View = view;
        public DataViewBase View { get; }
    }

    public static class GridPopupMenu
    {
        public static readonly DependencyProperty GridMenuInfoProperty =
            DependencyProperty.RegisterAttached("GridMenuInfo", typeof(GridMenuInfo), typeof(GridPopupMenu));

        public static GridMenuInfo? GetGridMenuInfo(DependencyObject element) => (GridMenuInfo?)element.GetValue(GridMenuInfoProperty);
        public static void SetGridMenuInfo(DependencyObject element, GridMenuInfo? value) => element.SetValue(GridMenuInfoProperty, value);
    }

    public enum GridControlStringId { }
    public class GridControlLocalizer : DevExpress.Utils.Localization.XtraLocalizer<GridControlStringId> { }
}

namespace DevExpress.Xpf.Grid.LookUp
{
    public class LookUpEdit : ComboBoxEdit
    {
        public string? ValueMember { get; set; }
    }
}

namespace DevExpress.Mvvm.Xpf
{
    public class NewRowArgs
    {
        public object? Item { get; set; }
    }

    public class InitNewRowArgs
    {
        public InitNewRowArgs(object? item = null) => Item = item;
        public object? Item { get; set; }
        public object? NewItem { get; set; }
    }

    public class RowValidationArgs
    {
        readonly object? key;

        public RowValidationArgs(object? item, bool isNewItem, object? key = null) => (Item, ProcessedItem, IsNewItem, this.key) = (item, item, isNewItem, key);

        public object? Item { get; }
        public object? ProcessedItem { get; set; }
        public bool IsNewItem { get; }
        public bool IsValid { get; set; } = true;

        public T GetPrimaryKeyValue<T>() => (T)key!;
    }

    public class ValidateRowDeletionArgs
    {
        public ValidateRowDeletionArgs(object[] items) => Items = items;
        public object[] Items { get; }
    }
}
