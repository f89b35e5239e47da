#pragma warning disable 1591

namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///   Provides access to localized strings.
    /// </summary>
    public partial class Strings {
        
        public static string PrintingStringId_ExportRtfToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportRtfToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportTxt {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportTxt", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportTxtToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportTxtToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportXls {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportXls", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportXlsToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportXlsToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportXlsx {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportXlsx", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportXlsxToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportXlsxToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportXps {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportXps", resourceCulture);
            }
        }
        
        public static string PrintingStringId_ExportXpsToWindow {
            get {
                return ResourceManager.GetString("PrintingStringId.ExportXpsToWindow", resourceCulture);
            }
        }
        
        public static string PrintingStringId_False {
            get {
                return ResourceManager.GetString("PrintingStringId.False", resourceCulture);
            }
        }
        
        public static string PrintingStringId_FilePath {
            get {
                return ResourceManager.GetString("PrintingStringId.FilePath", resourceCulture);
            }
        }
        
        public static string PrintingStringId_FirstPage {
            get {
                return ResourceManager.GetString("PrintingStringId.FirstPage", resourceCulture);
            }
        }
        
        public static string PrintingStringId_FirstPage_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.FirstPage_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_GoToPage {
            get {
                return ResourceManager.GetString("PrintingStringId.GoToPage", resourceCulture);
            }
        }
        
        public static string PrintingStringId_HandTool {
            get {
                return ResourceManager.GetString("PrintingStringId.HandTool", resourceCulture);
            }
        }
        
        public static string PrintingStringId_IncreaseZoom {
            get {
                return ResourceManager.GetString("PrintingStringId.IncreaseZoom", resourceCulture);
            }
        }
        
        public static string PrintingStringId_IncreaseZoom_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.IncreaseZoom_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Information {
            get {
                return ResourceManager.GetString("PrintingStringId.Information", resourceCulture);
            }
        }
        
        public static string PrintingStringId_LastPage {
            get {
                return ResourceManager.GetString("PrintingStringId.LastPage", resourceCulture);
            }
        }
        
        public static string PrintingStringId_LastPage_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.LastPage_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_MoreOptions {
            get {
                return ResourceManager.GetString("PrintingStringId.MoreOptions", resourceCulture);
            }
        }
        
        public static string PrintingStringId_MsgCaption {
            get {
                return ResourceManager.GetString("PrintingStringId.MsgCaption", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_ButtonCaption {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_ButtonCaption", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_ButtonHint {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_ButtonHint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_DocumentMapTabCaption {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_DocumentMapTabCaption", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_EnterTextToSearch {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_EnterTextToSearch", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_NoBookmarks {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_NoBookmarks", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_NoMatches {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_NoMatches", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_NoMatchesFound {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_NoMatchesFound", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_PagesTabCaption {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_PagesTabCaption", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_ResultCount {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_ResultCount", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_ResultIndex {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_ResultIndex", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_SearchBoxPlaceholder {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_SearchBoxPlaceholder", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_Searching {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_Searching", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_SearchResultHint {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_SearchResultHint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_SearchResultsTabCaption {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_SearchResultsTabCaption", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NavigationPane_Title {
            get {
                return ResourceManager.GetString("PrintingStringId.NavigationPane_Title", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NextPage {
            get {
                return ResourceManager.GetString("PrintingStringId.NextPage", resourceCulture);
            }
        }
        
        public static string PrintingStringId_NextPage_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.NextPage_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_OK {
            get {
                return ResourceManager.GetString("PrintingStringId.OK", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Open {
            get {
                return ResourceManager.GetString("PrintingStringId.Open", resourceCulture);
            }
        }
        
        public static string PrintingStringId_Open_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.Open_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_OpenFileAfterExport {
            get {
                return ResourceManager.GetString("PrintingStringId.OpenFileAfterExport", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageLayout {
            get {
                return ResourceManager.GetString("PrintingStringId.PageLayout", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageLayout_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.PageLayout_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageLayout_SinglePage {
            get {
                return ResourceManager.GetString("PrintingStringId.PageLayout_SinglePage", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageLayout_SinglePage_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.PageLayout_SinglePage_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageLayout_TwoPages {
            get {
                return ResourceManager.GetString("PrintingStringId.PageLayout_TwoPages", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageLayout_TwoPages_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.PageLayout_TwoPages_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageLayout_WrapPages {
            get {
                return ResourceManager.GetString("PrintingStringId.PageLayout_WrapPages", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageLayout_WrapPages_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.PageLayout_WrapPages_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageRange {
            get {
                return ResourceManager.GetString("PrintingStringId.PageRange", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageRangeHint {
            get {
                return ResourceManager.GetString("PrintingStringId.PageRangeHint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PagesArePrepared {
            get {
                return ResourceManager.GetString("PrintingStringId.PagesArePrepared", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetup {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetup", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetup_Hint {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetup_Hint", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupHeight {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupHeight", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupInches {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupInches", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupMarginsBottom {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupMarginsBottom", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupMarginsCaptionFormat {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupMarginsCaptionFormat", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupMarginsLeft {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupMarginsLeft", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupMarginsRight {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupMarginsRight", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupMarginsTop {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupMarginsTop", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupMillimeters {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupMillimeters", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupOrientationCaption {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupOrientationCaption", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupOrientationLandscape {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupOrientationLandscape", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupOrientationPortrait {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupOrientationPortrait", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupPageMargins {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupPageMargins", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupPaperCaption {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupPaperCaption", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupPaperSize {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupPaperSize", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupPrinter {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupPrinter", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupPrinterCaption {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupPrinterCaption", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupPrinterComment {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupPrinterComment", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupPrinterPort {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupPrinterPort", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupPrinterType {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupPrinterType", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupSize {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupSize", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupUnits {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupUnits", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupWidth {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupWidth", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PageSetupWindowTitle {
            get {
                return ResourceManager.GetString("PrintingStringId.PageSetupWindowTitle", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A2 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A2", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A3 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A3", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A3Extra {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A3Extra", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A3ExtraTransverse {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A3ExtraTransverse", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A3Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A3Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A3Transverse {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A3Transverse", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A4 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A4", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A4Extra {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A4Extra", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A4Plus {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A4Plus", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A4Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A4Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A4Small {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A4Small", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A4Transverse {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A4Transverse", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A5 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A5", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A5Extra {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A5Extra", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A5Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A5Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A5Transverse {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A5Transverse", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A6 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A6", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_A6Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_A6Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_APlus {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_APlus", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B4 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B4", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B4Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B4Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B4JisRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B4JisRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B5 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B5", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B5Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B5Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B5Extra {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B5Extra", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B5JisRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B5JisRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B5Transverse {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B5Transverse", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B6Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B6Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B6Jis {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B6Jis", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_B6JisRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_B6JisRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_BPlus {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_BPlus", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_C3Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_C3Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_C4Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_C4Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_C5Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_C5Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_C65Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_C65Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_C6Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_C6Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_CSheet {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_CSheet", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Custom {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Custom", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_DLEnvelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_DLEnvelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_DSheet {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_DSheet", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_ESheet {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_ESheet", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Executive {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Executive", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Folio {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Folio", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_GermanLegalFanfold {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_GermanLegalFanfold", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_GermanStandardFanfold {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_GermanStandardFanfold", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_InviteEnvelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_InviteEnvelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_IsoB4 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_IsoB4", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_ItalyEnvelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_ItalyEnvelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseDoublePostcard {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseDoublePostcard", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseDoublePostcardRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseDoublePostcardRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeChouNumber3 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeChouNumber3", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeChouNumber3Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeChouNumber3Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeChouNumber4 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeChouNumber4", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeChouNumber4Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeChouNumber4Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeKakuNumber2 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeKakuNumber2", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeKakuNumber2Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeKakuNumber2Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeKakuNumber3 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeKakuNumber3", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeKakuNumber3Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeKakuNumber3Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeYouNumber4 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeYouNumber4", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapaneseEnvelopeYouNumber4Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapaneseEnvelopeYouNumber4Rotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapanesePostcard {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapanesePostcard", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_JapanesePostcardRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_JapanesePostcardRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Ledger {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Ledger", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Legal {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Legal", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_LegalExtra {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_LegalExtra", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Letter {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Letter", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_LetterExtra {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_LetterExtra", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_LetterExtraTransverse {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_LetterExtraTransverse", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_LetterPlus {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_LetterPlus", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_LetterRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_LetterRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_LetterSmall {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_LetterSmall", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_LetterTransverse {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_LetterTransverse", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_MonarchEnvelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_MonarchEnvelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Note {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Note", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Number10Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Number10Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Number11Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Number11Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Number12Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Number12Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Number14Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Number14Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Number9Envelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Number9Envelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_PersonalEnvelope {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_PersonalEnvelope", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Prc16K {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Prc16K", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Prc16KRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Prc16KRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Prc32K {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Prc32K", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Prc32KBig {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Prc32KBig", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Prc32KBigRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Prc32KBigRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_Prc32KRotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_Prc32KRotated", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_PrcEnvelopeNumber1 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber1", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_PrcEnvelopeNumber10 {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber10", resourceCulture);
            }
        }
        
        public static string PrintingStringId_PaperKind_PrcEnvelopeNumber10Rotated {
            get {
                return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber10Rotated", resourceCulture);
            }
        }
    }
}
