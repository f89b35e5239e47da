namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {
        
        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsDiagonalUp {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsDiagonalUp", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsFirstColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsFirstColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsFromCenter {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsFromCenter", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsFromCorner {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsFromCorner", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsHorizontal {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsHorizontal", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsSample {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsSample", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsSecondColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsSecondColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsShadingStyles {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsShadingStyles", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsVariants {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsVariants", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FillEffectsFormatCellsVertical {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FillEffectsFormatCellsVertical", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormCloseButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormCloseButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormFindButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormFindButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormFindPage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormFindPage", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormFindWhat {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormFindWhat", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormMatchCase {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormMatchCase", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormMatchEntireCellContents {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormMatchEntireCellContents", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormReplaceAllButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormReplaceAllButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormReplaceButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormReplaceButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormReplacePage {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormReplacePage", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormReplaceWith {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormReplaceWith", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormSearchBy {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormSearchBy", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormSearchIn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormSearchIn", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FindReplaceFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FindReplaceFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderControlBottom {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderControlBottom", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderControlDiagonalDown {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderControlDiagonalDown", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderControlDiagonalUp {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderControlDiagonalUp", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderControlHorizontal {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderControlHorizontal", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderControlLeft {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderControlLeft", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderControlRight {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderControlRight", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderControlTop {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderControlTop", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderControlVertical {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderControlVertical", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatBorderPreviewControl {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatBorderPreviewControl", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentDegrees {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentDegrees", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentHorizontal {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentHorizontal", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentIndent {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentIndent", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentJustifyDistributed {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentJustifyDistributed", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentMergeCells {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentMergeCells", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentOrientation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentOrientation", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentPreview {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentPreview", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentPreviewText {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentPreviewText", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentRightToLeft {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentRightToLeft", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentShrinkToFit {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentShrinkToFit", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentTextAlignment {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentTextAlignment", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentTextControl {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentTextControl", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentTextDirection {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentTextDirection", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentVertical {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentVertical", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormAlignmentWrapText {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormAlignmentWrapText", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderBorder {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderBorder", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderInside {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderInside", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderLine {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderLine", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderNone {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderNone", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderOutline {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderOutline", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderPresets {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderPresets", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormBorderStyle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormBorderStyle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFillBackgroundColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFillBackgroundColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFillEffects {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFillEffects", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFillNoColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFillNoColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFillPatternColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFillPatternColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFillPatternStyle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFillPatternStyle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFillSample {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFillSample", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontEffects {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontEffects", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontFamily {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontFamily", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontPreview {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontPreview", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontSample {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontSample", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontSize {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontSize", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontStrikethrough {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontStrikethrough", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontStyle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontStyle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontSubscript {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontSubscript", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontSuperscript {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontSuperscript", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormFontUnderline {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormFontUnderline", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberCalendar {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberCalendar", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberCategory {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberCategory", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberDecimalPlaces {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberDecimalPlaces", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberInputDates {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberInputDates", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberLocation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberLocation", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberNegativeNumbers {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberNegativeNumbers", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberSample {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberSample", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberSymbol {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberSymbol", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberType {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberType", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormNumberUseThousandSeparator {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormNumberUseThousandSeparator", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormProtectionDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormProtectionDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormProtectionHidden {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormProtectionHidden", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormProtectionLocked {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormProtectionLocked", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormTabAlignment {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormTabAlignment", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormTabBorder {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormTabBorder", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormTabFill {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormTabFill", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormTabFont {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormTabFont", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormTabNumber {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormTabNumber", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormTabProtection {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormTabProtection", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsThatContainControlAnd {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsThatContainControlAnd", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatCellsThatContainControlFormatOnlyCellsWith {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatCellsThatContainControlFormatOnlyCellsWith", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureBrightness {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureBrightness", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureContrast {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureContrast", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlBrightnessThumbDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlBrightnessThumbDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlContrastThumbDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlContrastThumbDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlDecreaseBrightnessButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseBrightnessButtonDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlDecreaseBrightnessEdgeButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseBrightnessEdgeButtonDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlDecreaseButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlDecreaseContrastButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseContrastButtonDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlDecreaseContrastEdgeButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseContrastEdgeButtonDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlDecreaseEdgeButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseEdgeButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlIncreaseBrightnessButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseBrightnessButtonDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlIncreaseBrightnessEdgeButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseBrightnessEdgeButtonDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlIncreaseButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlIncreaseContrastButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseContrastButtonDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlIncreaseContrastEdgeButtonDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseContrastEdgeButtonDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureControlIncreaseEdgeButton {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseEdgeButton", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureCrop {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureCrop", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureCropBottom {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureCropBottom", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureCropLeft {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureCropLeft", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureCropRight {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureCropRight", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureCropTop {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureCropTop", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureHeight {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureHeight", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureImageControl {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureImageControl", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureLockAspectRatio {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureLockAspectRatio", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureOriginalSize {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureOriginalSize", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPicturePictureTab {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPicturePictureTab", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureRelativeToOriginal {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureRelativeToOriginal", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureReset {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureReset", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureRotation {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureRotation", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_FormatPictureScale {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_FormatPictureScale", resourceCulture);
            }
        }
    }
}
