/*
 * Exposes localized interface text for a PDF viewer and for print, preview and export commands as
 * static read-only string properties. Every getter makes exactly one call,
 * ResourceManager.GetString, passing a fixed key literal and the shared resourceCulture value. The
 * text returned therefore follows whatever culture that field holds at the moment of the read.
 * Nothing is cached or computed in these getters, so each read is a fresh lookup. Property names
 * mirror their keys, with the dot after the StringId prefix written as an underscore, so each key
 * and its property must be kept in step by hand.
 */
namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        /// <summary>
        /// The key is the property name with the first underscore turned into a dot:
        /// PdfViewerStringId_LayersViewerResetToInitialCaption reads the entry
        /// PdfViewerStringId.LayersViewerResetToInitialCaption. Resource names are matched
        /// case-sensitively unless the resource manager is set to ignore case, so a literal that
        /// differs from the stored entry only in letter case is not found.
        /// </summary>
        public static string PdfViewerStringId_LayersViewerResetToInitialCaption {
            get {
                // GetString returns null when no entry with this key exists in the requested
                // culture or in any culture it falls back to. Code that binds or formats this
                // caption should therefore tolerate a null result rather than assume the text is
                // present.
                return ResourceManager.GetString("PdfViewerStringId.LayersViewerResetToInitialCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup runs again on every read, and no earlier result is kept here. If
        /// resourceCulture changes between two reads of this property, the second read returns text
        /// for the new culture.
        /// </summary>
        public static string PdfViewerStringId_LoadingDocumentCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.LoadingDocumentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stored text is returned exactly as found. No string.Format call and no trimming
        /// happen in the getter, so a caller that needs placeholders filled must do that itself.
        /// </summary>
        public static string PdfViewerStringId_MessageAddCommandConstructorError {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageAddCommandConstructorError", resourceCulture);
            }
        }
        
        /// <summary>
        /// When resourceCulture is null, GetString resolves against the calling thread's current UI
        /// culture. In that case the same property can return different text on threads whose
        /// CurrentUICulture settings differ.
        /// </summary>
        public static string PdfViewerStringId_MessageCantLoadDocument {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageCantLoadDocument", resourceCulture);
            }
        }
        
        /// <summary>
        /// Culture fallback walks from a specific culture to its parent and then to the neutral
        /// resources. For example, with resourceCulture set to fr-CA, a key missing from the fr-CA
        /// resources is sought in fr, then in the neutral set, and null comes back only if all
        /// three lack it.
        /// </summary>
        public static string PdfViewerStringId_MessageDocumentHasNoPages {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageDocumentHasNoPages", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter has no backing field and keeps no state of its own, so reading it from
        /// several threads at once involves no locking in this code. Only resourceCulture and the
        /// resource manager are shared.
        /// </summary>
        public static string PdfViewerStringId_MessageDocumentIsProtected {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageDocumentIsProtected", resourceCulture);
            }
        }
        
        /// <summary>
        /// Suffixes such as Label, Caption and Message belong to the key literal itself. Renaming
        /// the property alone leaves the lookup unchanged. Editing the literal alone changes which
        /// resource entry is read, and if no entry then matches, the getter yields null.
        /// </summary>
        public static string PdfViewerStringId_MessageEnterPasswordLabel {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageEnterPasswordLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and MessageEnterPasswordLabel above it are unrelated lookups that share only
        /// a prefix. GetString does no prefix or partial matching, so every key needs its own
        /// complete resource entry.
        /// </summary>
        public static string PdfViewerStringId_MessageEnterUrlLabel {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageEnterUrlLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Being public and static, this property can be read without creating a Strings instance,
        /// and every caller sees the same result for the same culture. Any of these getters may
        /// serve as a shared source for error-dialog titles.
        /// </summary>
        public static string PdfViewerStringId_MessageErrorCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// If no resource set at all can be located for the requested culture or the neutral
        /// fallback, GetString throws MissingManifestResourceException instead of returning null. A
        /// missing entry inside a resource set that does exist only produces null.
        /// </summary>
        public static string PdfViewerStringId_MessageErrorCurrentPageNumberOutOfRange {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageErrorCurrentPageNumberOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString requires the stored value to be a string. If the entry under
        /// PdfViewerStringId.MessageErrorZoomFactorOutOfRange held another type, such as an image
        /// or a number, the call would throw InvalidOperationException rather than convert it.
        /// </summary>
        public static string PdfViewerStringId_MessageErrorZoomFactorOutOfRange {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageErrorZoomFactorOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// Export and import messages are separate keys. Sharing one text would mean changing both
        /// literals to the same key, since the getter performs no aliasing of its own.
        /// </summary>
        public static string PdfViewerStringId_MessageExportError {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageExportError", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageFileAttachmentOpening {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageFileAttachmentOpening", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageImportError {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageImportError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys differ here by a single word: MessageIncorrectPageNumber, MessageIncorrectPassword
        /// and MessageIncorrectUrl are three entries. A typo in any literal breaks only that one
        /// getter and silently yields null for it.
        /// </summary>
        public static string PdfViewerStringId_MessageIncorrectPageNumber {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageIncorrectPageNumber", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageIncorrectPassword {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageIncorrectPassword", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageIncorrectUrl {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageIncorrectUrl", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageLoadingError {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageLoadingError", resourceCulture);
            }
        }
        
        /// <summary>
        /// This text is only fetched, never tested against the printers actually present. The
        /// getter simply returns whatever the resource holds for the current culture.
        /// </summary>
        public static string PdfViewerStringId_MessageNoPrintersAreInstalled {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageNoPrintersAreInstalled", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageSaveAsError {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageSaveAsError", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageSaveAttachmentError {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageSaveAttachmentError", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageSearchCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageSearchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// MessageSearchFinished and MessageSearchFinishedNoMatchesFound are distinct keys. The
        /// longer key is not a variant selected by GetString, and the caller picks which property
        /// to read.
        /// </summary>
        public static string PdfViewerStringId_MessageSearchFinished {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageSearchFinished", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageSearchFinishedNoMatchesFound {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageSearchFinishedNoMatchesFound", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageSecurityWarningCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageSecurityWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shell-executing and URI-opening warnings have separate keys under the same
        /// SecurityWarning stem. Each is fetched independently, so localizing one does not change
        /// the other.
        /// </summary>
        public static string PdfViewerStringId_MessageSecurityWarningShellExecuting {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageSecurityWarningShellExecuting", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_MessageSecurityWarningUriOpening {
            get {
                return ResourceManager.GetString("PdfViewerStringId.MessageSecurityWarningUriOpening", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_NavigationRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.NavigationRibbonGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenDocumentCaption and OpenDocumentFromWebCaption map to separate keys, and the shorter
        /// name is not a fallback for the longer one. Each resolves through culture fallback on its
        /// own.
        /// </summary>
        public static string PdfViewerStringId_OpenDocumentCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OpenDocumentCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OpenDocumentFromWebCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OpenDocumentFromWebCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Outline-viewer keys all carry the OutlinesViewer stem after the prefix. Renaming that
        /// stem in resources means updating every literal in this group, because the getters do not
        /// build keys from shared parts.
        /// </summary>
        public static string PdfViewerStringId_OutlinesViewerCollapseTopLevelCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerCollapseTopLevelCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OutlinesViewerExpandCurrentCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerExpandCurrentCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OutlinesViewerExpandTopLevelCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerExpandTopLevelCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OutlinesViewerGoToCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerGoToCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OutlinesViewerHideAfterUseCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerHideAfterUseCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OutlinesViewerPanelCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerPanelCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OutlinesViewerPrintCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerPrintCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OutlinesViewerPrintSectionCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerPrintSectionCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_OutlinesViewerWrapLongItemsCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.OutlinesViewerWrapLongItemsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// PdfViewerStringId_PageSize and PdfViewerStringId_PropertiesPageSize are two different
        /// entries even though both end in PageSize. Changing one resource value leaves the other
        /// as it was.
        /// </summary>
        public static string PdfViewerStringId_PageSize {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PageSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// The extension and filter texts come from resources like any caption. Their content is
        /// whatever the current culture's entry holds, and the getter does not validate its shape.
        /// </summary>
        public static string PdfViewerStringId_PdfFileExtension {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PdfFileExtension", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PdfFileFilter {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PdfFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        /// This PdfViewerStringId print-dialog key is separate from PrintingStringId.Collate
        /// further down. The prefix is part of the key, so identical suffixes under the two
        /// prefixes are independent entries.
        /// </summary>
        public static string PdfViewerStringId_PrintDialogCollate {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogCollate", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogComment {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogComment", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogDocumentsInQueue {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogDocumentsInQueue", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogFilePath {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogFilePath", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogLocation {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogLocation", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogNumberOfCopies {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogNumberOfCopies", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogOrientation {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The page-range keys form a family (PageRange, PageRangeAll, PageRangeCurrent,
        /// PageRangePages, PageRangePagesExample). Each getter fetches one member only, and none
        /// combines the others.
        /// </summary>
        public static string PdfViewerStringId_PrintDialogPageRange {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageRange", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPageRangeAll {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageRangeAll", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPageRangeCurrent {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageRangeCurrent", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPageRangePages {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageRangePages", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPageRangePagesExample {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageRangePagesExample", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPageSizing {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageSizing", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three page-sizing choices each have their own key below the PageSizing stem. Adding
        /// a fourth choice needs both a new resource entry and a new property, since nothing here
        /// enumerates keys.
        /// </summary>
        public static string PdfViewerStringId_PrintDialogPageSizingActualSize {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageSizingActualSize", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPageSizingCustomScale {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageSizingCustomScale", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPageSizingFit {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPageSizingFit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text returned is not filled with page numbers by this getter. Any composition with
        /// counts happens wherever the result is used.
        /// </summary>
        public static string PdfViewerStringId_PrintDialogPaginationOf {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPaginationOf", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPaperSource {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPaperSource", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPrintButtonCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPrintButtonCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPrinterName {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPrinterName", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPrinterPreferences {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPrinterPreferences", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPrintingDpi {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPrintingDpi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The orientation texts Auto, Landscape and Portrait are three lookups with a shared stem.
        /// Their order here has no effect on lookup.
        /// </summary>
        public static string PdfViewerStringId_PrintDialogPrintOrientationAuto {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPrintOrientationAuto", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPrintOrientationLandscape {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPrintOrientationLandscape", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPrintOrientationPortrait {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPrintOrientationPortrait", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogPrintToFile {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogPrintToFile", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogStatus {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogStatus", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintDialogTitle {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// PrintFileExtension and PrintFileFilter are fetched separately from the PDF extension and
        /// filter keys above, so the two file types can be localized independently.
        /// </summary>
        public static string PdfViewerStringId_PrintFileExtension {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintFileExtension", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PrintFileFilter {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PrintFileFilter", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesAdvancedCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesAdvancedCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesApplication {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesApplication", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesAuthor {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesAuthor", resourceCulture);
            }
        }
        
        /// <summary>
        /// PropertiesCaption is a standalone key, not a prefix that the Properties* getters extend
        /// at run time. Each of those getters passes its own full literal.
        /// </summary>
        public static string PdfViewerStringId_PropertiesCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesCreated {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesCreated", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesDescriptionCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesDescriptionCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesFile {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesFile", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesFileSize {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesFileSize", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesKeywords {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesKeywords", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesLocation {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesLocation", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesModified {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesModified", resourceCulture);
            }
        }
        
        /// <summary>
        /// Values such as page counts are not supplied here. Only the label text is fetched, and
        /// pairing it with document data is left to the caller.
        /// </summary>
        public static string PdfViewerStringId_PropertiesNumberOfPages {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesNumberOfPages", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesPageSize {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesPageSize", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesProducer {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesProducer", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesRevisionCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesRevisionCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesSubject {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesSubject", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesTitle {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesTitle", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_PropertiesVersion {
            get {
                return ResourceManager.GetString("PdfViewerStringId.PropertiesVersion", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_RecentDocumentsCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.RecentDocumentsCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_RotateRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.RotateRibbonGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SaveChangesCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SaveChangesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The caption and the message for saving changes are two entries. A dialog built from them
        /// makes two separate GetString calls with the same resourceCulture.
        /// </summary>
        public static string PdfViewerStringId_SaveChangesMessage {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SaveChangesMessage", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SavingDocumentCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SavingDocumentCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SavingDocumentMessage {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SavingDocumentMessage", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ShowSignaturePropertiesCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ShowSignaturePropertiesCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SignaturePropertiesCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SignaturePropertiesCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SignaturePropertiesContactInfoCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SignaturePropertiesContactInfoCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The signature status texts IsInvalid, IsUnknown and IsValid are three keys. The getter
        /// does not choose among them by status; the caller reads whichever property matches.
        /// </summary>
        public static string PdfViewerStringId_SignaturePropertiesIsInvalidCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SignaturePropertiesIsInvalidCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SignaturePropertiesIsUnknownCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SignaturePropertiesIsUnknownCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SignaturePropertiesIsValidCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SignaturePropertiesIsValidCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SignaturePropertiesLocationCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SignaturePropertiesLocationCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SignaturePropertiesReasonCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SignaturePropertiesReasonCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SignatureViewerPanelCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SignatureViewerPanelCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SortCommentsByAuthorCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SortCommentsByAuthorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sort captions are independent lookups. CheckmarkStatus, CheckedStatus and
        /// UncheckedStatus are different keys despite their similar spelling, so each needs its own
        /// entry in every culture.
        /// </summary>
        public static string PdfViewerStringId_SortCommentsByCheckmarkStatusCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SortCommentsByCheckmarkStatusCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SortCommentsByDateCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SortCommentsByDateCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SortCommentsByPageCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SortCommentsByPageCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SortCommentsByTypeCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SortCommentsByTypeCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SortCommentsCheckedStatusCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SortCommentsCheckedStatusCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_SortCommentsUncheckedStatusCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.SortCommentsUncheckedStatusCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ThumbnailsViewerPanelCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ThumbnailsViewerPanelCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ThumbnailsViewerPrintPagesCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ThumbnailsViewerPrintPagesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption and Description variants of the thumbnail commands are stored as separate
        /// entries. A culture missing only the Description entry falls back for that key alone,
        /// while the Caption may still come from the more specific culture.
        /// </summary>
        public static string PdfViewerStringId_ThumbnailsViewerPrintPagesDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ThumbnailsViewerPrintPagesDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ThumbnailsViewerZoomInCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ThumbnailsViewerZoomInCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ThumbnailsViewerZoomInDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ThumbnailsViewerZoomInDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ThumbnailsViewerZoomOutCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ThumbnailsViewerZoomOutCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ThumbnailsViewerZoomOutDescription {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ThumbnailsViewerZoomOutDescription", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ViewRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ViewRibbonGroupCaption", resourceCulture);
            }
        }
        
        public static string PdfViewerStringId_ZoomRibbonGroupCaption {
            get {
                return ResourceManager.GetString("PdfViewerStringId.ZoomRibbonGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrintingStringId group begins here. Its keys use the PrintingStringId prefix
        /// followed by a dot, and the same underscore-to-dot rule applies to the first underscore
        /// only.
        /// </summary>
        public static string PrintingStringId_AllPages {
            get {
                return ResourceManager.GetString("PrintingStringId.AllPages", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Cancel {
            get {
                return ResourceManager.GetString("PrintingStringId.Cancel", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ClosePreview {
            get {
                return ResourceManager.GetString("PrintingStringId.ClosePreview", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Collate {
            get {
                return ResourceManager.GetString("PrintingStringId.Collate", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Collated {
            get {
                return ResourceManager.GetString("PrintingStringId.Collated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Copies {
            get {
                return ResourceManager.GetString("PrintingStringId.Copies", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Copy {
            get {
                return ResourceManager.GetString("PrintingStringId.Copy", resourceCulture);
            }
        }
        
        public static string PrintingStringId_CurrentPage {
            get {
                return ResourceManager.GetString("PrintingStringId.CurrentPage", resourceCulture);
            }
        }
        
        public static string PrintingStringId_CurrentPageDisplayFormat {
            get {
                return ResourceManager.GetString("PrintingStringId.CurrentPageDisplayFormat", resourceCulture);
            }
        }
        
        public static string PrintingStringId_CustomPageMargins {
            get {
                return ResourceManager.GetString("PrintingStringId.CustomPageMargins", resourceCulture);
            }
        }
        
        public static string PrintingStringId_CustomPaperSize {
            get {
                return ResourceManager.GetString("PrintingStringId.CustomPaperSize", resourceCulture);
            }
        }
        
        public static string PrintingStringId_DecreaseZoom {
            get {
                return ResourceManager.GetString("PrintingStringId.DecreaseZoom", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the first underscore becomes a dot: PrintingStringId_DecreaseZoom_Hint reads the
        /// key PrintingStringId.DecreaseZoom_Hint, which keeps the inner underscore. Replacing
        /// every underscore in the property name would produce a key that is not looked up.
        /// </summary>
        public static string PrintingStringId_DecreaseZoom_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.DecreaseZoom_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        /// Whatever this entry holds is returned as is. An empty string stored under the key is
        /// returned as an empty string, which is distinct from the null returned for a missing key.
        /// </summary>
        public static string PrintingStringId_DefaultPrintJobDescription {
            get {
                return ResourceManager.GetString("PrintingStringId.DefaultPrintJobDescription", resourceCulture);
            }
        }
        
        public static string PrintingStringId_DocumentMap {
            get {
                return ResourceManager.GetString("PrintingStringId.DocumentMap", resourceCulture);
            }
        }
        
        public static string PrintingStringId_DocumentMap_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.DocumentMap_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_DocumentSourceNotSupported {
            get {
                return ResourceManager.GetString("PrintingStringId.DocumentSourceNotSupported", resourceCulture);
            }
        }
        
        public static string PrintingStringId_DuplexMode {
            get {
                return ResourceManager.GetString("PrintingStringId.DuplexMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// The duplex option keys keep their inner underscore, so
        /// PrintingStringId_DuplexMode_Horizontal reads PrintingStringId.DuplexMode_Horizontal. The
        /// bare DuplexMode key is a separate entry and not a parent of these.
        /// </summary>
        public static string PrintingStringId_DuplexMode_Horizontal {
            get {
                return ResourceManager.GetString("PrintingStringId.DuplexMode_Horizontal", resourceCulture);
            }
        }
        
        public static string PrintingStringId_DuplexMode_Simplex {
            get {
                return ResourceManager.GetString("PrintingStringId.DuplexMode_Simplex", resourceCulture);
            }
        }
        
        public static string PrintingStringId_DuplexMode_Vertical {
            get {
                return ResourceManager.GetString("PrintingStringId.DuplexMode_Vertical", resourceCulture);
            }
        }
        
        public static string PrintingStringId_EditingFields {
            get {
                return ResourceManager.GetString("PrintingStringId.EditingFields", resourceCulture);
            }
        }
        
        public static string PrintingStringId_EditingFields_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.EditingFields_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        /// The command text and its _Hint companion are separate lookups. A culture that localizes
        /// only one of them returns that one localized, while the other falls back through the
        /// parent cultures.
        /// </summary>
        public static string PrintingStringId_EnableContinuousScrolling {
            get {
                return ResourceManager.GetString("PrintingStringId.EnableContinuousScrolling", resourceCulture);
            }
        }
        
        public static string PrintingStringId_EnableContinuousScrolling_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.EnableContinuousScrolling_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Error {
            get {
                return ResourceManager.GetString("PrintingStringId.Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the message text is fetched here; no exception is thrown by this getter itself. Any
        /// exception raised comes from GetString failing to locate resources or finding a
        /// non-string value.
        /// </summary>
        public static string PrintingStringId_Exception_NoPrinterFound {
            get {
                return ResourceManager.GetString("PrintingStringId.Exception_NoPrinterFound", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportCsv {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportCsv", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each export format has a plain key and a ToWindow key, for example ExportCsv and
        /// ExportCsvToWindow. These are two entries, and no suffix is appended at run time.
        /// </summary>
        public static string PrintingStringId_ExportCsvToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportCsvToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportDocx {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportDocx", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportFile {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportFile", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportFile_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportFile_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportFileToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportFileToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportFileToWindow_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportFileToWindow_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportFormat is a standalone key among the format-specific export keys. Its text has no
        /// link to the per-format entries beyond sharing the Export stem.
        /// </summary>
        public static string PrintingStringId_ExportFormat {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportFormat", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportHtm {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportHtm", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportHtmToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportHtmToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportImage {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportImage", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportImageToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportImageToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportMht {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportMht", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportMhtToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportMhtToWindow", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrintingStringId export keys are separate from the PdfViewerStringId messages about
        /// export errors. Changing the text of one group never changes the other.
        /// </summary>
        public static string PrintingStringId_ExportPdf {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportPdf", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportPdfToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportPdfToWindow", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a property after this one follows the same pattern: a public static string getter
        /// whose literal matches the resource name exactly, case included. The property name is
        /// then formed by replacing the dot after the prefix with an underscore.
        /// </summary>
        public static string PrintingStringId_ExportRtf {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportRtf", resourceCulture);
            }
        }
    }
}
