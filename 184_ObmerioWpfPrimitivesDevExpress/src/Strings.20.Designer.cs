namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string SpellCheckerStringId_Form_Spelling_RepeatedWord {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_RepeatedWord", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_Spelling_SuggestButton {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_SuggestButton", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_Spelling_Suggestions {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_Suggestions", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_Spelling_UndoLastButton {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_Spelling_UndoLastButton", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_ApplyButton {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_ApplyButton", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_CancelButton {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_CancelButton", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_Caption {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_Caption", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_EditButton {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_EditButton", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_EditCustomDictionary {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_EditCustomDictionary", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_EditCustomDictionaryGroup {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_EditCustomDictionaryGroup", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_GeneralOptionsGroup {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_GeneralOptionsGroup", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_IgnoreEmails {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_IgnoreEmails", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_IgnoreRepeatedWords {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_IgnoreRepeatedWords", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_IgnoreWebSites {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_IgnoreWebSites", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_IgnoreWordsInMixedcase {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_IgnoreWordsInMixedcase", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_IgnoreWordsInUppercase {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_IgnoreWordsInUppercase", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_IgnoreWordsWithNumbers {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_IgnoreWordsWithNumbers", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_InternationalDictionaries {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_InternationalDictionaries", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_InternationalDictionariesGroup {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_InternationalDictionariesGroup", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_Language {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_Language", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Form_SpellingOptions_OkButton {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Form_SpellingOptions_OkButton", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Menu_AddToDictionaryCaption {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Menu_AddToDictionaryCaption", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Menu_DeleteRepeatedWord {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Menu_DeleteRepeatedWord", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Menu_IgnoreAllItemCaption {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Menu_IgnoreAllItemCaption", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Menu_IgnoreRepeatedWord {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Menu_IgnoreRepeatedWord", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Menu_ItemCaption {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Menu_ItemCaption", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Menu_NoSuggestionsCaption {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Menu_NoSuggestionsCaption", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Msg_CanUseCurrentWord {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Msg_CanUseCurrentWord", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Msg_CheckNotSelectedText {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Msg_CheckNotSelectedText", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Msg_FinishCheck {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Msg_FinishCheck", resourceCulture);
            }
        }

        public static string SpellCheckerStringId_Msg_NotLoadedDictionaryException {
            get {
                return ResourceManager.GetString("SpellCheckerStringId.Msg_NotLoadedDictionaryException", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleDashDot {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleDashDot", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleDashDotDot {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleDashDotDot", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleDashed {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleDashed", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleDotted {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleDotted", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleDouble {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleDouble", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleHair {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleHair", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleMedium {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleMedium", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleMediumDashDot {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleMediumDashDot", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleMediumDashDotDot {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleMediumDashDotDot", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleMediumDashed {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleMediumDashed", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleNone {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleNone", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleSlantDashDot {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleSlantDashDot", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleThick {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleThick", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_BorderStyleThin {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_BorderStyleThin", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ChangeChartTypeFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ChangeChartTypeFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ChangeDataSourcePivotTableFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ChangeDataSourcePivotTableFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ChartHorizontalAxisTitleFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ChartHorizontalAxisTitleFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ChartSelectDataFormDataRange {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ChartSelectDataFormDataRange", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ChartSelectDataFormShowDataInHiddenRowsColumns {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ChartSelectDataFormShowDataInHiddenRowsColumns", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ChartSelectDataFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ChartSelectDataFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_Chartsheet {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_Chartsheet", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ChartTitleFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ChartTitleFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ChartVerticalAxisTitleFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ChartVerticalAxisTitleFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ColumnHeaderItem {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ColumnHeaderItem", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ColumnWidthFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ColumnWidthFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ColumnWidthFormValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ColumnWidthFormValue", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingBetweenRuleFormAnd {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingBetweenRuleFormAnd", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingBetweenRuleFormWith {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingBetweenRuleFormWith", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMaximum {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMaximum", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMaximumColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMaximumColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMaximumValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMaximumValue", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMidpoint {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMidpoint", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMidpointColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMidpointColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMidpointValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMidpointValue", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMinimum {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMinimum", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMinimumColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMinimumColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlMinimumValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlMinimumValue", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlPreview {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlPreview", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlType {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlType", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingColorScaleControlValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingColorScaleControlValue", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlBarAppearance {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlBarAppearance", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlBarDirection {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlBarDirection", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlBorder {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlBorder", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlBorderColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlBorderColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlFill {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlFill", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlFillColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlFillColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlMaximum {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlMaximum", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlMinimum {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlMinimum", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlNegativeValueAndAxis {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlNegativeValueAndAxis", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlPreview {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlPreview", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlShowBarOnly {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlShowBarOnly", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlType {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlType", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarControlValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarControlValue", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlApplySameBorderColorAsPositiveBar {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlApplySameBorderColorAsPositiveBar", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlApplySameFillColorAsPositiveBar {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlApplySameFillColorAsPositiveBar", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlAutomatic {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlAutomatic", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlAxisColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlAxisColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlAxisSettings {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlAxisSettings", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlBorderColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlBorderColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlCellMidpoint {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlCellMidpoint", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlFillColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlFillColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlNegativeBarBorderColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlNegativeBarBorderColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlNegativeBarFillColor {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlNegativeBarFillColor", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlNone {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlNone", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlSelectAxisPosition {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlSelectAxisPosition", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingDataBarNegativeValueAndAxisControlTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingFormatCellsClear {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingFormatCellsClear", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsComparison {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsComparison", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsCustom {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsCustom", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsDisplayEachIcon {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsDisplayEachIcon", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsIcon {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsIcon", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsIconStyle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsIconStyle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsNoCellIcon {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsNoCellIcon", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsReverseIconOrder {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsReverseIconOrder", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsShowIconOnly {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsShowIconOnly", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsType {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsType", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingIconSetsValue {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsValue", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormDeleteRule {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormDeleteRule", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormDown {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormDown", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormEditRule {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormEditRule", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormGridAppliesToColumn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormGridAppliesToColumn", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormGridFormat {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormGridFormat", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormGridRuleColumn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormGridRuleColumn", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormGridStopIfTrueColumn {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormGridStopIfTrueColumn", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormNewRule {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormNewRule", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormShowFormattingRules {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormShowFormattingRules", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormTitle {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormTitle", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConditionalFormattingRulesManagerFormUp {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerFormUp", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConfirmPasswordFormDescription {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConfirmPasswordFormDescription", resourceCulture);
            }
        }

        public static string SpreadsheetControlStringId_Caption_ConfirmPasswordFormPassword {
            get {
                return ResourceManager.GetString("SpreadsheetControlStringId.Caption_ConfirmPasswordFormPassword", resourceCulture);
            }
        }
    }
}
