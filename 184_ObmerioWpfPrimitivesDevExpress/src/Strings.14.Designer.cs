namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {

        public static string ReportDesignerStringId_FormattingRuleSheetEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.FormattingRuleSheetEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_FunctionNameCount {
            get { return ResourceManager.GetString("ReportDesignerStringId.FunctionNameCount", resourceCulture); }
        }
        public static string ReportDesignerStringId_GroupAndSort {
            get { return ResourceManager.GetString("ReportDesignerStringId.GroupAndSort", resourceCulture); }
        }
        public static string ReportDesignerStringId_GroupAndSort_AddGroup {
            get { return ResourceManager.GetString("ReportDesignerStringId.GroupAndSort_AddGroup", resourceCulture); }
        }
        public static string ReportDesignerStringId_GroupAndSort_AddSort {
            get { return ResourceManager.GetString("ReportDesignerStringId.GroupAndSort_AddSort", resourceCulture); }
        }
        public static string ReportDesignerStringId_GroupAndSort_ShowFooter {
            get { return ResourceManager.GetString("ReportDesignerStringId.GroupAndSort_ShowFooter", resourceCulture); }
        }
        public static string ReportDesignerStringId_GroupAndSort_ShowHeader {
            get { return ResourceManager.GetString("ReportDesignerStringId.GroupAndSort_ShowHeader", resourceCulture); }
        }
        public static string ReportDesignerStringId_GroupFieldsEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.GroupFieldsEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_GroupFooter {
            get { return ResourceManager.GetString("ReportDesignerStringId.GroupFooter", resourceCulture); }
        }
        public static string ReportDesignerStringId_GroupHeader {
            get { return ResourceManager.GetString("ReportDesignerStringId.GroupHeader", resourceCulture); }
        }
        public static string ReportDesignerStringId_HorizontalSpaceConcatenate_Caption {
            get { return ResourceManager.GetString("ReportDesignerStringId.HorizontalSpaceConcatenate_Caption", resourceCulture); }
        }
        public static string ReportDesignerStringId_HorizontalSpaceConcatenate_Hint {
            get { return ResourceManager.GetString("ReportDesignerStringId.HorizontalSpaceConcatenate_Hint", resourceCulture); }
        }
        public static string ReportDesignerStringId_HorizontalSpaceDecrease_Caption {
            get { return ResourceManager.GetString("ReportDesignerStringId.HorizontalSpaceDecrease_Caption", resourceCulture); }
        }
        public static string ReportDesignerStringId_HorizontalSpaceDecrease_Hint {
            get { return ResourceManager.GetString("ReportDesignerStringId.HorizontalSpaceDecrease_Hint", resourceCulture); }
        }
        public static string ReportDesignerStringId_HorizontalSpaceIncrease_Caption {
            get { return ResourceManager.GetString("ReportDesignerStringId.HorizontalSpaceIncrease_Caption", resourceCulture); }
        }
        public static string ReportDesignerStringId_HorizontalSpaceIncrease_Hint {
            get { return ResourceManager.GetString("ReportDesignerStringId.HorizontalSpaceIncrease_Hint", resourceCulture); }
        }
        public static string ReportDesignerStringId_HorizontalSpaceMakeEqual_Caption {
            get { return ResourceManager.GetString("ReportDesignerStringId.HorizontalSpaceMakeEqual_Caption", resourceCulture); }
        }
        public static string ReportDesignerStringId_HorizontalSpaceMakeEqual_Hint {
            get { return ResourceManager.GetString("ReportDesignerStringId.HorizontalSpaceMakeEqual_Hint", resourceCulture); }
        }
        public static string ReportDesignerStringId_ImageResourcesEditor_AddImage {
            get { return ResourceManager.GetString("ReportDesignerStringId.ImageResourcesEditor_AddImage", resourceCulture); }
        }
        public static string ReportDesignerStringId_ImageResourcesEditor_RemoveImage {
            get { return ResourceManager.GetString("ReportDesignerStringId.ImageResourcesEditor_RemoveImage", resourceCulture); }
        }
        public static string ReportDesignerStringId_ImageResourcesEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.ImageResourcesEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_Insert {
            get { return ResourceManager.GetString("ReportDesignerStringId.Insert", resourceCulture); }
        }
        public static string ReportDesignerStringId_InsertBand {
            get { return ResourceManager.GetString("ReportDesignerStringId.InsertBand", resourceCulture); }
        }
        public static string ReportDesignerStringId_InsertDetailReport {
            get { return ResourceManager.GetString("ReportDesignerStringId.InsertDetailReport", resourceCulture); }
        }
        public static string ReportDesignerStringId_InsertVerticalBand {
            get { return ResourceManager.GetString("ReportDesignerStringId.InsertVerticalBand", resourceCulture); }
        }
        public static string ReportDesignerStringId_InvalidValue {
            get { return ResourceManager.GetString("ReportDesignerStringId.InvalidValue", resourceCulture); }
        }
        public static string ReportDesignerStringId_KeyCollectionEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.KeyCollectionEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_KeyCollectionEditor_Type {
            get { return ResourceManager.GetString("ReportDesignerStringId.KeyCollectionEditor_Type", resourceCulture); }
        }
        public static string ReportDesignerStringId_KeyCollectionEditor_Value {
            get { return ResourceManager.GetString("ReportDesignerStringId.KeyCollectionEditor_Value", resourceCulture); }
        }
        public static string ReportDesignerStringId_Load {
            get { return ResourceManager.GetString("ReportDesignerStringId.Load", resourceCulture); }
        }
        public static string ReportDesignerStringId_LoadFile {
            get { return ResourceManager.GetString("ReportDesignerStringId.LoadFile", resourceCulture); }
        }
        public static string ReportDesignerStringId_LocalizationEditor_DefaultLanguage {
            get { return ResourceManager.GetString("ReportDesignerStringId.LocalizationEditor_DefaultLanguage", resourceCulture); }
        }
        public static string ReportDesignerStringId_LocalizationEditor_Languages {
            get { return ResourceManager.GetString("ReportDesignerStringId.LocalizationEditor_Languages", resourceCulture); }
        }
        public static string ReportDesignerStringId_LocalizationEditor_LocalizedTextValues {
            get { return ResourceManager.GetString("ReportDesignerStringId.LocalizationEditor_LocalizedTextValues", resourceCulture); }
        }
        public static string ReportDesignerStringId_LocalizationEditor_Property {
            get { return ResourceManager.GetString("ReportDesignerStringId.LocalizationEditor_Property", resourceCulture); }
        }
        public static string ReportDesignerStringId_LocalizationEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.LocalizationEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_LocalizationEditor_Value {
            get { return ResourceManager.GetString("ReportDesignerStringId.LocalizationEditor_Value", resourceCulture); }
        }
        public static string ReportDesignerStringId_LookUpValuesEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.LookUpValuesEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_MoveDown {
            get { return ResourceManager.GetString("ReportDesignerStringId.MoveDown", resourceCulture); }
        }
        public static string ReportDesignerStringId_MoveUp {
            get { return ResourceManager.GetString("ReportDesignerStringId.MoveUp", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_AllowMultipleValues {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_AllowMultipleValues", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_AllowNull {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_AllowNull", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_DefaultValue {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_DefaultValue", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_Description {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_Description", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_DynamicValues {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_DynamicValues", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_Expression {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_Expression", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_GroupBorderVisible {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_GroupBorderVisible", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_GroupExpanded {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_GroupExpanded", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_GroupOrientation {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_GroupOrientation", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_GroupShowExpandButton {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_GroupShowExpandButton", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_GroupTitle {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_GroupTitle", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_GroupTitleVisible {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_GroupTitleVisible", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_Name {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_Name", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_SelectAllValues {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_SelectAllValues", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_ShowInParametersPanel {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_ShowInParametersPanel", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_StaticValues {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_StaticValues", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_SupportsStandardValues {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_SupportsStandardValues", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_Type {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_Type", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewParameterEditor_Value {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewParameterEditor_Value", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewReport_Caption {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewReport_Caption", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewReport_Hint {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewReport_Hint", resourceCulture); }
        }
        public static string ReportDesignerStringId_NewReportParameter {
            get { return ResourceManager.GetString("ReportDesignerStringId.NewReportParameter", resourceCulture); }
        }
        public static string ReportDesignerStringId_None {
            get { return ResourceManager.GetString("ReportDesignerStringId.None", resourceCulture); }
        }
        public static string ReportDesignerStringId_OpenReport_Caption {
            get { return ResourceManager.GetString("ReportDesignerStringId.OpenReport_Caption", resourceCulture); }
        }
        public static string ReportDesignerStringId_OpenReport_Hint {
            get { return ResourceManager.GetString("ReportDesignerStringId.OpenReport_Hint", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageFooter {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageFooter", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageHeader {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageHeader", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageOrientation_Landscape {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageOrientation_Landscape", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageOrientation_Portrait {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageOrientation_Portrait", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageSetup_Caption {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageSetup_Caption", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageSetup_Hint {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageSetup_Hint", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageSetup_MarginsInHundredthsOfAnInch {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageSetup_MarginsInHundredthsOfAnInch", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageSetup_MarginsInInches {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageSetup_MarginsInInches", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageSetup_MarginsInMillimeters {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageSetup_MarginsInMillimeters", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageSetup_MarginsInPixels {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageSetup_MarginsInPixels", resourceCulture); }
        }
        public static string ReportDesignerStringId_PageSetup_MarginsInTenthsOfAMillimeter {
            get { return ResourceManager.GetString("ReportDesignerStringId.PageSetup_MarginsInTenthsOfAMillimeter", resourceCulture); }
        }
        public static string ReportDesignerStringId_ParameterBindingsEditor_ParameterBinding {
            get { return ResourceManager.GetString("ReportDesignerStringId.ParameterBindingsEditor_ParameterBinding", resourceCulture); }
        }
        public static string ReportDesignerStringId_ParameterBindingsEditor_Sync {
            get { return ResourceManager.GetString("ReportDesignerStringId.ParameterBindingsEditor_Sync", resourceCulture); }
        }
        public static string ReportDesignerStringId_ParameterBindingsEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.ParameterBindingsEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_Parameters {
            get { return ResourceManager.GetString("ReportDesignerStringId.Parameters", resourceCulture); }
        }
        public static string ReportDesignerStringId_Parameters_Add {
            get { return ResourceManager.GetString("ReportDesignerStringId.Parameters_Add", resourceCulture); }
        }
        public static string ReportDesignerStringId_Parameters_EditParameters {
            get { return ResourceManager.GetString("ReportDesignerStringId.Parameters_EditParameters", resourceCulture); }
        }
        public static string ReportDesignerStringId_Parameters_NewParameterEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.Parameters_NewParameterEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_ParametersEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.ParametersEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_Paste {
            get { return ResourceManager.GetString("ReportDesignerStringId.Paste", resourceCulture); }
        }
        public static string ReportDesignerStringId_Paste_Caption {
            get { return ResourceManager.GetString("ReportDesignerStringId.Paste_Caption", resourceCulture); }
        }
        public static string ReportDesignerStringId_Paste_Hint {
            get { return ResourceManager.GetString("ReportDesignerStringId.Paste_Hint", resourceCulture); }
        }
        public static string ReportDesignerStringId_Pivot_AddNewField {
            get { return ResourceManager.GetString("ReportDesignerStringId.Pivot_AddNewField", resourceCulture); }
        }
        public static string ReportDesignerStringId_Pivot_FieldArea {
            get { return ResourceManager.GetString("ReportDesignerStringId.Pivot_FieldArea", resourceCulture); }
        }
        public static string ReportDesignerStringId_Pivot_RunDesigner {
            get { return ResourceManager.GetString("ReportDesignerStringId.Pivot_RunDesigner", resourceCulture); }
        }
        public static string ReportDesignerStringId_PivotGrid_Designer_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.PivotGrid_Designer_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_PivotGrid_FieldCustomTotalsEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.PivotGrid_FieldCustomTotalsEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_PivotGrid_FieldsEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.PivotGrid_FieldsEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_PivotGrid_FieldSortConditionsEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.PivotGrid_FieldSortConditionsEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_PivotGrid_OLAPConStringEditor_Title {
            get { return ResourceManager.GetString("ReportDesignerStringId.PivotGrid_OLAPConStringEditor_Title", resourceCulture); }
        }
        public static string ReportDesignerStringId_PivotGridFieldSortCondition_DuplicateFieldEntry_MessageText {
            get { return ResourceManager.GetString("ReportDesignerStringId.PivotGridFieldSortCondition_DuplicateFieldEntry_MessageText", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_ActualValue {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_ActualValue", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Alignment {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Alignment", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_AnchorVertically {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_AnchorVertically", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Angle {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Angle", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Argument_Expression {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Argument_Expression", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_AutoModule {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_AutoModule", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_AutoWidth {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_AutoWidth", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_BandLayout {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_BandLayout", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Bookmark {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Bookmark", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_BoundField {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_BoundField", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_CanGrow {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_CanGrow", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_CanShrink {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_CanShrink", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_CheckState {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_CheckState", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_ColumnCount {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_ColumnCount", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_ColumnSpacing {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_ColumnSpacing", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_ColumnWidth {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_ColumnWidth", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_DataBinding {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_DataBinding", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_DataMember {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_DataMember", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_DataSource {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_DataSource", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_DetailCountAtDesignTime {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_DetailCountAtDesignTime", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_DisplayMember {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_DisplayMember", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Enabled {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Enabled", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_EndBand {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_EndBand", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Expression {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Expression", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Field {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Field", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_FillColor {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_FillColor", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_FilterString {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_FilterString", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Format {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Format", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_FormatString {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_FormatString", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_FormattingRules {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_FormattingRules", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_GroupFields {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_GroupFields", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_GroupUnion {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_GroupUnion", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_HtmlDataBinding {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_HtmlDataBinding", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_HtmlExpression {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_HtmlExpression", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_IgnoreNullValues {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_IgnoreNullValues", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Image {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Image", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_ImageAlignment {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_ImageAlignment", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_ImageURL {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_ImageURL", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_KeepTogether {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_KeepTogether", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_KeepTogetherWithDetailReport {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_KeepTogetherWithDetailReport", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Level {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Level", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_LineDirection {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_LineDirection", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_LineStyle {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_LineStyle", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_LineWidth {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_LineWidth", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Maximum {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Maximum", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_MeasureUnits {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_MeasureUnits", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Minimum {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Minimum", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Module {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Module", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_MultiColumnLayout {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_MultiColumnLayout", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_MultiColumnMode {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_MultiColumnMode", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Multiline {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Multiline", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_OlapConnectionString {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_OlapConnectionString", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_Orientation {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_Orientation", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_PageBreak {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_PageBreak", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_PageInformation {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_PageInformation", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_ParameterBindings {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_ParameterBindings", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_ParentBookmark {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_ParentBookmark", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_PdfSignature_DisplayDocumentSignature {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_PdfSignature_DisplayDocumentSignature", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_PdfSignature_ImageDisplayMode {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_PdfSignature_ImageDisplayMode", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_PdfSignature_ShowCaptions {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_PdfSignature_ShowCaptions", resourceCulture); }
        }
        public static string ReportDesignerStringId_Properties_PdfSignature_ShowCertificateName {
            get { return ResourceManager.GetString("ReportDesignerStringId.Properties_PdfSignature_ShowCertificateName", resourceCulture); }
        }
    }
}
