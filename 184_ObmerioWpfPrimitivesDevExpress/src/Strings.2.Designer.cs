namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string ChartStringId_ToolbarExportToMhtItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToMhtItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToMhtItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToMhtItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToPdfItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToPdfItemCaption", resourceCulture);
            }
        }

        public static string ChartStringId_ToolbarExportToPdfItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToPdfItemDescription", resourceCulture);
            }
        }

        public static string ChartStringId_ToolbarExportToPngItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToPngItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToPngItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToPngItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToRtfItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToRtfItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToRtfItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToRtfItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToTiffItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToTiffItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToTiffItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToTiffItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToXlsItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToXlsItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToXlsItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToXlsItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToXlsxItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToXlsxItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarExportToXlsxItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarExportToXlsxItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarFinancialAxisPeriodItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarFinancialAxisPeriodItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarFinancialAxisPeriodItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarFinancialAxisPeriodItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarFinancialAxisUnitItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarFinancialAxisUnitItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarFinancialAxisUnitItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarFinancialAxisUnitItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarFinancialIndicatorsGroupCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarFinancialIndicatorsGroupCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarFinancialOptionsPageCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarFinancialOptionsPageCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarFinancialSeriesAndAxisGroupCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarFinancialSeriesAndAxisGroupCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarHorizontalConstantLineItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarHorizontalConstantLineItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarHorizontalConstantLineItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarHorizontalConstantLineItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarLoadTemplateItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarLoadTemplateItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarLoadTemplateItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarLoadTemplateItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarPaletteItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarPaletteItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarPaletteItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarPaletteItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarPrintAndExportGroupCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarPrintAndExportGroupCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarPrintItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarPrintItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarPrintItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarPrintItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarPrintPreviewItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarPrintPreviewItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarPrintPreviewItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarPrintPreviewItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarRemoveIndicatorItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarRemoveIndicatorItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarRemoveIndicatorItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarRemoveIndicatorItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarRunDesignerGroupCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarRunDesignerGroupCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarRunDesignerItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarRunDesignerItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarRunDesignerItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarRunDesignerItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarSaveAsTemplateItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarSaveAsTemplateItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarSaveAsTemplateItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarSaveAsTemplateItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarSeriesSelectorItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarSeriesSelectorItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarSeriesSelectorItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarSeriesSelectorItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarTemplatesGroupCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarTemplatesGroupCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarVerticalConstantLineItemCaption {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarVerticalConstantLineItemCaption", resourceCulture);
            }
        }
        
        public static string ChartStringId_ToolbarVerticalConstantLineItemDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ToolbarVerticalConstantLineItemDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_TotalLabelHeader {
            get {
                return ResourceManager.GetString("ChartStringId.TotalLabelHeader", resourceCulture);
            }
        }
        
        public static string ChartStringId_TotalValuePatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.TotalValuePatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_UnderflowSymbolPatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.UnderflowSymbolPatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_Value1PatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.Value1PatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_Value2PatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.Value2PatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ValueDurationDaysPatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ValueDurationDaysPatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ValueDurationHoursPatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ValueDurationHoursPatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ValueDurationMillisecondsPatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ValueDurationMillisecondsPatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ValueDurationMinutesPatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ValueDurationMinutesPatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ValueDurationPatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ValueDurationPatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ValueDurationSecondsPatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ValueDurationSecondsPatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_ValuePatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.ValuePatternDescription", resourceCulture);
            }
        }
        
        public static string ChartStringId_WaterfallFallingBarLegendItem {
            get {
                return ResourceManager.GetString("ChartStringId.WaterfallFallingBarLegendItem", resourceCulture);
            }
        }
        
        public static string ChartStringId_WaterfallRisingBarLegendItem {
            get {
                return ResourceManager.GetString("ChartStringId.WaterfallRisingBarLegendItem", resourceCulture);
            }
        }
        
        public static string ChartStringId_WaterfallTotalBarLabel {
            get {
                return ResourceManager.GetString("ChartStringId.WaterfallTotalBarLabel", resourceCulture);
            }
        }
        
        public static string ChartStringId_WaterfallTotalBarLegendItem {
            get {
                return ResourceManager.GetString("ChartStringId.WaterfallTotalBarLegendItem", resourceCulture);
            }
        }
        
        public static string ChartStringId_WeightPatternDescription {
            get {
                return ResourceManager.GetString("ChartStringId.WeightPatternDescription", resourceCulture);
            }
        }
        
        public static string CodeViewStringId_ContextMenu_Copy {
            get {
                return ResourceManager.GetString("CodeViewStringId.ContextMenu_Copy", resourceCulture);
            }
        }
        
        public static string CodeViewStringId_ContextMenu_Cut {
            get {
                return ResourceManager.GetString("CodeViewStringId.ContextMenu_Cut", resourceCulture);
            }
        }
        
        public static string CodeViewStringId_ContextMenu_Paste {
            get {
                return ResourceManager.GetString("CodeViewStringId.ContextMenu_Paste", resourceCulture);
            }
        }
        
        public static string CodeViewStringId_ContextMenu_SelectAll {
            get {
                return ResourceManager.GetString("CodeViewStringId.ContextMenu_SelectAll", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_AboveAverageDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_AboveAverageDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_AboveAverageDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_AboveAverageDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_AboveAverageDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_AboveAverageDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Animation_Change {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Animation_Change", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Animation_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Animation_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Animation_Decrease {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Animation_Decrease", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Animation_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Animation_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Animation_Increase {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Animation_Increase", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Animation_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Animation_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_BelowAverageDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_BelowAverageDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_BelowAverageDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_BelowAverageDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_BelowAverageDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_BelowAverageDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_BetweenDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_BetweenDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_BetweenDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_BetweenDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_BetweenDialog_RangeValuesConnector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_BetweenDialog_RangeValuesConnector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_BetweenDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_BetweenDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Bottom10ItemsDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Bottom10ItemsDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Bottom10ItemsDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Bottom10ItemsDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Bottom10ItemsDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Bottom10ItemsDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Bottom10PercentDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Bottom10PercentDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Bottom10PercentDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Bottom10PercentDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Bottom10PercentDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Bottom10PercentDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_CustomConditionDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_CustomConditionDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_CustomConditionDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_CustomConditionDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessage {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessage", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessageEx {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessageEx", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessageTitle {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessageTitle", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_CustomConditionDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_CustomConditionDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_CustomConditionEditor_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_CustomConditionEditor_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalInTheLast7Days {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalInTheLast7Days", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalLastMonth {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalLastMonth", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalLastWeek {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalLastWeek", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalNextMonth {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalNextMonth", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalNextWeek {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalNextWeek", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalThisMonth {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalThisMonth", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalThisWeek {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalThisWeek", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalToday {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalToday", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalTomorrow {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalTomorrow", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_IntervalYesterday {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_IntervalYesterday", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_DateOccurringDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_DateOccurringDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Dialog_ApplyFormatToWholeRowText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Dialog_ApplyFormatToWholeRowText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_EqualToDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_EqualToDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_EqualToDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_EqualToDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_EqualToDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_EqualToDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_GreaterThanDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_GreaterThanDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_GreaterThanDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_GreaterThanDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_GreaterThanDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_GreaterThanDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_LessThanDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_LessThanDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_LessThanDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_LessThanDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_LessThanDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_LessThanDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_2ColorScaleDescription {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_2ColorScaleDescription", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_3ColorScaleDescription {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_3ColorScaleDescription", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_Above {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_Above", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AboveBelowDescription {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AboveBelowDescription", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AboveBelowRangeDescription {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AboveBelowRangeDescription", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AboveBelowTitle {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AboveBelowTitle", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AboveMode {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AboveMode", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AnimationChange {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AnimationChange", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AnimationConnector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AnimationConnector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AnimationDecrease {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AnimationDecrease", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AnimationDescription {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AnimationDescription", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AnimationIncrease {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AnimationIncrease", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AnimationMeasure {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AnimationMeasure", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AnimationRule {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AnimationRule", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AnimationTitle {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AnimationTitle", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_AppliesTo {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_AppliesTo", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Manager_Apply {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Manager_Apply", resourceCulture);
            }
        }
    }
}
