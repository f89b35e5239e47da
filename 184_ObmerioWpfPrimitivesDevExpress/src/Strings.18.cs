/*
 * Maps fixed resource keys to text for the culture held in resourceCulture, one read-only static
 * property per key, all on the partial Strings class. Each getter builds nothing at run time: it
 * passes a constant key of the form XtraSpreadsheetStringId.<Name> to ResourceManager.GetString
 * together with resourceCulture and returns the result directly. The properties share only
 * ResourceManager and resourceCulture, keep no state of their own, and do not call one another. No
 * order of calls is needed between them, and every read performs its own lookup.
 */
namespace Obmerio.Wpf.Primitives.DevExpress;

public partial class Strings {
    
    /// <summary>
    /// The key is the property name with its first underscore turned into a dot. Here the property
    /// XtraSpreadsheetStringId_ConditionalFormattingStyle_LightRedFillWithDarkRedText asks for
    /// XtraSpreadsheetStringId.ConditionalFormattingStyle_LightRedFillWithDarkRedText. Every
    /// property below follows the same rule, so the resource entry for any property can be found
    /// from its name.
    /// </summary>
    public static string XtraSpreadsheetStringId_ConditionalFormattingStyle_LightRedFillWithDarkRedText {
        // Only a getter is declared, so callers cannot assign text. The value can change only
        // through the resource data or through resourceCulture.
        get {
            // resourceCulture is read on every call rather than captured once. Assigning it a
            // different culture therefore changes what the next read of this or any other property
            // returns, and nothing needs to be re-created.
            return ResourceManager.GetString("XtraSpreadsheetStringId.ConditionalFormattingStyle_LightRedFillWithDarkRedText", resourceCulture);
        }
    }
    
    /// <summary>
    /// The property name and the quoted key are independent of each other. Renaming the property
    /// breaks callers at compile time but leaves the lookup alone. Editing the key literal still
    /// compiles, and the mismatch shows up only at run time, when the lookup no longer matches a
    /// resource entry.
    /// </summary>
    public static string XtraSpreadsheetStringId_ConditionalFormattingStyle_RedBorder {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.ConditionalFormattingStyle_RedBorder", resourceCulture);
        }
    }
    
    /// <summary>
    /// No fallback or default text is applied here. Whatever GetString yields for this key is
    /// handed back unchanged, including the case where the entry is absent for the current culture,
    /// so callers that need text must handle that result themselves.
    /// </summary>
    public static string XtraSpreadsheetStringId_ConditionalFormattingStyle_RedText {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.ConditionalFormattingStyle_RedText", resourceCulture);
        }
    }
    
    /// <summary>
    /// This is the last of four ConditionalFormattingStyle keys, and they differ only after the
    /// group name. Each is a separate entry, so a further style needs both a new property and a
    /// matching resource entry.
    /// </summary>
    public static string XtraSpreadsheetStringId_ConditionalFormattingStyle_YellowFillWithDarkYellowText {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.ConditionalFormattingStyle_YellowFillWithDarkYellowText", resourceCulture);
        }
    }
    
    /// <summary>
    /// This key's group is spelled ConditionFormattingFormatCellsForm, which differs from the
    /// ConditionalFormattingStyle keys above. The literal has to stay exactly as the resource entry
    /// spells it, because the string is passed to the lookup as written.
    /// </summary>
    public static string XtraSpreadsheetStringId_ConditionFormattingFormatCellsForm_FontDescription {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.ConditionFormattingFormatCellsForm_FontDescription", resourceCulture);
        }
    }
    
    /// <summary>
    /// This is the first of eighteen DataFieldSettingsPivotTableForm keys. Fifteen of them begin
    /// with ShowValue, and the other three are BaseItemNext, BaseItemPrevious and PartOfCustomName.
    /// </summary>
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_BaseItemNext {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_BaseItemNext", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_BaseItemPrevious {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_BaseItemPrevious", resourceCulture);
        }
    }
    
    /// <summary>
    /// The stored text is returned as it is, with no formatting, trimming or concatenation. Joining
    /// it with other text into a longer name is left entirely to the caller.
    /// </summary>
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_PartOfCustomName {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_PartOfCustomName", resourceCulture);
        }
    }
    
    /// <summary>
    /// ShowValueAsNoCalculation is the only key in this group that has As after ShowValue. The
    /// other fourteen ShowValue keys go straight to their option name, so a search for ShowValueAs
    /// finds just this one.
    /// </summary>
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValueAsNoCalculation {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValueAsNoCalculation", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValueDifference {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValueDifference", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValueIndex {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValueIndex", resourceCulture);
        }
    }
    
    /// <summary>
    /// ShowValuePercent is a whole key on its own and also the start of seven longer keys,
    /// PercentDifference through PercentOfTotal. Code or tooling that matches keys by prefix would
    /// catch all eight, so keys must be compared in full.
    /// </summary>
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercent {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercent", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercentDifference {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercentDifference", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercentOfColumn {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercentOfColumn", resourceCulture);
        }
    }
    
    /// <summary>
    /// PercentOfParent, PercentOfParentColumn and PercentOfParentRow are three distinct entries.
    /// Any of them can be translated separately without affecting the others.
    /// </summary>
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercentOfParent {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercentOfParent", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercentOfParentColumn {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercentOfParentColumn", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercentOfParentRow {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercentOfParentRow", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercentOfRow {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercentOfRow", resourceCulture);
        }
    }
    
    /// <summary>
    /// PercentOfRunningTotal here and ShowValueRunningTotal further down are unrelated lookups that
    /// only share part of their spelling. Changing one resource entry has no effect on the other.
    /// </summary>
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercentOfRunningTotal {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercentOfRunningTotal", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValuePercentOfTotal {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValuePercentOfTotal", resourceCulture);
        }
    }
    
    /// <summary>
    /// RankAscending and RankDescending form a pair of independent keys. Neither text is derived
    /// from the other, so each must be present in the resources for every culture that should show
    /// it.
    /// </summary>
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValueRankAscending {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValueRankAscending", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValueRankDescending {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValueRankDescending", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DataFieldSettingsPivotTableForm_ShowValueRunningTotal {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DataFieldSettingsPivotTableForm_ShowValueRunningTotal", resourceCulture);
        }
    }
    
    /// <summary>
    /// This is the first of eight Default keys, running from DefaultChartName to
    /// DefaultWorksheetName. Each returns the stored text only: nothing here adds a number or
    /// checks the text against names already in use.
    /// </summary>
    public static string XtraSpreadsheetStringId_DefaultChartName {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DefaultChartName", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DefaultChartsheetName {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DefaultChartsheetName", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DefaultDocumentName {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DefaultDocumentName", resourceCulture);
        }
    }

    /// <summary>
    /// Although the name ends in Prefix, this getter appends nothing. It returns the stored text,
    /// and any column name built from it is put together by the caller.
    /// </summary>
    public static string XtraSpreadsheetStringId_DefaultInitialTableColumnNamePrefix {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DefaultInitialTableColumnNamePrefix", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DefaultPictureName {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DefaultPictureName", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_DefaultRecoveredWorksheetName {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DefaultRecoveredWorksheetName", resourceCulture);
        }
    }

    /// <summary>
    /// DefaultTableName and DefaultInitialTableColumnNamePrefix are separate keys. Localizing one
    /// leaves the other untouched.
    /// </summary>
    public static string XtraSpreadsheetStringId_DefaultTableName {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DefaultTableName", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_DefaultWorksheetName {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.DefaultWorksheetName", resourceCulture);
        }
    }

    /// <summary>
    /// This key and the EditSpreadsheetMailMergeParameter_Text key that follows are the only
    /// members of their groups in this part. Like every other getter, each is a self-contained
    /// lookup.
    /// </summary>
    public static string XtraSpreadsheetStringId_EditConditionalFormattingRuleForm_FormTitle {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.EditConditionalFormattingRuleForm_FormTitle", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_EditSpreadsheetMailMergeParameter_Text {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.EditSpreadsheetMailMergeParameter_Text", resourceCulture);
        }
    }
    
    /// <summary>
    /// This is the first of twelve FieldAndDataFieldSettingsPivotTableForm_Function keys. Their
    /// group name differs from the DataFieldSettingsPivotTableForm keys above, so the two sets
    /// cannot collide even if their suffixes match.
    /// </summary>
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionAverage {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionAverage", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionCount {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionCount", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionCountNumbers {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionCountNumbers", resourceCulture);
        }
    }
    
    /// <summary>
    /// FunctionDefault is an ordinary entry like its neighbours. The getter does not choose between
    /// the Function keys; it returns only this key's text.
    /// </summary>
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionDefault {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionDefault", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionMax {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionMax", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionMin {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionMin", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionProduct {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionProduct", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionStdDev {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionStdDev", resourceCulture);
        }
    }
    
    /// <summary>
    /// StdDev and StdDevp differ only by the trailing lowercase p, so they are two separate keys of
    /// different length. A lookup for one never returns the other's text, and both spellings must
    /// be kept exactly.
    /// </summary>
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionStdDevp {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionStdDevp", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionSum {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionSum", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionVar {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionVar", resourceCulture);
        }
    }
    
    /// <summary>
    /// Var and Varp follow the same pattern as StdDev and StdDevp. Dropping the p would silently
    /// point the property at the Var entry.
    /// </summary>
    public static string XtraSpreadsheetStringId_FieldAndDataFieldSettingsPivotTableForm_FunctionVarp {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldAndDataFieldSettingsPivotTableForm_FunctionVarp", resourceCulture);
        }
    }

    /// <summary>
    /// FieldListDockPanel_Text is a single-entry group. The getter reads it like any other key,
    /// with no special handling.
    /// </summary>
    public static string XtraSpreadsheetStringId_FieldListDockPanel_Text {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FieldListDockPanel_Text", resourceCulture);
        }
    }
    
    /// <summary>
    /// This is the first of fourteen FileFilterDescription keys, running from AllFiles to
    /// XmlSpreadsheet2003Files. Each getter returns only the stored description and adds no file
    /// pattern, so any pattern must come from the caller or from the resource text itself.
    /// </summary>
    public static string XtraSpreadsheetStringId_FileFilterDescription_AllFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_AllFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_CSVFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_CSVFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_DocFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_DocFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_HtmlFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_HtmlFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_OpenDocumentFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_OpenDocumentFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_OpenXmlFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_OpenXmlFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_PdfFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_PdfFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_TextFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_TextFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_XlsbFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_XlsbFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_XlsmFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_XlsmFiles", resourceCulture);
        }
    }
    
    /// <summary>
    /// XltFiles, XltmFiles and XltxFiles are three keys that differ by a single trailing letter.
    /// Each needs its own resource entry, and copying a property without updating its key would
    /// return a neighbour's text.
    /// </summary>
    public static string XtraSpreadsheetStringId_FileFilterDescription_XltFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_XltFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_XltmFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_XltmFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_XltxFiles {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_XltxFiles", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FileFilterDescription_XmlSpreadsheet2003Files {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FileFilterDescription_XmlSpreadsheet2003Files", resourceCulture);
        }
    }
    
    /// <summary>
    /// The four FontStyle keys are Bold, BoldItalic, Italic and Regular. BoldItalic is its own
    /// entry and is not built by combining the Bold and Italic texts.
    /// </summary>
    public static string XtraSpreadsheetStringId_FontStyle_Bold {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FontStyle_Bold", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FontStyle_BoldItalic {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FontStyle_BoldItalic", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FontStyle_Italic {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FontStyle_Italic", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FontStyle_Regular {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FontStyle_Regular", resourceCulture);
        }
    }

    /// <summary>
    /// BorderStyle_None, CurrencySymbol_None and UnderlineCaption_None are three different keys.
    /// Each can hold different wording per culture, so one must not be reused in place of another.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_BorderStyle_None {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_BorderStyle_None", resourceCulture);
        }
    }

    /// <summary>
    /// This is the first of seven CategoryDescription keys, Accounting through Time. Each is looked
    /// up on its own, with no shared template.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_CategoryDescription_Accounting {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_CategoryDescription_Accounting", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_CategoryDescription_Currency {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_CategoryDescription_Currency", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_CategoryDescription_Custom {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_CategoryDescription_Custom", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_FormatCellsForm_CategoryDescription_Date {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_CategoryDescription_Date", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_CategoryDescription_Number {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_CategoryDescription_Number", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_CategoryDescription_Percentage {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_CategoryDescription_Percentage", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_CategoryDescription_Time {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_CategoryDescription_Time", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_FormatCellsForm_CurrencySymbol_None {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_CurrencySymbol_None", resourceCulture);
        }
    }

    /// <summary>
    /// This is the first of nine Fraction keys: six FractionAs entries and three FractionUpTo
    /// entries. Within each set they appear in alphabetical order of their suffix, not in numeric
    /// order, so Hundredths comes before Quarters.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionAsEighths {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionAsEighths", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionAsHalves {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionAsHalves", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionAsHundredths {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionAsHundredths", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionAsQuarters {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionAsQuarters", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionAsSixteenths {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionAsSixteenths", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionAsTenths {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionAsTenths", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionUpToOneDigit {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionUpToOneDigit", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionUpToThreeDigits {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionUpToThreeDigits", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_FractionUpToTwoDigits {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_FractionUpToTwoDigits", resourceCulture);
        }
    }

    /// <summary>
    /// This is the first of eight HorizontalAlignmentCaption keys. Center and Justify here are
    /// separate from the VerticalAlignmentCaption entries of the same suffix, so each can be
    /// translated differently.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_HorizontalAlignmentCaption_Center {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_HorizontalAlignmentCaption_Center", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_HorizontalAlignmentCaption_CenterAcrossSelection {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_HorizontalAlignmentCaption_CenterAcrossSelection", resourceCulture);
        }
    }
    
    /// <summary>
    /// DistributedIndent is unrelated to VerticalAlignmentCaption_Distributed below. The two
    /// lookups share no text.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_HorizontalAlignmentCaption_DistributedIndent {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_HorizontalAlignmentCaption_DistributedIndent", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_HorizontalAlignmentCaption_Fill {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_HorizontalAlignmentCaption_Fill", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_HorizontalAlignmentCaption_General {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_HorizontalAlignmentCaption_General", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_HorizontalAlignmentCaption_Justify {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_HorizontalAlignmentCaption_Justify", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_HorizontalAlignmentCaption_LeftIndent {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_HorizontalAlignmentCaption_LeftIndent", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_HorizontalAlignmentCaption_RightIndent {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_HorizontalAlignmentCaption_RightIndent", resourceCulture);
        }
    }

    /// <summary>
    /// The two NumberDescription keys are General and Text. NumberDescription_General is a
    /// different entry from HorizontalAlignmentCaption_General, even though the suffix is the same.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberDescription_General {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberDescription_General", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberDescription_Text {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberDescription_Text", resourceCulture);
        }
    }
    
    /// <summary>
    /// This is the first of eleven NumberFormatCalendar keys, six of which start with Gregorian.
    /// Every variant is a separate entry, so adding a variant means adding both a property and a
    /// resource entry.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_GregorianArabic {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_GregorianArabic", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_GregorianLocalized {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_GregorianLocalized", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_GregorianMiddleEastFrench {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_GregorianMiddleEastFrench", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_GregorianTransliteratedEnglish {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_GregorianTransliteratedEnglish", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_GregorianTransliteratedFrench {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_GregorianTransliteratedFrench", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_GregorianUSEnglish {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_GregorianUSEnglish", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_Hijri {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_Hijri", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_Japanese {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_Japanese", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_Korean {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_Korean", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_ThaiBuddhist {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_ThaiBuddhist", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_NumberFormatCalendar_UmAlQura {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_NumberFormatCalendar_UmAlQura", resourceCulture);
        }
    }

    /// <summary>
    /// RotatedTextPreview is a single-entry key. The getter returns its stored text as is, with no
    /// formatting applied.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_RotatedTextPreview {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_RotatedTextPreview", resourceCulture);
        }
    }
    
    /// <summary>
    /// This is the first of three TextDirectionCaption keys, Context, LeftToRight and RightToLeft.
    /// Each resolves independently against resourceCulture.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_TextDirectionCaption_Context {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_TextDirectionCaption_Context", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_TextDirectionCaption_LeftToRight {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_TextDirectionCaption_LeftToRight", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_TextDirectionCaption_RightToLeft {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_TextDirectionCaption_RightToLeft", resourceCulture);
        }
    }

    /// <summary>
    /// This is the first of five UnderlineCaption keys. The Single and Double entries and their
    /// Accounting variants are four separate entries, and none is derived from another.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_UnderlineCaption_Double {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_UnderlineCaption_Double", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_UnderlineCaption_DoubleAccounting {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_UnderlineCaption_DoubleAccounting", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_UnderlineCaption_None {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_UnderlineCaption_None", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_UnderlineCaption_Single {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_UnderlineCaption_Single", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_UnderlineCaption_SingleAccounting {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_UnderlineCaption_SingleAccounting", resourceCulture);
        }
    }

    /// <summary>
    /// This is the first of five VerticalAlignmentCaption keys, running from Bottom to Top. They
    /// appear in alphabetical order of their suffix, not in screen position.
    /// </summary>
    public static string XtraSpreadsheetStringId_FormatCellsForm_VerticalAlignmentCaption_Bottom {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_VerticalAlignmentCaption_Bottom", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_VerticalAlignmentCaption_Center {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_VerticalAlignmentCaption_Center", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_VerticalAlignmentCaption_Distributed {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_VerticalAlignmentCaption_Distributed", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_VerticalAlignmentCaption_Justify {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_VerticalAlignmentCaption_Justify", resourceCulture);
        }
    }
    
    public static string XtraSpreadsheetStringId_FormatCellsForm_VerticalAlignmentCaption_Top {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.FormatCellsForm_VerticalAlignmentCaption_Top", resourceCulture);
        }
    }

    /// <summary>
    /// The last two keys belong to the HeaderFooterFormatTag group. Whatever characters their
    /// stored text contains reach the caller untouched, because nothing here escapes, trims or
    /// parses the value.
    /// </summary>
    public static string XtraSpreadsheetStringId_HeaderFooterFormatTag_DateAnalog {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterFormatTag_DateAnalog", resourceCulture);
        }
    }

    public static string XtraSpreadsheetStringId_HeaderFooterFormatTag_PageNumberAnalog {
        get {
            return ResourceManager.GetString("XtraSpreadsheetStringId.HeaderFooterFormatTag_PageNumberAnalog", resourceCulture);
        }
    }
}
