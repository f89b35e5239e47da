namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {
        
        public static string XtraSpreadsheetStringId_HeaderFooterFormatTag_PageTotalAnalog {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterFormatTag_PageTotalAnalog", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterFormatTag_PictureAnalog {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterFormatTag_PictureAnalog", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterFormatTag_TimeAnalog {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterFormatTag_TimeAnalog", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterFormatTag_WorkbookFileNameAnalog {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterFormatTag_WorkbookFileNameAnalog", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterFormatTag_WorkbookFilePathAnalog {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterFormatTag_WorkbookFilePathAnalog", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterFormatTag_WorksheetNameAnalog {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterFormatTag_WorksheetNameAnalog", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterPredefinedString_Confidential {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterPredefinedString_Confidential", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterPredefinedString_None {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterPredefinedString_None", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterPredefinedString_Of {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterPredefinedString_Of", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterPredefinedString_Page {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterPredefinedString_Page", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HeaderFooterPredefinedString_PreparedBy {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterPredefinedString_PreparedBy", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HyperlinkForm_DisabledDisplayText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HyperlinkForm_DisabledDisplayText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HyperlinkForm_NodeCellReferences {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HyperlinkForm_NodeCellReferences", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HyperlinkForm_NodeDefinedName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HyperlinkForm_NodeDefinedName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_HyperlinkForm_SelectedBookmarkNone {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.HyperlinkForm_SelectedBookmarkNone", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_InsertDeleteCellsForm_DeleteCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.InsertDeleteCellsForm_DeleteCaption", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_InsertDeleteCellsForm_DeleteTypeOperation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.InsertDeleteCellsForm_DeleteTypeOperation", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_InsertDeleteCellsForm_Down {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.InsertDeleteCellsForm_Down", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_InsertDeleteCellsForm_InsertCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.InsertDeleteCellsForm_InsertCaption", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_InsertDeleteCellsForm_InsertTypeOperation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.InsertDeleteCellsForm_InsertTypeOperation", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_InsertDeleteCellsForm_Left {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.InsertDeleteCellsForm_Left", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_InsertDeleteCellsForm_Right {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.InsertDeleteCellsForm_Right", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_InsertDeleteCellsForm_Up {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.InsertDeleteCellsForm_Up", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MailMergeParametersDockPanel_EditParameters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MailMergeParametersDockPanel_EditParameters", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MailMergeParametersDockPanel_NameColumn {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MailMergeParametersDockPanel_NameColumn", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MailMergeParametersDockPanel_Text {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MailMergeParametersDockPanel_Text", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MailMergeParametersDockPanel_ValueColumn {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MailMergeParametersDockPanel_ValueColumn", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_AddNewWorksheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_AddNewWorksheetDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_AutoOutlineCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_AutoOutlineCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_AutoOutlineCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_AutoOutlineCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_AverageInfoStatusBarCommandCaptionPart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_AverageInfoStatusBarCommandCaptionPart", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_AverageInfoStatusBarCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_AverageInfoStatusBarCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculateNow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculateNow", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculateNowDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculateNowDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculateSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculateSheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculateSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculateSheetDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculationModeAutomatic {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculationModeAutomatic", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculationModeAutomaticDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculationModeAutomaticDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculationModeManual {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculationModeManual", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculationModeManualDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculationModeManualDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculationOptionsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculationOptionsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CalculationOptionsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CalculationOptionsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChangeChartType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChangeChartType", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChangeChartTypeContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChangeChartTypeContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChangeChartTypeDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChangeChartTypeDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChangeDataSourcePivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChangeDataSourcePivotTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChangeDataSourcePivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChangeDataSourcePivotTableDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartAxesCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartAxesCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartAxesCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartAxesCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartAxisTitlesCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartAxisTitlesCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartAxisTitlesCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartAxisTitlesCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartChangeHorizontalAxisTitleContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartChangeHorizontalAxisTitleContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartChangeHorizontalAxisTitleContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartChangeHorizontalAxisTitleContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartChangeTitleContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartChangeTitleContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartChangeTitleContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartChangeTitleContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartChangeVerticalAxisTitleContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartChangeVerticalAxisTitleContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartChangeVerticalAxisTitleContextMenuItemDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartChangeVerticalAxisTitleContextMenuItemDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsAboveCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsAboveCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsAboveCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsAboveCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsBelowCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsBelowCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsBelowCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsBelowCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsBestFitCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsBestFitCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsBestFitCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsBestFitCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsCenterCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsCenterCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsCenterCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsCenterCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsDefaultCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsDefaultCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsDefaultCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsDefaultCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsInsideBaseCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsInsideBaseCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsInsideBaseCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsInsideBaseCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsInsideEndCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsInsideEndCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsInsideEndCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsInsideEndCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsLeftCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsLeftCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsLeftCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsLeftCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsNoneCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsOutsideEndCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsOutsideEndCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsOutsideEndCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsOutsideEndCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsRightCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsRightCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartDataLabelsRightCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartDataLabelsRightCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsNoneCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsPercentageCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsPercentageCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsPercentageCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsPercentageCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsStandardDeviationCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsStandardDeviationCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsStandardDeviationCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsStandardDeviationCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsStandardErrorCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsStandardErrorCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartErrorBarsStandardErrorCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartErrorBarsStandardErrorCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartGridlinesCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartGridlinesCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartGridlinesCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartGridlinesCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartHidePrimaryHorizontalAxisCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartHidePrimaryHorizontalAxisCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartHidePrimaryHorizontalAxisCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartHidePrimaryHorizontalAxisCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartHidePrimaryVerticalAxisCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartHidePrimaryVerticalAxisCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartHidePrimaryVerticalAxisCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartHidePrimaryVerticalAxisCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartHideUpDownBarsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartHideUpDownBarsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartHideUpDownBarsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartHideUpDownBarsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendAtBottomCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendAtBottomCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendAtBottomCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendAtBottomCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendAtLeftCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendAtLeftCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendAtLeftCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendAtLeftCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendAtRightCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendAtRightCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendAtRightCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendAtRightCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendAtTopCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendAtTopCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendAtTopCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendAtTopCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendNoneCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendOverlayAtLeftCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendOverlayAtLeftCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendOverlayAtLeftCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendOverlayAtLeftCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendOverlayAtRightCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendOverlayAtRightCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLegendOverlayAtRightCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLegendOverlayAtRightCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLinesCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLinesCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLinesCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLinesCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLinesNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLinesNoneCommand", resourceCulture);
            }
        }
    }
}
