/*
 * Exposes localized text for rich-text editor menu commands and messages as static read-only
 * properties. Each property looks up one named string from the class's ResourceManager, using
 * Strings.resourceCulture. Every getter has the same shape: the property name is the resource key
 * with its single dot replaced by an underscore, and the getter calls GetString again on every
 * read instead of storing a result. ResourceManager and resourceCulture are the only state these
 * properties share. Changing resourceCulture changes what every later read returns, while strings
 * already handed to callers keep the text they had.
 */
namespace Obmerio.Wpf.Primitives.DevExpress
{
    public partial class Strings
    {
        /// <summary>
        /// GetString first searches the resource set for resourceCulture, then that culture's
        /// parents, then the neutral resources, and returns the first match. When resourceCulture
        /// is null, the calling thread's current UI culture is used instead. For example, with
        /// resourceCulture set to fr-CA the key is tried in fr-CA, then fr, then the neutral set.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTextCase => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTextCase", Strings.resourceCulture);
        /// <summary>
        /// Command keys come in pairs: the bare key and the same key with Description appended.
        /// They are separate resource entries, so a translation that supplies only one of them
        /// leaves the other to fall back on its own through the parent cultures.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleTextCaseDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleTextCaseDescription", Strings.resourceCulture);
        /// <summary>
        /// If no resource set in the fallback chain holds this key, GetString returns null rather
        /// than throwing, so callers get null for an unknown key. MissingManifestResourceException
        /// is thrown only when no usable resources can be found at all, including for the neutral
        /// culture.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleViewMergedData => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleViewMergedData", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_ToggleViewMergedDataDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleViewMergedDataDescription", Strings.resourceCulture);
        /// <summary>
        /// ResourceManager compares keys case-sensitively unless its IgnoreCase property is set to
        /// true. The literal must therefore match the stored resource name character for character.
        /// The property name itself plays no part in the lookup.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_ToggleWhitespace => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleWhitespace", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_ToggleWhitespaceDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ToggleWhitespaceDescription", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_TrackChanges => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_TrackChanges", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_TrackChangesDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_TrackChangesDescription", Strings.resourceCulture);
        /// <summary>
        /// An expression-bodied getter has no backing field, so reading this property twice
        /// performs two lookups. Code that needs the text repeatedly can hold the returned string
        /// itself, but that copy will not follow a later change of resourceCulture.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_Undo => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_Undo", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UndoDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UndoDescription", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UnlockField => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UnlockField", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UnlockFieldDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UnlockFieldDescription", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UnprotectDocument => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UnprotectDocument", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UnprotectDocumentDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UnprotectDocumentDescription", Strings.resourceCulture);
        /// <summary>
        /// UpdateField and UpdateFields differ only by a trailing s, and each reads its own entry.
        /// Putting one key into the other's getter would quietly return the other text rather than
        /// fail, because both names exist.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_UpdateField => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UpdateField", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UpdateFieldDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UpdateFieldDescription", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UpdateFields => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UpdateFields", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UpdateFieldsDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UpdateFieldsDescription", Strings.resourceCulture);
        /// <summary>
        /// UpdateTableOfContents and UpdateTableOfFigures, each with its Description partner, are
        /// four independent lookups. Nothing in these getters ties a caption to its description, so
        /// a missing description simply comes back null on its own.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_UpdateTableOfContents => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UpdateTableOfContents", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UpdateTableOfContentsDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UpdateTableOfContentsDescription", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UpdateTableOfFigures => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UpdateTableOfFigures", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_UpdateTableOfFiguresDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_UpdateTableOfFiguresDescription", Strings.resourceCulture);
        /// <summary>
        /// Zoom, ZoomIn and ZoomOut are three distinct keys with their own Description entries.
        /// Each getter only returns text; no zoom value or state is read or changed here.
        /// </summary>
        public static string XtraRichEditStringId_MenuCmd_Zoom => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_Zoom", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_ZoomDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ZoomDescription", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_ZoomIn => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ZoomIn", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_ZoomInDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ZoomInDescription", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_ZoomOut => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ZoomOut", Strings.resourceCulture);
        public static string XtraRichEditStringId_MenuCmd_ZoomOutDescription => ResourceManager.GetString("XtraRichEditStringId.MenuCmd_ZoomOutDescription", Strings.resourceCulture);
        /// <summary>
        /// From here the keys use the Msg_ prefix instead of MenuCmd_, in the same
        /// XtraRichEditStringId.Name form. The getters still differ only in the literal, so the
        /// prefix means nothing to this code beyond being part of the key that must match the
        /// resource entry.
        /// </summary>
        public static string XtraRichEditStringId_Msg_BookmarkCreationFailing => ResourceManager.GetString("XtraRichEditStringId.Msg_BookmarkCreationFailing", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_CannotGroupInlineShapes => ResourceManager.GetString("XtraRichEditStringId.Msg_CannotGroupInlineShapes", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_CannotGroupShapesLocatedInDifferentSubdocuments => ResourceManager.GetString("XtraRichEditStringId.Msg_CannotGroupShapesLocatedInDifferentSubdocuments", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_CantDeleteDefaultStyle => ResourceManager.GetString("XtraRichEditStringId.Msg_CantDeleteDefaultStyle", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_CantPasteFormField => ResourceManager.GetString("XtraRichEditStringId.Msg_CantPasteFormField", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_CantResetDefaultProperties => ResourceManager.GetString("XtraRichEditStringId.Msg_CantResetDefaultProperties", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ClickToComment => ResourceManager.GetString("XtraRichEditStringId.Msg_ClickToComment", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ClickToFollowHyperlink => ResourceManager.GetString("XtraRichEditStringId.Msg_ClickToFollowHyperlink", Strings.resourceCulture);
        /// <summary>
        /// Three separate question texts cover continuing a search from the beginning, from the
        /// end, or in the remainder. Choosing among them is left to whoever reads these properties;
        /// each getter just returns its own entry.
        /// </summary>
        public static string XtraRichEditStringId_Msg_ContinueSearchFromBeginningQuestion => ResourceManager.GetString("XtraRichEditStringId.Msg_ContinueSearchFromBeginningQuestion", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ContinueSearchFromEndQuestion => ResourceManager.GetString("XtraRichEditStringId.Msg_ContinueSearchFromEndQuestion", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ContinueSearchInRemainderQuestion => ResourceManager.GetString("XtraRichEditStringId.Msg_ContinueSearchInRemainderQuestion", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_CreateHyperlinkError => ResourceManager.GetString("XtraRichEditStringId.Msg_CreateHyperlinkError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_DeleteTableStyleQuestion => ResourceManager.GetString("XtraRichEditStringId.Msg_DeleteTableStyleQuestion", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_DocumentPositionDoesntMatchDocument => ResourceManager.GetString("XtraRichEditStringId.Msg_DocumentPositionDoesntMatchDocument", Strings.resourceCulture);
        /// <summary>
        /// An invalid protection password and a failed confirmation are separate keys, so each can
        /// be worded and translated on its own. Both resolve through the same culture fallback as
        /// every other entry.
        /// </summary>
        public static string XtraRichEditStringId_Msg_DocumentProtectionInvalidPassword => ResourceManager.GetString("XtraRichEditStringId.Msg_DocumentProtectionInvalidPassword", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_DocumentProtectionInvalidPasswordConfirmation => ResourceManager.GetString("XtraRichEditStringId.Msg_DocumentProtectionInvalidPasswordConfirmation", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_DuplicateBookmark => ResourceManager.GetString("XtraRichEditStringId.Msg_DuplicateBookmark", Strings.resourceCulture);
        /// <summary>
        /// EncryptedFile, EncryptedFileIntegrityCheckFailed and the later IntegrityCheckFailedError
        /// are three unrelated entries to this code. Each getter is bound only to its own literal.
        /// </summary>
        public static string XtraRichEditStringId_Msg_EncryptedFile => ResourceManager.GetString("XtraRichEditStringId.Msg_EncryptedFile", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_EncryptedFileIntegrityCheckFailed => ResourceManager.GetString("XtraRichEditStringId.Msg_EncryptedFileIntegrityCheckFailed", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ErrorInvalidCustomPropertyValue => ResourceManager.GetString("XtraRichEditStringId.Msg_ErrorInvalidCustomPropertyValue", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ErrorLinkDeletedStyle => ResourceManager.GetString("XtraRichEditStringId.Msg_ErrorLinkDeletedStyle", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_GroupCannotContainCanvas => ResourceManager.GetString("XtraRichEditStringId.Msg_GroupCannotContainCanvas", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_IncorrectBookmarkName => ResourceManager.GetString("XtraRichEditStringId.Msg_IncorrectBookmarkName", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_IncorrectNumericFieldFormat => ResourceManager.GetString("XtraRichEditStringId.Msg_IncorrectNumericFieldFormat", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_IncorrectOleObjectInsertType => ResourceManager.GetString("XtraRichEditStringId.Msg_IncorrectOleObjectInsertType", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_IncorrectPassword => ResourceManager.GetString("XtraRichEditStringId.Msg_IncorrectPassword", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_IncorrectPattern => ResourceManager.GetString("XtraRichEditStringId.Msg_IncorrectPattern", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_IntegrityCheckFailedError => ResourceManager.GetString("XtraRichEditStringId.Msg_IntegrityCheckFailedError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InternalError => ResourceManager.GetString("XtraRichEditStringId.Msg_InternalError", Strings.resourceCulture);
        /// <summary>
        /// InvalidBeginInit and InvalidBeginUpdate here, and InvalidEndInit and InvalidEndUpdate
        /// further down, are four distinct keys. These getters make no check of any init or update
        /// state; they only supply the text.
        /// </summary>
        public static string XtraRichEditStringId_Msg_InvalidBeginInit => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidBeginInit", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidBeginUpdate => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidBeginUpdate", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidCharacterScale => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidCharacterScale", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidCopyFromDocumentModel => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidCopyFromDocumentModel", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidDictionaryFormat => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidDictionaryFormat", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidDivisor => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidDivisor", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidDocumentModel => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidDocumentModel", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidEndInit => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidEndInit", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidEndUpdate => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidEndUpdate", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidFontSize => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidFontSize", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidHeaderFooterOffset => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidHeaderFooterOffset", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidHtmlImagePath => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidHtmlImagePath", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidImageFile => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidImageFile", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidNavigateUri => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidNavigateUri", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidNumber => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidNumber", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidNumberingListIndex => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidNumberingListIndex", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidNumberingListStartAtValue => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidNumberingListStartAtValue", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidOffset => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidOffset", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidParagraphContainNumbering => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidParagraphContainNumbering", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidParentStyle => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidParentStyle", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidSetCharacterProperties => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidSetCharacterProperties", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidSetParagraphProperties => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidSetParagraphProperties", Strings.resourceCulture);
        /// <summary>
        /// The value comes back exactly as stored. If an entry contains composite-format
        /// placeholders, filling them in with string.Format and choosing the formatting culture is
        /// up to the caller.
        /// </summary>
        public static string XtraRichEditStringId_Msg_InvalidString => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidString", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidStyleName => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidStyleName", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidTabStop => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidTabStop", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidValueRange => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidValueRange", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_InvalidWidth => ResourceManager.GetString("XtraRichEditStringId.Msg_InvalidWidth", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_IsNotValid => ResourceManager.GetString("XtraRichEditStringId.Msg_IsNotValid", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_LeftRightSectionMarginsTooLarge => ResourceManager.GetString("XtraRichEditStringId.Msg_LeftRightSectionMarginsTooLarge", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_Loading => ResourceManager.GetString("XtraRichEditStringId.Msg_Loading", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_MagicNumberNotFound => ResourceManager.GetString("XtraRichEditStringId.Msg_MagicNumberNotFound", Strings.resourceCulture);
        /// <summary>
        /// Seven keys share the Msg_MailMergeRegion_ prefix, which adds an underscore-separated
        /// level after the dot. Only the dot is rewritten in the property name, so
        /// XtraRichEditStringId.Msg_MailMergeRegion_MalformedRegion becomes
        /// XtraRichEditStringId_Msg_MailMergeRegion_MalformedRegion.
        /// </summary>
        public static string XtraRichEditStringId_Msg_MailMergeRegion_EndOutsideButStartInsideTable => ResourceManager.GetString("XtraRichEditStringId.Msg_MailMergeRegion_EndOutsideButStartInsideTable", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_MailMergeRegion_MalformedRegion => ResourceManager.GetString("XtraRichEditStringId.Msg_MailMergeRegion_MalformedRegion", Strings.resourceCulture);
        /// <summary>
        /// The literal must stay spelled exactly as the resource entry is named. Any edit to the
        /// string changes which entry is looked up, and a name with no entry yields null.
        /// </summary>
        public static string XtraRichEditStringId_Msg_MailMergeRegion_RegionEndsIncorretly => ResourceManager.GetString("XtraRichEditStringId.Msg_MailMergeRegion_RegionEndsIncorretly", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_MailMergeRegion_StartOutsideButEndInsideTable => ResourceManager.GetString("XtraRichEditStringId.Msg_MailMergeRegion_StartOutsideButEndInsideTable", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_MailMergeRegion_TableEndIncorrectClosingOrder => ResourceManager.GetString("XtraRichEditStringId.Msg_MailMergeRegion_TableEndIncorrectClosingOrder", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_MailMergeRegion_TableEndWithoutStart => ResourceManager.GetString("XtraRichEditStringId.Msg_MailMergeRegion_TableEndWithoutStart", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_MailMergeRegion_TableRegionStartEndDifferentRows => ResourceManager.GetString("XtraRichEditStringId.Msg_MailMergeRegion_TableRegionStartEndDifferentRows", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_MenuManagerPropertyIsNotSet => ResourceManager.GetString("XtraRichEditStringId.Msg_MenuManagerPropertyIsNotSet", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_MissingOperator => ResourceManager.GetString("XtraRichEditStringId.Msg_MissingOperator", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_NoDefaultTabs => ResourceManager.GetString("XtraRichEditStringId.Msg_NoDefaultTabs", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_NoTocEntriesFound => ResourceManager.GetString("XtraRichEditStringId.Msg_NoTocEntriesFound", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_NoTrackedChanges => ResourceManager.GetString("XtraRichEditStringId.Msg_NoTrackedChanges", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_NumberingListNotInListCollection => ResourceManager.GetString("XtraRichEditStringId.Msg_NumberingListNotInListCollection", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_OperationIsNotValidDueDocumentState => ResourceManager.GetString("XtraRichEditStringId.Msg_OperationIsNotValidDueDocumentState", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ParagraphStyleNameAlreadyExists => ResourceManager.GetString("XtraRichEditStringId.Msg_ParagraphStyleNameAlreadyExists", Strings.resourceCulture);
        /// <summary>
        /// PasswordNotConfirmed, PasswordRequiredError and PasswordTooLong are separate lookups.
        /// None of these getters validates a password; they only return the message text for
        /// whichever case the caller has already detected.
        /// </summary>
        public static string XtraRichEditStringId_Msg_PasswordNotConfirmed => ResourceManager.GetString("XtraRichEditStringId.Msg_PasswordNotConfirmed", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_PasswordRequiredError => ResourceManager.GetString("XtraRichEditStringId.Msg_PasswordRequiredError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_PasswordTooLong => ResourceManager.GetString("XtraRichEditStringId.Msg_PasswordTooLong", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_PrintingUnavailable => ResourceManager.GetString("XtraRichEditStringId.Msg_PrintingUnavailable", Strings.resourceCulture);
        /// <summary>
        /// If this entry holds a placeholder for a count, the caller must format it with the
        /// number. The getter itself takes no arguments and returns the raw stored text.
        /// </summary>
        public static string XtraRichEditStringId_Msg_ReplacementsCount => ResourceManager.GetString("XtraRichEditStringId.Msg_ReplacementsCount", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_Saving => ResourceManager.GetString("XtraRichEditStringId.Msg_Saving", Strings.resourceCulture);
        /// <summary>
        /// Four completion texts follow: general, backward, forward and in-selection. They are
        /// independent keys, so adding a new search mode needs a new resource entry and a matching
        /// getter rather than a change to these.
        /// </summary>
        public static string XtraRichEditStringId_Msg_SearchComplete => ResourceManager.GetString("XtraRichEditStringId.Msg_SearchComplete", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_SearchInBackwardDirectionComplete => ResourceManager.GetString("XtraRichEditStringId.Msg_SearchInBackwardDirectionComplete", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_SearchInForwardDirectionComplete => ResourceManager.GetString("XtraRichEditStringId.Msg_SearchInForwardDirectionComplete", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_SearchInSelectionComplete => ResourceManager.GetString("XtraRichEditStringId.Msg_SearchInSelectionComplete", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_SearchItemNotFound => ResourceManager.GetString("XtraRichEditStringId.Msg_SearchItemNotFound", Strings.resourceCulture);
        /// <summary>
        /// SelectBookmarkError and SelectCommentError are parallel keys read the same way. A
        /// culture missing one of them falls back for that key alone.
        /// </summary>
        public static string XtraRichEditStringId_Msg_SelectBookmarkError => ResourceManager.GetString("XtraRichEditStringId.Msg_SelectBookmarkError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_SelectCommentError => ResourceManager.GetString("XtraRichEditStringId.Msg_SelectCommentError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ShapesBelongToDifferentCanvases => ResourceManager.GetString("XtraRichEditStringId.Msg_ShapesBelongToDifferentCanvases", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_ShapesDoNotBelogToCanvas => ResourceManager.GetString("XtraRichEditStringId.Msg_ShapesDoNotBelogToCanvas", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_SpecifiedShapeIsNotGroup => ResourceManager.GetString("XtraRichEditStringId.Msg_SpecifiedShapeIsNotGroup", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_StyleAlreadyLinked => ResourceManager.GetString("XtraRichEditStringId.Msg_StyleAlreadyLinked", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_StyleNameIsEmpty => ResourceManager.GetString("XtraRichEditStringId.Msg_StyleNameIsEmpty", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_SyntaxErrorInFieldPattern => ResourceManager.GetString("XtraRichEditStringId.Msg_SyntaxErrorInFieldPattern", Strings.resourceCulture);
        /// <summary>
        /// If an entry under this name exists but is not a string resource, GetString throws
        /// InvalidOperationException instead of returning null. Every entry read through these
        /// getters must therefore be stored as text.
        /// </summary>
        public static string XtraRichEditStringId_Msg_TableExceedsMaximumNumberOfColumns => ResourceManager.GetString("XtraRichEditStringId.Msg_TableExceedsMaximumNumberOfColumns", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_TableIntegrityError => ResourceManager.GetString("XtraRichEditStringId.Msg_TableIntegrityError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_TopBottomSectionMarginsTooLarge => ResourceManager.GetString("XtraRichEditStringId.Msg_TopBottomSectionMarginsTooLarge", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UnexpectedEndOfFormula => ResourceManager.GetString("XtraRichEditStringId.Msg_UnexpectedEndOfFormula", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UnknownSwitchArgument => ResourceManager.GetString("XtraRichEditStringId.Msg_UnknownSwitchArgument", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UnmatchedQuotesInFieldPattern => ResourceManager.GetString("XtraRichEditStringId.Msg_UnmatchedQuotesInFieldPattern", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UnsupportedDocVersion => ResourceManager.GetString("XtraRichEditStringId.Msg_UnsupportedDocVersion", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UnsupportedFormatException => ResourceManager.GetString("XtraRichEditStringId.Msg_UnsupportedFormatException", Strings.resourceCulture);
        /// <summary>
        /// Thirteen UseDeleted…Error keys follow, from bookmark through table. Each has its own
        /// entry, so a translator can word them differently. Adding another kind means adding both
        /// a resource entry and a getter whose literal matches it.
        /// </summary>
        public static string XtraRichEditStringId_Msg_UseDeletedBookmarkError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedBookmarkError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedCommentError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedCommentError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedCustomMarkError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedCustomMarkError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedFieldError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedFieldError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedFormFieldError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedFormFieldError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedHyperlinkError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedHyperlinkError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedNoteError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedNoteError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedObjectError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedObjectError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedParagraphError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedParagraphError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedSectionError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedSectionError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedStyleError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedStyleError", Strings.resourceCulture);
        public static string XtraRichEditStringId_Msg_UseDeletedTableCellError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedTableCellError", Strings.resourceCulture);
        /// <summary>
        /// Like every getter here, this one returns whatever the lookup yields, including null for
        /// a missing entry. Code that concatenates or formats the result should allow for that.
        /// </summary>
        public static string XtraRichEditStringId_Msg_UseDeletedTableError => ResourceManager.GetString("XtraRichEditStringId.Msg_UseDeletedTableError", Strings.resourceCulture);
    }
}
