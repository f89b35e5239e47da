#pragma warning disable

namespace Obmerio.Wpf.Primitives.DevExpress {
    using System.Resources;
    using System.CodeDom.Compiler;
    
    
    public partial class Strings {
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetCustom {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetCus" +
                        "tom", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetLess {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetLes" +
                        "s", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetLessOrEqual {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetLes" +
                        "sOrEqual", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetNoCellIcon {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetNoC" +
                        "ellIcon", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetWhen {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetWhen", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetWhenValueIs {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetWhen" +
                        "ValueIs", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingLast7DayTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingLast7DayTimePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingLastMonthTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingLastMonthTi" +
                        "mePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingLastWeekTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingLastWeekTi" +
                        "mePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingNextMonthTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingNextMonthTi" +
                        "mePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingNextWeekTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingNextWeekTi" +
                        "mePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingNotContainsTextCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingNotContains" +
                        "TextCondition", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingPreviewFormatSet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingPreviewForma" +
                        "tSet", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingPreviewNoFormatSet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingPreviewNoFo" +
                        "rmatSet", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingSpecialDuplicateCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingSpecialDupl" +
                        "icateCondition", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingSpecialUniqueCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingSpecialUniqu" +
                        "eCondition", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingThisMonthTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingThisMonthTi" +
                        "mePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingThisWeekTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingThisWeekTi" +
                        "mePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingTodayTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingTodayTimePe" +
                        "riod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingTomorrowTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingTomorrowTi" +
                        "mePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypeAutomatic {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypeAutomatic", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypeFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypeFormula", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypeHighestValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypeHighestValue", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypeHighestValueItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypeHighestValueItem", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypeLowestValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypeLowestValue", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypeLowestValueItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypeLowestValueItem", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypeNumber {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypeNumber", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypePercent {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypePercent", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectTypePercentile {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingValueObjectT" +
                        "ypePercentile", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingYesterdayTimePeriod {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingYesterdayTi" +
                        "mePeriod", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_FormatAllCellsBasedTheirValues {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_FormatAllCellsBasedTheirValues", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_FormatOnlyCellsThatContain {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_FormatOnlyCellsThatContain", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_FormatOnlyTopOrBottomRankedValues {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_FormatOnlyTopOrBottomRankedValues", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_FormatOnlyUniqueOrDuplicateValues {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_FormatOnlyUniqueOrDuplicateValu" +
                        "es", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_FormatOnlyValuesThatAreAboveOrBelowAverage {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_FormatOnlyValuesThatAreAboveOrB" +
                        "elowAverage", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_LongestBar {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_LongestBar", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_MaximumPoint {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_MaximumPoint", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_MidPoint {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_MidPoint", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_MinimumPoint {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_MinimumPoint", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_RankDirectionBottom {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_RankDirectionBottom", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_RankDirectionTop {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_RankDirectionTop", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ShortestBar {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ShortestBar", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_UseFormulaToDetermineWhichCellsToFormat {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_UseFormulaToDetermineWhichCellsT" +
                        "oFormat", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_NewSpreadsheetMailMergeParameter_Text {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewSpreadsheetMailMergeParameter_Text", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_OptionsPivotTableForm_MissingItemsLimitAutomatic {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.OptionsPivotTableForm_MissingItemsLimitAutomatic", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_OptionsPivotTableForm_MissingItemsLimitMax {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.OptionsPivotTableForm_MissingItemsLimitMax", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_OptionsPivotTableForm_MissingItemsLimitNone {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.OptionsPivotTableForm_MissingItemsLimitNone", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_OptionsPivotTableForm_PageDownThenOver {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.OptionsPivotTableForm_PageDownThenOver", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_OptionsPivotTableForm_PageOverThenDown {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.OptionsPivotTableForm_PageOverThenDown", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_CommentsPrintModeAsDisplayedOnSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_CommentsPrintModeAsDisplayedOnSheet", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_CommentsPrintModeAtEndOfSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_CommentsPrintModeAtEndOfSheet", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_CommentsPrintModeNone {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_CommentsPrintModeNone", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_ErrorPrintModeBlank {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_ErrorPrintModeBlank", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_ErrorPrintModeDash {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_ErrorPrintModeDash", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_ErrorPrintModeDisplayed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_ErrorPrintModeDisplayed", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_ErrorPrintModeNA {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_ErrorPrintModeNA", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_PageFirstPageNumberAuto {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_PageFirstPageNumberAuto", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PageSetupForm_PagePrintQualityDpi {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PageSetupForm_PagePrintQualityDpi", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotPageFieldAllItemsCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotPageFieldAllItemsCaption", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotPageFieldMultipleItemsCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotPageFieldMultipleItemsCaption", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableCalculatedFieldAndItemForm_Field {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableCalculatedFieldAndItemForm_Field", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableCalculatedFieldAndItemForm_Formula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableCalculatedFieldAndItemForm_Formula", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableCalculatedFieldAndItemForm_InsertCalculatedField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableCalculatedFieldAndItemForm_InsertCalculatedField", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableCalculatedFieldAndItemForm_InsertCalculatedItemIn {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableCalculatedFieldAndItemForm_InsertCalculatedItemIn", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableGroupFieldForm_Days {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableGroupFieldForm_Days", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableGroupFieldForm_Hours {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableGroupFieldForm_Hours", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableGroupFieldForm_Minutes {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableGroupFieldForm_Minutes", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableGroupFieldForm_Months {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableGroupFieldForm_Months", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableGroupFieldForm_Quarters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableGroupFieldForm_Quarters", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableGroupFieldForm_Seconds {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableGroupFieldForm_Seconds", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableGroupFieldForm_Years {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableGroupFieldForm_Years", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableMoreSortOptionsForm_SortReferenceIsNotValid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableMoreSortOptionsForm_SortReferenceIsNotValid", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableMoreSortOptionsForm_Title {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableMoreSortOptionsForm_Title", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableMoreSortOptionsForm_ValuesInSelectedColumn {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableMoreSortOptionsForm_ValuesInSelectedColumn", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableMoreSortOptionsForm_ValuesInSelectedRow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableMoreSortOptionsForm_ValuesInSelectedRow", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableSortOptionsForm_Title {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableSortOptionsForm_Title", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableSortOptionsForms_SortInAscendingOrder {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableSortOptionsForms_SortInAscendingOrder", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableSortOptionsForms_SortInDescendingOrder {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableSortOptionsForms_SortInDescendingOrder", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableSortOptionsForms_SortTypeManualDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableSortOptionsForms_SortTypeManualDescription", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableSortOptionsForms_SortTypeNonManualByPivotDataFieldDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableSortOptionsForms_SortTypeNonManualByPivotDataFieldDescripti" +
                        "on", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableSortOptionsForms_SortTypeNonManualByPivotDataFieldUsingValuesInColumnDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableSortOptionsForms_SortTypeNonManualByPivotDataFieldUsingValue" +
                        "sInColumnDescription", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableSortOptionsForms_SortTypeNonManualByPivotDataFieldUsingValuesInRowDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableSortOptionsForms_SortTypeNonManualByPivotDataFieldUsingValue" +
                        "sInRowDescription", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_PivotTableSortOptionsForms_SortTypeNonManualDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.PivotTableSortOptionsForms_SortTypeNonManualDescription", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Scope_DefinedName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Scope_DefinedName", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Scope_ExternalWorkbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Scope_ExternalWorkbook", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Scope_SheetIndex {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Scope_SheetIndex", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Scope_Workbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Scope_Workbook", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_SortFilterByColorForm_CellColorCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.SortFilterByColorForm_CellColorCaption", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_SortFilterByColorForm_FilterByCellColorTypeOperation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.SortFilterByColorForm_FilterByCellColorTypeOperation", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_SortFilterByColorForm_FilterByFontColorTypeOperation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.SortFilterByColorForm_FilterByFontColorTypeOperation", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_SortFilterByColorForm_FontColorCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.SortFilterByColorForm_FontColorCaption", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_SortFilterByColorForm_SortByCellColorTypeOperation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.SortFilterByColorForm_SortByCellColorTypeOperation", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_SortFilterByColorForm_SortByFontColorTypeOperation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.SortFilterByColorForm_SortByFontColorTypeOperation", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_StatusBarControl_Average {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.StatusBarControl_Average", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_StatusBarControl_Count {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.StatusBarControl_Count", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_StatusBarControl_EndMode {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.StatusBarControl_EndMode", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_StatusBarControl_Maximum {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.StatusBarControl_Maximum", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_StatusBarControl_Minimum {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.StatusBarControl_Minimum", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_StatusBarControl_NumericalCount {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.StatusBarControl_NumericalCount", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_StatusBarControl_Sum {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.StatusBarControl_Sum", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_StyleName_Normal {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.StyleName_Normal", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_TargetFrameDescription_NewWindow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.TargetFrameDescription_NewWindow", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_TargetFrameDescription_ParentFrame {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.TargetFrameDescription_ParentFrame", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_TargetFrameDescription_SameFrame {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.TargetFrameDescription_SameFrame", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_TargetFrameDescription_WholePage {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.TargetFrameDescription_WholePage", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Tooltip_CollapseFormulaBar {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Tooltip_CollapseFormulaBar", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Tooltip_ExpandFormulaBar {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Tooltip_ExpandFormulaBar", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Tooltip_FormulaBar {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Tooltip_FormulaBar", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Tooltip_FormulaBarCancelButton {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Tooltip_FormulaBarCancelButton", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Tooltip_FormulaBarFunctionButton {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Tooltip_FormulaBarFunctionButton", resourceCulture);
            }
        }
        public static string XtraSpreadsheetStringId_Tooltip_FormulaBarOkButton {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Tooltip_FormulaBarOkButton", resourceCulture);
            }
        }
    }
}
