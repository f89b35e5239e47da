namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string RichEditControlStringId_Caption_DocumentProtectionQueryNewPasswordFormEnterNewPasswordLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_DocumentProtectionQueryNewPasswordFormEnterNewPasswor" +
                        "dLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_DocumentProtectionQueryNewPasswordFormProtectedSectionsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_DocumentProtectionQueryNewPasswordFormProtectedSectio" +
                        "nsLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_DocumentProtectionQueryNewPasswordFormReenterPasswordToConfirmLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_DocumentProtectionQueryNewPasswordFormReenterPassword" +
                        "ToConfirmLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_DocumentProtectionQueryNewPasswordFormStartEnforcementLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_DocumentProtectionQueryNewPasswordFormStartEnforcemen" +
                        "tLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_DocumentProtectionQueryPasswordForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_DocumentProtectionQueryPasswordForm", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_DocumentProtectionQueryPasswordFormPasswordLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_DocumentProtectionQueryPasswordFormPasswordLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleForm", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormBoldBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormBoldBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormCenterBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormCenterBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormCurrentStyleNameComboBox {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormCurrentStyleNameComboBox", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormDecreaseIndentBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormDecreaseIndentBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormDecreaseParagraphSpacingBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormDecreaseParagraphSpacingBarCheckItemDesc" +
                        "ription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormDistributeBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormDistributeBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormFontButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormFontButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormFormatButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormFormatButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormIncreaseIndentBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormIncreaseIndentBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormIncreaseParagraphSpacingBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormIncreaseParagraphSpacingBarCheckItemDesc" +
                        "ription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormItalicBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormItalicBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormJustifyBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormJustifyBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormJustifyHighBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormJustifyHighBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormJustifyLowBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormJustifyLowBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormJustifyMediumBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormJustifyMediumBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormLeftBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormLeftBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormLineSpacingBarSubItem {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormLineSpacingBarSubItem", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormNextStyleNameComboBox {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormNextStyleNameComboBox", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormParagraphButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormParagraphButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormParentStyleNameComboBox {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormParentStyleNameComboBox", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormRightBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormRightBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormStyleNameTextEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormStyleNameTextEdit", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormTabsButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormTabsButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormThaiDistributeBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormThaiDistributeBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EditStyleFormUnderlineBarCheckItemDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EditStyleFormUnderlineBarCheckItemDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EncryptDocumentDescription {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EncryptDocumentDescription", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EncryptDocumentLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EncryptDocumentLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EncryptDocumentPassword {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EncryptDocumentPassword", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_EncryptDocumentTitle {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_EncryptDocumentTitle", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutForm", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormBehindTextPreset {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormBehindTextPreset", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormBothSidesRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormBothSidesRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormBottomLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormBottomLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormDistanceFromTextLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormDistanceFromTextLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormHorizontalAbsolutePositionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormHorizontalAbsolutePositionLabe" +
                        "l", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormHorizontalAbsolutePositionRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormHorizontalAbsolutePositionRadi" +
                        "oButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormHorizontalLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormHorizontalLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormHorizontalPositionAlignmentRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormHorizontalPositionAlignmentRad" +
                        "ioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormHorizontalPositionTypeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormHorizontalPositionTypeLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormInFrontOfTextPreset {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormInFrontOfTextPreset", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormInlinePreset {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormInlinePreset", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormLargestOnlyRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormLargestOnlyRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormLeftLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormLeftLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormLeftOnlyRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormLeftOnlyRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormLockAnchorCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormLockAnchorCheckEdit", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormLockAspectRatioCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormLockAspectRatioCheckEdit", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormOptionsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormOptionsLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormPosition {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormPosition", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormRightLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormRightLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormRightOnlyRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormRightOnlyRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormRotateLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormRotateLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormRotationLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormRotationLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormScaleLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormScaleLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormSize {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormSize", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormSquarePreset {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormSquarePreset", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTabSizeHeightAbsoluteLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTabSizeHeightAbsoluteLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTabSizeHeightLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTabSizeHeightLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTabSizeOriginalSizeHeightLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTabSizeOriginalSizeHeightLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTabSizeOriginalSizeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTabSizeOriginalSizeLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTabSizeOriginalSizeWidthLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTabSizeOriginalSizeWidthLabel" +
                        "", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTabSizeResetButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTabSizeResetButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTabSizeWidthAbsoluteLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTabSizeWidthAbsoluteLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTabSizeWidthLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTabSizeWidthLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTextWrapping {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTextWrapping", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormThoughtPreset {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormThoughtPreset", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTightPreset {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTightPreset", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTopAndBottomPreset {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTopAndBottomPreset", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormTopLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormTopLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormVerticalAbsolutePositionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormVerticalAbsolutePositionLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormVerticalAbsolutePositionRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormVerticalAbsolutePositionRadioB" +
                        "utton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormVerticalLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormVerticalLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormVerticalPositionAlignmentRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormVerticalPositionAlignmentRadio" +
                        "Button", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormVerticalPositionTypeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormVerticalPositionTypeLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormWrappingStyleLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormWrappingStyleLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FloatingObjectLayoutFormWrapTextLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FloatingObjectLayoutFormWrapTextLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontForm {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontForm", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormAdvancedTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormAdvancedTab", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormAllCapsCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormAllCapsCheckEdit", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormBoldItalicListBox {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormBoldItalicListBox", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormBoldListBox {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormBoldListBox", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormCharacterSpacingLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormCharacterSpacingLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormDoubleStrikeoutRadionButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormDoubleStrikeoutRadionButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormEffectsLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormEffectsLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormFontTab {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormFontTab", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormForeColorLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormForeColorLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormHiddenCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormHiddenCheckEdit", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormItalicListBox {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormItalicListBox", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormKerningLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormKerningLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormNameLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormNameLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormNormalListBox {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormNormalListBox", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormPointsAndAboveLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormPointsAndAboveLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormPositionByLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormPositionByLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormPositionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormPositionLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormScaleLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormScaleLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormScriptNormalRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormScriptNormalRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormSizeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormSizeLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormSmallCapsCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormSmallCapsCheckEdit", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormSnapToGridLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormSnapToGridLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormSpacingByLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormSpacingByLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormSpacingLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormSpacingLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormStrikeNormalRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormStrikeNormalRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormStrikeoutRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormStrikeoutRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormStyleLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormStyleLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormSubscriptRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormSubscriptRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormSuperscriptRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormSuperscriptRadioButton", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormUnderlineColorLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormUnderlineColorLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormUnderlineLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormUnderlineLabel", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_FontFormUnderlineWordsOnlyCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_FontFormUnderlineWordsOnlyCheckEdit", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupCaptions {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupCaptions", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupChanges {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupChanges", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupClipboard {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupClipboard", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupComment {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupComment", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupCommon {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupCommon", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupDocumentProofing {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupDocumentProofing", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupDocumentProtection {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupDocumentProtection", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupDocumentViews {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupDocumentViews", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupEditing {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupEditing", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupFloatingPictureToolsArrange {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupFloatingPictureToolsArrange", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupFloatingPictureToolsShapeStyles {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupFloatingPictureToolsShapeStyles", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupFont {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupFont", resourceCulture);
            }
        }
        
        public static string RichEditControlStringId_Caption_GroupHeaderFooter {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_GroupHeaderFooter", resourceCulture);
            }
        }
    }
}
