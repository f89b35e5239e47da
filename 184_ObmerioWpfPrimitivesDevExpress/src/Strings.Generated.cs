/*
 * Exposes localized text as static read-only string properties, one per resource key, grouped by
 * the DocumentViewerStringId, DXMessageBoxStringId and EditorStringId prefixes. Every getter
 * follows the same path: it passes a fixed key literal and resourceCulture to
 * ResourceManager.GetString and returns the result directly, with no caching, null check or
 * formatting. Each key is the property name with its first underscore turned into a dot, and any
 * later underscores kept. The getters write no state, so properties can be read in any order.
 */
namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        /// <summary>
        /// The prefix DocumentViewerStringId and the suffix MessageShowFindTextHintCaption are
        /// joined with a dot, which gives the lookup key
        /// DocumentViewerStringId.MessageShowFindTextHintCaption. The key is a plain string literal
        /// rather than something derived from the property name. Renaming the property therefore
        /// leaves the lookup unchanged. Renaming the resource entry without editing this literal is
        /// not caught by the compiler, and the mismatch appears only when the getter runs.
        /// </summary>
        public static string DocumentViewerStringId_MessageShowFindTextHintCaption {
            get {
                // resourceCulture is read at the moment of each call. If it is reassigned, the
                // next read of this or any sibling property looks up text for the new value.
                // Strings already returned to callers keep the text they had when they were read.
                return ResourceManager.GetString("DocumentViewerStringId.MessageShowFindTextHintCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only a getter is declared, so this caption cannot be assigned. It changes only through
        /// the resource data or the culture passed to the lookup. Each read performs a fresh
        /// lookup, so a caller that needs the same text many times can keep the returned string
        /// rather than reading the property again.
        /// </summary>
        public static string DocumentViewerStringId_NavigationRibbonGroupCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.NavigationRibbonGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The result of GetString is returned without a null check or fallback text. Whatever the
        /// lookup yields for DocumentViewerStringId.OpenFileDialogTitle reaches the caller
        /// unchanged, including an empty string if that is what the entry holds.
        /// </summary>
        public static string DocumentViewerStringId_OpenFileDialogTitle {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.OpenFileDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stored text is returned unformatted, and this getter substitutes no arguments. Any
        /// placeholders it contains are filled by whichever caller passes it to a formatting call.
        /// With composite formatting, that call must supply at least as many arguments as the
        /// highest placeholder index plus one, for every culture's version of the text.
        /// </summary>
        public static string DocumentViewerStringId_PaginationRibbonItemStringFormat {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.PaginationRibbonItemStringFormat", resourceCulture);
            }
        }
        
        public static string DocumentViewerStringId_RotateRibbonGroupCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.RotateRibbonGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the six DocumentViewerStringId properties. The listing is in
        /// case-insensitive alphabetical order by property name. That is why DXMessageBoxStringId
        /// follows DocumentViewerStringId: "do" sorts before "dx", even though uppercase X sorts
        /// before lowercase o in an ordinal comparison.
        /// </summary>
        public static string DocumentViewerStringId_ZoomRibbonGroupCaption {
            get {
                return ResourceManager.GetString("DocumentViewerStringId.ZoomRibbonGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DXMessageBoxStringId.Cancel, EditorStringId.Cancel and
        /// EditorStringId.CalculatorButtonCancel are three separate keys. Each can carry different
        /// text per culture, and editing one resource entry does not affect the other two.
        /// </summary>
        public static string DXMessageBoxStringId_Cancel {
            get {
                return ResourceManager.GetString("DXMessageBoxStringId.Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is one of four DXMessageBoxStringId keys: Cancel, No, Ok and Yes. Each answer text
        /// is looked up separately, so a culture that lacks one entry does not affect the other
        /// three.
        /// </summary>
        public static string DXMessageBoxStringId_No {
            get {
                return ResourceManager.GetString("DXMessageBoxStringId.No", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix is used exactly as it stands, so the lookup key is DXMessageBoxStringId.Ok,
        /// with the casing written in the literal.
        /// </summary>
        public static string DXMessageBoxStringId_Ok {
            get {
                return ResourceManager.GetString("DXMessageBoxStringId.Ok", resourceCulture);
            }
        }
        
        public static string DXMessageBoxStringId_Yes {
            get {
                return ResourceManager.GetString("DXMessageBoxStringId.Yes", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property opens the EditorStringId group, which holds 157 of the 167 properties in
        /// this listing. The remaining ten are the six DocumentViewerStringId properties and the
        /// four DXMessageBoxStringId properties.
        /// </summary>
        public static string EditorStringId_Apply {
            get {
                return ResourceManager.GetString("EditorStringId.Apply", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the first underscore of the property name becomes a dot in the key. For this
        /// property the key is EditorStringId.BrowsePathEdit_DropNullText, and the underscore
        /// between BrowsePathEdit and DropNullText stays in the literal.
        /// </summary>
        public static string EditorStringId_BrowsePathEdit_DropNullText {
            get {
                return ResourceManager.GetString("EditorStringId.BrowsePathEdit_DropNullText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The brush settings come in pairs: a short label key such as BrushEditCenter and a
        /// matching Description key such as BrushEditCenterDescription. The two are independent
        /// lookups, so text for one does not supply text for the other.
        /// </summary>
        public static string EditorStringId_BrushEditCenter {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditCenter", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key differs from the one above only by the Description suffix:
        /// EditorStringId.BrushEditCenterDescription. Copying a getter to add a new pair means
        /// editing both the property name and the literal.
        /// </summary>
        public static string EditorStringId_BrushEditCenterDescription {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditCenterDescription", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditEndPoint {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditEndPoint", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditEndPointDescription {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditEndPointDescription", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditGradientOrigin {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditGradientOrigin", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditGradientOriginDescription {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditGradientOriginDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Linear, None, Radial and Solid are four sibling keys for brush kinds. These getters only
        /// return text and play no part in choosing which brush kind is active.
        /// </summary>
        public static string EditorStringId_BrushEditLinear {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditLinear", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditMappingMode {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditMappingMode", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditMappingModeDescription {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditMappingModeDescription", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditNone {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditNone", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditRadial {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditRadial", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key EditorStringId.BrushEditRadiusX differs from EditorStringId.BrushEditRadiusY by
        /// a single character. Both the property name and the literal must carry the matching
        /// letter.
        /// </summary>
        public static string EditorStringId_BrushEditRadiusX {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditRadiusX", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditRadiusXDescription {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditRadiusXDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// RadiusY has its own label key and its own Description key. Together with RadiusX, that
        /// makes four separate lookups for the two radii.
        /// </summary>
        public static string EditorStringId_BrushEditRadiusY {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditRadiusY", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditRadiusYDescription {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditRadiusYDescription", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditSolid {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditSolid", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditSpreadMethod {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditSpreadMethod", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditSpreadMethodDescription {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditSpreadMethodDescription", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditStartPoint {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditStartPoint", resourceCulture);
            }
        }
        
        public static string EditorStringId_BrushEditStartPointDescription {
            get {
                return ResourceManager.GetString("EditorStringId.BrushEditStartPointDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property opens a run of 27 CalculatorButton keys, ending with CalculatorButtonZero.
        /// The run is followed by three calculator error keys.
        /// </summary>
        public static string EditorStringId_CalculatorButtonAdd {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonAdd", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonBack {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonBack", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonCancel {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonCancel", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonClear {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonClear", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonDiv {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonDiv", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit captions appear in alphabetical order of their spelled names, not in numeric
        /// order. The sequence is Eight, Five, Four, Nine, One, Seven, Six, Three, Two, Zero, so a
        /// given digit's property is found by its word rather than its value.
        /// </summary>
        public static string EditorStringId_CalculatorButtonEight {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonEight", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonEqual {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonEqual", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonFive {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonFive", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonFour {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonFour", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonFract {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonFract", resourceCulture);
            }
        }
        
        /// <summary>
        /// The short suffixes MAdd, MC, MR, MS and MSub are used as they stand. For example, this
        /// key is EditorStringId.CalculatorButtonMAdd, and nothing here expands or interprets the
        /// suffix.
        /// </summary>
        public static string EditorStringId_CalculatorButtonMAdd {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonMAdd", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonMC {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonMC", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonMR {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonMR", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonMS {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonMS", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonMSub {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonMSub", resourceCulture);
            }
        }
        
        /// <summary>
        /// Mul sorts after MSub because the order ignores case: "msub" comes before "mul" since s
        /// precedes u.
        /// </summary>
        public static string EditorStringId_CalculatorButtonMul {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonMul", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonNine {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonNine", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonOne {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonOne", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonPercent {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonPercent", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonSeven {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonSeven", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonSign {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonSign", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonSix {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonSix", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonSqrt {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonSqrt", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonSub {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonSub", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonThree {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonThree", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonTwo {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonTwo", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorButtonZero {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorButtonZero", resourceCulture);
            }
        }
        
        /// <summary>
        /// Division by zero, invalid input and the general CalculatorError are three separate keys.
        /// This getter only supplies the text; the choice of which message to show is made by
        /// whichever caller reads it.
        /// </summary>
        public static string EditorStringId_CalculatorDivisionByZeroError {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorDivisionByZeroError", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorError {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorError", resourceCulture);
            }
        }
        
        public static string EditorStringId_CalculatorInvalidInputError {
            get {
                return ResourceManager.GetString("EditorStringId.CalculatorInvalidInputError", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property opens 14 Camera keys, running through CameraTakePictureToolTip. Some end
        /// in Caption and some in ButtonCaption, and each suffix is part of its exact key.
        /// </summary>
        public static string EditorStringId_CameraAgainButtonCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraAgainButtonCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraBrightnessCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraBrightnessCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraCaptureButtonCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraCaptureButtonCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraContrastCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraContrastCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraDesaturateCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraDesaturateCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraDeviceCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraDeviceCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraErrorCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraErrorCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraNoDevicesErrorCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraNoDevicesErrorCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraRefreshButtonCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraRefreshButtonCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraResetButtonCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraResetButtonCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraResolutionCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraResolutionCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraSettingsCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraSettingsCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_CameraTakePictureCaption {
            get {
                return ResourceManager.GetString("EditorStringId.CameraTakePictureCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The take-picture action has two keys, one ending in Caption and one in ToolTip. Each is
        /// looked up separately, so a culture can have one without the other.
        /// </summary>
        public static string EditorStringId_CameraTakePictureToolTip {
            get {
                return ResourceManager.GetString("EditorStringId.CameraTakePictureToolTip", resourceCulture);
            }
        }
        
        public static string EditorStringId_Cancel {
            get {
                return ResourceManager.GetString("EditorStringId.Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key sits between Cancel and the Caption_ keys because of the alphabetical order:
        /// "canc" sorts before "cant", and "cant" before "capt".
        /// </summary>
        public static string EditorStringId_CantModifySelectedDates {
            get {
                return ResourceManager.GetString("EditorStringId.CantModifySelectedDates", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the inner underscore: EditorStringId.Caption_CommonCharactersToggleButton.
        /// Every Caption_ property follows the same pattern, with the text after EditorStringId
        /// written exactly as in the property name.
        /// </summary>
        public static string EditorStringId_Caption_CommonCharactersToggleButton {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_CommonCharactersToggleButton", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_EncodingUnicode {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_EncodingUnicode", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_SpecialCharactersToggleButton {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_SpecialCharactersToggleButton", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_SymbolFormCharacterSet {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_SymbolFormCharacterSet", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_SymbolFormFilter {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_SymbolFormFilter", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_SymbolFormFontName {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_SymbolFormFontName", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_SymbolFormSearchByCode {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_SymbolFormSearchByCode", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property opens 31 Caption_UnicodeCategory keys. Thirty of the suffixes, from
        /// ClosePunctuation to UppercaseLetter, spell member names of
        /// System.Globalization.UnicodeCategory, while AllSymbols is not one of those names. Each
        /// getter reads only its literal key, so no enum value takes part in the lookup.
        /// </summary>
        public static string EditorStringId_Caption_UnicodeCategoryAllSymbols {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryAllSymbols", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryClosePunctuation {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryClosePunctuation", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryConnectorPunctuation {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryConnectorPunctuation", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryControl {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryControl", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryCurrencySymbol {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryCurrencySymbol", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryDashPunctuation {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryDashPunctuation", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryDecimalDigitNumber {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryDecimalDigitNumber", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryEnclosingMark {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryEnclosingMark", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryFinalQuotePunctuation {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryFinalQuotePunctuation", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryFormat {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryFormat", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryInitialQuotePunctuation {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryInitialQuotePunctuation", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryLetterNumber {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryLetterNumber", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryLineSeparator {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryLineSeparator", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryLowercaseLetter {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryLowercaseLetter", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryMathSymbol {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryMathSymbol", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryModifierLetter {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryModifierLetter", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryModifierSymbol {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryModifierSymbol", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryNonSpacingMark {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryNonSpacingMark", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryOpenPunctuation {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryOpenPunctuation", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryOtherLetter {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryOtherLetter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every other property here, the key
        /// EditorStringId.Caption_UnicodeCategoryOtherNotAssigned is looked up as written. A
        /// caption for a category is available only if the resource data holds this exact entry.
        /// </summary>
        public static string EditorStringId_Caption_UnicodeCategoryOtherNotAssigned {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryOtherNotAssigned", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryOtherNumber {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryOtherNumber", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryOtherPunctuation {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryOtherPunctuation", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryOtherSymbol {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryOtherSymbol", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryParagraphSeparator {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryParagraphSeparator", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryPrivateUse {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryPrivateUse", resourceCulture);
            }
        }
        
        /// <summary>
        /// SpaceSeparator comes before SpacingCombiningMark because, after the shared "spac", e
        /// sorts before i.
        /// </summary>
        public static string EditorStringId_Caption_UnicodeCategorySpaceSeparator {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategorySpaceSeparator", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategorySpacingCombiningMark {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategorySpacingCombiningMark", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategorySurrogate {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategorySurrogate", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryTitlecaseLetter {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryTitlecaseLetter", resourceCulture);
            }
        }
        
        public static string EditorStringId_Caption_UnicodeCategoryUppercaseLetter {
            get {
                return ResourceManager.GetString("EditorStringId.Caption_UnicodeCategoryUppercaseLetter", resourceCulture);
            }
        }
        
        /// <summary>
        /// CaptionError follows all the Caption_ keys because the case-insensitive order places the
        /// underscore before the letter E. New Caption_ keys therefore belong above this property,
        /// not below it.
        /// </summary>
        public static string EditorStringId_CaptionError {
            get {
                return ResourceManager.GetString("EditorStringId.CaptionError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Checked, Indeterminate and Unchecked each have their own key. A caller that shows a
        /// three-state check value reads one of the three properties per state.
        /// </summary>
        public static string EditorStringId_CheckChecked {
            get {
                return ResourceManager.GetString("EditorStringId.CheckChecked", resourceCulture);
            }
        }
        
        public static string EditorStringId_CheckIndeterminate {
            get {
                return ResourceManager.GetString("EditorStringId.CheckIndeterminate", resourceCulture);
            }
        }
        
        public static string EditorStringId_CheckUnchecked {
            get {
                return ResourceManager.GetString("EditorStringId.CheckUnchecked", resourceCulture);
            }
        }
        
        public static string EditorStringId_Clear {
            get {
                return ResourceManager.GetString("EditorStringId.Clear", resourceCulture);
            }
        }
        
        /// <summary>
        /// The all-capitals suffix is kept verbatim, so the key is EditorStringId.CMYK. The
        /// property sits between Clear and the ColorEdit keys because, ignoring case, "cl" sorts
        /// before "cm" and "cm" before "co".
        /// </summary>
        public static string EditorStringId_CMYK {
            get {
                return ResourceManager.GetString("EditorStringId.CMYK", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_AutomaticButtonCaption {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_AutomaticButtonCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_ColorChooserWindowTitle {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_ColorChooserWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key keeps two underscores: EditorStringId.ColorEdit_DefaultColors_Black. It begins
        /// a run of 12 DefaultColors names, ending with Yellow.
        /// </summary>
        public static string EditorStringId_ColorEdit_DefaultColors_Black {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_Black", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_Blue {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_Blue", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_DarkBlue {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_DarkBlue", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_DarkRed {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_DarkRed", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_Green {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_Green", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_LightBlue {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_LightBlue", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_LightGreen {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_LightGreen", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_Orange {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_Orange", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_Purple {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_Purple", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_Red {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_Red", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_White {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_White", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_DefaultColors_Yellow {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_DefaultColors_Yellow", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_MoreColorsButtonCaption {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_MoreColorsButtonCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_NoColorButtonCaption {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_NoColorButtonCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_RecentColorsCaption {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_RecentColorsCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_StandardColorsCaption {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_StandardColorsCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorEdit_ThemeColorsCaption {
            get {
                return ResourceManager.GetString("EditorStringId.ColorEdit_ThemeColorsCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerAlpha {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerAlpha", resourceCulture);
            }
        }
        
        /// <summary>
        /// ColorPickerBlue is a different key from ColorEdit_DefaultColors_Blue. The same holds for
        /// the two Red keys and the two Yellow keys, so each pair can be translated differently.
        /// </summary>
        public static string EditorStringId_ColorPickerBlue {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerBlue", resourceCulture);
            }
        }
        
        /// <summary>
        /// ColorPickerBrightness is separate from CameraBrightnessCaption. Changing one resource
        /// entry leaves the other unchanged.
        /// </summary>
        public static string EditorStringId_ColorPickerBrightness {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerBrightness", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerCyan {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerCyan", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerGreen {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerGreen", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerHue {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerHue", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix KeyColor is used as it stands in the key EditorStringId.ColorPickerKeyColor.
        /// Its position between Hue and Lightness follows the alphabetical order.
        /// </summary>
        public static string EditorStringId_ColorPickerKeyColor {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerKeyColor", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerLightness {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerLightness", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerMagenta {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerMagenta", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerRed {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerRed", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerSaturation {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerSaturation", resourceCulture);
            }
        }
        
        public static string EditorStringId_ColorPickerYellow {
            get {
                return ResourceManager.GetString("EditorStringId.ColorPickerYellow", resourceCulture);
            }
        }
        
        public static string EditorStringId_ConfirmationDialogCaption {
            get {
                return ResourceManager.GetString("EditorStringId.ConfirmationDialogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dialog's caption and message are two separate lookups. A caller composing the dialog
        /// reads both properties and gets whatever text each entry holds for the current culture
        /// value.
        /// </summary>
        public static string EditorStringId_ConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("EditorStringId.ConfirmationDialogMessage", resourceCulture);
            }
        }
        
        public static string EditorStringId_Copy {
            get {
                return ResourceManager.GetString("EditorStringId.Copy", resourceCulture);
            }
        }
        
        public static string EditorStringId_Cut {
            get {
                return ResourceManager.GetString("EditorStringId.Cut", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the next return sample text for a data type. No formatting is applied
        /// to either value here.
        /// </summary>
        public static string EditorStringId_DataTypeCharExample {
            get {
                return ResourceManager.GetString("EditorStringId.DataTypeCharExample", resourceCulture);
            }
        }
        
        public static string EditorStringId_DataTypeStringExample {
            get {
                return ResourceManager.GetString("EditorStringId.DataTypeStringExample", resourceCulture);
            }
        }
        
        public static string EditorStringId_DateIntervalsMenuCaption {
            get {
                return ResourceManager.GetString("EditorStringId.DateIntervalsMenuCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four DatePicker unit keys are ordered alphabetically: Hours, Milliseconds, Minutes,
        /// Seconds. This is not the order of unit size; "mil" sorts before "min".
        /// </summary>
        public static string EditorStringId_DatePickerHours {
            get {
                return ResourceManager.GetString("EditorStringId.DatePickerHours", resourceCulture);
            }
        }
        
        public static string EditorStringId_DatePickerMilliseconds {
            get {
                return ResourceManager.GetString("EditorStringId.DatePickerMilliseconds", resourceCulture);
            }
        }
        
        public static string EditorStringId_DatePickerMinutes {
            get {
                return ResourceManager.GetString("EditorStringId.DatePickerMinutes", resourceCulture);
            }
        }
        
        public static string EditorStringId_DatePickerSeconds {
            get {
                return ResourceManager.GetString("EditorStringId.DatePickerSeconds", resourceCulture);
            }
        }
        
        public static string EditorStringId_DisplayFormatGroupTypeCurrency {
            get {
                return ResourceManager.GetString("EditorStringId.DisplayFormatGroupTypeCurrency", resourceCulture);
            }
        }
        
        public static string EditorStringId_DisplayFormatGroupTypeCustom {
            get {
                return ResourceManager.GetString("EditorStringId.DisplayFormatGroupTypeCustom", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last property in the listing. The suffix is spelled Datetime with a
        /// lowercase t, and the literal must keep that spelling to match the resource entry. It
        /// sorts after Currency and Custom because "cur" and "cus" come before "dat".
        /// </summary>
        public static string EditorStringId_DisplayFormatGroupTypeDatetime {
            get {
                return ResourceManager.GetString("EditorStringId.DisplayFormatGroupTypeDatetime", resourceCulture);
            }
        }
    }
}
