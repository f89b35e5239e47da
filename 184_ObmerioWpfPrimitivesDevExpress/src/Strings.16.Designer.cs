namespace Obmerio.Wpf.Primitives.DevExpress {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {
        
        public static string ReportDesignerStringId_Ribbon_AlignmentGroup {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_AlignmentGroup", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_ArrangeGroup {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_ArrangeGroup", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_DesignerPage {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_DesignerPage", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_EditGroup {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_EditGroup", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_EditorsGroup {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_EditorsGroup", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_FontGroup {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_FontGroup", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_HomePage {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_HomePage", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_LayoutGroup {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_LayoutGroup", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_PreviewPage {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_PreviewPage", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Ribbon_ReportGroup {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Ribbon_ReportGroup", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RibbonGroup_Arrange {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RibbonGroup_Arrange", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RibbonGroup_Edit {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RibbonGroup_Edit", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RibbonGroup_Editors {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RibbonGroup_Editors", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RibbonGroup_Font {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RibbonGroup_Font", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RibbonGroup_Report {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RibbonGroup_Report", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RibbonPage_Designer {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RibbonPage_Designer", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RibbonPage_Preview {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RibbonPage_Preview", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RibbonPageCategory_Table {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RibbonPageCategory_Table", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Row {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Row", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RowAbove {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RowAbove", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RowBelow {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RowBelow", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RtlException {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RtlException", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_RunRichTextEditor {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.RunRichTextEditor", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Save {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Save", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SaveReport_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SaveReport_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SaveReport_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SaveReport_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SaveReportAs_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SaveReportAs_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SaveReportAs_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SaveReportAs_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Scripts_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Scripts_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Scripts_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Scripts_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SelectControlsWithFormattingRule {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SelectControlsWithFormattingRule", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SelectControlsWithStyle {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SelectControlsWithStyle", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SentBackward_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SentBackward_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SentToBack_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SentToBack_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SentToBack_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SentToBack_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SizeToControl_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SizeToControl_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SizeToControl_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SizeToControl_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SizeToControlHeight_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SizeToControlHeight_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SizeToControlHeight_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SizeToControlHeight_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SizeToControlWidth_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SizeToControlWidth_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SizeToControlWidth_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SizeToControlWidth_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SizeToGrid_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SizeToGrid_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SizeToGrid_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SizeToGrid_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SortFieldsEditor_Title {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SortFieldsEditor_Title", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SortingSummaryEditor_Title {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SortingSummaryEditor_Title", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SortOrder {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SortOrder", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SplitCells {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SplitCells", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StringCollectionEditor_Title {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StringCollectionEditor_Title", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StyleSheetEditor_AddStyle {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StyleSheetEditor_AddStyle", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StyleSheetEditor_ClearStyles {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StyleSheetEditor_ClearStyles", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StyleSheetEditor_CloneStyle {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StyleSheetEditor_CloneStyle", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StyleSheetEditor_DeleteUnusedStyles {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StyleSheetEditor_DeleteUnusedStyles", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StyleSheetEditor_LoadFromFile {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StyleSheetEditor_LoadFromFile", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StyleSheetEditor_RemoveStyle {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StyleSheetEditor_RemoveStyle", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StyleSheetEditor_SaveToFile {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StyleSheetEditor_SaveToFile", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_StyleSheetEditor_Title {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.StyleSheetEditor_Title", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SubBandCollectionEditor_Title {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SubBandCollectionEditor_Title", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SubReport_EditParameterBindings {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SubReport_EditParameterBindings", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_SummaryEditor_Title {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.SummaryEditor_Title", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Table_ConvertToLabels {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Table_ConvertToLabels", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_TextHorizontalAlignment_Center_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.TextHorizontalAlignment_Center_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_TextHorizontalAlignment_Justify_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.TextHorizontalAlignment_Justify_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_TextHorizontalAlignment_Left_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.TextHorizontalAlignment_Left_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_TextHorizontalAlignment_Right_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.TextHorizontalAlignment_Right_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_TextVerticalAlignment_Bottom_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.TextVerticalAlignment_Bottom_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_TextVerticalAlignment_Center_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.TextVerticalAlignment_Center_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_TextVerticalAlignment_Top_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.TextVerticalAlignment_Top_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_ToC_LevelsEditor_Title {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.ToC_LevelsEditor_Title", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Unbound {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Unbound", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Undo_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Undo_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Undo_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Undo_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalBands {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalBands", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalDetail {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalDetail", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalHeader {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalHeader", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalSpaceConcatenate_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalSpaceConcatenate_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalSpaceConcatenate_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalSpaceConcatenate_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalSpaceDecrease_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalSpaceDecrease_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalSpaceDecrease_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalSpaceDecrease_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalSpaceIncrease_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalSpaceIncrease_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalSpaceIncrease_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalSpaceIncrease_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalSpaceMakeEqual_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalSpaceMakeEqual_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalSpaceMakeEqual_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalSpaceMakeEqual_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_VerticalTotal {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.VerticalTotal", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Warning {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Warning", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Watermark_Caption {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Watermark_Caption", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_Watermark_Hint {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.Watermark_Hint", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_WatermarkEditor_Behind {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.WatermarkEditor_Behind", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_WatermarkEditor_InFront {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.WatermarkEditor_InFront", resourceCulture);
            }
        }
        
        public static string ReportDesignerStringId_WatermarkEditor_Pages {
            get {
                return ResourceManager.GetString("ReportDesignerStringId.WatermarkEditor_Pages", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_AddItemButtonContentString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_AddItemButtonContentString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_AddNewGroupMenuItemCoreContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_AddNewGroupMenuItemCoreContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_AddNewPageMenuItemCoreContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_AddNewPageMenuItemCoreContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_AllItemsComboBoxItemContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_AllItemsComboBoxItemContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_AllTabsComboBoxItemContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_AllTabsComboBoxItemContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ApplyChangesButtonContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ApplyChangesButtonContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_BarButtonGroupString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_BarButtonGroupString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ChooseCommandsFrom {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ChooseCommandsFrom", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_CloseButtonContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_CloseButtonContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_CustomizationFormCaption {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_CustomizationFormCaption", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_CustomizationsStringTextBlockText {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_CustomizationsStringTextBlockText", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_CustomizeTheRibbon {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_CustomizeTheRibbon", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_DefaultCategory {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_DefaultCategory", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_DropDownNewCaption {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_DropDownNewCaption", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ExportAllCustomizationsString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ExportAllCustomizationsString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_File {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_File", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ImportCustomizationFileString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ImportCustomizationFileString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ImportExportString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ImportExportString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_IsCustomTextString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_IsCustomTextString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_IsUnnamedItemString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_IsUnnamedItemString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_MainTabsComboBoxItemContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_MainTabsComboBoxItemContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_MoveDownMenuItemCoreContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_MoveDownMenuItemCoreContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_MoveUpMenuItemCoreContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_MoveUpMenuItemCoreContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_NewPageCaption {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_NewPageCaption", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_NewPageGroupCation {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_NewPageGroupCation", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_RemoveItemButtonContentString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_RemoveItemButtonContentString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_RemoveMenuItemCoreContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_RemoveMenuItemCoreContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_RenameMenuItemCoreContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_RenameMenuItemCoreContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ResetAllCustomizationsQuestion {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ResetAllCustomizationsQuestion", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ResetAllCustomizationsString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ResetAllCustomizationsString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ResetMenuItemCoreContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ResetMenuItemCoreContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ResetOnlySelectedRibbonPageString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ResetOnlySelectedRibbonPageString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_SeparatorString {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_SeparatorString", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ShowPageMenuItemCoreContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ShowPageMenuItemCoreContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ToolbarCaptionEditorWindowCaption {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ToolbarCaptionEditorWindowCaption", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ToolbarCaptionEditorWindowCaptionForm {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ToolbarCaptionEditorWindowCaptionForm", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonCustomizationStrings_ToolTabsComboBoxItemContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonCustomizationStrings_ToolTabsComboBoxItemContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_AddToToolbar {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_AddToToolbar", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_CustomizeRibbonMenuItem {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_CustomizeRibbonMenuItem", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_MinimizeRibbon {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_MinimizeRibbon", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_QuickAccessA11YText {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_QuickAccessA11YText", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_RemoveFromToolbar {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_RemoveFromToolbar", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_ShowQuickAccessToolbarAboveTheRibbon {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_ShowQuickAccessToolbarAboveTheRibbon", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_ShowQuickAccessToolbarBelowTheRibbon {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_ShowQuickAccessToolbarBelowTheRibbon", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_UseClassicRibbon {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_UseClassicRibbon", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonPopupMenuItemText_UseSimplifiedRibbon {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonPopupMenuItemText_UseSimplifiedRibbon", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonShowModeSelector_AutoHideMode {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonShowModeSelector_AutoHideMode", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonShowModeSelector_MinimizedMode {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonShowModeSelector_MinimizedMode", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_RibbonShowModeSelector_NormalMode {
            get {
                return ResourceManager.GetString("RibbonControlStringId.RibbonShowModeSelector_NormalMode", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_SpacingModeStrings_MenuHeaderCaption {
            get {
                return ResourceManager.GetString("RibbonControlStringId.SpacingModeStrings_MenuHeaderCaption", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_SpacingModeStrings_MouseModeContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.SpacingModeStrings_MouseModeContent", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_SpacingModeStrings_MouseModeDescription {
            get {
                return ResourceManager.GetString("RibbonControlStringId.SpacingModeStrings_MouseModeDescription", resourceCulture);
            }
        }
        
        public static string RibbonControlStringId_SpacingModeStrings_TouchModeContent {
            get {
                return ResourceManager.GetString("RibbonControlStringId.SpacingModeStrings_TouchModeContent", resourceCulture);
            }
        }
    }
}
