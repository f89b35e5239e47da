namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {

        public static string XtraSpreadsheetStringId_MenuCmd_ReviewUnprotectSheetContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewUnprotectSheetContextMenuItem", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ReviewUnprotectSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewUnprotectSheetDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ReviewUnprotectWorkbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewUnprotectWorkbook", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ReviewUnprotectWorkbookDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ReviewUnprotectWorkbookDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectEntirePivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectEntirePivotTable", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectEntirePivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectEntirePivotTableDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectFieldTypePivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectFieldTypePivotTable", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectFieldTypePivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectFieldTypePivotTableDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectLabelsAndValuesPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectLabelsAndValuesPivotTable", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectLabelsAndValuesPivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectLabelsAndValuesPivotTableDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectLabelsPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectLabelsPivotTable", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectLabelsPivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectLabelsPivotTableDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectValuesPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectValuesPivotTable", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SelectValuesPivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SelectValuesPivotTableDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowDetailCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowDetailCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowDetailCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowDetailCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowDocumentProperties {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowDocumentProperties", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowDocumentPropertiesDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowDocumentPropertiesDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowFieldListPanelPivotTableContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowFieldListPanelPivotTableContextMenuItem", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowNameManager {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowNameManager", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowNameManagerDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowNameManagerDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowPivotTableExpandCollapseButton {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowPivotTableExpandCollapseButton", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowPivotTableExpandCollapseButtonDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowPivotTableExpandCollapseButtonDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowPivotTableFieldHeaders {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowPivotTableFieldHeaders", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ShowPivotTableFieldHeadersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ShowPivotTableFieldHeadersDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortAscending {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortAscending", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortAscendingDates {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortAscendingDates", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortAscendingDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortAscendingDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortAscendingNumbers {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortAscendingNumbers", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortByCellColor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortByCellColor", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortByColor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortByColor", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortByFontColor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortByFontColor", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortDescending {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortDescending", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortDescendingDates {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortDescendingDates", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortDescendingDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortDescendingDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SortDescendingNumbers {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SortDescendingNumbers", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_StatusBarPopupMenuAverage {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_StatusBarPopupMenuAverage", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_StatusBarPopupMenuCount {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_StatusBarPopupMenuCount", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_StatusBarPopupMenuEndMode {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_StatusBarPopupMenuEndMode", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_StatusBarPopupMenuMax {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_StatusBarPopupMenuMax", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_StatusBarPopupMenuMin {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_StatusBarPopupMenuMin", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_StatusBarPopupMenuNumericalCount {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_StatusBarPopupMenuNumericalCount", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_StatusBarPopupMenuProgressBar {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_StatusBarPopupMenuProgressBar", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_StatusBarPopupMenuSum {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_StatusBarPopupMenuSum", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SubtotalCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SubtotalCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SubtotalCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SubtotalCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SubtotalPivotField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SubtotalPivotField", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SumInfoStatusBarCommandCaptionPart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SumInfoStatusBarCommandCaptionPart", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_SumInfoStatusBarCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_SumInfoStatusBarCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsConvertToRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsConvertToRange", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsConvertToRangeDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsConvertToRangeDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsRenameTableCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsRenameTableCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsRenameTableCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsRenameTableCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleBandedColumnsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleBandedColumnsCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleBandedColumnsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleBandedColumnsCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleBandedRowsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleBandedRowsCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleBandedRowsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleBandedRowsCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleFirstColumnCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleFirstColumnCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleFirstColumnCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleFirstColumnCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleHeaderRowCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleHeaderRowCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleHeaderRowCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleHeaderRowCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleLastColumnCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleLastColumnCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleLastColumnCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleLastColumnCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleTotalRowCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleTotalRowCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_TableToolsToggleTotalRowCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_TableToolsToggleTotalRowCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ToggleCellLocked {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ToggleCellLocked", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ToggleCellLockedDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ToggleCellLockedDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UngroupCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UngroupCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UngroupCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UngroupCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UngroupFormCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UngroupFormCaption", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideColumns", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideColumnsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideColumnsContextMenuItem", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideColumnsContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideColumnsContextMenuItemDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideColumnsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideColumnsDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideRows", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideRowsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideRowsContextMenuItem", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideRowsContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideRowsContextMenuItemDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideRowsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideRowsDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideSheet", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideSheetContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideSheetContextMenuItem", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideSheetContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideSheetContextMenuItemDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_UnhideSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_UnhideSheetDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewFreezeFirstColumn {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewFreezeFirstColumn", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewFreezeFirstColumnDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewFreezeFirstColumnDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewFreezePanes {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewFreezePanes", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewFreezePanesCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewFreezePanesCommandGroup", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewFreezePanesCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewFreezePanesCommandGroupDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewFreezePanesDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewFreezePanesDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewFreezeTopRow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewFreezeTopRow", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewFreezeTopRowDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewFreezeTopRowDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewShowFormulas {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewShowFormulas", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewShowFormulasDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewShowFormulasDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewShowGridlines {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewShowGridlines", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewShowGridlinesDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewShowGridlinesDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewShowHeadings {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewShowHeadings", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewShowHeadingsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewShowHeadingsDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewUnfreezePanes {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewUnfreezePanes", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewUnfreezePanesDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewUnfreezePanesDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewZoom {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewZoom", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ViewZoomDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ViewZoomDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MoveOrCopySheetForm_Copy {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MoveOrCopySheetForm_Copy", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MoveOrCopySheetForm_Move {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MoveOrCopySheetForm_Move", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MoveOrCopySheetForm_MoveToEnd {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MoveOrCopySheetForm_MoveToEnd", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_ArrayFormulaRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ArrayFormulaRange", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_BindedDataSourceDoesNotAllowEditing {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_BindedDataSourceDoesNotAllowEditing", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_BindedDataSourcePropertyIsReadonly {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_BindedDataSourcePropertyIsReadonly", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_BindingRangeHasMergedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_BindingRangeHasMergedCells", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_BuiltInFunctionNotFound {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_BuiltInFunctionNotFound", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_BuiltInReplaceInvalidParameter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_BuiltInReplaceInvalidParameter", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_BuiltInReplaceInvalidParametersCount {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_BuiltInReplaceInvalidParametersCount", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_BuiltInReplaceInvalidReturnType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_BuiltInReplaceInvalidReturnType", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_BuiltInReplaceInvalidVolatile {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_BuiltInReplaceInvalidVolatile", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotAddCalculatedItemIfCustomSubtotalsExists {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotAddCalculatedItemIfCustomSubtotalsExists", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotAddCalculatedItemToGroupedField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotAddCalculatedItemToGroupedField", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotAddCalculatedItemToMultiAxisField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotAddCalculatedItemToMultiAxisField", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotAddFieldWithCalculatedItemToPageFields {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotAddFieldWithCalculatedItemToPageFields", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotAddMultiAxisFieldIfContainsCalculatedItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotAddMultiAxisFieldIfContainsCalculatedItem", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotAddMultiDataFieldIfContainsCalculatedItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotAddMultiDataFieldIfContainsCalculatedItem", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotAddOrRemoveColumnsFromBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotAddOrRemoveColumnsFromBindingRange", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotBeModifiedCellsWithFormulasInBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotBeModifiedCellsWithFormulasInBindingRange", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotBeModifiedCellsWithFormulasInBindingRangeAPI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotBeModifiedCellsWithFormulasInBindingRangeAPI", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_Msg_CannotChangeAppliedStyleType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotChangeAppliedStyleType", resourceCulture);
            }
        }
    }
}
