#pragma warning disable 1591

namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string GanttControlStringId_TimescaleHalfYearNumberPattern {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleHalfYearNumberPattern", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleHourFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleHourFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleHourLongFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleHourLongFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleHourShortFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleHourShortFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleMillisecondFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleMillisecondFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleMinuteFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleMinuteFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleMonthFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleMonthFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleMonthLongFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleMonthLongFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleMonthShortFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleMonthShortFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleQuarterFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleQuarterFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleQuarterNumberLongPattern {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleQuarterNumberLongPattern", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleQuarterNumberPattern {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleQuarterNumberPattern", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleSecondFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleSecondFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleWeekDayFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleWeekDayFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleWeekFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleWeekFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleWeekLongFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleWeekLongFormat", resourceCulture);
            }
        }
        public static string GanttControlStringId_TimescaleYearFormat {
            get {
                return ResourceManager.GetString("GanttControlStringId.TimescaleYearFormat", resourceCulture);
            }
        }
        public static string GaugeStringId_CircularGaugeAutomationPeerHelpText {
            get {
                return ResourceManager.GetString("GaugeStringId.CircularGaugeAutomationPeerHelpText", resourceCulture);
            }
        }
        public static string GaugeStringId_CircularGaugeLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.CircularGaugeLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_DigitalGaugeAutomationPeerHelpText {
            get {
                return ResourceManager.GetString("GaugeStringId.DigitalGaugeAutomationPeerHelpText", resourceCulture);
            }
        }
        public static string GaugeStringId_DigitalGaugeLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.DigitalGaugeLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_LevelBarLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.LevelBarLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_LinearGaugeAutomationPeerHelpText {
            get {
                return ResourceManager.GetString("GaugeStringId.LinearGaugeAutomationPeerHelpText", resourceCulture);
            }
        }
        public static string GaugeStringId_LinearGaugeLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.LinearGaugeLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_MarkerLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.MarkerLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_NeedleLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.NeedleLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_RangeBarLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.RangeBarLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_ScaleLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.ScaleLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_StateIndicatorAutomationPeerHelpText {
            get {
                return ResourceManager.GetString("GaugeStringId.StateIndicatorAutomationPeerHelpText", resourceCulture);
            }
        }
        public static string GaugeStringId_StateIndicatorLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.StateIndicatorLocalizedControlType", resourceCulture);
            }
        }
        public static string GaugeStringId_ValueIndicatorLocalizedControlType {
            get {
                return ResourceManager.GetString("GaugeStringId.ValueIndicatorLocalizedControlType", resourceCulture);
            }
        }
        public static string GridControlStringId_AddCurrentSelectionToFilter {
            get {
                return ResourceManager.GetString("GridControlStringId.AddCurrentSelectionToFilter", resourceCulture);
            }
        }
        public static string GridControlStringId_AutoFilterCellPeerName {
            get {
                return ResourceManager.GetString("GridControlStringId.AutoFilterCellPeerName", resourceCulture);
            }
        }
        public static string GridControlStringId_AutoFilterNullText {
            get {
                return ResourceManager.GetString("GridControlStringId.AutoFilterNullText", resourceCulture);
            }
        }
        public static string GridControlStringId_BandChooserDragText {
            get {
                return ResourceManager.GetString("GridControlStringId.BandChooserDragText", resourceCulture);
            }
        }
        public static string GridControlStringId_CellPeerName {
            get {
                return ResourceManager.GetString("GridControlStringId.CellPeerName", resourceCulture);
            }
        }
        public static string GridControlStringId_CellPeerNameIndexes {
            get {
                return ResourceManager.GetString("GridControlStringId.CellPeerNameIndexes", resourceCulture);
            }
        }
        public static string GridControlStringId_CheckboxSelectorColumnCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.CheckboxSelectorColumnCaption", resourceCulture);
            }
        }
        public static string GridControlStringId_ColumnBandChooserBandsTabCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.ColumnBandChooserBandsTabCaption", resourceCulture);
            }
        }
        public static string GridControlStringId_ColumnBandChooserCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.ColumnBandChooserCaption", resourceCulture);
            }
        }
        public static string GridControlStringId_ColumnBandChooserColumnsTabCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.ColumnBandChooserColumnsTabCaption", resourceCulture);
            }
        }
        public static string GridControlStringId_ColumnChooserCaption {
            get {
                return ResourceManager.GetString("GridControlStringId.ColumnChooserCaption", resourceCulture);
            }
        }
        public static string GridControlStringId_ColumnChooserCaptionForMasterDetail {
            get {
                return ResourceManager.GetString("GridControlStringId.ColumnChooserCaptionForMasterDetail", resourceCulture);
            }
        }
        public static string GridControlStringId_ColumnChooserDragText {
            get {
                return ResourceManager.GetString("GridControlStringId.ColumnChooserDragText", resourceCulture);
            }
        }
        public static string GridControlStringId_CompactModeAscendingOrder {
            get {
                return ResourceManager.GetString("GridControlStringId.CompactModeAscendingOrder", resourceCulture);
            }
        }
        public static string GridControlStringId_CompactModeBy {
            get {
                return ResourceManager.GetString("GridControlStringId.CompactModeBy", resourceCulture);
            }
        }
        public static string GridControlStringId_CompactModeDescendingOrder {
            get {
                return ResourceManager.GetString("GridControlStringId.CompactModeDescendingOrder", resourceCulture);
            }
        }
        public static string GridControlStringId_CompactModeFilter {
            get {
                return ResourceManager.GetString("GridControlStringId.CompactModeFilter", resourceCulture);
            }
        }
        public static string GridControlStringId_CompactModeNoneColumn {
            get {
                return ResourceManager.GetString("GridControlStringId.CompactModeNoneColumn", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_AboveAverageDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_AboveAverageDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_AboveAverageDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_AboveAverageDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_AboveAverageDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_AboveAverageDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_BelowAverageDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_BelowAverageDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_BelowAverageDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_BelowAverageDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_BelowAverageDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_BelowAverageDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_BetweenDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_BetweenDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_BetweenDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_BetweenDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_BetweenDialog_RangeValuesConnector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_BetweenDialog_RangeValuesConnector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_BetweenDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_BetweenDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Bottom10ItemsDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Bottom10ItemsDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Bottom10ItemsDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Bottom10ItemsDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Bottom10ItemsDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Bottom10ItemsDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Bottom10PercentDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Bottom10PercentDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Bottom10PercentDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Bottom10PercentDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Bottom10PercentDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Bottom10PercentDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_CustomConditionDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_CustomConditionDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_CustomConditionDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_CustomConditionDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessage {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessage", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessageEx {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessageEx" +
                        "", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessageTitle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_CustomConditionDialog_InvalidExpressionMessageT" +
                        "itle", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_CustomConditionDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_CustomConditionDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_CustomConditionEditor_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_CustomConditionEditor_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalInTheLast7Days {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalInTheLast7Days", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalLastMonth {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalLastMonth", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalLastWeek {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalLastWeek", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalNextMonth {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalNextMonth", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalNextWeek {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalNextWeek", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalThisMonth {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalThisMonth", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalThisWeek {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalThisWeek", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalToday {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalToday", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalTomorrow {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalTomorrow", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_IntervalYesterday {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_IntervalYesterday", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_DateOccurringDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_DateOccurringDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Dialog_ApplyFormatToWholeRowText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Dialog_ApplyFormatToWholeRowText", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_EqualToDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_EqualToDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_EqualToDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_EqualToDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_EqualToDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_EqualToDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_GreaterThanDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_GreaterThanDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_GreaterThanDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_GreaterThanDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_GreaterThanDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_GreaterThanDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_LessThanDialog_Connector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_LessThanDialog_Connector", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_LessThanDialog_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_LessThanDialog_Description", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_LessThanDialog_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_LessThanDialog_Title", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_2ColorScaleDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_2ColorScaleDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_3ColorScaleDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_3ColorScaleDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Above {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Above", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_AboveBelowDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_AboveBelowDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_AboveBelowRangeDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_AboveBelowRangeDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_AboveBelowTitle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_AboveBelowTitle", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_AboveMode {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_AboveMode", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_AppliesTo {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_AppliesTo", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Apply {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Apply", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_ApplySameAppearance {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ApplySameAppearance", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Auto {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Auto", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_BeginningWith {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_BeginningWith", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Below {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Below", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_BelowMode {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_BelowMode", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Between {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Between", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Blanks {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Blanks", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Bottom {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Bottom", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_CellsContainDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_CellsContainDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_CellValue {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_CellValue", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_ClearButtonDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ClearButtonDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Containing {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Containing", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_ContainTitle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ContainTitle", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_CustomFormat {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_CustomFormat", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_CustomIconGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_CustomIconGroup", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DataBar", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DataBarBorder {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DataBarBorder", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DataBarColor {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DataBarColor", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DataBarFill {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DataBarFill", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DataBarNegative {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DataBarNegative", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DataBarNoBorder {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DataBarNoBorder", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DataBarPositive {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DataBarPositive", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Date {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Date", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DatesOccurring {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DatesOccurring", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_DeleteButtonDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_DeleteButtonDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Down {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Down", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_EditButtonDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_EditButtonDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_EditFormattingRule {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_EditFormattingRule", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_EditRuleDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_EditRuleDescription", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_EndingWith {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_EndingWith", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_EqualTo {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_EqualTo", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_ExpressionMode {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ExpressionMode", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_FieldNameMode {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FieldNameMode", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Fill {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Fill", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_FillModeGradient {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FillModeGradient", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_FillModeSolid {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FillModeSolid", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Font {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Font", resourceCulture);
            }
        }
        public static string GridControlStringId_ConditionalFormatting_Manager_Format {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Format", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
