#pragma warning disable 1591

namespace Obmerio.Wpf.Primitives.DevExpress {
    ///  <summary>
    ///   A strongly-typed resource class.
    ///  </summary>
    public partial class Strings {
        public static string RichEditControlStringId_Caption_PageTableDesign {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageTableDesign", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_PageTableLayout {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageTableLayout", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_PageView {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PageView", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormAlignmentLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormAlignmentLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormContextualSpacingCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormContextualSpacingCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormDirectionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormDirectionLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormDontHyphenateLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormDontHyphenateLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormFormattingExceptionsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormFormattingExceptionsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormGeneralLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormGeneralLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormIndentationLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormIndentationLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormIndentsAndSpacing {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormIndentsAndSpacing", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormKeepLinesTogetherLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormKeepLinesTogetherLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormKeepWithNextLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormKeepWithNextLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormLineAndPageBreaks {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormLineAndPageBreaks", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormLtrLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormLtrLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormOutlineLevelLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormOutlineLevelLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormPageBreakBeforeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormPageBreakBeforeLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormPaginationLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormPaginationLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormRtlLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormRtlLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormSpacingLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormSpacingLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormSuppressLineNumbersLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormSuppressLineNumbersLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormTabsButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormTabsButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphFormWidowOrphanControlLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphFormWidowOrphanControlLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphIndentationByLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphIndentationByLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphIndentationLeftLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphIndentationLeftLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphIndentationRightLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphIndentationRightLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphIndentationSpecialLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphIndentationSpecialLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphSpacingAfterLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphSpacingAfterLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphSpacingAtLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphSpacingAtLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphSpacingBeforeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphSpacingBeforeLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ParagraphSpacingLineSpacingLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ParagraphSpacingLineSpacingLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_PasswordRequestLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PasswordRequestLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_PasswordRequestPassword {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PasswordRequestPassword", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_PasswordRequestTitle {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PasswordRequestTitle", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_PasteSpecialForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PasteSpecialForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_PasteSpecialPasteAsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_PasteSpecialPasteAsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_RangeEditingPermissionsForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_RangeEditingPermissionsForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_RangeEditingPermissionsFormGroupsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_RangeEditingPermissionsFormGroupsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_RangeEditingPermissionsFormUsersLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_RangeEditingPermissionsFormUsersLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ReviewingPaneForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ReviewingPaneForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Scrollbar_PageNumber {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Scrollbar_PageNumber", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ShowNotes_DoYouWantTo {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ShowNotes_DoYouWantTo", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ShowNotes_Title {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ShowNotes_Title", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ShowNotes_ViewEndnoteArea {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ShowNotes_ViewEndnoteArea", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_ShowNotes_ViewFootnoteArea {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_ShowNotes_ViewFootnoteArea", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SpecialCharactersToggleButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SpecialCharactersToggleButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SplitTableCellsForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SplitTableCellsForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SplitTableCellsFormMergeCellsBeforeSplitCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SplitTableCellsFormMergeCellsBeforeSplitCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SplitTableCellsFormNumberOfColumnsLable {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SplitTableCellsFormNumberOfColumnsLable", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SplitTableCellsFormNumberOfRowsLable {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SplitTableCellsFormNumberOfRowsLable", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_StyleGalleryItemText {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_StyleGalleryItemText", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SymbolForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SymbolForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SymbolFormCharacterSet {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SymbolFormCharacterSet", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SymbolFormFilter {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SymbolFormFilter", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SymbolFormFontName {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SymbolFormFontName", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_SymbolFormSearchByCode {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_SymbolFormSearchByCode", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormBottomLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormBottomLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormCellMarginsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormCellMarginsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormFitTextCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormFitTextCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormLeftLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormLeftLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormOptionsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormOptionsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormRightLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormRightLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormSameAsWholeTableCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormSameAsWholeTableCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormTopLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormTopLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableCellOptionsFormWrapTextCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableCellOptionsFormWrapTextCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormAllowSpacingBetweenCellsCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormAllowSpacingBetweenCellsCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormAutomaticallyResizeCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormAutomaticallyResizeCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormBottomLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormBottomLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormDefaultCellMarginsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormDefaultCellMarginsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormDefaultCellSpacingLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormDefaultCellSpacingLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormLeftLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormLeftLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormOptionsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormOptionsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormRightLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormRightLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableOptionsFormTopLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableOptionsFormTopLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_BottomMargin {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_BottomMargin", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_HorizontalLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_HorizontalLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_HorizontalPosition {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_HorizontalPosition", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_HorizontalPositionType {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_HorizontalPositionType", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_LeftMargin {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_LeftMargin", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_MarginsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_MarginsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_MoveWithText {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_MoveWithText", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_OptionsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_OptionsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_RightMargin {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_RightMargin", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_Title {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_Title", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_TopMargin {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_TopMargin", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_VerticalLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_VerticalLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_VerticalPosition {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_VerticalPosition", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePositioning_VerticalPositionType {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePositioning_VerticalPositionType", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormAllowRowToBreakAcrossPagesCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormAllowRowToBreakAcrossPagesCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormBordersButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormBordersButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormBottomRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormBottomRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormCellTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormCellTab", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormCellVerticalAlignmentLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormCellVerticalAlignmentLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormCenterRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormCenterRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormColumnLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormColumnLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormColumnTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormColumnTab", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormDirectionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormDirectionLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormLeftRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormLeftRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormLtr {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormLtr", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormOptionsButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormOptionsButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormOptionsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormOptionsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormPositioningButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormPositioningButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormRepeatHeaderCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormRepeatHeaderCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormRightRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormRightRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormRowLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormRowLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormRowTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormRowTab", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormRtl {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormRtl", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormSizeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormSizeLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormTableAlignmentLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormTableAlignmentLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormTableIndentLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormTableIndentLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormTableIndentRightLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormTableIndentRightLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormTableTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormTableTab", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormTableTextWrappingLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormTableTextWrappingLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesFormTopRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesFormTopRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesTextWrappingAround {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesTextWrappingAround", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TablePropertiesTextWrappingNone {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TablePropertiesTextWrappingNone", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableRowHeightHeightIsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableRowHeightHeightIsLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableRowHeightSpecifyHeightCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableRowHeightSpecifyHeightCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableSizeMeasureInLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableSizeMeasureInLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableSizePreferredWidthCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableSizePreferredWidthCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_ApplyFormattingTo {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_ApplyFormattingTo", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_CurrentStyle {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_CurrentStyle", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_Format {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_Format", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_Formatting {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_Formatting", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_ModifyStyleTitle {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_ModifyStyleTitle", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_Name {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_Name", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_NewStyleTitle {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_NewStyleTitle", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_Properties {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_Properties", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_SelectStyle {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_SelectStyle", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TableStyleForm_StyleBasedOn {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TableStyleForm_StyleBasedOn", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsForm", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormAlignmentLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormAlignmentLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormCenterRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormCenterRadioButton", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
