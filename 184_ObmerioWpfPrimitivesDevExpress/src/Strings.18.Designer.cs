namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        public static string RichEditControlStringId_Caption_GroupHeaderFooterToolsDesignClose {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupHeaderFooterToolsDesignClose", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupHeaderFooterToolsDesignNavigation {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupHeaderFooterToolsDesignNavigation", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupHeaderFooterToolsDesignOptions {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupHeaderFooterToolsDesignOptions", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupIllustrations {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupIllustrations", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupInfo {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupInfo", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupLanguage {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupLanguage", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupLinks {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupLinks", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupMailMerge {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupMailMerge", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupNotes {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupNotes", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupPageBackground {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupPageBackground", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupPages {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupPages", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupPageSetup {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupPageSetup", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupParagraph {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupParagraph", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupPreviewResults {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupPreviewResults", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupShow {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupShow", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupStyles {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupStyles", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupSymbols {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupSymbols", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableAlignment {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableAlignment", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableCellSize {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableCellSize", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableDrawBorders {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableDrawBorders", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableMerge {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableMerge", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableOfContents {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableOfContents", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableRowsAndColumns {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableRowsAndColumns", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTables {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTables", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableStyleOptions {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableStyleOptions", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableStyles {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableStyles", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTableTable {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTableTable", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupText {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupText", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupTracking {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupTracking", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupWriteInsertFields {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupWriteInsertFields", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_GroupZoom {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupZoom", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyperlinkFormAddressLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyperlinkFormAddressLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyperlinkFormExistingFileOrWebPageRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyperlinkFormExistingFileOrWebPageRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyperlinkFormLinkToLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyperlinkFormLinkToLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyperlinkFormPlaceInThisDocumentRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyperlinkFormPlaceInThisDocumentRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyperlinkFormScreenTipLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyperlinkFormScreenTipLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyperlinkFormTargetFrameLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyperlinkFormTargetFrameLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyperlinkFormTextToDisplayLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyperlinkFormTextToDisplayLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyphenateCapsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyphenateCapsLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyphenateDocumentLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyphenateDocumentLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_HyphenationForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_HyphenationForm", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertObject_DisplayAsIcon {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertObject_DisplayAsIcon", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertObject_FileName {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertObject_FileName", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertObject_LinkToFile {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertObject_LinkToFile", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertObject_ObjectType {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertObject_ObjectType", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertObject_Title {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertObject_Title", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableCellsForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableCellsForm", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableCellsFormInsertEntireColumnRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableCellsFormInsertEntireColumnRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableCellsFormInsertEntireRowRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableCellsFormInsertEntireRowRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableCellsFormShiftCellsDownRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableCellsFormShiftCellsDownRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableCellsFormShiftCellsRightRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableCellsFormShiftCellsRightRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableForm", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableFormNumberOfColumnsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableFormNumberOfColumnsLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableFormNumberOfRowsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableFormNumberOfRowsLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_InsertTableFormTableSizeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_InsertTableFormTableSizeLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LanguageFormCheckSpelling {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LanguageFormCheckSpelling", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LanguageFormListBoxCaption {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LanguageFormListBoxCaption", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LanguageFormListBoxDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LanguageFormListBoxDescription", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LanguageFormTitle {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LanguageFormTitle", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingContinuousRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingContinuousRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingCountByLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingCountByLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingForm", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingFormAddLineNumberingCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingFormAddLineNumberingCheckEdit", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingFromTextLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingFromTextLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingNumberingLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingNumberingLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingRestartEachPageRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingRestartEachPageRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingRestartEachSectionRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingRestartEachSectionRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_LineNumberingStartAtLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_LineNumberingStartAtLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_MultiplePagesApplyToLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_MultiplePagesApplyToLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_ApplyButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_ApplyButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_ApplyChangesLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_ApplyChangesLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_ApplyChangesToLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_ApplyChangesToLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_ColumnsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_ColumnsLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_ConvertButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_ConvertButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_CustomMarkLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_CustomMarkLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_EndnoteCaseLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_EndnoteCaseLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_FootnoteCaseLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_FootnoteCaseLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_FootnoteColumnCountFourColumn {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_FootnoteColumnCountFourColumn", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_FootnoteColumnCountMatchSectionLayout {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_FootnoteColumnCountMatchSectionLayout", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_FootnoteColumnCountOneColumn {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_FootnoteColumnCountOneColumn", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_FootnoteColumnCountThreeColumn {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_FootnoteColumnCountThreeColumn", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_FootnoteColumnCountTwoColumn {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_FootnoteColumnCountTwoColumn", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_FootnoteLayoutLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_FootnoteLayoutLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_FormatLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_FormatLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_InsertButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_InsertButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_LocationLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_LocationLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NoteNumberingRestartTypeContinuous {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NoteNumberingRestartTypeContinuous", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NoteNumberingRestartTypeNewPage {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NoteNumberingRestartTypeNewPage", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NoteNumberingRestartTypeNewSection {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NoteNumberingRestartTypeNewSection", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NotePositionBelowText {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NotePositionBelowText", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NotePositionBottomOfPage {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NotePositionBottomOfPage", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NotePositionEndOfDocument {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NotePositionEndOfDocument", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NotePositionEndOfSection {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NotePositionEndOfSection", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NumberFormatLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NumberFormatLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_NumberingLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_NumberingLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_SectionPropertiesApplyToCurrentSection {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_SectionPropertiesApplyToCurrentSection", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_SectionPropertiesApplyToSelectedSections {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_SectionPropertiesApplyToSelectedSections", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_SectionPropertiesApplyToWholeDocument {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_SectionPropertiesApplyToWholeDocument", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_StartAtLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_StartAtLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_SymbolButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_SymbolButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_Notes_Title {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Notes_Title", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageCategoryDefault {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageCategoryDefault", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageCategoryFloatingObjectPictureTools {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageCategoryFloatingObjectPictureTools", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageCategoryHeaderFooterTools {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageCategoryHeaderFooterTools", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageCategoryTableTools {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageCategoryTableTools", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageFile {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageFile", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageFloatingObjectPictureToolsFormat {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageFloatingObjectPictureToolsFormat", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageHeaderFooterToolsDesign {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageHeaderFooterToolsDesign", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageHome {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageHome", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageInsert {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageInsert", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageMailings {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageMailings", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PagePageLayout {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PagePageLayout", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageReferences {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageReferences", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageReview {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageReview", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupApplyToLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupApplyToLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupBottomMarginLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupBottomMarginLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupDifferentFirstPageLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupDifferentFirstPageLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupDifferentOddAndEvenLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupDifferentOddAndEvenLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupFooterLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupFooterLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupForm", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupFromEdgeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupFromEdgeLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupGutterLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupGutterLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupGutterPositionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupGutterPositionLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupHeaderLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupHeaderLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupHeadersAndFootersLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupHeadersAndFootersLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupLayoutTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupLayoutTab", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupLeftMarginLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupLeftMarginLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupMarginsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupMarginsLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupMarginsTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupMarginsTab", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupOrientationLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupOrientationLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupOrientationLandscapeRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupOrientationLandscapeRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupOrientationPortraitRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupOrientationPortraitRadioButton", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupPagesLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupPagesLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupPaperHeightLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupPaperHeightLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupPaperSizeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupPaperSizeLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupPaperTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupPaperTab", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupPaperWidthLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupPaperWidthLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupRightMarginLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupRightMarginLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupSectionDirectionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupSectionDirectionLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupSectionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupSectionLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupSectionStartLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupSectionStartLabel", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupSuppressEndnotes {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupSuppressEndnotes", resourceCulture);
            }
        }
        public static string RichEditControlStringId_Caption_PageSetupTopMarginLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageSetupTopMarginLabel", resourceCulture);
            }
        }
    }
}
