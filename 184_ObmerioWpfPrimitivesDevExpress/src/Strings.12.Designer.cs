namespace Obmerio.Wpf.Primitives.DevExpress;

public partial class Strings {
    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber1Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber1Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber2 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber2", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber2Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber2Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber3 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber3", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber3Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber3Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber4 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber4", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber4Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber4Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber5 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber5", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber5Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber5Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber6 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber6", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber6Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber6Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber7 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber7", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber7Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber7Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber8 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber8", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber8Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber8Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber9 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber9", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_PrcEnvelopeNumber9Rotated {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_PrcEnvelopeNumber9Rotated", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Quarto {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Quarto", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Standard10x11 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Standard10x11", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Standard10x14 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Standard10x14", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Standard11x17 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Standard11x17", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Standard12x11 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Standard12x11", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Standard15x11 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Standard15x11", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Standard9x11 {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Standard9x11", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Statement {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Statement", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_Tabloid {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_Tabloid", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_TabloidExtra {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_TabloidExtra", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperKind_USStandardFanfold {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperKind_USStandardFanfold", resourceCulture);
        }
    }

    public static string PrintingStringId_PaperSource {
        get {
            return ResourceManager.GetString("PrintingStringId.PaperSource", resourceCulture);
        }
    }

    public static string PrintingStringId_Parameters {
        get {
            return ResourceManager.GetString("PrintingStringId.Parameters", resourceCulture);
        }
    }

    public static string PrintingStringId_Parameters_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.Parameters_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_ParametersReset {
        get {
            return ResourceManager.GetString("PrintingStringId.ParametersReset", resourceCulture);
        }
    }

    public static string PrintingStringId_ParametersSubmit {
        get {
            return ResourceManager.GetString("PrintingStringId.ParametersSubmit", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityEncryptionLevel {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityEncryptionLevel", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_ChangingPermissions {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_ChangingPermissions", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_EnableCopying {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_EnableCopying", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_EnableScreenReaders {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_EnableScreenReaders", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_OpenPassword {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_OpenPassword", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_OpenPasswordHeader {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_OpenPasswordHeader", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_Permissions {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_Permissions", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_PermissionsPassword {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_PermissionsPassword", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_PrintingPermissions {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_PrintingPermissions", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_RequireOpenPassword {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_RequireOpenPassword", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_RestrictPermissions {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_RestrictPermissions", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfPasswordSecurityOptions_Title {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfPasswordSecurityOptions_Title", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfSignatureEditorWindow_Certificate {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfSignatureEditorWindow_Certificate", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfSignatureEditorWindow_ContactInformation {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfSignatureEditorWindow_ContactInformation", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfSignatureEditorWindow_Image {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfSignatureEditorWindow_Image", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfSignatureEditorWindow_Location {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfSignatureEditorWindow_Location", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfSignatureEditorWindow_Reason {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfSignatureEditorWindow_Reason", resourceCulture);
        }
    }

    public static string PrintingStringId_PdfSignatureEditorWindow_Title {
        get {
            return ResourceManager.GetString("PrintingStringId.PdfSignatureEditorWindow_Title", resourceCulture);
        }
    }

    public static string PrintingStringId_PictureWatermarkTitle {
        get {
            return ResourceManager.GetString("PrintingStringId.PictureWatermarkTitle", resourceCulture);
        }
    }

    public static string PrintingStringId_Preferences {
        get {
            return ResourceManager.GetString("PrintingStringId.Preferences", resourceCulture);
        }
    }

    public static string PrintingStringId_PreparingPages {
        get {
            return ResourceManager.GetString("PrintingStringId.PreparingPages", resourceCulture);
        }
    }

    public static string PrintingStringId_PreviousPage {
        get {
            return ResourceManager.GetString("PrintingStringId.PreviousPage", resourceCulture);
        }
    }

    public static string PrintingStringId_PreviousPage_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.PreviousPage_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_Print {
        get {
            return ResourceManager.GetString("PrintingStringId.Print", resourceCulture);
        }
    }

    public static string PrintingStringId_Print_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.Print_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintAllPages {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintAllPages", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintAllPagesDescription {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintAllPagesDescription", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintCopies {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintCopies", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintCurrentPage {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintCurrentPage", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintCurrentPageDescription {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintCurrentPageDescription", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintCustomPages {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintCustomPages", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintCustomPagesDescription {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintCustomPagesDescription", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintDirect {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintDirect", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintDirect_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintDirect_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_Printer {
        get {
            return ResourceManager.GetString("PrintingStringId.Printer", resourceCulture);
        }
    }

    public static string PrintingStringId_PrinterComment {
        get {
            return ResourceManager.GetString("PrintingStringId.PrinterComment", resourceCulture);
        }
    }

    public static string PrintingStringId_PrinterLocation {
        get {
            return ResourceManager.GetString("PrintingStringId.PrinterLocation", resourceCulture);
        }
    }

    public static string PrintingStringId_PrinterQueue {
        get {
            return ResourceManager.GetString("PrintingStringId.PrinterQueue", resourceCulture);
        }
    }

    public static string PrintingStringId_PrinterStatus {
        get {
            return ResourceManager.GetString("PrintingStringId.PrinterStatus", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintFilePath {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintFilePath", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintOnBothSides {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintOnBothSides", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintOneSided {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintOneSided", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintOneSidedDescription {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintOneSidedDescription", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintPdf {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintPdf", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintPdf_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintPdf_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintPreviewSettings {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintPreviewSettings", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintPreviewTitle {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintPreviewTitle", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintPreviewWindowCaption {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintPreviewWindowCaption", resourceCulture);
        }
    }

    public static string PrintingStringId_PrintToFile {
        get {
            return ResourceManager.GetString("PrintingStringId.PrintToFile", resourceCulture);
        }
    }

    public static string PrintingStringId_Refresh {
        get {
            return ResourceManager.GetString("PrintingStringId.Refresh", resourceCulture);
        }
    }

    public static string PrintingStringId_RepeatPassword_ConfirmationPasswordDoesNotMatch {
        get {
            return ResourceManager.GetString("PrintingStringId.RepeatPassword_ConfirmationPasswordDoesNotMatch", resourceCulture);
        }
    }

    public static string PrintingStringId_RepeatPassword_OpenPassword {
        get {
            return ResourceManager.GetString("PrintingStringId.RepeatPassword_OpenPassword", resourceCulture);
        }
    }

    public static string PrintingStringId_RepeatPassword_OpenPassword_Note {
        get {
            return ResourceManager.GetString("PrintingStringId.RepeatPassword_OpenPassword_Note", resourceCulture);
        }
    }

    public static string PrintingStringId_RepeatPassword_OpenPassword_Title {
        get {
            return ResourceManager.GetString("PrintingStringId.RepeatPassword_OpenPassword_Title", resourceCulture);
        }
    }

    public static string PrintingStringId_RepeatPassword_PermissionsPassword {
        get {
            return ResourceManager.GetString("PrintingStringId.RepeatPassword_PermissionsPassword", resourceCulture);
        }
    }

    public static string PrintingStringId_RepeatPassword_PermissionsPassword_Note {
        get {
            return ResourceManager.GetString("PrintingStringId.RepeatPassword_PermissionsPassword_Note", resourceCulture);
        }
    }

    public static string PrintingStringId_RepeatPassword_PermissionsPassword_Title {
        get {
            return ResourceManager.GetString("PrintingStringId.RepeatPassword_PermissionsPassword_Title", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_DeleteDialogCaption {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_DeleteDialogCaption", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_DeleteDialogMessage {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_DeleteDialogMessage", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_MenuDelete {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_MenuDelete", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_MenuDesignReport {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_MenuDesignReport", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_MenuEdit {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_MenuEdit", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_MenuPrint {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_MenuPrint", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_MenuPrintPreview {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_MenuPrintPreview", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_MenuRename {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_MenuRename", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_RenameDialogCaption {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_RenameDialogCaption", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_RenameDialogNameLabel {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_RenameDialogNameLabel", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_RibbonReportsCaption {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_RibbonReportsCaption", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportBehavior_SaveDialogCaption {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportBehavior_SaveDialogCaption", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportManagerServiceWizard_PageOrientation {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportManagerServiceWizard_PageOrientation", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportManagerServiceWizard_PageSetup {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportManagerServiceWizard_PageSetup", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportManagerServiceWizard_Paper {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportManagerServiceWizard_Paper", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportManagerServiceWizard_PaperSize {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportManagerServiceWizard_PaperSize", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportManagerServiceWizard_ReportUnits {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportManagerServiceWizard_ReportUnits", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportManagerServiceWizard_SelectPageOptions {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportManagerServiceWizard_SelectPageOptions", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportManagerServiceWizard_SelectTheme {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportManagerServiceWizard_SelectTheme", resourceCulture);
        }
    }

    public static string PrintingStringId_ReportManagerServiceWizard_WindowTitle {
        get {
            return ResourceManager.GetString("PrintingStringId.ReportManagerServiceWizard_WindowTitle", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageCaption {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageCaption", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageGroup_Document {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageGroup_Document", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageGroup_Export {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageGroup_Export", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageGroup_File {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageGroup_File", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageGroup_Navigation {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageGroup_Navigation", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageGroup_Print {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageGroup_Print", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageGroup_Tools {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageGroup_Tools", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageGroup_View {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageGroup_View", resourceCulture);
        }
    }

    public static string PrintingStringId_RibbonPageGroup_Zoom {
        get {
            return ResourceManager.GetString("PrintingStringId.RibbonPageGroup_Zoom", resourceCulture);
        }
    }

    public static string PrintingStringId_Save {
        get {
            return ResourceManager.GetString("PrintingStringId.Save", resourceCulture);
        }
    }

    public static string PrintingStringId_Save_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.Save_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_Scaling {
        get {
            return ResourceManager.GetString("PrintingStringId.Scaling", resourceCulture);
        }
    }

    public static string PrintingStringId_Scaling_Adjust_End_Label {
        get {
            return ResourceManager.GetString("PrintingStringId.Scaling_Adjust_End_Label", resourceCulture);
        }
    }

    public static string PrintingStringId_Scaling_Adjust_Start_Label {
        get {
            return ResourceManager.GetString("PrintingStringId.Scaling_Adjust_Start_Label", resourceCulture);
        }
    }

    public static string PrintingStringId_Scaling_ComboBoxEdit_Validation_Error {
        get {
            return ResourceManager.GetString("PrintingStringId.Scaling_ComboBoxEdit_Validation_Error", resourceCulture);
        }
    }

    public static string PrintingStringId_Scaling_ComboBoxEdit_Validation_OutOfRange_Error {
        get {
            return ResourceManager.GetString("PrintingStringId.Scaling_ComboBoxEdit_Validation_OutOfRange_Error", resourceCulture);
        }
    }

    public static string PrintingStringId_Scaling_Fit_End_Label {
        get {
            return ResourceManager.GetString("PrintingStringId.Scaling_Fit_End_Label", resourceCulture);
        }
    }

    public static string PrintingStringId_Scaling_Fit_Start_Label {
        get {
            return ResourceManager.GetString("PrintingStringId.Scaling_Fit_Start_Label", resourceCulture);
        }
    }

    public static string PrintingStringId_Scaling_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.Scaling_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_Search {
        get {
            return ResourceManager.GetString("PrintingStringId.Search", resourceCulture);
        }
    }

    public static string PrintingStringId_Search_EmptyResult {
        get {
            return ResourceManager.GetString("PrintingStringId.Search_EmptyResult", resourceCulture);
        }
    }

    public static string PrintingStringId_Search_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.Search_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_SearchFinished_NoMatchesFound {
        get {
            return ResourceManager.GetString("PrintingStringId.SearchFinished_NoMatchesFound", resourceCulture);
        }
    }

    public static string PrintingStringId_SelectTool {
        get {
            return ResourceManager.GetString("PrintingStringId.SelectTool", resourceCulture);
        }
    }

    public static string PrintingStringId_SendCsv {
        get {
            return ResourceManager.GetString("PrintingStringId.SendCsv", resourceCulture);
        }
    }

    public static string PrintingStringId_SendDocx {
        get {
            return ResourceManager.GetString("PrintingStringId.SendDocx", resourceCulture);
        }
    }

    public static string PrintingStringId_SendFile {
        get {
            return ResourceManager.GetString("PrintingStringId.SendFile", resourceCulture);
        }
    }

    public static string PrintingStringId_SendFile_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.SendFile_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_SendImage {
        get {
            return ResourceManager.GetString("PrintingStringId.SendImage", resourceCulture);
        }
    }

    public static string PrintingStringId_SendMht {
        get {
            return ResourceManager.GetString("PrintingStringId.SendMht", resourceCulture);
        }
    }

    public static string PrintingStringId_SendPdf {
        get {
            return ResourceManager.GetString("PrintingStringId.SendPdf", resourceCulture);
        }
    }

    public static string PrintingStringId_SendRtf {
        get {
            return ResourceManager.GetString("PrintingStringId.SendRtf", resourceCulture);
        }
    }

    public static string PrintingStringId_SendTxt {
        get {
            return ResourceManager.GetString("PrintingStringId.SendTxt", resourceCulture);
        }
    }

    public static string PrintingStringId_SendXls {
        get {
            return ResourceManager.GetString("PrintingStringId.SendXls", resourceCulture);
        }
    }

    public static string PrintingStringId_SendXlsx {
        get {
            return ResourceManager.GetString("PrintingStringId.SendXlsx", resourceCulture);
        }
    }

    public static string PrintingStringId_SendXps {
        get {
            return ResourceManager.GetString("PrintingStringId.SendXps", resourceCulture);
        }
    }

    public static string PrintingStringId_ShowCoverPage {
        get {
            return ResourceManager.GetString("PrintingStringId.ShowCoverPage", resourceCulture);
        }
    }

    public static string PrintingStringId_ShowCoverPage_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.ShowCoverPage_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_SomePages {
        get {
            return ResourceManager.GetString("PrintingStringId.SomePages", resourceCulture);
        }
    }

    public static string PrintingStringId_StatusBarCaption {
        get {
            return ResourceManager.GetString("PrintingStringId.StatusBarCaption", resourceCulture);
        }
    }

    public static string PrintingStringId_StopPageBuilding {
        get {
            return ResourceManager.GetString("PrintingStringId.StopPageBuilding", resourceCulture);
        }
    }

    public static string PrintingStringId_TextWatermarkTitle {
        get {
            return ResourceManager.GetString("PrintingStringId.TextWatermarkTitle", resourceCulture);
        }
    }

    public static string PrintingStringId_Thumbnails {
        get {
            return ResourceManager.GetString("PrintingStringId.Thumbnails", resourceCulture);
        }
    }

    public static string PrintingStringId_Thumbnails_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.Thumbnails_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_ToolBarCaption {
        get {
            return ResourceManager.GetString("PrintingStringId.ToolBarCaption", resourceCulture);
        }
    }

    public static string PrintingStringId_True {
        get {
            return ResourceManager.GetString("PrintingStringId.True", resourceCulture);
        }
    }

    public static string PrintingStringId_Uncollated {
        get {
            return ResourceManager.GetString("PrintingStringId.Uncollated", resourceCulture);
        }
    }

    public static string PrintingStringId_Watermark {
        get {
            return ResourceManager.GetString("PrintingStringId.Watermark", resourceCulture);
        }
    }

    public static string PrintingStringId_Watermark_Hint {
        get {
            return ResourceManager.GetString("PrintingStringId.Watermark_Hint", resourceCulture);
        }
    }

    public static string PrintingStringId_WatermarkAccessibilityAccessibleDescription {
        get {
            return ResourceManager.GetString("PrintingStringId.WatermarkAccessibilityAccessibleDescription", resourceCulture);
        }
    }

    public static string PrintingStringId_WatermarkAccessibilityAccessibleRole {
        get {
            return ResourceManager.GetString("PrintingStringId.WatermarkAccessibilityAccessibleRole", resourceCulture);
        }
    }

    public static string PrintingStringId_WatermarkAccessibilityTitle {
        get {
            return ResourceManager.GetString("PrintingStringId.WatermarkAccessibilityTitle", resourceCulture);
        }
    }

    public static string PrintingStringId_WatermarkClearAll {
        get {
            return ResourceManager.GetString("PrintingStringId.WatermarkClearAll", resourceCulture);
        }
    }

    public static string PrintingStringId_WatermarkFontBold {
        get {
            return ResourceManager.GetString("PrintingStringId.WatermarkFontBold", resourceCulture);
        }
    }

    public static string PrintingStringId_WatermarkFontItalic {
        get {
            return ResourceManager.GetString("PrintingStringId.WatermarkFontItalic", resourceCulture);
        }
    }
}
