/*
 * Exposes one read-only static string property per resource entry, and each property looks its
 * text up through the class's shared ResourceManager member, passing the class's resourceCulture
 * member as the culture. The key a getter passes is the property name with its first underscore
 * turned into a dot, so every property name and its key literal must stay matched with the entries
 * in the resource file. Nothing is cached, so each read runs a fresh lookup with whatever
 * resourceCulture holds at that moment, and changing it changes the text later reads return. The
 * getters neither check nor replace the lookup result, so whatever it returns reaches the caller
 * unchanged. Keys use two prefixes, RichEditControlStringId and RichEditExtensionsStringId, and
 * both share the same manager and culture.
 */
using System.CodeDom.Compiler;
using System.Resources;
using System.Text;

namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    /// Provides access to localized strings contained in the associated resource file.
    /// </summary>
    public partial class Strings {

        /// <summary>
        /// The key is derived from the name by turning only the first underscore into a dot:
        /// RichEditControlStringId_Caption_TabsFormClearAllButton becomes
        /// "RichEditControlStringId.Caption_TabsFormClearAllButton", and the underscore after
        /// Caption stays. Being static, the property needs no instance and reads the same shared
        /// manager and culture as every other property here.
        /// </summary>
        public static string RichEditControlStringId_Caption_TabsFormClearAllButton {
            get {
                // The lookup runs on every read of the property and the result is not kept. If
                // resourceCulture changes between two reads, the second read can return text for
                // the new culture.
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormClearAllButton", resourceCulture);
            }
        }

        /// <summary>
        /// This key differs from the one above only by the missing "All", and each is a separate
        /// entry. ClearAllButton sorts ahead of ClearButton because, comparing character by
        /// character, the "A" of All comes before the "B" of Button.
        /// </summary>
        public static string RichEditControlStringId_Caption_TabsFormClearButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormClearButton", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must match the resource entry's name exactly, spelling included, as it
        /// stands here. Renaming the property is harmless while the literal is left alone. Changing
        /// the literal requires renaming the resource entry to match, or the lookup will not find
        /// this entry.
        /// </summary>
        public static string RichEditControlStringId_Caption_TabsFormDecimalRadionButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormDecimalRadionButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormDefaultTabStopsLabel {
            get {
                // resourceCulture is handed to the lookup as it is, and this getter never reads
                // the current thread's culture itself. Any choice between cultures, or any fall
                // back to default text, happens inside the ResourceManager call, not in this
                // property.
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormDefaultTabStopsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// Each TabsForm property is independent. None reads another property or shares a local
        /// value, so any one of them can be added, removed or reordered without affecting the rest.
        /// </summary>
        public static string RichEditControlStringId_Caption_TabsFormDotsRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormDotsRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormEqualSignRadioButton {
            get {
                // Only the argument string ties this property to its text. Editing the property
                // name without the literal changes the API but not what is looked up, while
                // editing the literal without the name changes what is looked up but not the API.
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormEqualSignRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormHyphensRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormHyphensRadioButton", resourceCulture);
            }
        }

        /// <summary>
        /// LeaderLabel sits between HyphensRadioButton and LeftRadioButton because the properties
        /// are ordered by name, with "Le" of Leader before "Le" of Left only once the later letters
        /// "a" and "f" are compared.
        /// </summary>
        public static string RichEditControlStringId_Caption_TabsFormLeaderLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormLeaderLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormLeftRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormLeftRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormMiddleDotsRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormMiddleDotsRadioButton", resourceCulture);
            }
        }

        /// <summary>
        /// If the lookup yields null for this key, the getter returns that null unchanged. Callers
        /// that need a non-empty caption must handle that themselves.
        /// </summary>
        public static string RichEditControlStringId_Caption_TabsFormNoneRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormNoneRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormRightRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormRightRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormSetButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormSetButton", resourceCulture);
            }
        }

        /// <summary>
        /// Long key names need no special handling. The full literal
        /// "RichEditControlStringId.Caption_TabsFormTabStopPositionLabel" is passed as one string,
        /// and no part of it is built or split at run time.
        /// </summary>
        public static string RichEditControlStringId_Caption_TabsFormTabStopPositionLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormTabStopPositionLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormTabStopsToBeClearedLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormTabStopsToBeClearedLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormThickLineRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormThickLineRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TabsFormUnderlineRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TabsFormUnderlineRadioButton", resourceCulture);
            }
        }

        /// <summary>
        /// Here the name holds three underscores, and only the first becomes a dot: the key is
        /// "RichEditControlStringId.Caption_TOC_PrintPreview", not
        /// "RichEditControlStringId.Caption.TOC.PrintPreview". A rule that replaced every
        /// underscore would produce a key that does not match.
        /// </summary>
        public static string RichEditControlStringId_Caption_TOC_PrintPreview {
            get {
                // The Caption_TOC_ entries come after every Caption_TabsForm entry. That only fits
                // an ordering that ignores case, where the "a" of Tabs comes before the "o" of
                // TOC, whereas a strict uppercase-first comparison would put TOC first.
                return ResourceManager.GetString("RichEditControlStringId.Caption_TOC_PrintPreview", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TOC_RightAlignPageNumbers {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TOC_RightAlignPageNumbers", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TOC_ShowLevels {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TOC_ShowLevels", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_TOC_ShowPageNumbers {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TOC_ShowPageNumbers", resourceCulture);
            }
        }

        /// <summary>
        /// Title gets its own key, separate from the other TOC captions. Sharing text between two
        /// properties would need the same literal in both getters, and nothing here does that.
        /// </summary>
        public static string RichEditControlStringId_Caption_TOC_Title {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TOC_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last of the TOC_ keys in name order. UseHyperlinksInsteadOfPageNumber
        /// follows Title because "U" comes after "T".
        /// </summary>
        public static string RichEditControlStringId_Caption_TOC_UseHyperlinksInsteadOfPageNumber {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_TOC_UseHyperlinksInsteadOfPageNumber", resourceCulture);
            }
        }

        /// <summary>
        /// The Caption_Watermark_ group starts here. Its keys keep the underscore after Watermark,
        /// for example "RichEditControlStringId.Caption_Watermark_ApplyButton", so the dot still
        /// appears only once, after the prefix.
        /// </summary>
        public static string RichEditControlStringId_Caption_Watermark_ApplyButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_ApplyButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_ApplyToLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_ApplyToLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_DiagonalLayoutRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_DiagonalLayoutRadioButton", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_HorizontalLayoutRadioButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_HorizontalLayoutRadioButton", resourceCulture);
            }
        }

        /// <summary>
        /// NoWatermark and NoWatermarkSelected, below, are distinct keys even though one name
        /// starts with the other. The lookup matches the whole key, so neither entry can stand in
        /// for the other.
        /// </summary>
        public static string RichEditControlStringId_Caption_Watermark_NoWatermark {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_NoWatermark", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_NoWatermarkSelected {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_NoWatermarkSelected", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_OkButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_OkButton", resourceCulture);
            }
        }

        /// <summary>
        /// The getter returns the stored text only. Whatever the name suggests about a picture
        /// being present, this property checks no picture or document state; it is a plain key
        /// lookup.
        /// </summary>
        public static string RichEditControlStringId_Caption_Watermark_PictureExist {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_PictureExist", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_PictureLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_PictureLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_PictureWatermark {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_PictureWatermark", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_ScaleLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_ScaleLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_SelectPictureButton {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_SelectPictureButton", resourceCulture);
            }
        }

        /// <summary>
        /// CheckEdit properties are looked up the same way as the Label and RadioButton ones. The
        /// suffix is part of the key text and has no effect on how the getter behaves.
        /// </summary>
        public static string RichEditControlStringId_Caption_Watermark_SemitransparentCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_SemitransparentCheckEdit", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_TextColorLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_TextColorLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_TextFontLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_TextFontLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_TextLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_TextLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_TextLayoutLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_TextLayoutLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_TextSizeLabel {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_TextSizeLabel", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_Watermark_TextWatermark {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_TextWatermark", resourceCulture);
            }
        }

        /// <summary>
        /// Title sorts after TextWatermark because "Ti" follows "Te". The ordering is by the
        /// characters of the name, not by any grouping of dialog parts.
        /// </summary>
        public static string RichEditControlStringId_Caption_Watermark_Title {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_Title", resourceCulture);
            }
        }

        /// <summary>
        /// WashoutCheckEdit is the last Caption_Watermark_ entry before the group without an
        /// underscore after Watermark.
        /// </summary>
        public static string RichEditControlStringId_Caption_Watermark_WashoutCheckEdit {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_Watermark_WashoutCheckEdit", resourceCulture);
            }
        }

        /// <summary>
        /// This key has no underscore between Watermark and ApplyTo:
        /// "RichEditControlStringId.Caption_WatermarkApplyToCurrentSection". It comes after all
        /// Caption_Watermark_ keys because, with case ignored, "_" (code 95) sorts before "a" (code
        /// 97).
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkApplyToCurrentSection {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkApplyToCurrentSection", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkApplyToWholeDocument {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkApplyToWholeDocument", resourceCulture);
            }
        }

        /// <summary>
        /// The digits are part of the key and nothing more. The getter does not parse 105 into a
        /// number or compute a size, and it returns only the resource text for
        /// "RichEditControlStringId.Caption_WatermarkFontSize105".
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkFontSize105 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize105", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize120 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize120", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize144 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize144", resourceCulture);
            }
        }

        /// <summary>
        /// FontSize36 follows FontSize144 because the names are ordered by characters, not by
        /// numeric value. "1" sorts before "3", so 105, 120 and 144 come ahead of 36, 40, 44 and
        /// the other two-digit sizes.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkFontSize36 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize36", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize40 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize40", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize44 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize44", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize48 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize48", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize54 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize54", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize60 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize60", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize66 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize66", resourceCulture);
            }
        }

        /// <summary>
        /// Finding a size entry means matching the full name, not a numeric range. A size between
        /// two of these, such as 75, has no property and no key here.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkFontSize72 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize72", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize80 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize80", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkFontSize90 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize90", resourceCulture);
            }
        }

        /// <summary>
        /// FontSize96 is the last of the digit-named sizes, because "9" is the highest leading
        /// digit among them.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkFontSize96 {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSize96", resourceCulture);
            }
        }

        /// <summary>
        /// FontSizeAuto sorts after every digit-named size because letters come after digits in the
        /// ordering. Its key ends in "Auto" with no number, so it is looked up like any other
        /// entry.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkFontSizeAuto {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkFontSizeAuto", resourceCulture);
            }
        }

        /// <summary>
        /// The trailing "p" is part of the key literal. The lookup passes
        /// "RichEditControlStringId.Caption_WatermarkPictureScale100p" as written, and no
        /// percentage value is derived from it here.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkPictureScale100p {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkPictureScale100p", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkPictureScale150p {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkPictureScale150p", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkPictureScale200p {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkPictureScale200p", resourceCulture);
            }
        }

        /// <summary>
        /// 500p sorts before 50p: after the shared "50", the next characters are "0" (code 48) and
        /// "p" (code 112), and "0" comes first. Numeric order would place 50 before 500.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkPictureScale500p {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkPictureScale500p", resourceCulture);
            }
        }

        /// <summary>
        /// 50p ends up after 500p despite being the smallest scale by number, which shows the
        /// sequence says nothing about size order. Code that needs the scales in numeric order
        /// cannot rely on the order of these properties.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkPictureScale50p {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkPictureScale50p", resourceCulture);
            }
        }

        /// <summary>
        /// ScaleAuto follows every number-named scale for the same reason as FontSizeAuto: letters
        /// sort after digits.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkPictureScaleAuto {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkPictureScaleAuto", resourceCulture);
            }
        }

        /// <summary>
        /// The WatermarkText group returns localized text from the resource entry for the current
        /// resourceCulture. The word in the property name does not fix the returned string, which
        /// can differ from culture to culture.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkTextAsap {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextAsap", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkTextConfidential {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextConfidential", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkTextCopy {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextCopy", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkTextDoNotCopy {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextDoNotCopy", resourceCulture);
            }
        }

        /// <summary>
        /// As with every getter here, the result is produced by one call with no fallback branch.
        /// If a translation lacks this entry, whatever the manager does for a missing entry decides
        /// the outcome, not this property.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkTextDraft {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextDraft", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkTextOriginal {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextOriginal", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkTextPersonal {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextPersonal", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkTextSample {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextSample", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Caption_WatermarkTextTopSecret {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextTopSecret", resourceCulture);
            }
        }

        /// <summary>
        /// Urgent is the last WatermarkText key, because "U" follows "T" of TopSecret.
        /// </summary>
        public static string RichEditControlStringId_Caption_WatermarkTextUrgent {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Caption_WatermarkTextUrgent", resourceCulture);
            }
        }

        /// <summary>
        /// The Msg_ entries are returned exactly as stored. No String.Format or other substitution
        /// happens in the getter, so any values a message needs must be inserted by the caller
        /// after the read.
        /// </summary>
        public static string RichEditControlStringId_Msg_ErrorInvalidCustomPropertyValue {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Msg_ErrorInvalidCustomPropertyValue", resourceCulture);
            }
        }

        public static string RichEditControlStringId_Msg_TargetTypeNotSupported {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Msg_TargetTypeNotSupported", resourceCulture);
            }
        }

        /// <summary>
        /// Msg_Warning follows Msg_TargetTypeNotSupported because "W" comes after "T". The three
        /// Msg_ keys sit after every Caption_ key because "M" comes after "C".
        /// </summary>
        public static string RichEditControlStringId_Msg_Warning {
            get {
                return ResourceManager.GetString("RichEditControlStringId.Msg_Warning", resourceCulture);
            }
        }

        /// <summary>
        /// These keys have no Caption_ segment, yet the first-underscore rule still holds.
        /// RichEditControlStringId_TablePositioningForm_HorizontalPositionAlignmentCenter maps to
        /// "RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentCenter".
        /// </summary>
        public static string RichEditControlStringId_TablePositioningForm_HorizontalPositionAlignmentCenter {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentCenter", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_HorizontalPositionAlignmentInside {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentInside", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_HorizontalPositionAlignmentLeft {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentLeft", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_HorizontalPositionAlignmentOutside {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentOutside", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_HorizontalPositionAlignmentRight {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_HorizontalPositionAlignmentRight", resourceCulture);
            }
        }

        /// <summary>
        /// HorizontalPositionType entries follow the HorizontalPositionAlignment ones because "T"
        /// of Type comes after "A" of Alignment. That ordering carries no meaning beyond the names
        /// themselves.
        /// </summary>
        public static string RichEditControlStringId_TablePositioningForm_HorizontalPositionTypeColumn {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_HorizontalPositionTypeColumn", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_HorizontalPositionTypeMargin {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_HorizontalPositionTypeMargin", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_HorizontalPositionTypePage {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_HorizontalPositionTypePage", resourceCulture);
            }
        }

        /// <summary>
        /// The Vertical entries come after all Horizontal ones, by "V" following "H", and repeat
        /// the Alignment-then-Type split. Within that split, Bottom, Center, Inside, Outside and
        /// Top are alphabetical.
        /// </summary>
        public static string RichEditControlStringId_TablePositioningForm_VerticalPositionAlignmentBottom {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentBottom", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_VerticalPositionAlignmentCenter {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentCenter", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_VerticalPositionAlignmentInside {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentInside", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_VerticalPositionAlignmentOutside {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentOutside", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_VerticalPositionAlignmentTop {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_VerticalPositionAlignmentTop", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_VerticalPositionTypeMargin {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_VerticalPositionTypeMargin", resourceCulture);
            }
        }

        public static string RichEditControlStringId_TablePositioningForm_VerticalPositionTypePage {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_VerticalPositionTypePage", resourceCulture);
            }
        }

        /// <summary>
        /// TypeParagraph closes the TablePositioningForm group and the RichEditControlStringId
        /// keys. The next property switches prefix.
        /// </summary>
        public static string RichEditControlStringId_TablePositioningForm_VerticalPositionTypeParagraph {
            get {
                return ResourceManager.GetString("RichEditControlStringId.TablePositioningForm_VerticalPositionTypeParagraph", resourceCulture);
            }
        }

        /// <summary>
        /// From here the key prefix is RichEditExtensionsStringId, for example
        /// "RichEditExtensionsStringId.Caption_ColorAutomatic". The same ResourceManager and
        /// resourceCulture serve both prefixes, so the prefix is only part of the key text, not a
        /// separate lookup path.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_ColorAutomatic {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_ColorAutomatic", resourceCulture);
            }
        }

        /// <summary>
        /// Formatting sorts after ColorAutomatic and before the Group entries. Comparing "Fo" with
        /// "Gr" puts F ahead of G.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_Formatting {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_Formatting", resourceCulture);
            }
        }

        /// <summary>
        /// The Caption_Group entries each map to their own key, and none is derived from another.
        /// Adding a new group caption needs a new property with its own literal and a matching
        /// resource entry.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_GroupCaptions {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupCaptions", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupClipboard {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupClipboard", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupCommon {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupCommon", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupDocumentComment {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupDocumentComment", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupDocumentLanguage {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupDocumentLanguage", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupDocumentProofing {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupDocumentProofing", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupDocumentProtection {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupDocumentProtection", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupDocumentTracking {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupDocumentTracking", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupDocumentViews {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupDocumentViews", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupEditing {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupEditing", resourceCulture);
            }
        }

        /// <summary>
        /// Multi-part names such as GroupFloatingPictureToolsArrange contain no further
        /// underscores, so the key
        /// "RichEditExtensionsStringId.Caption_GroupFloatingPictureToolsArrange" differs from the
        /// name only by the single dot.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_GroupFloatingPictureToolsArrange {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupFloatingPictureToolsArrange", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupFloatingPictureToolsShapeStyles {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupFloatingPictureToolsShapeStyles", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupFont {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupFont", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupHeaderFooter {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupHeaderFooter", resourceCulture);
            }
        }

        /// <summary>
        /// The three GroupHeaderFooterToolsDesign entries sort after GroupHeaderFooter itself,
        /// because a name that is a prefix of another comes first.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_GroupHeaderFooterToolsDesignClose {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupHeaderFooterToolsDesignClose", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupHeaderFooterToolsDesignNavigation {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupHeaderFooterToolsDesignNavigation", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupHeaderFooterToolsDesignOptions {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupHeaderFooterToolsDesignOptions", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupIllustrations {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupIllustrations", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupInfo {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupInfo", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupLinks {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupLinks", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupMailMerge {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupMailMerge", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupNotes {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupNotes", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupPageBackground {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupPageBackground", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupPages {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupPages", resourceCulture);
            }
        }

        /// <summary>
        /// GroupPageSetup follows GroupPages only when case is ignored: comparing "s" of Pages with
        /// "S" of PageSetup leaves them equal, and the longer name comes second.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_GroupPageSetup {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupPageSetup", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupParagraph {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupParagraph", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupShow {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupShow", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupStyles {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupStyles", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupSymbols {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupSymbols", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupTableOfContents {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupTableOfContents", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupTables {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupTables", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupText {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupText", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_GroupZoom {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_GroupZoom", resourceCulture);
            }
        }

        /// <summary>
        /// NoColor, NoFill and NoOutline are looked up like the rest. Their text comes entirely
        /// from the resource entry, and no color or fill value is produced here.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_NoColor {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_NoColor", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_NoFill {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_NoFill", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_NoOutline {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_NoOutline", resourceCulture);
            }
        }

        /// <summary>
        /// PageCategory keys come before the plain Page keys because "C" of Category sorts ahead of
        /// "F" of File and the later page names.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_PageCategoryFloatingPictureTools {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageCategoryFloatingPictureTools", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_PageCategoryHeaderFooterTools {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageCategoryHeaderFooterTools", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_PageFile {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageFile", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_PageFloatingObjectPictureToolsFormat {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageFloatingObjectPictureToolsFormat", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_PageHeaderFooterToolsDesign {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageHeaderFooterToolsDesign", resourceCulture);
            }
        }

        /// <summary>
        /// Home, Insert, Layout and Mailings follow in letter order. Each returns the stored text
        /// for the current resourceCulture on every read, with no caching between reads.
        /// </summary>
        public static string RichEditExtensionsStringId_Caption_PageHome {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageHome", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_PageInsert {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageInsert", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_PageLayout {
            get {
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageLayout", resourceCulture);
            }
        }

        public static string RichEditExtensionsStringId_Caption_PageMailings {
            get {
                // This is the last getter in this part of the class. Like every other here, it
                // forwards the lookup result unchanged.
                return ResourceManager.GetString("RichEditExtensionsStringId.Caption_PageMailings", resourceCulture);
            }
        }
    }
}
