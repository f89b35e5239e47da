namespace Obmerio.Wpf.Primitives.DevExpress {
    using System;
    
    
    public partial class Strings {

        /// <summary>
        ///   Looks up a localized string similar to the minimum.
        /// </summary>
        public static string XtraRichEditStringId_Caption_HeightTypeMinimum {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_HeightTypeMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least.
        /// </summary>
        public static string XtraRichEditStringId_Caption_LineSpacingAtLeast {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_LineSpacingAtLeast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double.
        /// </summary>
        public static string XtraRichEditStringId_Caption_LineSpacingDouble {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_LineSpacingDouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exactly.
        /// </summary>
        public static string XtraRichEditStringId_Caption_LineSpacingExactly {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_LineSpacingExactly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple.
        /// </summary>
        public static string XtraRichEditStringId_Caption_LineSpacingMultiple {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_LineSpacingMultiple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sesquialteral.
        /// </summary>
        public static string XtraRichEditStringId_Caption_LineSpacingSesquialteral {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_LineSpacingSesquialteral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single.
        /// </summary>
        public static string XtraRichEditStringId_Caption_LineSpacingSingle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_LineSpacingSingle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comments.
        /// </summary>
        public static string XtraRichEditStringId_Caption_MainDocumentComments {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_MainDocumentComments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No color.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoColor {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Markup.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoMarkup {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoMarkup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Four column.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoteFootNoteColumnCountFourColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoteFootNoteColumnCountFourColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Match section layout.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoteFootNoteColumnCountMatchSectionLayout {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoteFootNoteColumnCountMatchSectionLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One column.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoteFootNoteColumnCountOneColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoteFootNoteColumnCountOneColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Three column.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoteFootNoteColumnCountThreeColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoteFootNoteColumnCountThreeColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Two column.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoteFootNoteColumnCountTwoColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoteFootNoteColumnCountTwoColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continuous.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoteNumberingRestartTypeContinuous {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoteNumberingRestartTypeContinuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart each page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoteNumberingRestartTypeNewPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoteNumberingRestartTypeNewPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart each section.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NoteNumberingRestartTypeNewSection {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NoteNumberingRestartTypeNewSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Below text.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NotePositionBelowText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NotePositionBelowText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom of page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NotePositionBottomOfPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NotePositionBottomOfPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End of the document.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NotePositionEndOfDocument {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NotePositionEndOfDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End of the section.
        /// </summary>
        public static string XtraRichEditStringId_Caption_NotePositionEndOfSection {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NotePositionEndOfSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (none).
        /// </summary>
        public static string XtraRichEditStringId_Caption_NumberingListBoxNone {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_NumberingListBoxNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odd page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OddPageFooter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OddPageFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odd page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OddPageHeader {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OddPageHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Original.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OriginalMarkup {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OriginalMarkup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 1.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 2.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 3.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 4.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 5.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 6.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 7.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel7 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 8.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel8 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level 9.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevel9 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevel9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text.
        /// </summary>
        public static string XtraRichEditStringId_Caption_OutlineLevelBody {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_OutlineLevelBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page break.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageBreak {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Tools.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageCategoryTableTools {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageCategoryTableTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Footer.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageFooter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageHeader {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left-to-right.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageSetupSectionDirectionLeftToRight {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageSetupSectionDirectionLeftToRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right-to-left.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageSetupSectionDirectionRightToLeft {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageSetupSectionDirectionRightToLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start column.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageSetupSectionStartColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageSetupSectionStartColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continuous.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageSetupSectionStartContinuous {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageSetupSectionStartContinuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Even page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageSetupSectionStartEvenPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageSetupSectionStartEvenPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start on new Page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageSetupSectionStartNextPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageSetupSectionStartNextPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odd page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageSetupSectionStartOddPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageSetupSectionStartOddPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageTableDesign {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageTableDesign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PageTableLayout {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PageTableLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_Center {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_Center", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distributed.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_Distribute {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_Distribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justified.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_Justify {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_Justify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justified - Kashida high.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_JustifyHigh {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_JustifyHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justified - Kashida low.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_JustifyLow {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_JustifyLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justified - Kashida medium.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_JustifyMedium {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_JustifyMedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_Left {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_Right {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thai distributed.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphAlignment_ThaiDistribute {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphAlignment_ThaiDistribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hanging.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphFirstLineIndent_Hanging {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphFirstLineIndent_Hanging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indented.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphFirstLineIndent_Indented {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphFirstLineIndent_Indented", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphFirstLineIndent_None {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphFirstLineIndent_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphLineSpacing_AtLeast {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphLineSpacing_AtLeast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphLineSpacing_Double {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphLineSpacing_Double", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exactly.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphLineSpacing_Exactly {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphLineSpacing_Exactly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphLineSpacing_Multiple {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphLineSpacing_Multiple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sesquialteral.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphLineSpacing_Sesquialteral {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphLineSpacing_Sesquialteral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single.
        /// </summary>
        public static string XtraRichEditStringId_Caption_ParagraphLineSpacing_Single {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_ParagraphLineSpacing_Single", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous paragraph text pane.
        /// </summary>
        public static string XtraRichEditStringId_Caption_PreviousParagraphText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_PreviousParagraphText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Readonly.
        /// </summary>
        public static string XtraRichEditStringId_Caption_Readonly {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_Readonly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same As Previous.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SameAsPrevious {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SameAsPrevious", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section break.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionBreak {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column break.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionBreakTypeColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionBreakTypeColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continuous.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionBreakTypeContinuous {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionBreakTypeContinuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Even page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionBreakTypeEvenPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionBreakTypeEvenPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionBreakTypeNextPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionBreakTypeNextPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odd page.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionBreakTypeOddPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionBreakTypeOddPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This point forward.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesApplyThisPointForward {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesApplyThisPointForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current section.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesApplyToCurrentSection {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesApplyToCurrentSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected sections.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesApplyToSelectedSections {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesApplyToSelectedSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whole document.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesApplyToWholeDocument {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesApplyToWholeDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesGutterPositionLeft {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesGutterPositionLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesGutterPositionRight {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesGutterPositionRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesGutterPositionTop {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesGutterPositionTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mirrored.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesMultiplePagesMirrored {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesMultiplePagesMirrored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SectionPropertiesMultiplePagesNormal {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SectionPropertiesMultiplePagesNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simple Markup.
        /// </summary>
        public static string XtraRichEditStringId_Caption_SimpleMarkup {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_SimpleMarkup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Track Changes.
        /// </summary>
        public static string XtraRichEditStringId_Caption_TrackedChanges {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_TrackedChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Section.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkApplyToCurrentSection {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkApplyToCurrentSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whole Document.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkApplyToWholeDocument {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkApplyToWholeDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkFontSizeAuto {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkFontSizeAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert...
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkPictureExist {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkPictureExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100%.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkPictureScale100p {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkPictureScale100p", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 150%.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkPictureScale150p {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkPictureScale150p", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 200%.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkPictureScale200p {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkPictureScale200p", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 500%.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkPictureScale500p {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkPictureScale500p", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 50%.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkPictureScale50p {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkPictureScale50p", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkPictureScaleAuto {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkPictureScaleAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select...
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkPictureSelect {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkPictureSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ASAP.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextAsap {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextAsap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confidential.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextConfidential {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextConfidential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextCopy {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do Not Copy.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextDoNotCopy {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextDoNotCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draft.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextDraft {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextDraft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Original.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextOriginal {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextOriginal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextPersonal {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextPersonal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextSample {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top Secret.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextTopSecret {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextTopSecret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Urgent.
        /// </summary>
        public static string XtraRichEditStringId_Caption_WatermarkTextUrgent {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Caption_WatermarkTextUrgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Formatting.
        /// </summary>
        public static string XtraRichEditStringId_ClearFormatting {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.ClearFormatting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic.
        /// </summary>
        public static string XtraRichEditStringId_ColorAuto {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.ColorAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column count value must be an integer value between 1 and 43..
        /// </summary>
        public static string XtraRichEditStringId_ColumnsSetupForm_InvalidColumnCount {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.ColumnsSetupForm_InvalidColumnCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string XtraRichEditStringId_Comment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment by &lt;b&gt;{0}&lt;/b&gt;:{1}{2}.
        /// </summary>
        public static string XtraRichEditStringId_CommentToolTipHeader {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.CommentToolTipHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment by &lt;b&gt;{0}&lt;/b&gt; {1}:{2}{3}.
        /// </summary>
        public static string XtraRichEditStringId_CommentToolTipHeaderWithDate {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.CommentToolTipHeaderWithDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document.
        /// </summary>
        public static string XtraRichEditStringId_DefaultDocumentName {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Annotation Reference.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_annotationreference {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_annotationreference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Annotation Subject.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_annotationsubject {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_annotationsubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Annotation Text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_annotationtext {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_annotationtext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Article / Section.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ArticleSection {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ArticleSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Balloon Text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BalloonText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BalloonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bibliography.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_Bibliography {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_Bibliography", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BlockText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BlockText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BodyText {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BodyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text 2.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BodyText2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BodyText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text 3.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BodyText3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BodyText3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text First Indent.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BodyTextFirstIndent {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BodyTextFirstIndent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text First Indent 2.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BodyTextFirstIndent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BodyTextFirstIndent2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text Indent.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BodyTextIndent {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BodyTextIndent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text Indent 2.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BodyTextIndent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BodyTextIndent2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text Indent 3.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BodyTextIndent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BodyTextIndent3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Book Title.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_BookTitle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_BookTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Caption.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_caption {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closing.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_Closing {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_Closing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful Grid.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulGrid {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful Grid Accent 1.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulGridAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulGridAccent1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful Grid Accent 2.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulGridAccent2 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulGridAccent2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful Grid Accent 3.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulGridAccent3 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulGridAccent3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful Grid Accent 4.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulGridAccent4 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulGridAccent4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful Grid Accent 5.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulGridAccent5 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulGridAccent5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful Grid Accent 6.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulGridAccent6 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulGridAccent6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful List.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulList {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colorful List Accent 1.
        /// </summary>
        public static string XtraRichEditStringId_DefaultStyleName_ColorfulListAccent1 {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.DefaultStyleName_ColorfulListAccent1", resourceCulture);
            }
        }
    }
}
