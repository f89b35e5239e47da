namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {

        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableBlankRowsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableBlankRowsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableCalculatedField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableCalculatedField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableCalculatedItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableCalculatedItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableCalculatedItemSolveOrder {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableCalculatedItemSolveOrder", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableClearCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableClearCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableClearCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableClearCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableCollapseField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableCollapseField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableCollapseFieldContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableCollapseFieldContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableCollapseFieldDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableCollapseFieldDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableDateFilters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableDateFilters", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableDateFiltersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableDateFiltersDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableDoNotRepeatItemLabels {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableDoNotRepeatItemLabels", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableDoNotShowSubtotals {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableDoNotShowSubtotals", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableExpandCollapseCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableExpandCollapseCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableExpandCollapseCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableExpandCollapseCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableExpandField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableExpandField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableExpandFieldContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableExpandFieldContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableExpandFieldDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableExpandFieldDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableFieldGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableFieldGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableFieldGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableFieldGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableFieldsFilters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableFieldsFilters", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableFieldsFiltersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableFieldsFiltersDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableFieldsItemsSetsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableFieldsItemsSetsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableFieldsItemsSetsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableFieldsItemsSetsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGrandTotalsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGrandTotalsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGrandTotalsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGrandTotalsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGrandTotalsOffRowsColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGrandTotalsOffRowsColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGrandTotalsOnColumnsOnly {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGrandTotalsOnColumnsOnly", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGrandTotalsOnRowsColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGrandTotalsOnRowsColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGrandTotalsOnRowsOnly {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGrandTotalsOnRowsOnly", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGroupSelection {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGroupSelection", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGroupSelectionContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGroupSelectionContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableGroupSelectionDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableGroupSelectionDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableInsertBlankLine {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableInsertBlankLine", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableItemFilter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableItemFilter", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableItemFilterDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableItemFilterDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableLabelFilters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableLabelFilters", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableLabelFiltersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableLabelFiltersDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableListFormulas {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableListFormulas", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableMoreOptions {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableMoreOptions", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableMoreSortOptions {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableMoreSortOptions", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableRefreshAllCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableRefreshAllCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableRefreshCommandAndCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableRefreshCommandAndCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableRefreshDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableRefreshDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableRemoveBlankLine {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableRemoveBlankLine", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableRepeatAllItemLabels {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableRepeatAllItemLabels", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableReportLayoutCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableReportLayoutCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableReportLayoutCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableReportLayoutCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableSelectCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableSelectCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableSelectCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableSelectCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableShowAllSubtotalsAtBottom {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableShowAllSubtotalsAtBottom", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableShowAllSubtotalsAtTop {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableShowAllSubtotalsAtTop", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableShowCompactForm {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableShowCompactForm", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableShowOutlineForm {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableShowOutlineForm", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableShowTabularForm {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableShowTabularForm", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableShowValuesAs {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableShowValuesAs", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableSortCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableSortCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableSortCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableSortCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableSubtotalsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableSubtotalsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableSubtotalsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableSubtotalsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableSummarizeValuesBy {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableSummarizeValuesBy", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableToggleBandedColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableToggleBandedColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableToggleBandedColumnsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableToggleBandedColumnsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableToggleBandedRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableToggleBandedRows", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableToggleBandedRowsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableToggleBandedRowsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableToggleColumnHeaders {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableToggleColumnHeaders", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableToggleColumnHeadersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableToggleColumnHeadersDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableToggleRowHeaders {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableToggleRowHeaders", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableToggleRowHeadersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableToggleRowHeadersDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableUngroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableUngroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableUngroupContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableUngroupContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableUngroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableUngroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableValueFilters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableValueFilters", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_PivotTableValueFiltersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_PivotTableValueFiltersDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveCells", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveCellsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveCellsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveCellsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveCellsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveCellsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveCellsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveGrandTotalPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveGrandTotalPivotTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveGrandTotalPivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveGrandTotalPivotTableDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemovePivotField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemovePivotField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemovePivotFieldDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemovePivotFieldDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetColumnsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetColumnsContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetColumnsContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetColumnsContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetColumnsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetColumnsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetRows", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetRowsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetRowsContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetRowsContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetRowsContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveSheetRowsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveSheetRowsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveTableCellsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveTableCellsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveTableCellsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveTableCellsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveTableColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveTableColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveTableColumnsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveTableColumnsContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveTableColumnsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveTableColumnsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveTableRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveTableRows", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveTableRowsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveTableRowsContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RemoveTableRowsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RemoveTableRowsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RenameSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RenameSheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RenameSheetContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RenameSheetContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RenameSheetContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RenameSheetContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_RenameSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_RenameSheetDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewDeleteCommentContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewDeleteCommentContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewDeleteCommentContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewDeleteCommentContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewInsertCommentContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewInsertCommentContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewInsertCommentContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewInsertCommentContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewProtectSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewProtectSheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewProtectSheetContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewProtectSheetContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewProtectSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewProtectSheetDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewProtectWorkbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewProtectWorkbook", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewProtectWorkbookDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewProtectWorkbookDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewShowHideComment {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewShowHideComment", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewShowHideCommentDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewShowHideCommentDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewShowProtectedRangeManager {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewShowProtectedRangeManager", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewShowProtectedRangeManagerDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewShowProtectedRangeManagerDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ReviewUnprotectSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewUnprotectSheet", resourceCulture);
            }
        }
    }
}
