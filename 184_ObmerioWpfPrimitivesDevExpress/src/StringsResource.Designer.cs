namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetsDirectionalCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetsDirectionalCommandGroupD" +
                        "escription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetSigns3 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetSigns3", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetSigns3Description {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetSigns3Description", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetsIndicatorsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetsIndicatorsCommandGroup", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetsIndicatorsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetsIndicatorsCommandGroupD" +
                        "escription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetsRatingsCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetsRatingsCommandGroup", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetsRatingsCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetsRatingsCommandGroupDescr" +
                        "iption", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetsShapesCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetsShapesCommandGroup", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetsShapesCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetsShapesCommandGroupDescrip" +
                        "tion", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetStars3 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetStars3", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetStars3Description {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetStars3Description", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetSymbols3 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetSymbols3", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetSymbols3Circled {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetSymbols3Circled", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetSymbols3CircledDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetSymbols3CircledDescriptio" +
                        "n", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetSymbols3Description {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetSymbols3Description", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetTrafficLights3 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetTrafficLights3", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetTrafficLights3Description {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetTrafficLights3Descriptio" +
                        "n", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetTrafficLights3Rimmed {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetTrafficLights3Rimmed", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetTrafficLights3RimmedDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetTrafficLights3RimmedDescr" +
                        "iption", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetTrafficLights4 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetTrafficLights4", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetTrafficLights4Description {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetTrafficLights4Descriptio" +
                        "n", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetTriangles3 {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetTriangles3", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingIconSetTriangles3Description {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingIconSetTriangles3Description", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingLessThanRuleCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingLessThanRuleCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingLessThanRuleCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingLessThanRuleCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingRemove {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingRemove", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingRemoveCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingRemoveCommandGroup", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingRemoveCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingRemoveCommandGroupDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingRemoveDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingRemoveDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingRemoveFromSheet {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingRemoveFromSheet", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingRemoveFromSheetDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingRemoveFromSheetDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingRulesManager {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingRulesManager", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingRulesManagerDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingRulesManagerDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingTextContainsRuleCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingTextContainsRuleCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingTextContainsRuleCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingTextContainsRuleCommandDescripti" +
                        "on", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingTop10PercentRuleCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingTop10PercentRuleCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingTop10PercentRuleCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingTop10PercentRuleCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingTop10RuleCommand {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingTop10RuleCommand", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingTop10RuleCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingTop10RuleCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingTopBottomRuleCommandGroup {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingTopBottomRuleCommandGroup", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_ConditionalFormattingTopBottomRuleCommandGroupDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_ConditionalFormattingTopBottomRuleCommandGroupDescrip" +
                        "tion", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_CountInfoStatusBarCommandCaptionPart {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CountInfoStatusBarCommandCaptionPart", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_CountInfoStatusBarCommandDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CountInfoStatusBarCommandDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_CreateDefinedNamesFromSelection {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CreateDefinedNamesFromSelection", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_CreateDefinedNamesFromSelectionDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_CreateDefinedNamesFromSelectionDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFieldSettingsPivotTableContextMenuItem {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFieldSettingsPivotTableContextMenuItem", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterAboveAverage {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterAboveAverage", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterAboveAverageDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterAboveAverageDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterAllDatesInPeriodFilters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterAllDatesInPeriodFilters", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterAllDatesInPeriodFiltersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterAllDatesInPeriodFiltersDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterBeginsWith {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterBeginsWith", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterBeginsWithDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterBeginsWithDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterBelowAverage {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterBelowAverage", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterBelowAverageDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterBelowAverageDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterBetween {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterBetween", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterBetweenDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterBetweenDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterBlanks {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterBlanks", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterByCellColor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterByCellColor", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterByColor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterByColor", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterByFontColor {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterByFontColor", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterClear {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterClear", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterClearDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterClearDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterColumnClear {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterColumnClear", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterColumnClearDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterColumnClearDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterContains {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterContains", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterContainsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterContainsDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterCustom {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterCustom", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterCustomDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterCustomDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateAfter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateAfter", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateAfterDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateAfterDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateBefore {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateBefore", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateBeforeDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateBeforeDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateBetween {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateBetween", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateBetweenDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateBetweenDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateCustom {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateCustom", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateCustomDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateCustomDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateEquals {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateEquals", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateEqualsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateEqualsDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateFilters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateFilters", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDateFiltersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDateFiltersDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDoesNotContain {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDoesNotContain", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDoesNotContainDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDoesNotContainDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDoesNotEqual {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDoesNotEqual", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterDoesNotEqualDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterDoesNotEqualDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterEndsWith {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterEndsWith", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterEndsWithDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterEndsWithDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterEquals {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterEquals", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterEqualsDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterEqualsDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterGreaterThan {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterGreaterThan", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterGreaterThanDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterGreaterThanDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterGreaterThanOrEqualTo {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterGreaterThanOrEqualTo", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterGreaterThanOrEqualToDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterGreaterThanOrEqualToDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLastMonth {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLastMonth", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLastMonthDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLastMonthDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLastQuarter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLastQuarter", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLastQuarterDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLastQuarterDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLastWeek {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLastWeek", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLastWeekDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLastWeekDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLastYear {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLastYear", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLastYearDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLastYearDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLessThan {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLessThan", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLessThanDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLessThanDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLessThanOrEqualTo {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLessThanOrEqualTo", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterLessThanOrEqualToDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterLessThanOrEqualToDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterMonth {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterMonth", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterMonthDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterMonthDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNextMonth {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNextMonth", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNextMonthDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNextMonthDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNextQuarter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNextQuarter", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNextQuarterDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNextQuarterDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNextWeek {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNextWeek", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNextWeekDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNextWeekDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNextYear {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNextYear", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNextYearDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNextYearDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNumberFilters {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNumberFilters", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterNumberFiltersDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterNumberFiltersDescription", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterQuarter {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterQuarter", resourceCulture);
            }
        }

        public static string XtraSpreadsheetStringId_MenuCmd_DataFilterQuarterDescription {
            get {
                return ResourceManager.GetString("XtraSpreadsheetStringId.MenuCmd_DataFilterQuarterDescription", resourceCulture);
            }
        }
    }
}
