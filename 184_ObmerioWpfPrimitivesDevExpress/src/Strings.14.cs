namespace Obmerio.Wpf.Primitives.DevExpress {
    using System;
    
    
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to End of line.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_EndOfLine {
            get {
                // The property name uses an underscore where the resource key uses a dot after
                // "XtraRichEditStringId", because a dot cannot appear in an identifier. Renaming
                // the property does not rename the key, but changing the key string breaks the
                // lookup, which then returns null rather than throwing.
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_EndOfLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End of word.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_EndOfWord {
            get {
                // Every accessor looks the key up again on each read, with the class-wide culture
                // field. When that field is null, ResourceManager falls back to the current UI
                // culture and then to the neutral resources.
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_EndOfWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Escape special Character.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_EscapeSpecialCharacter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_EscapeSpecialCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more digits.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_Integer {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_Integer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of preceding group might be repeated.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_OneOrMore {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_OneOrMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Either preceding or following group can be found.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_Or {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_Or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Between words zero or more spaces and up to inclusive 10 tabs.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_SpaceOrTab {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_SpaceOrTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tagged subexpression can be referred like \1, \2.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_TagExpression {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_TagExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies a group and the expression that must exist in an input string.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_TaggedExpression {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_TaggedExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any alphanumeric, underline or international character.
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_WordCharacter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_WordCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any preceding group may appear zero or more times..
        /// </summary>
        public static string XtraRichEditStringId_FindAndReplaceForm_ZeroOrMore {
            get {
                // The doubled period at the end of the doc text mirrors the stored value, which
                // itself ends in a period.
                return ResourceManager.GetString("XtraRichEditStringId.FindAndReplaceForm_ZeroOrMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionAlignmentCenter {
            get {
                // The key is split across two literals that the compiler joins into one constant,
                // so the lookup name still ends in "AlignmentCenter"; a rename must edit both
                // pieces together or the lookup returns null.
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionAlignmentCente" +
                        "r", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionAlignmentLeft {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionAlignmentLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionAlignmentRight {
            get {
                // The trailing empty literal adds nothing, so the key ends in "AlignmentRight";
                // this is equivalent to writing the name as a single string.
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionAlignmentRight" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Character.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionTypeCharacter {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionTypeCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionTypeColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionTypeColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inside Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionTypeInsideMargin {
            get {
                // This key is split mid-word, so "InsideMargi" plus "n" forms the full name
                // "InsideMargin". Search tools looking for the whole key will not find it in this
                // line.
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionTypeInsideMargi" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionTypeLeftMargin {
            get {
                // The trailing empty literal leaves the key as "HorizontalPositionTypeLeftMargin".
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionTypeLeftMargin" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionTypeMargin {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionTypeMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outside Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionTypeOutsideMargin {
            get {
                // This key is split mid-word, so "OutsideMarg" plus "in" forms "OutsideMargin". It
                // is a different key from the vertical "OutsideMargin" entry even though the text
                // is the same.
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionTypeOutsideMarg" +
                        "in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionTypePage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionTypePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_HorizontalPositionTypeRightMargin {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_HorizontalPositionTypeRightMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentBottom {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentCenter {
            get {
                // Horizontal and vertical "Center" are separate keys with the same default text,
                // so a translation can differ by axis; merging them would lose that.
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inside.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentInside {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentInside", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outside.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentOutside {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentOutside", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentTop {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionAlignmentTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionTypeBottomMargin {
            get {
                // The trailing empty literal leaves the key as "VerticalPositionTypeBottomMargin".
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionTypeBottomMargin" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inside Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionTypeInsideMargin {
            get {
                // The trailing empty literal leaves the key as "VerticalPositionTypeInsideMargin".
                // It is kept apart from the horizontal "InsideMargin" key so each can be
                // translated on its own.
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionTypeInsideMargin" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionTypeLine {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionTypeLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionTypeMargin {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionTypeMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outside Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionTypeOutsideMargin {
            get {
                // The trailing empty literal leaves the key as
                // "VerticalPositionTypeOutsideMargin".
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionTypeOutsideMargin" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionTypePage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionTypePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paragraph.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionTypeParagraph {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionTypeParagraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top Margin.
        /// </summary>
        public static string XtraRichEditStringId_FloatingObjectLayoutOptionsForm_VerticalPositionTypeTopMargin {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FloatingObjectLayoutOptionsForm_VerticalPositionTypeTopMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bold.
        /// </summary>
        public static string XtraRichEditStringId_FontStyle_Bold {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FontStyle_Bold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bold Italic.
        /// </summary>
        public static string XtraRichEditStringId_FontStyle_BoldItalic {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FontStyle_BoldItalic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italic.
        /// </summary>
        public static string XtraRichEditStringId_FontStyle_Italic {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FontStyle_Italic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regular.
        /// </summary>
        public static string XtraRichEditStringId_FontStyle_Regular {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FontStyle_Regular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strikeout.
        /// </summary>
        public static string XtraRichEditStringId_FontStyle_Strikeout {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FontStyle_Strikeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Underline.
        /// </summary>
        public static string XtraRichEditStringId_FontStyle_Underline {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.FontStyle_Underline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Hyperlink.
        /// </summary>
        public static string XtraRichEditStringId_HyperlinkForm_EditHyperlinkTitle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.HyperlinkForm_EditHyperlinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Hyperlink.
        /// </summary>
        public static string XtraRichEditStringId_HyperlinkForm_InsertHyperlinkTitle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.HyperlinkForm_InsertHyperlinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;none&gt;.
        /// </summary>
        public static string XtraRichEditStringId_HyperlinkForm_SelectedBookmarkNone {
            get {
                // The angle brackets are escaped only in this XML comment. The stored text itself
                // uses literal "<" and ">".
                return ResourceManager.GetString("XtraRichEditStringId.HyperlinkForm_SelectedBookmarkNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Selection in Document].
        /// </summary>
        public static string XtraRichEditStringId_HyperlinkForm_SelectionInDocument {
            get {
                // The square brackets are part of the display text, not a format placeholder, so
                // they need no escaping for string.Format.
                return ResourceManager.GetString("XtraRichEditStringId.HyperlinkForm_SelectionInDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid number of columns.
        /// </summary>
        public static string XtraRichEditStringId_InsertTableForm_InvalidColumnCount {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.InsertTableForm_InvalidColumnCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid number of rows. 
        /// </summary>
        public static string XtraRichEditStringId_InsertTableForm_InvalidRowCount {
            get {
                // The default text ends with a trailing space that the column-count message lacks.
                // Callers that compare or join these strings see that difference.
                return ResourceManager.GetString("XtraRichEditStringId.InsertTableForm_InvalidRowCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alt.
        /// </summary>
        public static string XtraRichEditStringId_KeyName_Alt {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.KeyName_Alt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ctrl.
        /// </summary>
        public static string XtraRichEditStringId_KeyName_Control {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.KeyName_Control", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shift.
        /// </summary>
        public static string XtraRichEditStringId_KeyName_Shift {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.KeyName_Shift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Char.
        /// </summary>
        public static string XtraRichEditStringId_LinkedCharacterStyleFormatString {
            get {
                // The text holds a "{0}" placeholder, for example "Heading 1" gives "Heading 1
                // Char" once passed through string.Format. A translation must keep exactly one
                // "{0}", or formatting drops the style name or throws a FormatException.
                return ResourceManager.GetString("XtraRichEditStringId.LinkedCharacterStyleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyperlink.
        /// </summary>
        public static string XtraRichEditStringId_LocalizedStyleName_Hyperlink {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.LocalizedStyleName_Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string XtraRichEditStringId_LocalizedStyleName_Normal {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.LocalizedStyleName_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accept.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_Accept {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_Accept", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accept All Changes.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptAllChanges {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptAllChanges", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accept All Changes and Stop Tracking.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptAllChangesAndStopTracking {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptAllChangesAndStopTracking", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accept all revisions and stops tracking them.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptAllChangesAndStopTrackingDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptAllChangesAndStopTrackingDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accept all revisions in the document.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptAllChangesDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptAllChangesDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accept All Changes Shown.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptAllChangesShown {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptAllChangesShown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accept all changes that are shown.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptAllChangesShownDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptAllChangesShownDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accept and Move to Next Change.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptAndMoveToNextRevision {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptAndMoveToNextRevision", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accepts the current revision and moves to next revision.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptAndMoveToNextRevisionDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptAndMoveToNextRevisionDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accept Current Change.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptCurrentRevision {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptCurrentRevision", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accepts the current revision.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptCurrentRevisionDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptCurrentRevisionDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accepts the current revision.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AcceptDescription {
            get {
                // This has the same default text as the current-revision description but is its
                // own key, so the two can be translated apart.
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AcceptDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Text into Table of Contents as Level {0}.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AddParagraphsToTableOfContents {
            get {
                // The text holds a "{0}" placeholder for the level, for example 2 gives "Add Text
                // into Table of Contents as Level 2". Translations must keep it so string.Format
                // can insert the number.
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AddParagraphsToTableOfContents", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add the selected paragraphs as entries into the Table of Contents.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AddParagraphsToTableOfContentsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AddParagraphsToTableOfContentsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Space After Paragraph.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AddSpacingAfterParagraph {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AddSpacingAfterParagraph", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add space after the initial spacing of the paragraph.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AddSpacingAfterParagraphDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AddSpacingAfterParagraphDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Space Before Paragraph.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AddSpacingBeforeParagraph {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AddSpacingBeforeParagraph", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add space before the initial spacing of the paragraph.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AddSpacingBeforeParagraphDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AddSpacingBeforeParagraphDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add to Dictionary.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AddWordToDictionary {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AddWordToDictionary", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add the selected sentence to the custom dictionary.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AddWordToDictionaryDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AddWordToDictionaryDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All authors.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_AllAuthors {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_AllAuthors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Back Space.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_BackSpaceKey {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_BackSpaceKey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove either previous character or whole range selected.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_BackSpaceKeyDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_BackSpaceKeyDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bookmark.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_Bookmark {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_Bookmark", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add a bookmark to the current position.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_BookmarkDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_BookmarkDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_BrowserPrint {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_BrowserPrint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print the current document.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_BrowserPrintDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_BrowserPrintDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print Preview.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_BrowserPrintPreview {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_BrowserPrintPreview", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preview the printout of the current document.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_BrowserPrintPreviewDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_BrowserPrintPreviewDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Capitalize Each Word.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_CapitalizeEachWordTextCase {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_CapitalizeEachWordTextCase", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the text case to capitalize each word.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_CapitalizeEachWordTextCaseDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_CapitalizeEachWordTextCaseDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Character Style.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeCharacterStyle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeCharacterStyle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the character style.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeCharacterStyleDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeCharacterStyleDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Columns.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeColumnCount {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeColumnCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the number of columns.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeColumnCountDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeColumnCountDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Column style.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeColumnSize {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeColumnSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the column size.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeColumnSizeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeColumnSizeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Border Color.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeCurrentBorderRepositoryItemColor {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeCurrentBorderRepositoryItemColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change border color.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeCurrentBorderRepositoryItemColorDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeCurrentBorderRepositoryItemColorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Border Line Style.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeCurrentBorderRepositoryItemLineStyle {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeCurrentBorderRepositoryItemLineStyle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change border line style.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeCurrentBorderRepositoryItemLineStyleDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeCurrentBorderRepositoryItemLineStyleDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Border Width.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeCurrentBorderRepositoryItemLineThickness {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeCurrentBorderRepositoryItemLineThickness", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change border thickness.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeCurrentBorderRepositoryItemLineThicknessDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeCurrentBorderRepositoryItemLineThicknessDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All Markup.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeDisplayForReviewMode {
            get {
                // The key is named for the review-mode display change, but its default text is
                // "All Markup", one of the display choices. Callers should use the key, not the
                // text, to identify it.
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeDisplayForReviewMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the display for reviewing mode.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeDisplayForReviewModeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeDisplayForReviewModeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Alignment.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectAlignment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the alignment of the selected floating object.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectAlignmentDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the Fill color.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectFillColor {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectFillColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the fill color of the selected floating object.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectFillColorDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectFillColorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the Outline color.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectOutlineColor {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectOutlineColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the outline color of the selected floating object.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectOutlineColorDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectOutlineColorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Outline Width.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectOutlineWidth {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectOutlineWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the outline width of the selected floating object.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectOutlineWidthDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectOutlineWidthDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Text Wrapping.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectTextWrapType {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectTextWrapType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the text wrapping of the selected floating object.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFloatingObjectTextWrapTypeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFloatingObjectTextWrapTypeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Font Color.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFontColor {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFontColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the color of the text.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFontColorDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFontColorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Font.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFontName {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFontName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the font.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFontNameDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFontNameDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Font Size.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFontSize {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFontSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the font size.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeFontSizeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeFontSizeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the Hyphenation Settings.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeHyphenationOptions {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeHyphenationOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the document Hyphenation settings.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeHyphenationOptionsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeHyphenationOptionsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Indents.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeIndent {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeIndent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the indents.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeIndentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeIndentDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Language.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeLanguage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeLanguage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the language of the selected text.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeLanguageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeLanguageDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ignore All.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeMistakenWord {
            get {
                // The key says "ChangeMistakenWord", but the default text is "Ignore All". Callers
                // should match on the property rather than on the text.
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeMistakenWord", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mark all similar words as correct.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeMistakenWordDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeMistakenWordDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Language to No Proofing.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeNoProof {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeNoProof", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exclude the selected text from spell checking.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeNoProofDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeNoProofDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Page Color.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangePageColor {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangePageColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the color of the page.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangePageColorDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangePageColorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Paragraph Background.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ChangeParagraphBackColor {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ChangeParagraphBackColor", resourceCulture);
            }
        }
    }
}
