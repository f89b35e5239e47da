using System.Text;
using System.Resources;

namespace Obmerio.Wpf.Primitives.DevExpress {
    using System.Resources;
    using System.Runtime.CompilerServices;
    
    
    public partial class Strings {
        
        public static string XtraRichEditStringId_Msg_UseDeletedTableRowError {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedTableRowError", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseDeletedVbaModuleError {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedVbaModuleError", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UsedWrongUnit {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UsedWrongUnit", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseInvalidCharacterProperties {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseInvalidCharacterProperties", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseInvalidCompatibilitySettings {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseInvalidCompatibilitySettings", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseInvalidCustomProperties {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseInvalidCustomProperties", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseInvalidDocument {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseInvalidDocument", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseInvalidDocumentEncryption {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseInvalidDocumentEncryption", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseInvalidDocumentProperties {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseInvalidDocumentProperties", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseInvalidDocumentTrackChangesOptions {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseInvalidDocumentTrackChangesOptions", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_UseInvalidParagraphProperties {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_UseInvalidParagraphProperties", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_VariableDeletedOrMissed {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_VariableDeletedOrMissed", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_WrongPasswordError {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_WrongPasswordError", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Msg_ZeroDivide {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Msg_ZeroDivide", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_MsgWinOnlyLimitation {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MsgWinOnlyLimitation", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_No {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.No", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Page {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Page", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_RtlComment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.RtlComment", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_AtLeastOneSelectionIsRequiredException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_AtLeastOneSelectionIsRequiredException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_CannotRemoveCaretException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_CannotRemoveCaretException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_CurrentSelectionAndSpecifiedSelectionIntersectException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_CurrentSelectionAndSpecifiedSelectionIntersectExc" +
                        "eption", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_EmptyCollectionException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_EmptyCollectionException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_FirstCellContinuesVerticalMergeException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_FirstCellContinuesVerticalMergeException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_LastCellContinuesVerticalMergeException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_LastCellContinuesVerticalMergeException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_OutOfRangeException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_OutOfRangeException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_PartiallySelectedCellsException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_PartiallySelectedCellsException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_RangeCannotBeEmptyException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_RangeCannotBeEmptyException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_SelecitonShouldIncludeNotMoreThanOneRowException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_SelecitonShouldIncludeNotMoreThanOneRowException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_SelectionCollectionEmptyException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_SelectionCollectionEmptyException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_SelectionExtendsOutsideTableException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_SelectionExtendsOutsideTableException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_SelectionShouldContainAtLeastOneCharacterException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_SelectionShouldContainAtLeastOneCharacterExcepti" +
                        "on", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_SelectionCollection_SpecifiedSelectionsIntersectException {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.SelectionCollection_SpecifiedSelectionsIntersectException", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TabForm_All {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TabForm_All", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_HorizontalPositionAlignmentCenter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_HorizontalPositionAlignmentCenter", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_HorizontalPositionAlignmentInside {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_HorizontalPositionAlignmentInside", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_HorizontalPositionAlignmentLeft {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_HorizontalPositionAlignmentLeft", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_HorizontalPositionAlignmentOutside {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_HorizontalPositionAlignmentOutside", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_HorizontalPositionAlignmentRight {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_HorizontalPositionAlignmentRight", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_HorizontalPositionTypeColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_HorizontalPositionTypeColumn", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_HorizontalPositionTypeMargin {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_HorizontalPositionTypeMargin", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_HorizontalPositionTypePage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_HorizontalPositionTypePage", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_VerticalPositionAlignmentBottom {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_VerticalPositionAlignmentBottom", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_VerticalPositionAlignmentCenter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_VerticalPositionAlignmentCenter", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_VerticalPositionAlignmentInside {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_VerticalPositionAlignmentInside", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_VerticalPositionAlignmentOutside {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_VerticalPositionAlignmentOutside", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_VerticalPositionAlignmentTop {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_VerticalPositionAlignmentTop", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_VerticalPositionTypeMargin {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_VerticalPositionTypeMargin", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_VerticalPositionTypePage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_VerticalPositionTypePage", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TablePositioningForm_VerticalPositionTypeParagraph {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TablePositioningForm_VerticalPositionTypeParagraph", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TargetFrameDescription_Blank {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TargetFrameDescription_Blank", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TargetFrameDescription_Parent {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TargetFrameDescription_Parent", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TargetFrameDescription_Self {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TargetFrameDescription_Self", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_TargetFrameDescription_Top {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.TargetFrameDescription_Top", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineDashDotDotted {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineDashDotDotted", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineDashDotted {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineDashDotted", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineDashed {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineDashed", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineDashSmallGap {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineDashSmallGap", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineDotted {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineDotted", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineDouble {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineDouble", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineDoubleWave {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineDoubleWave", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineHeavyWave {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineHeavyWave", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineLongDashed {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineLongDashed", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineNone {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineNone", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineSingle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineSingle", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineThickDashDotDotted {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineThickDashDotDotted", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineThickDashDotted {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineThickDashDotted", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineThickDashed {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineThickDashed", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineThickDotted {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineThickDotted", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineThickLongDashed {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineThickLongDashed", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineThickSingle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineThickSingle", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UnderlineWave {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UnderlineWave", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UserGroup_Administrators {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UserGroup_Administrators", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UserGroup_Contributors {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UserGroup_Contributors", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UserGroup_CurrentUser {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UserGroup_CurrentUser", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UserGroup_Editors {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UserGroup_Editors", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UserGroup_Everyone {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UserGroup_Everyone", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_UserGroup_Owners {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.UserGroup_Owners", resourceCulture);
            }
        }
        
        public static string XtraRichEditStringId_Yes {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.Yes", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_Bytes {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_Bytes", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleAccent {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleAccent", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleBad {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleBad", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleCalculation {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleCalculation", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleCheckCell {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleCheckCell", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleComma {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleComma", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleComma0 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleComma0", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleCurrency {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleCurrency", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleCurrency0 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleCurrency0", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleEmphasis {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleEmphasis", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleExplanatoryText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleExplanatoryText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleFollowedHyperlink {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleFollowedHyperlink", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleGood {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleGood", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleHeading {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleHeading", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleHeading2 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleHeading2", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleHyperlink {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleHyperlink", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleInput {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleInput", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleLinkedCell {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleLinkedCell", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleNeutral {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleNeutral", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleNormal {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleNormal", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleNote {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleNote", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleOutput {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleOutput", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStylePercent {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStylePercent", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleTitle {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleTitle", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleTotal {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleTotal", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_CellStyleWarningText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_CellStyleWarningText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ChangeChartHorizontalAxisTitleFormLabel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ChangeChartHorizontalAxisTitleFormLabel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ChangeChartTitleFormLabel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ChangeChartTitleFormLabel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ChangeChartVerticalAxisTitleFormLabel {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ChangeChartVerticalAxisTitleFormLabel", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ChartStyle {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ChartStyle", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ColorAuto {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ColorAuto", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ColorAutomatic {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ColorAutomatic", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormatting_Duplicate {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormatting_Duplicate", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormatting_Unique {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormatting_Unique", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingAboveAverageRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingAboveAverageRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingAboveAverageRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingAboveAverageRule_LabelHeaderText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingAboveAverageRule_LabelWithText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingAboveAverageRule_LabelWithText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingBelowAverageRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingBelowAverageRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingBelowAverageRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingBelowAverageRule_LabelHeaderText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingBelowAverageRule_LabelWithText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingBelowAverageRule_LabelWithText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingBetweenRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingBetweenRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingBetweenRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingBetweenRule_LabelHeaderText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingBottom10PercentRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingBottom10PercentRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingBottom10Rule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingBottom10Rule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingBottomRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingBottomRule_LabelHeaderText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingDateOccurringRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingDateOccurringRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingDateOccurringRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingDateOccurringRule_LabelHeaderText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingDateOccurringRule_LabelWithText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingDateOccurringRule_LabelWithText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingDuplicateValuesRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingDuplicateValuesRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingDuplicateValuesRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingDuplicateValuesRule_LabelHeaderText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingDuplicateValuesRule_LabelWithText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingDuplicateValuesRule_LabelWithText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingEqualToRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingEqualToRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingEqualToRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingEqualToRule_LabelHeaderText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingGreaterThanRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingGreaterThanRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingGreaterThanRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingGreaterThanRule_LabelHeaderText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingLessThanRule_FormText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingLessThanRule_FormText", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_Caption_ConditionalFormattingLessThanRule_LabelHeaderText {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.Caption_ConditionalFormattingLessThanRule_LabelHeaderText", resourceCulture);
            }
        }
    }
}
