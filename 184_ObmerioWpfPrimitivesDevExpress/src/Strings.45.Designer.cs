namespace Obmerio.Wpf.Primitives.DevExpress {
    using System;
    
    
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot change default or predefined style type..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotChangeDefaultOrPredefinedStyleType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotChangeDefaultOrPredefinedStyleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot change a value cell in a binding range via API..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotChangeValueCellInBindingRangeAPI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotChangeValueCellInBindingRangeAPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The outline cannot be created..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotCreateOutline {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotCreateOutline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ActiveX controls cannot be exported. These objects are added into non-visible area..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotExportActiveXControls {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotExportActiveXControls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The workbook cannot be exported when it doesn&apos;t contain any worksheets..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotExportEmptyWorkbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotExportEmptyWorkbook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot filter in a binding range..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotFilterInBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotFilterInBindingRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot filter in a binding range via API..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotFilterInBindingRangeAPI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotFilterInBindingRangeAPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot filter because only a part of the data source is selected..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotFilterPartDataSourceRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotFilterPartDataSourceRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot filter because only a part of the data source is selected. Filter is selected automatically for you. Try to use this method again..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotFilterPartDataSourceRangeAPI {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotFilterPartDataSourceRangeAPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cells that are part of a binding range cannot be merged..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotMergeCellsContainedInBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotMergeCellsContainedInBindingRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot modify a table with a data binding..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotModifyTableWithDataBinding {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotModifyTableWithDataBinding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selection contains a binding range belonging to another sheet and cannot be moved..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotMoveBindingRangeToOtherSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotMoveBindingRangeToOtherSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removing all Rows from binding range is not allowed..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotRemoveAllRowsFromBindingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotRemoveAllRowsFromBindingRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The rows and/or columns you selected contain non-blank cells and can&apos;t be copied, because these cells would be shifted off the sheet. To perform this operation, select another paste area that does not contain non-blank cells in one or more pasted ranges..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CanNotShiftNonBlankCellsOffOfTheSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CanNotShiftNonBlankCellsOffOfTheSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot make a table with multiple data bindings..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CannotTableContainMultipleDataBindings {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CannotTableContainMultipleDataBindings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is data in the part of pasted area outside of the copy area. Do you want to replace the contents of the destination cells?.
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CanReplaceTheContentsOfTheDestinationCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CanReplaceTheContentsOfTheDestinationCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes to the &apos;{0}&apos; reference?.
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CanSaveChangesNameReference {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CanSaveChangesNameReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To do this, you must unmerge the cell or a cell within the merged range..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CantDoThatToAMergedCell {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CantDoThatToAMergedCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot export a pivot cache source of type &apos;external&apos; to Flat Opc..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CantExportPivotCacheSourceExternal {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CantExportPivotCacheSourceExternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t replace at protected shift..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CantReplaceOnProtectedSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CantReplaceOnProtectedSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cell on {0}!: {1}.
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CellOnSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CellOnSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The cell or chart you&apos;re trying to change is on a protected sheet. To make a change, unprotect the sheet..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CellOrChartIsReadonly {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CellOrChartIsReadonly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cell or chart is read-only..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CellOrChartIsReadonlyShort {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CellOrChartIsReadonlyShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merged cells will be unmerged after inserting into table..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CellsWillBeUnmergedAfterInsertingIntoTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CellsWillBeUnmergedAfterInsertingIntoTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not allowed to change the range of an autoFilter..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ChangingRangeOfAutoFilterNotAllowed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ChangingRangeOfAutoFilterNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chart data range cannot intersect a PivotTable report..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ChartDataRangeIntersectPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ChartDataRangeIntersectPivotTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chart series must belong to an existing layout..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ChartExStandaloneSeries {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ChartExStandaloneSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The order of chart series cannot be changed..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ChartExUnableToChangeSeriesOrder {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ChartExUnableToChangeSeriesOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chart series cannot be deleted..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ChartExUnableToDeleteSeries {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ChartExUnableToDeleteSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This formula refers to its own cells. Ensure that you are referring to the correct cells..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CircularReference {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column index out of range: {0}..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ColumnIndexOutOfRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ColumnIndexOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This command requires at least two rows..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CommandRequiresAtLeastTwoRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CommandRequiresAtLeastTwoRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conditional formatting expression cannot be an array..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CondFmtExpressionCantBeAnArray {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CondFmtExpressionCantBeAnArray", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conditional formatting expression cannot contain error values..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CondFmtExpressionCantContainErrorValues {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CondFmtExpressionCantContainErrorValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conditional formatting expression cannot contain relative references..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CondFmtExpressionCantContainRelativeRefs {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CondFmtExpressionCantContainRelativeRefs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conditional formatting expression must be either a number, a date, or a formula that returns a string representation of a number or a date..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CondFmtIncorectValueType {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CondFmtIncorectValueType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the &apos;{0}&apos; name?.
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ConfirmDeleteDefinedName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ConfirmDeleteDefinedName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one of the chosen names or tables is used in a formula. If you delete them, formulas that use them might return unexpected values. Are you sure you want to delete these names or tables?.
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ConfirmDeleteDefinedNames {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ConfirmDeleteDefinedNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An outline already exists on this sheet.  Do you want to modify the existing outline?.
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ConfirmModifyExistingOutline {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ConfirmModifyExistingOutline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create a PropertyDescriptorCollection from the component&apos;s custom type descriptor..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CouldNotCreatePropertyDecsriptorCollection {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CouldNotCreatePropertyDecsriptorCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will use an existing function. Here are its help details..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CustomAssemblyWarning {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CustomAssemblyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;{0}&apos; function is already defined..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CustomFunctionAlreadyDefined {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CustomFunctionAlreadyDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This function name is invalid. For more help, see Help..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CustomFunctionInvalidName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CustomFunctionInvalidName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number or types of parameters entered are invalid..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_CustomFunctionInvalidParameters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_CustomFunctionInvalidParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Both formulas cannot be empty..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationBothFormulasAreEmpty {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationBothFormulasAreEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defined name not found..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationDefinedNameNotFound {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationDefinedNameNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data validation failed..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationFailed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formula cannot be empty..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationFormulaIsEmpty {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationFormulaIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid date value..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationInvalidDate {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationInvalidDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid decimal value..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationInvalidDecimalValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationInvalidDecimalValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid nonnegative value..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationInvalidNegativeValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationInvalidNegativeValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid non-numeric value..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationInvalidNonnumericValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationInvalidNonnumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid reference..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationInvalidReference {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationInvalidReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This time value is invalid..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationInvalidTime {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationInvalidTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum value must be less than or equal to maximum value..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationMinGreaterThanMax {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationMinGreaterThanMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a range of one cell wide or one cell tall..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationMoreThanOneCellInRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationMoreThanOneCellInRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The data validation applies to a single row or a single column range..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationMustBeRowOrColumnRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationMustBeRowOrColumnRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The data validation applies to a single range..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DataValidationUnionRangeNotAllowed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DataValidationUnionRangeNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default CellXF is used..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DefaultCellXFUsed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DefaultCellXFUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default StyleXF is used..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DefaultStyleXFUsed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DefaultStyleXFUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name you entered already exists. Do you want to overwrite it??.
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DefinedNameHasBeenChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DefinedNameHasBeenChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name that you entered contains a reference to an unusable or non existent name..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DefinedNameHasInvalidExpression {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DefinedNameHasInvalidExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defined name has invalid scope..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DefinedNameHasInvalidScope {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DefinedNameHasInvalidScope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This name is not valid..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DefinedNameInvalidName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DefinedNameInvalidName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete sheet confirmation..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DeleteSheetConfirmation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DeleteSheetConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New range type must be the same as the original..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_DiffRangeTypesCanNotBeChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_DiffRangeTypesCanNotBeChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversion from ELF tLel to tError..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ElfLelToError {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ElfLelToError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversion from ELF to Ref..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ElfToRef {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ElfToRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File is encrypted or integrity check failed..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_EncryptedFileIntegrityCheckFailed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_EncryptedFileIntegrityCheckFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in adding conditional formatting to a sheet..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAddCondFmtToIncorrectSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAddCondFmtToIncorrectSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in adding custom shape..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAddCustomShape {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAddCustomShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to apply a chart template due to an incorrect number of chart series. The number of chart series must be divisible by {0}. Change the number of chart series..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorApplyChartTemplateDueToNumberOfSeries {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorApplyChartTemplateDueToNumberOfSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked and unlocked cells cannot be in the same array formula..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorArrayFormulaCannotContainLockedAndUnlockedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorArrayFormulaCannotContainLockedAndUnlockedCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot create an array formula on cells that are already in use..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAttemptToCreateArrayFormulaInMergedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAttemptToCreateArrayFormulaInMergedCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot create a shared formula on cells that are already in use..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAttemptToCreateSharedFormulaInMergedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAttemptToCreateSharedFormulaInMergedCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempted to hide all columns. Unhide a column..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAttemptToHideAllColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAttemptToHideAllColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempted to hide all rows. Unhide a row..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAttemptToHideAllRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAttemptToHideAllRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To remove an array formula, select all cells in the array range, and then delete it..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAttemptToRemoveArrayFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAttemptToRemoveArrayFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removing last section of merged area with locked cells that are in use..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAttemptToRemoveRangeWithLockedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAttemptToRemoveRangeWithLockedCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot remove a table header. To delete a table header, clear the cell..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAttemptToRemoveTableHeader {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAttemptToRemoveTableHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pivot chart axis group comment or annotation field item cannot be changed..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorAxisGroupCannotBeChanged {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorAxisGroupCannotBeChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sheet name should be non empty..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorBlankSheetName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorBlankSheetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot change part of a merged cell. Select the entire merged cell, and then try performing the operation..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCannotChangingMergedCell {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCannotChangingMergedCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot change part of an array. Select the full array, and then try performing the operation..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCannotChangingPartOfAnArray {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCannotChangingPartOfAnArray", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot create a table..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCanNotCreateTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCanNotCreateTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cell index in range out of range: {0}, {1}.
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCellIndexInRangeOutOfRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCellIndexInRangeOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot change part of a merged cell. Select the full merged cell, and then try performing the operation..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorChangingPartOfAMergedCell {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorChangingPartOfAMergedCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot change part of an array. To enter an array formula, press CTRL + SHIFT + ENTER..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorChangingPartOfAnArray {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorChangingPartOfAnArray", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chart sheet index is outside of the number of chart sheets..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorChartSheetIndexOutside {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorChartSheetIndexOutside", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To delete this chart sheet, use //Delete chart sheet// command..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorChartSheetToBeDeletedNotFound {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorChartSheetToBeDeletedNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A chart sheet with this name does not exist..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorChartSheetWithNameNotFound {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorChartSheetWithNameNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QueryTable settings could not be reflected..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorClearDefinedNamesCollectionReferencedQueryTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorClearDefinedNamesCollectionReferencedQueryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column interval range expected..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorColumnIntervalRangeExpected {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorColumnIntervalRangeExpected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The column Offset refers beyond the boundaries of the worksheet..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorColumnOffsetRefersBeyondWorksheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorColumnOffsetRefersBeyondWorksheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This command cannot be performed with multiple selections..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCommandCannotPerformedWithMultipleSelections {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCommandCannotPerformedWithMultipleSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A comment already exists in the cell or cell range. If you want only one comment per cell, please select one call and then add a comment..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCommentAlreadyExists {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCommentAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in adding conditional formatting..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingCannotAdd {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingCannotAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value should not be empty..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingEmptyValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingEmptyValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formula is invalid..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values in IconSet relative to each other must be different..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingIconSetValuesOverlap {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingIconSetValuesOverlap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid cell value..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingInvalidCellValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingInvalidCellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid formula..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingInvalidFormula {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingInvalidFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid number specified for this IconSet..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingInvalidIconSetNumber {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingInvalidIconSetNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rank must lie between 0 and 4095..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingInvalidPercentRank {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingInvalidPercentRank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range is invalid..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rank must lie between 0 and 255..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingRank {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingRank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference to an external workbook is not allowed..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingReferenceToExternalWorkbook {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingReferenceToExternalWorkbook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative reference is invalid..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingRelativeReference {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingRelativeReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Union range is not allowed..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingUnionRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingUnionRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum value should be less than or equal to Maximum value..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingValueGreaterThanOtherValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingValueGreaterThanOtherValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is not a valid Number..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingValueNotValidNumber {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingValueNotValidNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is not a valid Percentage..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingValueNotValidPercentage {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingValueNotValidPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is not a valid Percentile..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingValueNotValidPercentile {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingValueNotValidPercentile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values are not a valid Percentage..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConditionalFormattingValuesNotValidPercentage {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConditionalFormattingValuesNotValidPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection site out of range..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorConnectionSiteOutOfRange {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorConnectionSiteOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The cut or copy area are used without proportionally changing each dimension. Use Cut, Copy, and Paste again to paste ranges in these circumstances..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCopyAreaCannotBeFitIntoThePasteArea {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCopyAreaCannotBeFitIntoThePasteArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The copy area and the paste area are different sizes, but one is not a multiple of the other. Use Cut, Copy, and Paste again to paste ranges in these circumstances..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCopyAreaCannotOverlapUnlessSameSizeAndShape {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCopyAreaCannotOverlapUnlessSameSizeAndShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A group shape cannot be empty..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCreateEmptyGroupShape {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCreateEmptyGroupShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in creating stock HLC chart. It needs 3 lines: high, low and close line..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCreateStockHighLowCloseChart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCreateStockHighLowCloseChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in creating stock OHLC chart. It needs 4 lines: open, high, low and close line..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCreateStockOpenHighLowCloseChart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCreateStockOpenHighLowCloseChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in creating stock chart. There should be four lines containing volume, high, low and close data..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCreateStockVolumeHighLowCloseChart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCreateStockVolumeHighLowCloseChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in creating stock chart. It needs 5 lines: open, high, low and close and volume line..
        /// </summary>
        public static string XtraSpreadsheetStringId_Msg_ErrorCreateStockVolumeOpenHighLowCloseChart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Msg_ErrorCreateStockVolumeOpenHighLowCloseChart", resourceCulture);
            }
        }
    }
}
