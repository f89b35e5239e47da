#pragma warning disable 1591

namespace Obmerio.Wpf.Primitives.DevExpress {
    using System;
    
    
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the Paragraph dialog box.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowParagraphFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowParagraphFormDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste Special....
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowPasteSpecialForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowPasteSpecialForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens a dialog box that allows users to choose the format in which clipboard content is inserted..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowPasteSpecialFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowPasteSpecialFormDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permissions.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowRangeEditingPermissionsForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowRangeEditingPermissionsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows document&apos;s text editing permissions..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowRangeEditingPermissionsFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowRangeEditingPermissionsFormDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol....
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowSymbol {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the Symbol dialog box..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowSymbolDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowSymbolDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table...
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowTableOptionsForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowTableOptionsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the Table form where you can format the current table..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowTableOptionsFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowTableOptionsFormDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table....
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowTablePropertiesForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowTablePropertiesForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens Table Properties form..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowTablePropertiesFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowTablePropertiesFormDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens Table Properties form..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowTablePropertiesFormDescriptionMenuItem {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowTablePropertiesFormDescriptionMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Properties....
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowTablePropertiesFormMenuItem {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowTablePropertiesFormMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabs....
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowTabsForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowTabsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the Tabs dialog box allowing you to set tab stops..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowTabsFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowTabsFormDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Watermark....
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowWatermarkForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowWatermarkForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the Printer watermark dialog box, where a section watermark may be defined..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowWatermarkFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowWatermarkFormDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simple View.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SimpleView {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SimpleView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the unformatted viewing mode of your document..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SimpleViewDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SimpleViewDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Table.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SplitTable {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SplitTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Cells....
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SplitTableCells {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SplitTableCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the Split Cells dialog box allowing you to create multiple columns from the currently selected cells..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SplitTableCellsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SplitTableCellsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Cells....
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SplitTableCellsMenuItem {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SplitTableCellsMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Splits the current table into two tables..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SplitTableDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SplitTableDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draft View.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SwitchToDraftView {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SwitchToDraftView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the formatted viewing mode of your document that is suitable for entering and editing text..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SwitchToDraftViewDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SwitchToDraftViewDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Layout View.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SwitchToPrintLayoutView {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SwitchToPrintLayoutView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the formatted viewing mode of your document that closely matches print output..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SwitchToPrintLayoutViewDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SwitchToPrintLayoutViewDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch to Simple View.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SwitchToSimpleView {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SwitchToSimpleView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switches document view to Simple View..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SwitchToSimpleViewDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SwitchToSimpleViewDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SymbolFormInsertButton {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SymbolFormInsertButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indent Text.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_TabKey {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_TabKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indents the text at the location of the insertion point..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_TabKeyDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_TabKeyDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle All Fields.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleAllFields {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleAllFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles View all fields in the current document..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleAllFieldsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleAllFieldsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Author Visibility.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleAuthorVisibility {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleAuthorVisibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows or hides the identity of the author in tracked changes..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleAuthorVisibilityDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleAuthorVisibilityDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banded Column.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleBandedColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleBandedColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formats column cells alternately to create distinctive style banding..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleBandedColumnDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleBandedColumnDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banded Rows.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleBandedRows {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleBandedRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formats table rows alternately to create distinctive style banding..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleBandedRowsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleBandedRowsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Different First Page.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleDifferentFirstPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleDifferentFirstPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies that headers and footers on the first page differ from subsequent pages..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleDifferentFirstPageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleDifferentFirstPageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Different Odd And Even Pages.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleDifferentOddAndEvenPages {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleDifferentOddAndEvenPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows Headers and Footers to differ on odd and even pages..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleDifferentOddAndEvenPagesDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleDifferentOddAndEvenPagesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Field Codes.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFieldCodes {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFieldCodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles view field codes for the selected field..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFieldCodesDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFieldCodesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Field Locked.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFieldLocked {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFieldLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles whether the field is locked..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFieldLockedDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFieldLockedDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Column.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFirstColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFirstColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles display of table&apos;s first column..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFirstColumnDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFirstColumnDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Row.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFirstRow {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFirstRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles display of table&apos;s first row..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFirstRowDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFirstRowDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Font Bold.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontBold {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontBold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles bold formatting for the selected text..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontBoldDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontBoldDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Font Double Strikeout.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontDoubleStrikeout {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontDoubleStrikeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles double strikethrough formatting for the selected text..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontDoubleStrikeoutDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontDoubleStrikeoutDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Font Double Underline.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontDoubleUnderline {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontDoubleUnderline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles double underline formatting for the selected text..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontDoubleUnderlineDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontDoubleUnderlineDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Font Italic.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontItalic {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontItalic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles italic formatting for the selected text..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontItalicDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontItalicDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Font Strikeout.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontStrikeout {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontStrikeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles strikethrough formatting for the selected text..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontStrikeoutDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontStrikeoutDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Font Underline.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontUnderline {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontUnderline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles underline formatting for the selected text..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleFontUnderlineDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleFontUnderlineDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header Footer Link To Previous.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleHeaderFooterLinkToPrevious {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleHeaderFooterLinkToPrevious", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links the header or the footer to that of the previous section of a document..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleHeaderFooterLinkToPreviousDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleHeaderFooterLinkToPreviousDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show hidden text.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleHiddenText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleHiddenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows hidden text or hides it..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleHiddenTextDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleHiddenTextDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Column.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleLastColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleLastColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles display of table&apos;s last column..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleLastColumnDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleLastColumnDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Row.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleLastRow {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleLastRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles display of table&apos;s last row..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleLastRowDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleLastRowDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overtype.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleOvertype {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleOvertype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turns overtype mode on or off..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleOvertypeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleOvertypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Horizontal Ruler.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleShowHorizontalRuler {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleShowHorizontalRuler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows or hides the horizontal ruler..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleShowHorizontalRulerDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleShowHorizontalRulerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Table Grid Lines.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleShowTableGridLines {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleShowTableGridLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether the table grid lines will be drawn..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleShowTableGridLinesDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleShowTableGridLinesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Vertical Ruler.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleShowVerticalRuler {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleShowVerticalRuler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows or hides the vertical ruler..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleShowVerticalRulerDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleShowVerticalRulerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spell Check As You Type.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleSpellCheckAsYouType {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleSpellCheckAsYouType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles checking the spelling at the same time as you type..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleSpellCheckAsYouTypeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleSpellCheckAsYouTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autofit Contents.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableAutoFitContents {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableAutoFitContents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expands the table horizontally to fit its data (changes Cell Width setting for the table accordingly)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableAutoFitContentsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableAutoFitContentsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferred Width Placeholder.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableAutoFitPlaceholder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableAutoFitPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expands the table horizontally to fit its data (changes Cell Width settings for the cells accordingly)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableAutoFitPlaceholderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableAutoFitPlaceholderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autofit to Window.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableAutoFitWindow {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableAutoFitWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expands the table horizontally to fit the document pages&apos; width (changes Cell Width setting for the table accordingly)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableAutoFitWindowDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableAutoFitWindowDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Borders.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsAllBorders {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsAllBorders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies border to the selected cells with the specified line thickness..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsAllBordersDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsAllBordersDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom Border.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsBottomBorder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsBottomBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies border to the bottom of selected cell(s) with the specified line thickness..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsBottomBorderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsBottomBorderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Bottom Center.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsBottomCenterAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsBottomCenterAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to bottom, horizontally to center of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsBottomCenterAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsBottomCenterAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Bottom Left.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsBottomLeftAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsBottomLeftAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to bottom, horizontally to left of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsBottomLeftAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsBottomLeftAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Bottom Right.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsBottomRightAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsBottomRightAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to bottom, horizontally to right of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsBottomRightAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsBottomRightAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inside Border.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsInsideBorder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsInsideBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies border to all of the inside borders of the table with the specified line thickness..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsInsideBorderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsInsideBorderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inside Horizontal Border.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsInsideHorizontalBorder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsInsideHorizontalBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies border to each horizontal boundary between rows in the table with the specified line thickness..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsInsideHorizontalBorderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsInsideHorizontalBorderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inside Vertical Border.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsInsideVerticalBorder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsInsideVerticalBorder", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsInsideVerticalBorderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsInsideVerticalBorderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left Border.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsLeftBorder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsLeftBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies border to the left of selected cell(s) with the specified line thickness..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsLeftBorderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsLeftBorderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Middle Center.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsMiddleCenterAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsMiddleCenterAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to middle, horizontally to center of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsMiddleCenterAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsMiddleCenterAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Middle Left.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsMiddleLeftAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsMiddleLeftAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to middle, horizontally to left of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsMiddleLeftAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsMiddleLeftAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Middle Right.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsMiddleRightAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsMiddleRightAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to middle, horizontally to right of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsMiddleRightAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsMiddleRightAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outside Border.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsOutsideBorder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsOutsideBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies border to the outside of the selected cells with the specified line thickness..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsOutsideBorderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsOutsideBorderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right Border.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsRightBorder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsRightBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies border to the right of selected cell(s) with the specified line thickness..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsRightBorderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsRightBorderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top Border.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsTopBorder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsTopBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applies border to the top of selected cell(s) with the specified line thickness..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsTopBorderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsTopBorderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Top Center.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsTopCenterAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsTopCenterAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to top, horizontally to center of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsTopCenterAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsTopCenterAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Top Left.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsTopLeftAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsTopLeftAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to top, horizontally to left of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsTopLeftAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsTopLeftAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align Top Right.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsTopRightAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsTopRightAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertically aligns cell contents to top, horizontally to right of the selected cell(s)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableCellsTopRightAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableCellsTopRightAlignmentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed Column Width.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableFixedColumnWidth {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableFixedColumnWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the table uses the fixed column widths layout algorithm..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTableFixedColumnWidthDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTableFixedColumnWidthDescription", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
