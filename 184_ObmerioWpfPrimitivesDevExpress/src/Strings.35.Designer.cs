namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string XtraSpreadsheetStringId_Caption_GroupMailMergeExtended {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupMailMergeExtended", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupMailMergeFiltering {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupMailMergeFiltering", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupMailMergeGrouping {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupMailMergeGrouping", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupMailMergeMode {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupMailMergeMode", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupNumber {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupNumber", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupOutline {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupOutline", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupPageSetup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupPageSetup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupPrint {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupPrint", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupShow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupShow", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupSortAndFilter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupSortAndFilter", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupStatusBar {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupStatusBar", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupStyles {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupStyles", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupSymbols {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupSymbols", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupTableProperties {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupTableProperties", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupTables {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupTables", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupTableStyleOptions {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupTableStyleOptions", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupTableStyles {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupTableStyles", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupTableTools {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupTableTools", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupWindow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupWindow", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupWorkbookViews {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupWorkbookViews", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_GroupZoom {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_GroupZoom", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_InvalidExpression {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_InvalidExpression", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_LightTableStyleCategory {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_LightTableStyleCategory", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_LightTableStyleNamePart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_LightTableStyleNamePart", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_MailMergeFilterExpressionEditor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_MailMergeFilterExpressionEditor", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_MediumTableStyleCategory {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_MediumTableStyleCategory", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_MediumTableStyleNamePart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_MediumTableStyleNamePart", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_NewDefinedNameFormTitle {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_NewDefinedNameFormTitle", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_NewProtectedRangeFormTitle {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_NewProtectedRangeFormTitle", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_NoColor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_NoColor", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_NoFill {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_NoFill", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageCategoryChartTools {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageCategoryChartTools", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageCategoryDefault {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageCategoryDefault", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageCategoryDrawingTools {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageCategoryDrawingTools", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageCategoryPictureTools {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageCategoryPictureTools", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageCategoryPivotTableTools {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageCategoryPivotTableTools", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageCategoryTableTools {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageCategoryTableTools", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageChartsDesign {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageChartsDesign", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageChartsLayout {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageChartsLayout", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageData {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageData", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageFile {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageFile", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageFormat {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageFormat", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageFormulas {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageFormulas", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageHome {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageHome", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageInsert {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageInsert", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageMailMerge {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageMailMerge", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PagePageLayout {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PagePageLayout", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageReview {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageReview", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PageView {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PageView", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_All {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_All", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_AllExceptBorders {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_AllExceptBorders", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_ColumnWidths {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_ColumnWidths", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_Comments {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_Comments", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_Formats {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_Formats", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_Formulas {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_Formulas", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_FormulasAndNumberFormats {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_FormulasAndNumberFormats", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_Values {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_Values", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PasteSpecial_ValuesAndNumberFormats {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PasteSpecial_ValuesAndNumberFormats", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_12Gray {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_12Gray", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_25Gray {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_25Gray", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_50Gray {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_50Gray", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_6Gray {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_6Gray", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_75Gray {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_75Gray", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_DiagonalCrosshatch {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_DiagonalCrosshatch", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_DiagonalStripe {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_DiagonalStripe", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_HorizontalStripe {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_HorizontalStripe", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_ReverseDiagonalStripe {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_ReverseDiagonalStripe", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_Solid {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_Solid", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_ThickDiagonalCrosshatch {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_ThickDiagonalCrosshatch", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_ThinDiagonalCrosshatch {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_ThinDiagonalCrosshatch", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_ThinDiagonalStripe {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_ThinDiagonalStripe", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_ThinHorizontalCrosshatch {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_ThinHorizontalCrosshatch", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_ThinHorizontalStripe {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_ThinHorizontalStripe", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_ThinReserseDiagonalStripe {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_ThinReserseDiagonalStripe", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_ThinVerticalStripe {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_ThinVerticalStripe", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PatternType_VerticalStripe {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PatternType_VerticalStripe", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionAutoFilter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionAutoFilter", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionDeleteColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionDeleteColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionDeleteRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionDeleteRows", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionEditObjects {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionEditObjects", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionEditRangeWithoutPassword {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionEditRangeWithoutPassword", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionEditScenarios {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionEditScenarios", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionFormatCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionFormatCells", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionFormatColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionFormatColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionFormatRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionFormatRows", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionInsertColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionInsertColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionInsertHyperlinks {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionInsertHyperlinks", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionInsertRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionInsertRows", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionPivotTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionSelectLockedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionSelectLockedCells", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionSelectUnlockedCells {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionSelectUnlockedCells", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PermissionSort {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PermissionSort", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotDefaultColumnHeader {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotDefaultColumnHeader", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotDefaultDataCaption {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotDefaultDataCaption", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotDefaultRowHeader {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotDefaultRowHeader", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotEmptyValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotEmptyValue", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotFalseValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotFalseValue", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotGrandTotal {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotGrandTotal", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotOrValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotOrValue", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableAnalyze {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableAnalyze", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableAnalyzeActions {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableAnalyzeActions", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableAnalyzeActiveField {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableAnalyzeActiveField", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableAnalyzeCalculations {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableAnalyzeCalculations", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableAnalyzeData {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableAnalyzeData", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableAnalyzeGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableAnalyzeGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableAnalyzePivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableAnalyzePivotTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableAnalyzeShow {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableAnalyzeShow", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableDesign {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableDesign", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableDesignLayout {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableDesignLayout", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableDesignPivotTableStyleOptions {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableDesignPivotTableStyleOptions", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTableDesignPivotTableStyles {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTableDesignPivotTableStyles", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTotal {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTotal", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PivotTrueValue {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PivotTrueValue", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PrefixPivotStyleNamePart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PrefixPivotStyleNamePart", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_PrefixTableStyleNamePart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_PrefixTableStyleNamePart", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_SearchByColumns {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_SearchByColumns", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_SearchByRows {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_SearchByRows", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_SearchInFormulas {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_SearchInFormulas", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_SearchInValues {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_SearchInValues", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_SettingsPrintPreview {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_SettingsPrintPreview", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ShowValuesAsCalculation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ShowValuesAsCalculation", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_StyleGalleryGroupCustom {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_StyleGalleryGroupCustom", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_StyleGalleryGroupDataAndModel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_StyleGalleryGroupDataAndModel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_StyleGalleryGroupGoogBadAndNeutral {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_StyleGalleryGroupGoogBadAndNeutral", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_StyleGalleryGroupNumberFormat {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_StyleGalleryGroupNumberFormat", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_StyleGalleryGroupThemedCellStyles {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_StyleGalleryGroupThemedCellStyles", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_StyleGalleryGroupTitlesAndHeadings {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_StyleGalleryGroupTitlesAndHeadings", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_Subtotal_ColumnHeader {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_Subtotal_ColumnHeader", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_Subtotal_Grand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_Subtotal_Grand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_Subtotal_SumName {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_Subtotal_SumName", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_TableStyleNameIsNone {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_TableStyleNameIsNone", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_TableToolsDesignPage {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_TableToolsDesignPage", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_TimePeriod_Last7Days {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_TimePeriod_Last7Days", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_TimePeriod_LastMonth {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_TimePeriod_LastMonth", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_TimePeriod_LastWeek {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_TimePeriod_LastWeek", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_TimePeriod_NextMonth {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_TimePeriod_NextMonth", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_TimePeriod_NextWeek {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_TimePeriod_NextWeek", resourceCulture);
            }
        }
    }
}
