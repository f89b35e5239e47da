namespace Obmerio.Wpf.Primitives.DevExpress;

using System.Resources;

public partial class Strings {
    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterReApply {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterReApply", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterReApplyDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterReApplyDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterSimple {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterSimple", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterSimpleDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterSimpleDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterTextFilters {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterTextFilters", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterTextFiltersDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterTextFiltersDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterThisMonth {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterThisMonth", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterThisMonthDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterThisMonthDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterThisQuarter {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterThisQuarter", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterThisQuarterDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterThisQuarterDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterThisWeek {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterThisWeek", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterThisWeekDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterThisWeekDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterThisYear {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterThisYear", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterThisYearDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterThisYearDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterToday {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterToday", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterTodayDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterTodayDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterToggle {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterToggle", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterToggleDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterToggleDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterTomorrow {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterTomorrow", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterTomorrowDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterTomorrowDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterTop10 {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterTop10", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterTop10Description {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterTop10Description", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterYearToDate {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterYearToDate", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterYearToDateDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterYearToDateDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterYesterday {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterYesterday", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataFilterYesterdayDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterYesterdayDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataValidation {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataValidation", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataValidationCircleInvalidData {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataValidationCircleInvalidData", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataValidationCircleInvalidDataDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataValidationCircleInvalidDataDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataValidationClearValidationCircle {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataValidationClearValidationCircle", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataValidationClearValidationCircleDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataValidationClearValidationCircleDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DataValidationDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataValidationDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DefineNameCommand {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DefineNameCommand", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DefineNameCommandDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DefineNameCommandDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DefineNameCommandGroup {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DefineNameCommandGroup", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_DefineNameCommandGroupDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DefineNameCommandGroupDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillCommandGroup {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillCommandGroup", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillCommandGroupDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillCommandGroupDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillDown {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillDown", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillDownDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillDownDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillLeft {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillLeft", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillLeftDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillLeftDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillRight {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillRight", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillRightDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillRightDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillUp {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillUp", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFillUpDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFillUpDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFind {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFind", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFindAndSelectCommandGroup {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFindAndSelectCommandGroup", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFindAndSelectCommandGroupDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFindAndSelectCommandGroupDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingFindDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingFindDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMailMergeMasterDetailCommandGroup {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMailMergeMasterDetailCommandGroup", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMailMergeMasterDetailCommandGroupDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMailMergeMasterDetailCommandGroupDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMergeAndCenterCells {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMergeAndCenterCells", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMergeAndCenterCellsDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMergeAndCenterCellsDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMergeCells {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMergeCells", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMergeCellsAcross {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMergeCellsAcross", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMergeCellsAcrossDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMergeCellsAcrossDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMergeCellsCommandGroup {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMergeCellsCommandGroup", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMergeCellsCommandGroupDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMergeCellsCommandGroupDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingMergeCellsDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingMergeCellsDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingReplace {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingReplace", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingReplaceDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingReplaceDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectComments {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectComments", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectCommentsDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectCommentsDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectConditionalFormatting {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectConditionalFormatting", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectConditionalFormattingDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectConditionalFormattingDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectConstants {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectConstants", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectConstantsDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectConstantsDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectDataValidation {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectDataValidation", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectDataValidationDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectDataValidationDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectFormulas {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectFormulas", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSelectFormulasDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSelectFormulasDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSortAndFilterCommandGroup {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSortAndFilterCommandGroup", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingSortAndFilterCommandGroupDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingSortAndFilterCommandGroupDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingUnmergeCells {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingUnmergeCells", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EditingUnmergeCellsDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EditingUnmergeCellsDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_EndModeStatusBarCommandDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_EndModeStatusBarCommandDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FieldListPanelPivotTable {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FieldListPanelPivotTable", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FieldListPanelPivotTableDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FieldListPanelPivotTableDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FieldSettingsPivotTableContextMenuItem {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FieldSettingsPivotTableContextMenuItem", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAlignmentBottom {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAlignmentBottom", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAlignmentBottomDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAlignmentBottomDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAlignmentMiddle {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAlignmentMiddle", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAlignmentMiddleDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAlignmentMiddleDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAlignmentTop {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAlignmentTop", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAlignmentTopDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAlignmentTopDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAllBorders {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAllBorders", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAllBordersDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAllBordersDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAsTable {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAsTable", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAsTableDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAsTableDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAutoFitColumnWidth {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAutoFitColumnWidth", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAutoFitColumnWidthDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAutoFitColumnWidthDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAutoFitRowHeight {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAutoFitRowHeight", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatAutoFitRowHeightDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatAutoFitRowHeightDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBorderColor {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBorderColor", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBorderColorDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBorderColorDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBorderLineStyle {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBorderLineStyle", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBorderLineStyleDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBorderLineStyleDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBordersCommandGroup {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBordersCommandGroup", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBordersCommandGroupDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBordersCommandGroupDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBottomBorder {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBottomBorder", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBottomBorderDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBottomBorderDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBottomDoubleBorder {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBottomDoubleBorder", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBottomDoubleBorderDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBottomDoubleBorderDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBottomThickBorder {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBottomThickBorder", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatBottomThickBorderDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatBottomThickBorderDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsAlignment {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsAlignment", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsAlignmentDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsAlignmentDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsBorder {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsBorder", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsBorderDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsBorderDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsContextMenuItem {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsContextMenuItem", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsContextMenuItemDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsContextMenuItemDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsFill {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsFill", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsFillDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsFillDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsFont {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsFont", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsFontDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsFontDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsNumber {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsNumber", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsNumberDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsNumberDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsProtection {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsProtection", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellsProtectionDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellsProtectionDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellStyle {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellStyle", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatCellStyleDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatCellStyleDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatClearAll {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatClearAll", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatClearAllDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatClearAllDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatClearCommandGroup {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatClearCommandGroup", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatClearCommandGroupDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatClearCommandGroupDescription", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_MenuCmd_FormatClearComments {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_FormatClearComments", resourceCulture);
        }
    }
}
