namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        public static string OfficeStringId_MenuCmd_ChangeFontNameDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ChangeFontNameDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ChangeFontSize { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ChangeFontSize", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ChangeFontSizeDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ChangeFontSizeDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ClearUndo { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ClearUndo", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ClearUndoDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ClearUndoDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_CopySelection { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_CopySelection", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_CopySelectionDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_CopySelectionDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_CutSelection { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_CutSelection", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_CutSelectionDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_CutSelectionDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_DecreaseFontSize { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_DecreaseFontSize", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_DecreaseFontSizeDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_DecreaseFontSizeDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_DeleteComment { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_DeleteComment", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_DeleteCommentDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_DeleteCommentDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_EditComment { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_EditComment", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_EditCommentDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_EditCommentDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_EditHyperlink { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_EditHyperlink", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_EditHyperlinkDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_EditHyperlinkDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_Encrypt { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_Encrypt", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_EncryptDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_EncryptDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectBringForward { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectBringForward", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectBringForwardCommandGroup { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectBringForwardCommandGroup", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectBringForwardCommandGroupDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectBringForwardCommandGroupDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectBringForwardDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectBringForwardDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectBringToFront { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectBringToFront", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectBringToFrontDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectBringToFrontDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectSendBackward { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectSendBackward", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectSendBackwardCommandGroup { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectSendBackwardCommandGroup", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectSendBackwardCommandGroupDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectSendBackwardCommandGroupDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectSendBackwardDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectSendBackwardDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectSendToBack { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectSendToBack", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_FloatingObjectSendToBackDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_FloatingObjectSendToBackDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_Hyperlink { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_Hyperlink", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_HyperlinkDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_HyperlinkDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_IncreaseFontSize { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_IncreaseFontSize", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_IncreaseFontSizeDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_IncreaseFontSizeDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_InsertComment { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_InsertComment", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_InsertCommentDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_InsertCommentDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_InsertFloatingObjectPicture { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_InsertFloatingObjectPicture", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_InsertFloatingObjectPictureDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_InsertFloatingObjectPictureDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_InsertHyperlink { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_InsertHyperlink", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_InsertHyperlinkDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_InsertHyperlinkDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_InsertSymbol { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_InsertSymbol", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_InsertSymbolDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_InsertSymbolDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_LoadDocument { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_LoadDocument", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_LoadDocumentDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_LoadDocumentDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_NewEmptyDocument { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_NewEmptyDocument", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_NewEmptyDocumentDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_NewEmptyDocumentDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_None { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_None", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_OpenHyperlink { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_OpenHyperlink", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_OpenHyperlinkDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_OpenHyperlinkDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageMarginsModerate { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageMarginsModerate", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageMarginsModerateDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageMarginsModerateDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageMarginsNarrow { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageMarginsNarrow", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageMarginsNarrowDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageMarginsNarrowDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageMarginsNormal { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageMarginsNormal", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageMarginsNormalDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageMarginsNormalDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageMarginsWide { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageMarginsWide", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageMarginsWideDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageMarginsWideDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageOrientationCommandGroup { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageOrientationCommandGroup", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageOrientationCommandGroupDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageOrientationCommandGroupDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageOrientationLandscape { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageOrientationLandscape", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageOrientationLandscapeDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageOrientationLandscapeDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageOrientationPortrait { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageOrientationPortrait", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PageOrientationPortraitDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PageOrientationPortraitDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_Paste { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_Paste", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PasteDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PasteDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_Print { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_Print", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PrintDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PrintDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PrintPreview { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PrintPreview", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_PrintPreviewDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_PrintPreviewDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_QuickPrint { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_QuickPrint", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_QuickPrintDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_QuickPrintDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_Redo { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_Redo", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_RedoDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_RedoDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_RemoveHyperlink { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_RemoveHyperlink", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_RemoveHyperlinkDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_RemoveHyperlinkDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_RemoveHyperlinks { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_RemoveHyperlinks", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_RemoveHyperlinksDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_RemoveHyperlinksDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_SaveDocument { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_SaveDocument", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_SaveDocumentAs { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_SaveDocumentAs", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_SaveDocumentAsDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_SaveDocumentAsDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_SaveDocumentDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_SaveDocumentDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ShowAltTextForm { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ShowAltTextForm", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ShowPasteSpecialForm { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ShowPasteSpecialForm", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ShowPasteSpecialFormDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ShowPasteSpecialFormDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_StatusBarPopupMenuHeader { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_StatusBarPopupMenuHeader", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_StatusBarPopupMenuZoom { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_StatusBarPopupMenuZoom", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_StatusBarPopupMenuZoomSlider { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_StatusBarPopupMenuZoomSlider", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_StatusBarZoomDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_StatusBarZoomDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_StatusBarZoomSliderDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_StatusBarZoomSliderDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontBold { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontBold", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontBoldDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontBoldDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontDoubleUnderline { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontDoubleUnderline", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontDoubleUnderlineDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontDoubleUnderlineDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontItalic { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontItalic", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontItalicDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontItalicDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontStrikeout { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontStrikeout", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontStrikeoutDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontStrikeoutDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontUnderline { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontUnderline", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ToggleFontUnderlineDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ToggleFontUnderlineDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_Undo { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_Undo", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_UndoDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_UndoDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_Zoom100Percent { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_Zoom100Percent", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_Zoom100PercentDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_Zoom100PercentDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ZoomIn { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ZoomIn", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ZoomInDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ZoomInDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ZoomOut { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ZoomOut", resourceCulture);
            }
        }
        public static string OfficeStringId_MenuCmd_ZoomOutDescription { 
            get {
                return ResourceManager.GetString("OfficeStringId.MenuCmd_ZoomOutDescription", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InternalError { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InternalError", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidBeginInit { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidBeginInit", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidBeginUpdate { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidBeginUpdate", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidCopyFromDocumentModel { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidCopyFromDocumentModel", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidEndInit { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidEndInit", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidEndUpdate { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidEndUpdate", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidFontSize { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidFontSize", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidNumber { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidNumber", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidNumberConverterValue { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidNumberConverterValue", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_InvalidRemoveDataSource { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_InvalidRemoveDataSource", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_IsNotValid { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_IsNotValid", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_Loading { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_Loading", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_MagicNumberNotFound { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_MagicNumberNotFound", resourceCulture);
            }
        }
        public static string OfficeStringId_Msg_UnsupportedFormatOrCorruptedFile { 
            get {
                return ResourceManager.GetString("OfficeStringId.Msg_UnsupportedFormatOrCorruptedFile", resourceCulture);
            }
        }
        public static string OfficeStringId_UnitAbbreviation_Centimeter { 
            get {
                return ResourceManager.GetString("OfficeStringId.UnitAbbreviation_Centimeter", resourceCulture);
            }
        }
        public static string OfficeStringId_UnitAbbreviation_Inch { 
            get {
                return ResourceManager.GetString("OfficeStringId.UnitAbbreviation_Inch", resourceCulture);
            }
        }
        public static string OfficeStringId_UnitAbbreviation_Millimeter { 
            get {
                return ResourceManager.GetString("OfficeStringId.UnitAbbreviation_Millimeter", resourceCulture);
            }
        }
        public static string OfficeStringId_UnitAbbreviation_Percent { 
            get {
                return ResourceManager.GetString("OfficeStringId.UnitAbbreviation_Percent", resourceCulture);
            }
        }
        public static string OfficeStringId_UnitAbbreviation_Pica { 
            get {
                return ResourceManager.GetString("OfficeStringId.UnitAbbreviation_Pica", resourceCulture);
            }
        }
        public static string OfficeStringId_UnitAbbreviation_Point { 
            get {
                return ResourceManager.GetString("OfficeStringId.UnitAbbreviation_Point", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeCaret { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeCaret", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeCircle { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeCircle", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeCustom { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeCustom", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeFileAttachment { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeFileAttachment", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeFreeText { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeFreeText", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeHighlight { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeHighlight", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeInk { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeInk", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeLine { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeLine", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypePolygon { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypePolygon", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypePolyLine { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypePolyLine", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeRedaction { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeRedaction", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeRubberStamp { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeRubberStamp", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeSound { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeSound", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeSquare { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeSquare", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeSquiggly { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeSquiggly", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeStrikethrough { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeStrikethrough", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeText { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeText", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationFilterTypeUnderline { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationFilterTypeUnderline", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationPropertiesCancelCaption { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesCancelCaption", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationPropertiesCaption { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesCaption", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationPropertiesCheckIcon { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesCheckIcon", resourceCulture);
            }
        }
        public static string PdfViewerStringId_AnnotationPropertiesCircleIcon { 
            get {
                return ResourceManager.GetString("PdfViewerStringId.AnnotationPropertiesCircleIcon", resourceCulture);
            }
        }
    }
}
