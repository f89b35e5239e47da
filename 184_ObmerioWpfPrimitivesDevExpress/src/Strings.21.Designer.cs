namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string SpreadsheetControlStringId_Caption_ConfirmPasswordFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConfirmPasswordFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_CreateDefinedNamesFromSelectionFormBottomRow {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_CreateDefinedNamesFromSelectionFormBottomRow", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_CreateDefinedNamesFromSelectionFormCreateNameValues {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_CreateDefinedNamesFromSelectionFormCreateNameV" +
                        "alues", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_CreateDefinedNamesFromSelectionFormLeftColumn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_CreateDefinedNamesFromSelectionFormLeftColumn", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_CreateDefinedNamesFromSelectionFormRightColumn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_CreateDefinedNamesFromSelectionFormRightColumn", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_CreateDefinedNamesFromSelectionFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_CreateDefinedNamesFromSelectionFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_CreateDefinedNamesFromSelectionFormTopRow {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_CreateDefinedNamesFromSelectionFormTopRow", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataFieldSettingsPivotTableBaseField {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataFieldSettingsPivotTableBaseField", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataFieldSettingsPivotTableBaseItem {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataFieldSettingsPivotTableBaseItem", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataFieldSettingsPivotTableChooseTheTypeOfCalculation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataFieldSettingsPivotTableChooseTheTypeOfCalc" +
                        "ulation", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataFieldSettingsPivotTableFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataFieldSettingsPivotTableFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataFieldSettingsPivotTableShowValuesAs {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataFieldSettingsPivotTableShowValuesAs", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataFieldSettingsPivotTableSummarizeValueFieldBy {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataFieldSettingsPivotTableSummarizeValueField" +
                        "By", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataFieldSettingsPivotTableTabShowValuesAs {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataFieldSettingsPivotTableTabShowValuesAs", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataFieldSettingsPivotTableTabSummarizeValuesBy {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataFieldSettingsPivotTableTabSummarizeValuesBy", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationAllow {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationAllow", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationApplyToAllCells {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationApplyToAllCells", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationCriteria {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationCriteria", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationData {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationData", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationErrorAlertPage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationErrorAlertPage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationErrorMessage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationErrorMessageCheckbox {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationErrorMessageCheckbox", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationErrorMessageStyle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationErrorMessageStyle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationErrorMessageText {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationErrorMessageText", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationFormClearAllBtn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationFormClearAllBtn", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationIgnoreBlank {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationIgnoreBlank", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationInCellDropdown {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationInCellDropdown", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationInputMessage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationInputMessage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationInputMessageCheckbox {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationInputMessageCheckbox", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationInputMessagePage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationInputMessagePage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationInputMessageText {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationInputMessageText", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationInputMessageTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationInputMessageTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DataValidationSettingsPage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DataValidationSettingsPage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DefaultColumnWidthFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DefaultColumnWidthFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DefaultColumnWidthFormValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DefaultColumnWidthFormValue", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DefinedNameFormComment {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DefinedNameFormComment", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DefinedNameFormName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DefinedNameFormName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DefinedNameFormReference {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DefinedNameFormReference", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DefinedNameFormScope {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DefinedNameFormScope", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormAccessed {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormAccessed", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormAdd {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormAdd", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormAuthor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormAuthor", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormCategory {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormCategory", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormColumnName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormColumnName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormColumnType {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormColumnType", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormColumnValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormColumnValue", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormComments {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormComments", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormCompany {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormCompany", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormCreated {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormCreated", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormCustomPage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormCustomPage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormDelete {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormDelete", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormDocumentTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormDocumentTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileAccessed {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileAccessed", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileAttributeArchive {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileAttributeArchive", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileAttributeHidden {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileAttributeHidden", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileAttributeReadOnly {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileAttributeReadOnly", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileAttributes {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileAttributes", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileAttributeSystem {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileAttributeSystem", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileCreated {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileCreated", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileLocation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileLocation", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileModified {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileModified", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileShortName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileShortName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormFileSize {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormFileSize", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormGeneralPage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormGeneralPage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormKeywords {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormKeywords", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormLastSavedBy {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormLastSavedBy", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormLinkToContent {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormLinkToContent", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormManager {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormManager", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormModified {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormModified", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormModify {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormModify", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormNo {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormNo", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormPrinted {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormPrinted", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormProperties {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormProperties", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormPropertyName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormPropertyName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormPropertySource {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormPropertySource", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormPropertyType {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormPropertyType", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormPropertyValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormPropertyValue", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormStatisticsPage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormStatisticsPage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormSubject {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormSubject", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormSummaryPage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormSummaryPage", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_DocumentPropertiesFormYes {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_DocumentPropertiesFormYes", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EncryptDocumentDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EncryptDocumentDescription", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EncryptDocumentLabel {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EncryptDocumentLabel", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EncryptDocumentPassword {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EncryptDocumentPassword", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EncryptDocumentTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EncryptDocumentTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewCollated {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewCollated", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewCopies {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewCopies", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewLandscapeOrientation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewLandscapeOrientation", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewNarrowMargins {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewNarrowMargins", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewNormalMargins {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewNormalMargins", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewPages {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewPages", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewPortraitOrientation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewPortraitOrientation", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewPrintActiveSheets {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewPrintActiveSheets", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewPrintEntireWorkbook {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewPrintEntireWorkbook", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewPrintSelection {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewPrintSelection", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewTo {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewTo", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewUncollated {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewUncollated", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_EnhancedPrintPreviewWideMargins {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_EnhancedPrintPreviewWideMargins", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldAndDataFieldSettingsPivotTableCustomName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldAndDataFieldSettingsPivotTableCustomName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldAndDataFieldSettingsPivotTableSourceName {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldAndDataFieldSettingsPivotTableSourceName", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableCompactForm {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableCompactForm", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableFilter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableFilter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableFormTitle", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableInsertBlankLine {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableInsertBlankLine", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableInsertPageBreak {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableInsertPageBreak", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableItemLabelsOutlineForm {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableItemLabelsOutlineForm", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableItemLabelsTabularForm {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableItemLabelsTabularForm", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableLayout {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableLayout", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableNewItemsManualFilter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableNewItemsManualFilter", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTablePrint {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTablePrint", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableRepeatItemLabels {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableRepeatItemLabels", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableSelectSubtotalFunctions {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableSelectSubtotalFunctions", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableShowItemsWithNoData {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableShowItemsWithNoData", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableSubtotalAutomatic {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableSubtotalAutomatic", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableSubtotalCustom {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableSubtotalCustom", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableSubtotalNone {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableSubtotalNone", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableSubtotals {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableSubtotals", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableSubtotalTop {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableSubtotalTop", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableTabLayoutAndPrint {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableTabLayoutAndPrint", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FieldSettingsPivotTableTabSubtotalsAndFilters {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FieldSettingsPivotTableTabSubtotalsAndFilters", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsColors {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsColors", resourceCulture);
            }
        }
        
        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsDiagonalDown {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsDiagonalDown", resourceCulture);
            }
        }
    }
}
