namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string PdfViewerStringId_AnnotationPropertiesCommentIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesCommentIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesCrossHairsIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesCrossHairsIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesCrossIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesCrossIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesHelpIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesHelpIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesHighlightMarkupType {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesHighlightMarkupType", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesIconCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesIconCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesInsertIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesInsertIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesKeyIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesKeyIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesNewParagraphIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesNewParagraphIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesNoteIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesNoteIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesOkCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesOkCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesParagraphIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesParagraphIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesRightArrowIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesRightArrowIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesRightPointerIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesRightPointerIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesSetAsDefaultCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesSetAsDefaultCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesSquigglyMarkupType {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesSquigglyMarkupType", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesStarIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesStarIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesStrikeOutMarkupType {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesStrikeOutMarkupType", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesUnderlineMarkupType {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesUnderlineMarkupType", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesUpArrowIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesUpArrowIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertiesUpLeftArrowIcon {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesUpLeftArrowIcon", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyAppearanceGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyAppearanceGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyAuthor {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyAuthor", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyColor {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyColor", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyComment {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyComment", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyCreated {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyCreated", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyGeneralGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyGeneralGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyMarkupType {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyMarkupType", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyModified {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyModified", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertyOpacity {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertyOpacity", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AnnotationPropertySubject {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertySubject", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerDescriptionHeader {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerDescriptionHeader", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerFileNameHeader {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerFileNameHeader", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerModifiedHeader {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerModifiedHeader", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerOpenCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerOpenCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerOpenDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerOpenDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerPanelCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerPanelCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerSaveCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerSaveCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerSaveDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerSaveDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_AttachmentsViewerSizeHeader {
            get {
                return ResourceManager.GetString("PdfViewerStringId.AttachmentsViewerSizeHeader", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_BarCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.BarCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_BarCommentCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.BarCommentCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_BarFormDataCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.BarFormDataCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CancelButtonCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CancelButtonCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandClockwiseRotateCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandClockwiseRotateCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCloseFileCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCloseFileCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCloseFileDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCloseFileDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCopyCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCopyCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCounterclockwiseRotateCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCounterclockwiseRotateCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeHandToolCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeHandToolCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeMarqueeZoomCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeMarqueeZoomCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeSelectToolCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeSelectToolCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeStickyNoteCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeStickyNoteCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeStickyNoteDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeStickyNoteDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeTextHighlightCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeTextHighlightCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeTextHighlightDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeTextHighlightDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeTextStrikethroughCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeTextStrikethroughCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeTextStrikethroughDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeTextStrikethroughDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeTextUnderlineCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeTextUnderlineCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandCursorModeTextUnderlineDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandCursorModeTextUnderlineDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandDeleteAnnotationCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandDeleteAnnotationCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandExportCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandExportCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandExportDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandExportDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandHighlightSelectedTextCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandHighlightSelectedTextCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandImportCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandImportCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandImportDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandImportDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandNextPageCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandNextPageCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandNextPageDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandNextPageDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandNextViewCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandNextViewCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandOneColumnView {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandOneColumnView", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandOpenFileCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandOpenFileCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandOpenFileDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandOpenFileDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandOpenFileFromWebCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandOpenFileFromWebCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandOpenFileFromWebDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandOpenFileFromWebDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandPageLayoutCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandPageLayoutCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandPageLayoutDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandPageLayoutDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandPreviousPageCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandPreviousPageCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandPreviousPageDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandPreviousPageDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandPreviousViewCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandPreviousViewCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandPrintFileCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandPrintFileCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandPrintFileDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandPrintFileDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandSaveAsCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandSaveAsCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandSelectAllCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandSelectAllCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandSetActualSizeZoomModeCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandSetActualSizeZoomModeCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandSetFitVisibleZoomModeCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandSetFitVisibleZoomModeCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandSetFitWidthZoomModeCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandSetFitWidthZoomModeCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandSetPageLevelZoomModeCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandSetPageLevelZoomModeCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandShowAnnotationPropertiesCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandShowAnnotationPropertiesCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandShowCoverPage {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandShowCoverPage", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandShowDocumentProperties {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandShowDocumentProperties", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandSinglePageView {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandSinglePageView", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandStickyNoteCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandStickyNoteCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandStrikethroughSelectedTextCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandStrikethroughSelectedTextCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandTwoColumnView {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandTwoColumnView", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandTwoPageView {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandTwoPageView", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandUnderlineSelectedTextCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandUnderlineSelectedTextCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandViewCursorModeListGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandViewCursorModeListGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandViewExactZoomListCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandViewExactZoomListCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandViewExactZoomListDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandViewExactZoomListDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom100Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom100Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom10Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom10Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom125Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom125Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom150Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom150Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom200Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom200Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom25Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom25Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom400Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom400Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom500Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom500Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom50Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom50Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoom75Caption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoom75Caption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoomInCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoomInCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoomInDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoomInDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoomInShortcutCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoomInShortcutCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoomOutCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoomOutCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoomOutDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoomOutDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommandZoomOutShortcutCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommandZoomOutShortcutCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentNoteRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentNoteRibbonGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentTextRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentTextRibbonGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerAcceptedBy {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerAcceptedBy", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerAddStickyNoteReply {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerAddStickyNoteReply", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerCancelledBy {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerCancelledBy", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerCollapseAllCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerCollapseAllCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerCompletedBy {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerCompletedBy", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerEditCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerEditCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerExpandAllCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerExpandAllCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerFilterAuthorGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerFilterAuthorGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerFilterCheckedGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerFilterCheckedGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerFilterCheckedGroupCheckedCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerFilterCheckedGroupCheckedCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerFilterCheckedGroupUncheckedCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerFilterCheckedGroupUncheckedCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerFilterClearAllCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerFilterClearAllCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerFilterStatusGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerFilterStatusGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerFilterTypeGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerFilterTypeGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerPanelCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerPanelCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerPropertiesCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerPropertiesCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerRejectedBy {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerRejectedBy", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerRemoveCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerRemoveCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSearchTextCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSearchTextCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSetStatusAcceptedCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSetStatusAcceptedCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSetStatusCancelledCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSetStatusCancelledCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSetStatusCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSetStatusCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSetStatusCompletedCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSetStatusCompletedCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSetStatusNoneCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSetStatusNoneCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSetStatusRejectedCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSetStatusRejectedCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSortAuthorCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSortAuthorCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSortCheckmarkStatusCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSortCheckmarkStatusCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSortDateCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSortDateCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSortPageCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSortPageCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_CommentViewerSortTypeCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.CommentViewerSortTypeCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_FileRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.FileRibbonGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_FindRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.FindRibbonGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_FormDataFileFilter {
            get {
                return ResourceManager.GetString("PdfViewerStringId.FormDataFileFilter", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_FormDataRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.FormDataRibbonGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_LayersViewerPanelCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.LayersViewerPanelCaption", resourceCulture);
            }
        }
    }
}
