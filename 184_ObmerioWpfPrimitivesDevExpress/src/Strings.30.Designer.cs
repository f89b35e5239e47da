namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {

        public static string XtraRichEditStringId_MenuCmd_InsertRegisteredTrademarkSymbolDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertRegisteredTrademarkSymbolDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSectionBreakContinuous {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSectionBreakContinuous", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSectionBreakContinuousDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSectionBreakContinuousDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSectionBreakEvenPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSectionBreakEvenPage", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSectionBreakEvenPageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSectionBreakEvenPageDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSectionBreakNextPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSectionBreakNextPage", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSectionBreakNextPageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSectionBreakNextPageDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSectionBreakOddPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSectionBreakOddPage", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSectionBreakOddPageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSectionBreakOddPageDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSimpleList {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSimpleList", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSimpleListDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSimpleListDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSymbol {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSymbol", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertSymbolDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertSymbolDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTab {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTab", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTabDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTabDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTable {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTable", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableCells {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableCells", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableCellsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableCellsDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableColumnToTheLeft {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableColumnToTheLeft", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableColumnToTheLeftDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableColumnToTheLeftDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableColumnToTheRight {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableColumnToTheRight", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableColumnToTheRightDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableColumnToTheRightDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableElement {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableElement", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfContents {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfContents", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfContentsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfContentsDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfEquations {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfEquations", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfEquationsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfEquationsDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfFigures {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfFigures", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfFiguresDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfFiguresDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfFiguresPlaceholder {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfFiguresPlaceholder", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfFiguresPlaceholderDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfFiguresPlaceholderDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfTables {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfTables", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableOfTablesDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableOfTablesDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableRowAbove {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableRowAbove", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableRowAboveDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableRowAboveDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableRowBelow {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableRowBelow", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTableRowBelowDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTableRowBelowDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTablesCaption {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTablesCaption", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTablesCaptionDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTablesCaptionDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTabToParagraph {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTabToParagraph", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTabToParagraphDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTabToParagraphDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertText", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTextBox {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTextBox", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTextBoxDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTextBoxDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTextDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTextDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTrademarkSymbol {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTrademarkSymbol", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_InsertTrademarkSymbolDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_InsertTrademarkSymbolDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_Language {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_Language", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LanguageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LanguageDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LastDataRecord {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LastDataRecord", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LastDataRecordDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LastDataRecordDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LoadDocument {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LoadDocument", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LoadDocumentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LoadDocumentDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LockField {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LockField", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LockFieldDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LockFieldDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LockTracking {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LockTracking", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_LockTrackingDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_LockTrackingDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MailMergeSaveDocumentAsCommand {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MailMergeSaveDocumentAsCommand", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MailMergeSaveDocumentAsCommandDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MailMergeSaveDocumentAsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MakeTextLowerCase {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MakeTextLowerCase", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MakeTextLowerCaseDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MakeTextLowerCaseDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MakeTextUpperCase {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MakeTextUpperCase", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MakeTextUpperCaseDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MakeTextUpperCaseDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MergeTableCells {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MergeTableCells", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MergeTableCellsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MergeTableCellsDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ModifyHyperlink {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ModifyHyperlink", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ModifyHyperlinkDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ModifyHyperlinkDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ModifyTableStyle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ModifyTableStyle", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveBackward {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveBackward", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveBackwardDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveBackwardDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveForward {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveForward", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveForwardDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveForwardDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveLineDown {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveLineDown", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveLineDownDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveLineDownDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveLineUp {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveLineUp", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveLineUpDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveLineUpDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveNextPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveNextPage", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveNextPageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveNextPageDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveNextParagraph {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveNextParagraph", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveNextParagraphDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveNextParagraphDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveNextWord {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveNextWord", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveNextWordDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveNextWordDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MovePreviousPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MovePreviousPage", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MovePreviousPageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MovePreviousPageDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MovePreviousParagraph {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MovePreviousParagraph", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MovePreviousParagraphDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MovePreviousParagraphDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MovePreviousWord {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MovePreviousWord", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MovePreviousWordDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MovePreviousWordDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveScreenDown {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveScreenDown", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveScreenDownDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveScreenDownDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveScreenUp {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveScreenUp", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveScreenUpDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveScreenUpDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveToBeginOfDocument {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveToBeginOfDocument", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveToBeginOfDocumentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveToBeginOfDocumentDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveToEndOfDocument {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveToEndOfDocument", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveToEndOfDocumentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveToEndOfDocumentDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveToEndOfLine {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveToEndOfLine", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveToEndOfLineDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveToEndOfLineDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveToStartOfLine {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveToStartOfLine", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_MoveToStartOfLineDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_MoveToStartOfLineDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NewComment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NewComment", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NewCommentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NewCommentDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NewEmptyDocument {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NewEmptyDocument", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NewEmptyDocumentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NewEmptyDocumentDescription", resourceCulture);
            }
        }

        public static string XtraRichEditStringId_MenuCmd_NewTableStyle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NewTableStyle", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextComment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextComment", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextCommentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextCommentDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextDataRecord {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextDataRecord", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextDataRecordDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextDataRecordDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextEndnote {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextEndnote", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextEndnoteDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextEndnoteDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextFootnote {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextFootnote", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextFootnoteDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextFootnoteDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextRevision {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextRevision", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NextRevisionDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NextRevisionDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_None {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_None", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_NoteOptions {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_NoteOptions", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_OpenHyperlink {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_OpenHyperlink", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_OpenHyperlinkAtCaretPosition {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_OpenHyperlinkAtCaretPosition", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_OpenHyperlinkAtCaretPositionDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_OpenHyperlinkAtCaretPositionDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_OpenHyperlinkDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_OpenHyperlinkDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_OvertypeText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_OvertypeText", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_OvertypeTextDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_OvertypeTextDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentCenter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentCenter", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentCenterDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentCenterDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentDistribute {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentDistribute", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentDistributeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentDistributeDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentJustify {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentJustify", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentJustifyDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentJustifyDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentJustifyHigh {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentJustifyHigh", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentJustifyHighDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentJustifyHighDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentJustifyLow {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentJustifyLow", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentJustifyLowDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentJustifyLowDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentJustifyMedium {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentJustifyMedium", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentJustifyMediumDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentJustifyMediumDescription", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MenuCmd_ParagraphAlignmentLeft {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ParagraphAlignmentLeft", resourceCulture);
            }
        }
    }
}
