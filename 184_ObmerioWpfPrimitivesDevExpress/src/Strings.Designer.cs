namespace Obmerio.Wpf.Primitives.DevExpress;



/// <summary>
///   Provides access to localized static strings.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute(
    "System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0"
)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
public partial class Strings {

    private static System.Resources.ResourceManager resourceMan;

    private static System.Globalization.CultureInfo resourceCulture;

    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute(
        "Microsoft.Performance",
        "CA1811:AvoidUncalledPrivateCode"
    )]
    internal Strings() {}

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(
        global::System.ComponentModel.EditorBrowsableState.Advanced
    )]
    public static System.Resources.ResourceManager ResourceManager {
        get {
            if (ReferenceEquals(resourceMan, null)) {
                System.Resources.ResourceManager temp =
                    new("Obmerio.Wpf.Primitives.DevExpress.Strings", typeof(Strings).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(
        global::System.ComponentModel.EditorBrowsableState.Advanced
    )]
    public static System.Globalization.CultureInfo Culture {
        get => resourceCulture;
        set => resourceCulture = value;
    }

    public static string BarsStringId_BarItemAlignment_Default {
        get => ResourceManager.GetString(
            "BarsStringId.BarItemAlignment_Default", resourceCulture
        );
    }

    public static string BarsStringId_BarItemAlignment_Far {
        get => ResourceManager.GetString(
            "BarsStringId.BarItemAlignment_Far", resourceCulture
        );
    }

    public static string BarsStringId_BarItemAlignment_Near {
        get => ResourceManager.GetString(
            "BarsStringId.BarItemAlignment_Near", resourceCulture
        );
    }

    public static string BarsStringId_BarItemDisplayMode_Content {
        get => ResourceManager.GetString(
            "BarsStringId.BarItemDisplayMode_Content", resourceCulture
        );
    }

    public static string BarsStringId_BarItemDisplayMode_ContentAndGlyph {
        get => ResourceManager.GetString(
            "BarsStringId.BarItemDisplayMode_ContentAndGlyph", resourceCulture
        );
    }

    public static string BarsStringId_BarItemDisplayMode_Default {
        get => ResourceManager.GetString(
            "BarsStringId.BarItemDisplayMode_Default", resourceCulture
        );
    }

    public static string BarsStringId_BarItemSearchControl_NoResult {
        get => ResourceManager.GetString(
            "BarsStringId.BarItemSearchControl_NoResult", resourceCulture
        );
    }

    public static string BarsStringId_BarItemSearchControl_NullText {
        get => ResourceManager.GetString(
            "BarsStringId.BarItemSearchControl_NullText", resourceCulture
        );
    }

    public static string BarsStringId_BarManagerCategory_AllItemsCategoryCaption {
        get => ResourceManager.GetString(
            "BarsStringId.BarManagerCategory_AllItemsCategoryCaption", resourceCulture
        );
    }

    public static string BarsStringId_BarManagerCategory_UnassignedCategoryCaption {
        get => ResourceManager.GetString(
            "BarsStringId.BarManagerCategory_UnassignedCategoryCaption", resourceCulture
        );
    }

    public static string BarsStringId_Cancel {
        get => ResourceManager.GetString(
            "BarsStringId.Cancel", resourceCulture
        );
    }

    public static string BarsStringId_Close {
        get => ResourceManager.GetString(
            "BarsStringId.Close", resourceCulture
        );
    }

    public static string BarsStringId_CommandsCustomizationControl_CategoriesListCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CommandsCustomizationControl_CategoriesListCaption", resourceCulture
        );
    }

    public static string BarsStringId_CommandsCustomizationControl_CommandsListCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CommandsCustomizationControl_CommandsListCaption", resourceCulture
        );
    }

    public static string BarsStringId_CommandsCustomizationControl_DescriptionCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CommandsCustomizationControl_DescriptionCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationControl_CommandsTabCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationControl_CommandsTabCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationControl_OptionsTabCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationControl_OptionsTabCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationControl_ToolbarsTabCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationControl_ToolbarsTabCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationForm_Caption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationForm_Caption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_AddOrRemoveItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_AddOrRemoveItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_AlignmentItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_AlignmentItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_BeginGroupItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_BeginGroupItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_DeleteItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_DeleteItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_DisplayModeItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_DisplayModeItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_GlyphAlignmentItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_GlyphAlignmentItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_GlyphSizeItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_GlyphSizeItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_LinkItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_LinkItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_ResetItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_ResetItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_CustomizationMenu_VisibleItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.CustomizationMenu_VisibleItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_Delete {
        get => ResourceManager.GetString(
            "BarsStringId.Delete", resourceCulture
        );
    }

    public static string BarsStringId_Dock_Bottom {
        get => ResourceManager.GetString(
            "BarsStringId.Dock_Bottom", resourceCulture
        );
    }

    public static string BarsStringId_Dock_Left {
        get => ResourceManager.GetString(
            "BarsStringId.Dock_Left", resourceCulture
        );
    }

    public static string BarsStringId_Dock_Right {
        get => ResourceManager.GetString(
            "BarsStringId.Dock_Right", resourceCulture
        );
    }

    public static string BarsStringId_Dock_Top {
        get => ResourceManager.GetString(
            "BarsStringId.Dock_Top", resourceCulture
        );
    }

    public static string BarsStringId_GalleryControlFilterMenu_ShowAllItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.GalleryControlFilterMenu_ShowAllItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_GlyphSize_Default {
        get => ResourceManager.GetString(
            "BarsStringId.GlyphSize_Default", resourceCulture
        );
    }

    public static string BarsStringId_GlyphSize_Large {
        get => ResourceManager.GetString(
            "BarsStringId.GlyphSize_Large", resourceCulture
        );
    }

    public static string BarsStringId_GlyphSize_Small {
        get => ResourceManager.GetString(
            "BarsStringId.GlyphSize_Small", resourceCulture
        );
    }

    public static string BarsStringId_HistoryItem_Redo {
        get => ResourceManager.GetString(
            "BarsStringId.HistoryItem_Redo", resourceCulture
        );
    }

    public static string BarsStringId_HistoryItem_RedoMultipleFormat {
        get => ResourceManager.GetString(
            "BarsStringId.HistoryItem_RedoMultipleFormat", resourceCulture
        );
    }

    public static string BarsStringId_HistoryItem_RedoSingleAction {
        get => ResourceManager.GetString(
            "BarsStringId.HistoryItem_RedoSingleAction", resourceCulture
        );
    }

    public static string BarsStringId_HistoryItem_Undo {
        get => ResourceManager.GetString(
            "BarsStringId.HistoryItem_Undo", resourceCulture
        );
    }

    public static string BarsStringId_HistoryItem_UndoMultipleFormat {
        get => ResourceManager.GetString(
            "BarsStringId.HistoryItem_UndoMultipleFormat", resourceCulture
        );
    }

    public static string BarsStringId_HistoryItem_UndoSingleAction {
        get => ResourceManager.GetString(
            "BarsStringId.HistoryItem_UndoSingleAction", resourceCulture
        );
    }

    public static string BarsStringId_LinkListItem_CustomizationItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.LinkListItem_CustomizationItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_New {
        get => ResourceManager.GetString(
            "BarsStringId.New", resourceCulture
        );
    }

    public static string BarsStringId_Ok {
        get => ResourceManager.GetString(
            "BarsStringId.Ok", resourceCulture
        );
    }

    public static string BarsStringId_OptionsControl_IconsGroupCaption {
        get => ResourceManager.GetString(
            "BarsStringId.OptionsControl_IconsGroupCaption", resourceCulture
        );
    }

    public static string BarsStringId_OptionsControl_LargeIconsInMenuCaption {
        get => ResourceManager.GetString(
            "BarsStringId.OptionsControl_LargeIconsInMenuCaption", resourceCulture
        );
    }

    public static string BarsStringId_OptionsControl_LargeIconsInToolbarsCaption {
        get => ResourceManager.GetString(
            "BarsStringId.OptionsControl_LargeIconsInToolbarsCaption", resourceCulture
        );
    }

    public static string BarsStringId_OptionsControl_ScreenTipsGroupCaption {
        get => ResourceManager.GetString(
            "BarsStringId.OptionsControl_ScreenTipsGroupCaption", resourceCulture
        );
    }

    public static string BarsStringId_OptionsControl_ShowScreenTipsOnToolbarsCaption {
        get => ResourceManager.GetString(
            "BarsStringId.OptionsControl_ShowScreenTipsOnToolbarsCaption", resourceCulture
        );
    }

    public static string BarsStringId_OptionsControl_ShowShortcutKeysOnScreenTipsCaption {
        get => ResourceManager.GetString(
            "BarsStringId.OptionsControl_ShowShortcutKeysOnScreenTipsCaption", resourceCulture
        );
    }

    public static string BarsStringId_Rename {
        get => ResourceManager.GetString(
            "BarsStringId.Rename", resourceCulture
        );
    }

    public static string BarsStringId_ToolbarCaptionEditor_Caption {
        get => ResourceManager.GetString(
            "BarsStringId.ToolbarCaptionEditor_Caption", resourceCulture
        );
    }

    public static string BarsStringId_ToolbarListItem_CustomizationItemCaption {
        get => ResourceManager.GetString(
            "BarsStringId.ToolbarListItem_CustomizationItemCaption", resourceCulture
        );
    }

    public static string BarsStringId_ToolbarsCustomizationControl_EditorWindowCaption {
        get => ResourceManager.GetString(
            "BarsStringId.ToolbarsCustomizationControl_EditorWindowCaption", resourceCulture
        );
    }

    public static string BarsStringId_ToolbarsCustomizationControl_ToolbarsListCaption {
        get => ResourceManager.GetString(
            "BarsStringId.ToolbarsCustomizationControl_ToolbarsListCaption", resourceCulture
        );
    }

    public static string BookStringId_MenuCmd_NextPage {
        get => ResourceManager.GetString(
            "BookStringId.MenuCmd_NextPage", resourceCulture
        );
    }

    public static string BookStringId_MenuCmd_NextPageDescription {
        get => ResourceManager.GetString(
            "BookStringId.MenuCmd_NextPageDescription", resourceCulture
        );
    }

    public static string BookStringId_MenuCmd_PreviousPage {
        get => ResourceManager.GetString(
            "BookStringId.MenuCmd_PreviousPage", resourceCulture
        );
    }

    public static string BookStringId_MenuCmd_PreviousPageDescription {
        get => ResourceManager.GetString(
            "BookStringId.MenuCmd_PreviousPageDescription", resourceCulture
        );
    }

    public static string ChartStringId_AbsoluteValue {
        get => ResourceManager.GetString(
            "ChartStringId.AbsoluteValue", resourceCulture
        );
    }

    public static string ChartStringId_AnnotationDefaultContent {
        get => ResourceManager.GetString(
            "ChartStringId.AnnotationDefaultContent", resourceCulture
        );
    }

    public static string ChartStringId_ArgumentPatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ArgumentPatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_Chart3DControlAutomationPeerHelpText {
        get => ResourceManager.GetString(
            "ChartStringId.Chart3DControlAutomationPeerHelpText", resourceCulture
        );
    }

    public static string ChartStringId_Chart3DControlLocalizedControlType {
        get => ResourceManager.GetString(
            "ChartStringId.Chart3DControlLocalizedControlType", resourceCulture
        );
    }

    public static string ChartStringId_ChartControlAutomationPeerHelpText {
        get => ResourceManager.GetString(
            "ChartStringId.ChartControlAutomationPeerHelpText", resourceCulture
        );
    }

    public static string ChartStringId_ChartControlLocalizedControlType {
        get => ResourceManager.GetString(
            "ChartStringId.ChartControlLocalizedControlType", resourceCulture
        );
    }

    public static string ChartStringId_CloseValuePatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.CloseValuePatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_ClosingBracketPatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ClosingBracketPatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_CustomLegendItemDefaultText {
        get => ResourceManager.GetString(
            "ChartStringId.CustomLegendItemDefaultText", resourceCulture
        );
    }

    public static string ChartStringId_EmptyLegendText {
        get => ResourceManager.GetString(
            "ChartStringId.EmptyLegendText", resourceCulture
        );
    }

    public static string ChartStringId_EmptySankeyDefaultText {
        get => ResourceManager.GetString(
            "ChartStringId.EmptySankeyDefaultText", resourceCulture
        );
    }

    public static string ChartStringId_ErrorTitle {
        get => ResourceManager.GetString(
            "ChartStringId.ErrorTitle", resourceCulture
        );
    }

    public static string ChartStringId_HighValuePatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.HighValuePatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_IntervalArgumentMaxPatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.IntervalArgumentMaxPatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_IntervalArgumentMinPatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.IntervalArgumentMinPatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_LegendTitleDefaultContent {
        get => ResourceManager.GetString(
            "ChartStringId.LegendTitleDefaultContent", resourceCulture
        );
    }

    public static string ChartStringId_LowValuePatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.LowValuePatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_MsgCantImportHolidays {
        get => ResourceManager.GetString(
            "ChartStringId.MsgCantImportHolidays", resourceCulture
        );
    }

    public static string ChartStringId_MsgCantOpenImageMessage {
        get => ResourceManager.GetString(
            "ChartStringId.MsgCantOpenImageMessage", resourceCulture
        );
    }

    public static string ChartStringId_MsgCantOpenImageMessageBoxHeader {
        get => ResourceManager.GetString(
            "ChartStringId.MsgCantOpenImageMessageBoxHeader", resourceCulture
        );
    }

    public static string ChartStringId_MsgDiagramToPointIncorrectValue {
        get => ResourceManager.GetString(
            "ChartStringId.MsgDiagramToPointIncorrectValue", resourceCulture
        );
    }

    public static string ChartStringId_MsgEmptyArgument {
        get => ResourceManager.GetString(
            "ChartStringId.MsgEmptyArgument", resourceCulture
        );
    }

    public static string ChartStringId_MsgFileNotFound {
        get => ResourceManager.GetString(
            "ChartStringId.MsgFileNotFound", resourceCulture
        );
    }

    public static string ChartStringId_MsgFunnelInvalidValues {
        get => ResourceManager.GetString(
            "ChartStringId.MsgFunnelInvalidValues", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncompatibleSummaryFunctionDimension {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncompatibleSummaryFunctionDimension", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncompatibleSummaryFunctionScale {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncompatibleSummaryFunctionScale", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectCalculatedFieldExpression {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectCalculatedFieldExpression", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectDoubleValue {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectDoubleValue", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectLabelAngle {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectLabelAngle", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectLegendMaxCrosshairContentHeight {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectLegendMaxCrosshairContentHeight", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectLegendMaxCrosshairContentWidth {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectLegendMaxCrosshairContentWidth", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectPointsCreation {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectPointsCreation", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectPropertyUsage {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectPropertyUsage", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectSeriesRemoving {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectSeriesRemoving", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectSeriesReordering {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectSeriesReordering", resourceCulture
        );
    }

    public static string ChartStringId_MsgIncorrectSeriesReplacement {
        get => ResourceManager.GetString(
            "ChartStringId.MsgIncorrectSeriesReplacement", resourceCulture
        );
    }

    public static string ChartStringId_MsgInvalidCenterAxisAlignment {
        get => ResourceManager.GetString(
            "ChartStringId.MsgInvalidCenterAxisAlignment", resourceCulture
        );
    }

    public static string ChartStringId_MsgInvalidLogarithmicBase {
        get => ResourceManager.GetString(
            "ChartStringId.MsgInvalidLogarithmicBase", resourceCulture
        );
    }

    public static string ChartStringId_MsgInvalidZeroAxisAlignment {
        get => ResourceManager.GetString(
            "ChartStringId.MsgInvalidZeroAxisAlignment", resourceCulture
        );
    }

    public static string ChartStringId_MsgSeriesPointIncorrectValue {
        get => ResourceManager.GetString(
            "ChartStringId.MsgSeriesPointIncorrectValue", resourceCulture
        );
    }

    public static string ChartStringId_MsgUsingColorItemsSourceWhenColorNotEmpty {
        get => ResourceManager.GetString(
            "ChartStringId.MsgUsingColorItemsSourceWhenColorNotEmpty", resourceCulture
        );
    }

    public static string ChartStringId_MsgUsingColorWhenColorItemsSourceNotEmptyCustomIndicatorsPalette {
        get => ResourceManager.GetString(
            "ChartStringId.MsgUsingColorWhenColorItemsSourceNotEmptyCustomIndicatorsPalette", resourceCulture
        );
    }

    public static string ChartStringId_MsgUsingColorWhenColorItemsSourceNotEmptyCustomPalette {
        get => ResourceManager.GetString(
            "ChartStringId.MsgUsingColorWhenColorItemsSourceNotEmptyCustomPalette", resourceCulture
        );
    }

    public static string ChartStringId_MsgUsingSeriesTemplateAndItemTemplate {
        get => ResourceManager.GetString(
            "ChartStringId.MsgUsingSeriesTemplateAndItemTemplate", resourceCulture
        );
    }

    public static string ChartStringId_OpenFileDialogAllFiles {
        get => ResourceManager.GetString(
            "ChartStringId.OpenFileDialogAllFiles", resourceCulture
        );
    }

    public static string ChartStringId_OpenFileDialogImageFiles {
        get => ResourceManager.GetString(
            "ChartStringId.OpenFileDialogImageFiles", resourceCulture
        );
    }

    public static string ChartStringId_OpeningBracketPatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.OpeningBracketPatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_OpenValuePatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.OpenValuePatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_OthersArgument {
        get => ResourceManager.GetString(
            "ChartStringId.OthersArgument", resourceCulture
        );
    }

    public static string ChartStringId_OverflowSymbolPatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.OverflowSymbolPatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_PatternEditorPreviewCaption {
        get => ResourceManager.GetString(
            "ChartStringId.PatternEditorPreviewCaption", resourceCulture
        );
    }

    public static string ChartStringId_PercentValuePatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.PercentValuePatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_PointHintPatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.PointHintPatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_SeriesNamePatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.SeriesNamePatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_SmallSankeyDefaultText {
        get => ResourceManager.GetString(
            "ChartStringId.SmallSankeyDefaultText", resourceCulture
        );
    }

    public static string ChartStringId_StackedGroupPatternDescription {
        get => ResourceManager.GetString(
            "ChartStringId.StackedGroupPatternDescription", resourceCulture
        );
    }

    public static string ChartStringId_TitleDefaultContent {
        get => ResourceManager.GetString(
            "ChartStringId.TitleDefaultContent", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarAddImageAnnotationItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarAddImageAnnotationItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarAddImageAnnotationItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarAddImageAnnotationItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarAddIndicatorItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarAddIndicatorItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarAddIndicatorItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarAddIndicatorItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarAddTextAnnotationItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarAddTextAnnotationItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarAddTextAnnotationItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarAddTextAnnotationItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarAnnotationsGroupCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarAnnotationsGroupCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarAppearanceGroupCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarAppearanceGroupCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarChartToolsCategoryCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarChartToolsCategoryCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarCommonPageCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarCommonPageCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarConstantLinesGroupCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarConstantLinesGroupCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDefaultConstantLineTitle {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDefaultConstantLineTitle", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDrawFibonacciArcsIndicatorItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDrawFibonacciArcsIndicatorItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDrawFibonacciArcsIndicatorItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDrawFibonacciArcsIndicatorItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDrawFibonacciFansIndicatorItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDrawFibonacciFansIndicatorItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDrawFibonacciFansIndicatorItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDrawFibonacciFansIndicatorItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDrawFibonacciRetracementIndicatorItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDrawFibonacciRetracementIndicatorItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDrawFibonacciRetracementIndicatorItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDrawFibonacciRetracementIndicatorItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDrawTrendLineIndicatorItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDrawTrendLineIndicatorItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarDrawTrendLineIndicatorItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarDrawTrendLineIndicatorItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToBmpItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToBmpItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToBmpItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToBmpItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToDocxItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToDocxItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToDocxItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToDocxItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToGifItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToGifItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToGifItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToGifItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToHtmlItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToHtmlItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToHtmlItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToHtmlItemDescription", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToImageItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToImageItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToJpegItemCaption {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToJpegItemCaption", resourceCulture
        );
    }

    public static string ChartStringId_ToolbarExportToJpegItemDescription {
        get => ResourceManager.GetString(
            "ChartStringId.ToolbarExportToJpegItemDescription", resourceCulture
        );
    }
}
