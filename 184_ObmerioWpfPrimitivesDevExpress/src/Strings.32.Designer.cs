namespace Obmerio.Wpf.Primitives.DevExpress {
    using System;
    
    
    public partial class Strings {

        /// <summary>
        ///   Looks up a localized string similar to Align the selected floating picture object so that it is middle along the center of the page..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectMiddleCenterAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleCenterAlignmentDescription" +
                        "", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Middle Left.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectMiddleLeftAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleLeftAlignment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align the selected floating picture object so that it is middle along the left margin..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectMiddleLeftAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleLeftAlignmentDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Middle Right.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectMiddleRightAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleRightAlignment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align the selected floating picture object so that it is middle along the right margin..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectMiddleRightAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleRightAlignmentDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Square.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectSquareTextWrapType {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectSquareTextWrapType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrap text in a regular rectangular shape around the selected floating picture object..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectSquareTextWrapTypeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectSquareTextWrapTypeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Through.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectThroughTextWrapType {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectThroughTextWrapType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrap text on all sides of the selected floating picture object as well as in any open or empty areas inside the object..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectThroughTextWrapTypeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectThroughTextWrapTypeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tight.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTightTextWrapType {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTightTextWrapType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrap text closely around the sides of the selected floating picture object..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTightTextWrapTypeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTightTextWrapTypeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top And Bottom.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTopAndBottomTextWrapType {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTopAndBottomTextWrapType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrap text above and below the selected floating picture object, but not on either side..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTopAndBottomTextWrapTypeDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTopAndBottomTextWrapTypeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top Center.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTopCenterAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTopCenterAlignment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align the selected floating picture object so that it is top along the center of the page..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTopCenterAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTopCenterAlignmentDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top Left.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTopLeftAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTopLeftAlignment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align the selected floating picture object so that it is top along the left margin..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTopLeftAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTopLeftAlignmentDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top Right.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTopRightAlignment {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTopRightAlignment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align the selected floating picture object so that it is top along the right margin..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetFloatingObjectTopRightAlignmentDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetFloatingObjectTopRightAlignmentDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Automatic.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetHyphenateDocumentAutomatic {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetHyphenateDocumentAutomatic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Automatically hyphenate the entire document..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetHyphenateDocumentAutomaticDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetHyphenateDocumentAutomaticDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetHyphenateDocumentNone {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetHyphenateDocumentNone", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove hyphens from the entire document..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetHyphenateDocumentNoneDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetHyphenateDocumentNoneDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Landscape.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetLandscapePageOrientation {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetLandscapePageOrientation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Landscape page orientation is when the width exceeds the height..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetLandscapePageOrientationDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetLandscapePageOrientationDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Moderate.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetModerateSectionPageMargins {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetModerateSectionPageMargins", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Increase the margins on the left and right side of the pages..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetModerateSectionPageMarginsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetModerateSectionPageMarginsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Narrow.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetNarrowSectionPageMargins {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetNarrowSectionPageMargins", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Narrow margins on all sides of the pages.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetNarrowSectionPageMarginsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetNarrowSectionPageMarginsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetNormalSectionPageMargins {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetNormalSectionPageMargins", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Normal margins on all sides of the pages..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetNormalSectionPageMarginsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetNormalSectionPageMarginsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Body Text Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphBodyTextLevel {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphBodyTextLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph body text level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphBodyTextLevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphBodyTextLevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 1 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading1Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading1Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 1 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading1LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading1LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 2 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading2Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading2Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 2 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading2LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading2LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 3 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading3Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading3Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 3 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading3LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading3LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 4 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading4Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading4Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 4 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading4LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading4LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 5 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading5Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading5Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 5 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading5LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading5LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 6 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading6Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading6Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 6 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading6LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading6LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 7 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading7Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading7Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 7 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading7LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading7LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 8 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading8Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading8Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 8 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading8LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading8LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading 9 Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading9Level {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading9Level", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set paragraph heading 9 level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeading9LevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeading9LevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading  Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeadingLevel {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeadingLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Paragraph Heading Level.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetParagraphHeadingLevelDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetParagraphHeadingLevelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Portrait.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetPortraitPageOrientation {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetPortraitPageOrientation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Portrait page orientation is when the height exceeds the width..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetPortraitPageOrientationDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetPortraitPageOrientationDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Section Columns.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionColumns {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionColumns", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set The Number of Columns in Which the Text of the Section is Laid Out.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionColumnsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionColumnsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Continuous.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionLineNumberingContinuous {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionLineNumberingContinuous", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Apply line numbering to the entire document.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionLineNumberingContinuousDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionLineNumberingContinuousDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionLineNumberingNone {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionLineNumberingNone", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do not apply line numbering.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionLineNumberingNoneDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionLineNumberingNoneDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restart Each Page.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionLineNumberingRestartNewPage {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionLineNumberingRestartNewPage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restart line numbering on each page.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionLineNumberingRestartNewPageDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionLineNumberingRestartNewPageDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restart Each Section.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionLineNumberingRestartNewSection {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionLineNumberingRestartNewSection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restart line numbering in each section.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionLineNumberingRestartNewSectionDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionLineNumberingRestartNewSectionDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One Column.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionOneColumn {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionOneColumn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Place the text of the section in one column..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionOneColumnDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionOneColumnDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Three Columns.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionThreeColumns {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionThreeColumns", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Place the text of the section in three columns..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionThreeColumnsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionThreeColumnsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Two Columns.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionTwoColumns {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionTwoColumns", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Place the text of the section in two columns..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSectionTwoColumnsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSectionTwoColumnsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Sesquialteral Paragraph Spacing.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSesquialteralParagraphSpacing {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSesquialteralParagraphSpacing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sets sesquialteral paragraph spacing.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSesquialteralParagraphSpacingDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSesquialteralParagraphSpacingDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Single Paragraph Spacing.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSingleParagraphSpacing {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSingleParagraphSpacing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set single paragraph spacing.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetSingleParagraphSpacingDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetSingleParagraphSpacingDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wide.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetWideSectionPageMargins {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetWideSectionPageMargins", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Wide Section Page Margins.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_SetWideSectionPageMarginsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_SetWideSectionPageMarginsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ShiftTab.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShiftTabKey {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShiftTabKey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shift + Tab.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShiftTabKeyDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShiftTabKeyDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show All Field Codes.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowAllFieldCodes {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowAllFieldCodes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Switches all field codes in the document to the view mode..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowAllFieldCodesDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowAllFieldCodesDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show All Field Results.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowAllFieldResults {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowAllFieldResults", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Switches all fields in the document to the mode in which the result of field execution is displayed..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowAllFieldResultsDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowAllFieldResultsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Alt Text Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowAltTextForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowAltTextForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Bookmark Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowBookmarkForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowBookmarkForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form that allows to add a new bookmark..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowBookmarkFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowBookmarkFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Borders and Shading Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowBordersShadingForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowBordersShadingForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form which allows to modify the properties affecting on the borders and selection..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowBordersShadingFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowBordersShadingFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Columns Setup Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowColumnsSetupForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowColumnsSetupForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the dialog that contains the column setting..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowColumnsSetupFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowColumnsSetupFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Comment Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowCommentForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowCommentForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form for adding comments..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowCommentFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowCommentFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Document Properties.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowDocumentProperties {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowDocumentProperties", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the document properties..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowDocumentPropertiesDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowDocumentPropertiesDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Edit Style Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowEditStyleForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowEditStyleForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form that allows to edit the style of the current paragraph..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowEditStyleFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowEditStyleFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Endnote.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowEndnote {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowEndnote", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Floating Object Layout Options Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowFloatingObjectLayoutOptionsForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowFloatingObjectLayoutOptionsForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form which allows to edit layout options of the selected floating picture object..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowFloatingObjectLayoutOptionsFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowFloatingObjectLayoutOptionsFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Font Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowFontForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowFontForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the font form..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowFontFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowFontFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Footnote.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowFootnote {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowFootnote", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Hyperlink Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowHyperlinkForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowHyperlinkForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the dialog that can be used to add/edit hyperlinks..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowHyperlinkFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowHyperlinkFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Hyphenation Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowHyphenationForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowHyphenationForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the dialog that allows to perform user-controlled  hyphenation..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowHyphenationFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowHyphenationFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Insert Merge Field Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowInsertMergeFieldForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowInsertMergeFieldForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows Insert merge field dialog..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowInsertMergeFieldFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowInsertMergeFieldFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Line Numbering Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowLineNumberingForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowLineNumberingForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form for the line numbering settings..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowLineNumberingFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowLineNumberingFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Line Spacing Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowLineSpacingForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowLineSpacingForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the spacing of lines in the selected paragraphs..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowLineSpacingFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowLineSpacingFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Markup.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowMarkup {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowMarkup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form that allows to perform a setting for the display of annotations..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowMarkupDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowMarkupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Notes.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowNotes {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowNotes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows notes in the Rich Text Editor. Footnotes will be shown for the &quot;Page View&quot;, or a footnotes collection if &quot;Draft View&quot; is selected..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowNotesDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowNotesDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Notes Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowNotesForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowNotesForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form for the document notes..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowNotesFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowNotesFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Numbering List.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowNumberingList {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowNumberingList", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the dialog that allows to set up the list format..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowNumberingListDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowNumberingListDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Page Margins Setup Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowPageMarginsSetupForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowPageMarginsSetupForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form where you can set the size of page margins in the selected page area..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowPageMarginsSetupFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowPageMarginsSetupFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Page Paper Setup Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowPagePaperSetupForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowPagePaperSetupForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the form where you can set parameters of the sheet of paper (Size, Source)..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowPagePaperSetupFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowPagePaperSetupFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Page Setup Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowPageSetupForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowPageSetupForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the dialog for the page size, paper size and source, margins..
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowPageSetupFormDescription {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowPageSetupFormDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Paragraph Form.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ShowParagraphForm {
            get {
                return ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ShowParagraphForm", resourceCulture);
            }
        }
    }
}
