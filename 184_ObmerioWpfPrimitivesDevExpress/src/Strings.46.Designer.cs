namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string XtraSpreadsheetStringId_Msg_ErrorUseOnlyVisibleDataRangePropertyIncorrectUsing {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorUseOnlyVisibleDataRangePropertyIncorrectUsing", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorUseRangeFromAnotherWorkbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorUseRangeFromAnotherWorkbook", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorUseRangeFromAnotherWorksheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorUseRangeFromAnotherWorksheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorUseShapeFromAnotherWorksheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorUseShapeFromAnotherWorksheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorUseStyleFromAnotherWorkbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorUseStyleFromAnotherWorkbook", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorUseTableStyleFromAnotherWorkbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorUseTableStyleFromAnotherWorkbook", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorWorkbookIsProtected {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorWorkbookIsProtected", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorWorksheetIndexOutside {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorWorksheetIndexOutside", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorWorksheetToBeDeletedNotFound {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorWorksheetToBeDeletedNotFound", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorWorksheetWithNameNotFound {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorWorksheetWithNameNotFound", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorZeroCountRanges {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorZeroCountRanges", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ErrorZeroCountSheets {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorZeroCountSheets", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_Exporting {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_Exporting", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ExternalLinkAlreadyExists {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ExternalLinkAlreadyExists", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ExternalLinkInvalidPath {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ExternalLinkInvalidPath", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ExternalWorkbookWithoutSheets {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ExternalWorkbookWithoutSheets", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_FormulaExceedMaxSize {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_FormulaExceedMaxSize", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_FormulasNotAllowed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_FormulasNotAllowed", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_FuncExceedMaxNestingLevel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_FuncExceedMaxNestingLevel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_FuncVarExceedMaxArgCount {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_FuncVarExceedMaxArgCount", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_GroupEditorFieldNameEmpty {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_GroupEditorFieldNameEmpty", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_GroupingNeedUnprotectSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_GroupingNeedUnprotectSheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_HeaderFooterFormatTagRefersToNonexistentPicture {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_HeaderFooterFormatTagRefersToNonexistentPicture", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_HeaderFooterTooLongTextString {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_HeaderFooterTooLongTextString", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_IncompliantArrayParsedFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_IncompliantArrayParsedFormula", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_IncompliantCellParsedFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_IncompliantCellParsedFormula", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_IncompliantNamedParsedFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_IncompliantNamedParsedFormula", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_IncorrectNumberRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_IncorrectNumberRange", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_IncorrectPassword {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_IncorrectPassword", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_IntersectedRangesCanNotBeChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_IntersectedRangesCanNotBeChanged", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidBorderIndexReplaced {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidBorderIndexReplaced", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidBorderStyleRemoved {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidBorderStyleRemoved", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidCommentAuthor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidCommentAuthor", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidDefinedNameReference {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidDefinedNameReference", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidFilePath {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidFilePath", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidFillIndexReplaced {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidFillIndexReplaced", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidFillParameter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidFillParameter", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidFontIndexReplaced {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidFontIndexReplaced", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidFormula", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidFormulaRemoved {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidFormulaRemoved", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidHyperlinkRemoved {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidHyperlinkRemoved", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidNumber {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidNumber", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidSheetSpecified {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidSheetSpecified", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidSortColumnIndex {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidSortColumnIndex", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidStyleName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidStyleName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidThreadedCommentAuthor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidThreadedCommentAuthor", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_InvalidThreadedCommentAuthorName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_InvalidThreadedCommentAuthorName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_Loading {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_Loading", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_MailMergeReachesEndOfWorksheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_MailMergeReachesEndOfWorksheet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_MenuManagerPropertyIsNotSet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_MenuManagerPropertyIsNotSet", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_MergeCellsClarification {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_MergeCellsClarification", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_MoreThan255InvalidDataCircles {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_MoreThan255InvalidDataCircles", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_NoCellsWereFound {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_NoCellsWereFound", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_NumberColumnsInTableIsLessThanInDataSource {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_NumberColumnsInTableIsLessThanInDataSource", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_NumberFormatRecordsSkipped {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_NumberFormatRecordsSkipped", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_NumberRowsInTableAndDataSourceDoNotMatch {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_NumberRowsInTableAndDataSourceDoNotMatch", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_OdsCalendarIgnored {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_OdsCalendarIgnored", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_OdsCaseSensitiveIgnored {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_OdsCaseSensitiveIgnored", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_OdsTimeFormatIgnored {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_OdsTimeFormatIgnored", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_OdsTooLowDateValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_OdsTooLowDateValue", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_OdsUnknownDateFormat {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_OdsUnknownDateFormat", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_OperationIncludesCellsInsideAndOutsideOfTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_OperationIncludesCellsInsideAndOutsideOfTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PageSetupMarginsNotFitPageSize {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PageSetupMarginsNotFitPageSize", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PageSetupPrintTitlesMultiSelect {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PageSetupPrintTitlesMultiSelect", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PageSetupProblemFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PageSetupProblemFormula", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ParametersIdenticalNames {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ParametersIdenticalNames", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ParametersInvalidCharacters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ParametersInvalidCharacters", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_ParametersNoName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ParametersNoName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PasswordNotConfirmed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PasswordNotConfirmed", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PasswordTooLong {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PasswordTooLong", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PasteAreaNotSameSizeAsSelectionClarification {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PasteAreaNotSameSizeAsSelectionClarification", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCacheFieldContainsNonDateItems {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCacheFieldContainsNonDateItems", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCacheSourceTypeIsInvalid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCacheSourceTypeIsInvalid", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCacheStringVeryLong {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCacheStringVeryLong", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCalculatedFieldCantBeABase {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCalculatedFieldCantBeABase", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCalculatedFieldCantBeGroupped {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCalculatedFieldCantBeGroupped", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCalculationRequiresField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCalculationRequiresField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCalculationRequiresItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCalculationRequiresItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCanNotDetermineField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCanNotDetermineField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCannotGroupThatSelection {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCannotGroupThatSelection", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCannotHideLastVisibleItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCannotHideLastVisibleItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotCircularReference {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotCircularReference", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotEndNumberMustBeGreaterThanStartNumber {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotEndNumberMustBeGreaterThanStartNumber", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFieldAlreadyHasAnotherGroupingType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFieldAlreadyHasAnotherGroupingType", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFieldCannotBePlacedOnThatAxis {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFieldCannotBePlacedOnThatAxis", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFieldCantBeGrouped {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFieldCantBeGrouped", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFieldContainsTooMuschUniqueItems {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFieldContainsTooMuschUniqueItems", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFieldHasTooMuchItems {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFieldHasTooMuchItems", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFieldHasTooMuchItems_ColumnField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFieldHasTooMuchItems_ColumnField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFieldNameAlreadyExists {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFieldNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFieldNameIsInvalid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFieldNameIsInvalid", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterCannotAddFilterToPageField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterCannotAddFilterToPageField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterCannotChangeTop10TypeProperty {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterCannotChangeTop10TypeProperty", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterCannotChangeUseWholeDayProperty {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterCannotChangeUseWholeDayProperty", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterInteger {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterInteger", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterInvalidDate {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterInvalidDate", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterNumber {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterNumber", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterNumbers {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterNumbers", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterRequiresMeasureField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterRequiresMeasureField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterRequiresSecondValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterRequiresSecondValue", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterRequiresValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterRequiresValue", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterTop10CountMustBeInteger {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterTop10CountMustBeInteger", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFilterValueMustBeBetween {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFilterValueMustBeBetween", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFormulaContainsIllegalFunction {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFormulaContainsIllegalFunction", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotFormulaContainsReferences {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotFormulaContainsReferences", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotItemNameCannotBeFound {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotItemNameCannotBeFound", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotItemOrFieldWithSameNameExist {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotItemOrFieldWithSameNameExist", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotPositionalReferences {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotPositionalReferences", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotPositionalReferencesUI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotPositionalReferencesUI", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotReferencesToMultipleItemNames {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotReferencesToMultipleItemNames", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotReferenceToAnotherField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotReferenceToAnotherField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableCanNotApplyDataValidation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableCanNotApplyDataValidation", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableCanNotBeBuiltFromEmptyCache {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableCanNotBeBuiltFromEmptyCache", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableCanNotBeChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableCanNotBeChanged", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableCanNotOverlapPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableCanNotOverlapPivotTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableCircularReferencesWarning {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableCircularReferencesWarning", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableClearingClarification {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableClearingClarification", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableConsolidationRestricted {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableConsolidationRestricted", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableDataSourceAndDestinationReferencesAreBothInvalid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableDataSourceAndDestinationReferencesAreBothInvalid", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableDataSourceCannotBeChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableDataSourceCannotBeChanged", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableDataSourceReferenceNotValid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableDataSourceReferenceNotValid", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableDestinationReferenceNotValid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableDestinationReferenceNotValid", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableEmptyDataCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableEmptyDataCaption", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableEmptyDataCaptionAPI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableEmptyDataCaptionAPI", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableEntryCannotBeUsed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableEntryCannotBeUsed", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableFieldMoveRestricted {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableFieldMoveRestricted", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Msg_PivotTableFieldNameIsInvalid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_PivotTableFieldNameIsInvalid", resourceCulture);
            }
        }
    }
}
