namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {

        #region ResourceManagerStringProperties
        public static string XtraSpreadsheetStringId_MenuCmd_ChartLinesNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartLinesNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisDefaultCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisDefaultCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisDefaultCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisDefaultCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisHideLabelsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisHideLabelsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisHideLabelsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisHideLabelsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisLeftToRightCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisLeftToRightCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisLeftToRightCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisLeftToRightCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisRightToLeftCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisRightToLeftCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisRightToLeftCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisRightToLeftCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisScaleBillionsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisScaleBillionsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisScaleBillionsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisScaleBillionsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisScaleLogarithmCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisScaleLogarithmCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisScaleLogarithmCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisScaleLogarithmCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisScaleMillionsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisScaleMillionsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisScaleMillionsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisScaleMillionsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisScaleThousandsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisScaleThousandsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisScaleThousandsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisScaleThousandsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisTitleBelowCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisTitleBelowCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisTitleBelowCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisTitleBelowCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisTitleCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisTitleCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisTitleCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisTitleCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisTitleNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisTitleNoneCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalAxisTitleNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalAxisTitleNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesMajorAndMinorCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesMajorAndMinorCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesMajorAndMinorCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesMajorAndMinorCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesMajorCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesMajorCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesMajorCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesMajorCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesMinorCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesMinorCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesMinorCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesMinorCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesNoneCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryHorizontalGridlinesNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryHorizontalGridlinesNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisDefaultCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisDefaultCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisDefaultCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisDefaultCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisHideLabelsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisHideLabelsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisHideLabelsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisHideLabelsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisLeftToRightCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisLeftToRightCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisLeftToRightCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisLeftToRightCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisRightToLeftCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisRightToLeftCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisRightToLeftCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisRightToLeftCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisScaleBillionsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisScaleBillionsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisScaleBillionsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisScaleBillionsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisScaleLogarithmCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisScaleLogarithmCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisScaleLogarithmCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisScaleLogarithmCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisScaleMillionsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisScaleMillionsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisScaleMillionsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisScaleMillionsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisScaleThousandsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisScaleThousandsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisScaleThousandsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisScaleThousandsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleHorizontalCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleHorizontalCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleHorizontalCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleHorizontalCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleNoneCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleRotatedCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleRotatedCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleRotatedCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleRotatedCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleVerticalCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleVerticalCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalAxisTitleVerticalCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalAxisTitleVerticalCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesMajorAndMinorCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesMajorAndMinorCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesMajorAndMinorCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesMajorAndMinorCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesMajorCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesMajorCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesMajorCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesMajorCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesMinorCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesMinorCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesMinorCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesMinorCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesNoneCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartPrimaryVerticalGridlinesNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartPrimaryVerticalGridlinesNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartSelectData {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartSelectData", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartSelectDataContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartSelectDataContextMenuItem", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartSelectDataDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartSelectDataDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowDropLinesAndHighLowLinesCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowDropLinesAndHighLowLinesCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowDropLinesAndHighLowLinesCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowDropLinesAndHighLowLinesCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowDropLinesCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowDropLinesCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowDropLinesCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowDropLinesCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowHighLowLinesCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowHighLowLinesCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowHighLowLinesCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowHighLowLinesCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowSeriesLinesCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowSeriesLinesCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowSeriesLinesCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowSeriesLinesCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowUpDownBarsCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowUpDownBarsCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartShowUpDownBarsCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartShowUpDownBarsCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartSwitchRowColumnCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartSwitchRowColumnCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartSwitchRowColumnCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartSwitchRowColumnCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartTitleAboveCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartTitleAboveCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartTitleAboveCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartTitleAboveCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartTitleCenteredOverlayCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartTitleCenteredOverlayCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartTitleCenteredOverlayCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartTitleCenteredOverlayCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartTitleCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartTitleCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartTitleCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartTitleCommandGroupDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartTitleNoneCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartTitleNoneCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartTitleNoneCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartTitleNoneCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartUpDownBarsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartUpDownBarsCommandGroup", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ChartUpDownBarsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ChartUpDownBarsCommandGroupDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ClearAllPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ClearAllPivotTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ClearAllPivotTableDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ClearAllPivotTableDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ClearFiltersPivotTable {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ClearFiltersPivotTable", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ClearOutlineCommandCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ClearOutlineCommandCommand", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_ClearOutlineCommandCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ClearOutlineCommandCommandDescription", resourceCulture);
            }
        }
        
        public static string XtraSpreadsheetStringId_MenuCmd_CollapseOrExpandFormulaBar {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CollapseOrExpandFormulaBar", resourceCulture);
            }
        }
        #endregion
    }
}
