namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string SpreadsheetControlStringId_Caption_FormatPictureScaledHeight {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureScaledHeight", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatPictureScaledWidth {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureScaledWidth", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatPictureSizeAndRotate {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureSizeAndRotate", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatPictureSizeTab {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureSizeTab", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatPictureWidth {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureWidth", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatToApply {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatToApply", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatTopBottomRankedValuesControlFormatValuesThatRankInThe {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatTopBottomRankedValuesControlFormatValuesThatRankInThe", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatTopBottomRankedValuesControlPercentOfTheSelectedRange {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatTopBottomRankedValuesControlPercentOfTheSelectedRange", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatUniqueDuplicateValuesControlFormatAll {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatUniqueDuplicateValuesControlFormatAll", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatUniqueDuplicateValuesControlValuesSelectedRange {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatUniqueDuplicateValuesControlValuesSelectedRange", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatValuesAboveBelowAverageControlAverageForSelectedRange {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatValuesAboveBelowAverageControlAverageForSelectedRange", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormatValuesAboveBelowAverageControlFormatValuesThatAre {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatValuesAboveBelowAverageControlFormatValuesThatAre", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormulaBarCancelButtonTooltip {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormulaBarCancelButtonTooltip", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormulaBarInsertFunctionButtonTooltip {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormulaBarInsertFunctionButtonTooltip", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormulaBarOkButtonTooltip {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormulaBarOkButtonTooltip", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FormulaDetermineWhichCellsFormatControlFormatValuesWhereFormulaIsTrue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormulaDetermineWhichCellsFormatControlFormatValuesWhereFormulaIsTrue", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FunctionArgumentsFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FunctionArgumentsFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_GenericFilterFormDescriptionSeriesCharacters {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_GenericFilterFormDescriptionSeriesCharacters", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_GenericFilterFormDescriptionSingleCharacter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_GenericFilterFormDescriptionSingleCharacter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_GenericFilterFormOperationAnd {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_GenericFilterFormOperationAnd", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_GenericFilterFormOperationOr {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_GenericFilterFormOperationOr", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_GenericFilterFormShowRows {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_GenericFilterFormShowRows", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_GenericFilterFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_GenericFilterFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterCenterFooter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterCenterFooter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterCenterHeader {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterCenterHeader", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterDescription", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterFormatPicture {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterFormatPicture", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterInsertDate {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterInsertDate", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterInsertFileName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterInsertFileName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterInsertFilePath {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterInsertFilePath", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterInsertNumberOfPages {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterInsertNumberOfPages", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterInsertPageNumber {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterInsertPageNumber", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterInsertPicture {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterInsertPicture", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterInsertSheetName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterInsertSheetName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterInsertTime {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterInsertTime", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterLeftFooter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterLeftFooter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterLeftHeader {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterLeftHeader", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterRightFooter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterRightFooter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterRightHeader {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterRightHeader", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterTabEvenHeaderFooter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterTabEvenHeaderFooter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterTabFirstHeaderFooter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterTabFirstHeaderFooter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterTabHeaderFooter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterTabHeaderFooter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HeaderFooterTabOddHeaderFooter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HeaderFooterTabOddHeaderFooter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormAddress {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormAddress", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormCellReference {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormCellReference", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormEMail {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormEMail", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormEMailAddress {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormEMailAddress", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormExistingFileOrWebPage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormExistingFileOrWebPage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormLinkTo {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormLinkTo", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormPlaceInThisDocument {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormPlaceInThisDocument", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormScreenTip {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormScreenTip", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormSelectPlaceInDocument {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormSelectPlaceInDocument", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormSubject {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormSubject", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormTextToDisplay {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormTextToDisplay", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_HyperlinkFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_HyperlinkFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertChangeDataSourcePivotTableDataToAnalyze {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertChangeDataSourcePivotTableDataToAnalyze", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertChangeDataSourcePivotTableTableRange {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertChangeDataSourcePivotTableTableRange", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertDeleteCellsFormEntireColumn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertDeleteCellsFormEntireColumn", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertDeleteCellsFormEntireRow {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertDeleteCellsFormEntireRow", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertDeleteCellsFormShiftCellsDown {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertDeleteCellsFormShiftCellsDown", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertDeleteCellsFormShiftCellsLeft {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertDeleteCellsFormShiftCellsLeft", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertDeleteCellsFormShiftCellsRight {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertDeleteCellsFormShiftCellsRight", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertDeleteCellsFormShiftCellsUp {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertDeleteCellsFormShiftCellsUp", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertFunctionCategory {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertFunctionCategory", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertFunctionFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertFunctionFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertFunctionSelect {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertFunctionSelect", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertHFPictureWarningFooter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertHFPictureWarningFooter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertHFPictureWarningHeader {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertHFPictureWarningHeader", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertHFPictureWarningKeep {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertHFPictureWarningKeep", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertHFPictureWarningReplace {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertHFPictureWarningReplace", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertMovePivotTableExistingWorksheet {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertMovePivotTableExistingWorksheet", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertMovePivotTableLocation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertMovePivotTableLocation", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertMovePivotTableNewWorksheet {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertMovePivotTableNewWorksheet", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertMovePivotTablePlaceForPivotTableReport {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertMovePivotTablePlaceForPivotTableReport", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertPivotTableFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertPivotTableFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertSheetFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertSheetFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertSymbolFormFindButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertSymbolFormFindButton", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertSymbolFromSelectionFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertSymbolFromSelectionFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertTableFormDataLocation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertTableFormDataLocation", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_InsertTableFormTableHasHeaders {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_InsertTableFormTableHasHeaders", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_KeepButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_KeepButton", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveChartFormDescription { 
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveChartFormDescription", resourceCulture); 
            } 
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveChartFormNewSheet {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveChartFormNewSheet", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveChartFormNewSheetAutomationName { 
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveChartFormNewSheetAutomationName", resourceCulture); 
            } 
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveChartFormObjectIn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveChartFormObjectIn", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveChartFormObjectInAutomationName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveChartFormObjectInAutomationName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveChartFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveChartFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveOrCopySheetCreateCopy {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveOrCopySheetCreateCopy", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveOrCopySheetFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveOrCopySheetFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_MoveOrCopySheetMoveSelectedSheetBefore {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MoveOrCopySheetMoveSelectedSheetBefore", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_MovePivotTableFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_MovePivotTableFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameForDefinedNameRequestFormLabel {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameForDefinedNameRequestFormLabel", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameForDefinedNameRequestFormNewName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameForDefinedNameRequestFormNewName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameForDefinedNameRequestFormOldName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameForDefinedNameRequestFormOldName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameForDefinedNameRequestFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameForDefinedNameRequestFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormCloseButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormCloseButton", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormColumnComment {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormColumnComment", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormColumnName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormColumnName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormColumnReference {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormColumnReference", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormColumnScope {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormColumnScope", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormDelete {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormDelete", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormEdit {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormEdit", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormNew {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormNew", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormReference {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormReference", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NameManagerFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NameManagerFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NewEditConditionalFormattingRuleFormEditRuleDescripiton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NewEditConditionalFormattingRuleFormEditRuleDescripiton", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NewEditConditionalFormattingRuleFormFormat {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NewEditConditionalFormattingRuleFormFormat", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NewEditConditionalFormattingRuleFormFormatAllCellsBasedOnTheirValues {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NewEditConditionalFormattingRuleFormFormatAllCellsBasedOnTheirValues", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NewEditConditionalFormattingRuleFormFormatStyle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NewEditConditionalFormattingRuleFormFormatStyle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NewEditConditionalFormattingRuleFormPreview {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NewEditConditionalFormattingRuleFormPreview", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_NewEditConditionalFormattingRuleFormSelectRuleType {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_NewEditConditionalFormattingRuleFormSelectRuleType", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableAltTextDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableAltTextDescription", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableAltTextDescriptionText {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableAltTextDescriptionText", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableAltTextTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableAltTextTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDataEnableCellEditing {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDataEnableCellEditing", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDataEnableShowDetails {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDataEnableShowDetails", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDataNumberOfItemsToRetainPerField {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDataNumberOfItemsToRetainPerField", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDataPivotTableData {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDataPivotTableData", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDataRefreshData {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDataRefreshData", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDataRetainItemsDeleted {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDataRetainItemsDeleted", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDataSaveSourceData {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDataSaveSourceData", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDataWhatIfAnalysis {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDataWhatIfAnalysis", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayClassicPivotTableLayout {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayClassicPivotTableLayout", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayContextualTooltips {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayContextualTooltips", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_OptionsPivotTableDisplayDisplay {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_OptionsPivotTableDisplayDisplay", resourceCulture);
            }
        }
    }
}
