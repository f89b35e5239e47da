namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {

        public static string XtraSpreadsheetStringId_Msg_PivotTableFieldsHasMultipleFiltersWarning {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableFieldsHasMultipleFiltersWarning", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableIndentOverflow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableIndentOverflow", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableNameAlreadyExists {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableNameIsInvalid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableNameIsInvalid", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableNotEnoughDataFields {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableNotEnoughDataFields", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTablePartCanNotBeChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTablePartCanNotBeChanged", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableReportCanNotOverlapTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableReportCanNotOverlapTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableSavedWithoutUnderlyingData {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableSavedWithoutUnderlyingData", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableSubtotalListPlace {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableSubtotalListPlace", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableTooMuchDataFields {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableTooMuchDataFields", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableTooMuchPageFields {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableTooMuchPageFields", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableWillNotFitOnTheSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableWillNotFitOnTheSheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableWillNotFitOnTheSheetSelectNewLocation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableWillNotFitOnTheSheetSelectNewLocation", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableWillOverrideSheetCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableWillOverrideSheetCells", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotValueFilterNeedAtLeastOneDataField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotValueFilterNeedAtLeastOneDataField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ProtectedRangeDuplicateName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ProtectedRangeDuplicateName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ProtectedRangeEmptyName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ProtectedRangeEmptyName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ProtectedRangeInvalidName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ProtectedRangeInvalidName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_RangeNotContainAllColumnsOfBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_RangeNotContainAllColumnsOfBindingRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_RefToError {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_RefToError", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_RefTruncated {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_RefTruncated", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ReplaceAllSucceeded {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ReplaceAllSucceeded", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ReplaceCantFindMatch {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ReplaceCantFindMatch", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ResolveDefinedNameConflict {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ResolveDefinedNameConflict", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ResolveDefinedNameConflictWithTableName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ResolveDefinedNameConflictWithTableName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_RowFirstColumnOutOfXLSRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_RowFirstColumnOutOfXLSRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_RowIndexOutOfRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_RowIndexOutOfRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_RowLastColumnOutOfXLSRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_RowLastColumnOutOfXLSRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_Saving {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_Saving", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_SearchCantFindData {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_SearchCantFindData", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_SearchingInDataSourceRangeNotSupported {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_SearchingInDataSourceRangeNotSupported", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_SelectedCellsAffectsPivotTableAndCanNotBeChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_SelectedCellsAffectsPivotTableAndCanNotBeChanged", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_SelectionContainsCellsWithoutDataValidation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_SelectionContainsCellsWithoutDataValidation", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_SelectionContainsMoreThanOneDataValidation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_SelectionContainsMoreThanOneDataValidation", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_SharedFormulaRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_SharedFormulaRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ShiftCellInAutoFilterIsNotAllowed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ShiftCellInAutoFilterIsNotAllowed", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ShiftCellsInATableIsNotAllowed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ShiftCellsInATableIsNotAllowed", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ShiftCellsInBindingRangeIsNotAllowed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ShiftCellsInBindingRangeIsNotAllowed", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_Sorting {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_Sorting", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_SortingInDataSourceRangeNotSupported {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_SortingInDataSourceRangeNotSupported", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_StyleNameHasBeenChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_StyleNameHasBeenChanged", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_SubtotalNeedColumnNames {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_SubtotalNeedColumnNames", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TableColumnNameChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TableColumnNameChanged", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TableMustHaveHeader {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TableMustHaveHeader", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TableOverlap {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TableOverlap", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TableRangeDoesNotIncludeHeaderRow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TableRangeDoesNotIncludeHeaderRow", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TableRefToError {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TableRefToError", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TableRefToRef {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TableRefToRef", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TopLeftOfBindingRangeBelongsMergedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TopLeftOfBindingRangeBelongsMergedCells", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TryingToSortDataNextToLockedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TryingToSortDataNextToLockedCells", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_TryingToSortDataNextToOtherData {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_TryingToSortDataNextToOtherData", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToInsertRowsIntoBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToInsertRowsIntoBindingRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToInsertRowsIntoBindingRangeAPI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToInsertRowsIntoBindingRangeAPI", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToRemoveRowsFromBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToRemoveRowsFromBindingRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToRemoveRowsFromBindingRangeAPI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToRemoveRowsFromBindingRangeAPI", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToSortMergedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToSortMergedCells", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToSortMultipleSelection {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToSortMultipleSelection", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToSortRangeContainsBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToSortRangeContainsBindingRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToSortRangeContainsBindingRangeAPI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToSortRangeContainsBindingRangeAPI", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnableToSortSelection {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnableToSortSelection", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnmergeMergedCellsClarification {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnmergeMergedCellsClarification", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedChart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedChart", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedChartExcel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedChartExcel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedFormControl {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedFormControl", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedPivotSlicerExcel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedPivotSlicerExcel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedSlicer {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedSlicer", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedSmartArtGraphic {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedSmartArtGraphic", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedTableSlicerExcel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedTableSlicerExcel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedTimeline {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedTimeline", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UnsupportedTimelineExcel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UnsupportedTimelineExcel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_UseMethodSetCustomPaperSize {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_UseMethodSetCustomPaperSize", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_XFTableHasBeenTruncated {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_XFTableHasBeenTruncated", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NameBox_SelectionModeFormat {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NameBox_SelectionModeFormat", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewConditionalFormattingRuleForm_FormTitle {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewConditionalFormattingRuleForm_FormTitle", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage1StdDevAboveCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage1StdDevAboveCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage1StdDevBelowCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage1StdDevBelowCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage2StdDevAboveCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage2StdDevAboveCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage2StdDevBelowCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage2StdDevBelowCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage3StdDevAboveCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage3StdDevAboveCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage3StdDevBelowCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverage3StdDevBelowCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverageAboveCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverageAboveCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverageBelowCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverageBelowCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverageEqualOrAboveCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverageEqualOrAboveCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingAverageEqualOrBelowCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingAverageEqualOrBelowCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingBeginsWithTextCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingBeginsWithTextCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellsBasedOnValuesColorScale2Type {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellsBasedOnValuesColorScale2Type", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellsBasedOnValuesColorScale3Type {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellsBasedOnValuesColorScale3Type", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellsBasedOnValuesDataBarType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellsBasedOnValuesDataBarType", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellsBasedOnValuesIconSetsType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellsBasedOnValuesIconSetsType", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeBetween {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeBetween", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeEqualTo {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeEqualTo", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeGreaterThan {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeGreaterThan", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeGreaterThanOrEqualTo {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeGreaterThanOrEqualTo", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeLessThan {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeLessThan", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeLessThanOrEqualTo {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeLessThanOrEqualTo", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeNotBetween {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeNotBetween", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeNotEqualTo {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingCellValueOperatorTypeNotEqualTo", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingContainsTextCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingContainsTextCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingDataBarGradientFillType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingDataBarGradientFillType", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingDataBarNoBorder {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingDataBarNoBorder", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingDataBarSolidBorder {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingDataBarSolidBorder", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingDataBarSolidFillType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingDataBarSolidFillType", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingEndsWithTextCondition {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingEndsWithTextCondition", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeBlanks {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeBlanks", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeCellValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeCellValue", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeDatesOccurring {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeDatesOccurring", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeErrors {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeErrors", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeNoBlanks {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeNoBlanks", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeNoErrors {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeNoErrors", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeSpecificText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingFormatCellsThatContainTypeSpecificText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetAnd {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.NewEditConditionalFormattingRuleForm_ConditionalFormattingIconSetAnd", resourceCulture);
            }
        }
    }
}
