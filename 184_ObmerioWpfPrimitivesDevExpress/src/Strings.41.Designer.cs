namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStackedLineWithMarkersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStackedLineWithMarkersDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStatisticCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStatisticCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStatisticCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStatisticCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockHighLowClose {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockHighLowClose", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockHighLowCloseDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockHighLowCloseDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockOpenHighLowClose {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockOpenHighLowClose", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockOpenHighLowCloseDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockOpenHighLowCloseDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockVolumeHighLowClose {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockVolumeHighLowClose", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockVolumeHighLowCloseDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockVolumeHighLowCloseDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockVolumeOpenHighLowClose {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockVolumeOpenHighLowClose", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartStockVolumeOpenHighLowCloseDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartStockVolumeOpenHighLowCloseDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartSunburst {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartSunburst", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartSunburstCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartSunburstCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartSunburstCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartSunburstCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartSunburstDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartSunburstDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartTreemap {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartTreemap", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartTreemapCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartTreemapCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartTreemapCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartTreemapCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartTreemapDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartTreemapDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartWaterfall {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartWaterfall", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartWaterfallCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartWaterfallCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartWaterfallCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartWaterfallCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertChartWaterfallDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertChartWaterfallDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertDefinedName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertDefinedName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertDefinedNameCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertDefinedNameCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertDefinedNameCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertDefinedNameCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertDefinedNameDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertDefinedNameDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertPivotTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertPivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertPivotTableDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetColumnsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetColumnsContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetColumnsContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetColumnsContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetColumnsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetColumnsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetRows", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetRowsContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetRowsContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetRowsContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetRowsContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertSheetRowsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertSheetRowsDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableCellsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableCellsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableCellsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableCellsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableColumnsToTheLeft {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableColumnsToTheLeft", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableColumnsToTheLeftContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableColumnsToTheLeftContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableColumnsToTheLeftDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableColumnsToTheLeftDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableColumnToTheRight {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableColumnToTheRight", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableColumnToTheRightContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableColumnToTheRightContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableColumnToTheRightDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableColumnToTheRightDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableRowBelow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableRowBelow", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableRowBelowContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableRowBelowContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableRowBelowDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableRowBelowDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableRowsAbove {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableRowsAbove", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableRowsAboveContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableRowsAboveContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_InsertTableRowsAboveDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_InsertTableRowsAboveDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeAddDataSourceCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeAddDataSourceCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeAddDataSourceCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeAddDataSourceCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeDocumentsModeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeDocumentsModeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeDocumentsModeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeDocumentsModeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeHorizontalModeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeHorizontalModeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeHorizontalModeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeHorizontalModeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeManageDataSourceCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeManageDataSourceCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeManageDataSourceCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeManageDataSourceCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeManageDataSourcesCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeManageDataSourcesCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeManageQueriesCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeManageQueriesCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeManageRelationsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeManageRelationsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeManageRelationsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeManageRelationsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeManageRelationsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeManageRelationsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeOneDocumentModeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeOneDocumentModeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeOneDocumentModeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeOneDocumentModeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeOneSheetModeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeOneSheetModeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeOneSheetModeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeOneSheetModeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeOrientationCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeOrientationCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeOrientationCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeOrientationCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergePreviewCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergePreviewCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergePreviewCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergePreviewCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeResetFilterCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeResetFilterCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeResetFilterCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeResetFilterCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeResetRangeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeResetRangeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeResetRangeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeResetRangeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSelectDataMemberCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSelectDataMemberCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSelectDataMemberCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSelectDataMemberCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSelectDataSourceCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSelectDataSourceCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSelectDataSourceCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSelectDataSourceCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetDetailDataMemberCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetDetailDataMemberCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetDetailDataMemberCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetDetailDataMemberCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetDetailLevelCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetDetailLevelCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetDetailLevelCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetDetailLevelCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetDetailRangeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetDetailRangeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetDetailRangeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetDetailRangeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetFilterCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetFilterCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetFilterCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetFilterCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetFooterRangeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetFooterRangeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetFooterRangeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetFooterRangeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetGroupCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetGroupCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetGroupCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetGroupCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetGroupFooterCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetGroupFooterCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetGroupFooterCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetGroupFooterCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetGroupHeaderCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetGroupHeaderCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetGroupHeaderCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetGroupHeaderCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetHeaderRangeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetHeaderRangeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeSetHeaderRangeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeSetHeaderRangeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeShowRangesCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeShowRangesCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeShowRangesCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeShowRangesCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeVerticalModeCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeVerticalModeCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MailMergeVerticalModeCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MailMergeVerticalModeCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MaxInfoStatusBarCommandCaptionPart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MaxInfoStatusBarCommandCaptionPart", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MaxInfoStatusBarCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MaxInfoStatusBarCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MinInfoStatusBarCommandCaptionPart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MinInfoStatusBarCommandCaptionPart", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_MinInfoStatusBarCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_MinInfoStatusBarCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ModifyChartLayout {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ModifyChartLayout", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ModifyChartLayoutDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ModifyChartLayoutDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ModifyChartStyle {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ModifyChartStyle", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ModifyChartStyleDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ModifyChartStyleDescription", resourceCulture);
            }
        }
    }
}
