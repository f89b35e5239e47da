namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatBackgroundColor {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatBackgroundColor", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatButtonDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatButtonDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatCells {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatCells", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatColor {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatColor", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatFontFamily {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatFontFamily", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatFontSize {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatFontSize", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatFontStyle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatFontStyle", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatFontWeight {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatFontWeight", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatIconDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatIconDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatStrikethrough {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatStrikethrough", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormatUnderline {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormatUnderline", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormulaDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormulaDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_FormulaTitle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_FormulaTitle", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_GradedColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_GradedColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_GreaterOrEqual {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_GreaterOrEqual", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_GreaterThan {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_GreaterThan", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Icon {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Icon", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_IconDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_IconDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_IconDescriptionCondition {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_IconDescriptionCondition", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_IconDescriptionConnector {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_IconDescriptionConnector", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_IconDescriptionValueCondition {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_IconDescriptionValueCondition", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_IconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_IconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_IconSetRulesTitle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_IconSetRulesTitle", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_IconSetStyle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_IconSetStyle", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_IconSetValueType {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_IconSetValueType", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_LessOrEqual {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_LessOrEqual", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_LessThan {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_LessThan", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Maximum {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Maximum", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_MaxValue {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_MaxValue", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Midpoint {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Midpoint", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Minimum {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Minimum", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_MinMaxValueType {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_MinMaxValueType", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_MinValue {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_MinValue", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_NewButtonDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_NewButtonDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_NewFormattingRule {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_NewFormattingRule", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_NoBlanks {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_NoBlanks", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_NoFormatSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_NoFormatSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_NotBetween {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_NotBetween", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_NotContaining {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_NotContaining", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_NotEqualTo {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_NotEqualTo", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_NumberMode {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_NumberMode", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Numeric {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Numeric", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_PercentMode {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_PercentMode", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Preview {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Preview", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ReverseButtonDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ReverseButtonDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Rule {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Rule", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_SelectRuleType {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_SelectRuleType", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ShowModeAll {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ShowModeAll", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ShowModeCurrent {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ShowModeCurrent", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ShowRulesFor {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ShowRulesFor", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_SpecificText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_SpecificText", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Title {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Title", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Top {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Top", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_TopBottomDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_TopBottomDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_TopBottomRangeDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_TopBottomRangeDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_TopBottomTitle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_TopBottomTitle", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_Up {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_Up", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ValueBasedDescription {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ValueBasedDescription", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ValueBasedExpression {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ValueBasedExpression", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ValueBasedStyle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ValueBasedStyle", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ValueBasedTitle {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ValueBasedTitle", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_Manager_ValueBasedType {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_Manager_ValueBasedType", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_BlueWhiteRedColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_BlueWhiteRedColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_Description", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_GreenWhiteColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_GreenWhiteColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_GreenWhiteRedColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_GreenWhiteRedColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_GreenYellowColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_GreenYellowColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_GreenYellowRedColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_GreenYellowRedColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteBlueColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteBlueColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteGreenColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteGreenColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_RedYellowGreenColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_RedYellowGreenColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_WhiteGreenColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_WhiteGreenColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_WhiteRedColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_WhiteRedColorScale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedColorScaleFormat_YellowGreenColorScale {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedColorScaleFormat_YellowGreenColorS" +
                        "cale", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_BlueGradientDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_BlueGradientDataBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_BlueSolidDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_BlueSolidDataBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_Description", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_GradientFillGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_GradientFillGroup", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_GreenGradientDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_GreenGradientDataBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_GreenSolidDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_GreenSolidDataBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_LightBlueGradientDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_LightBlueGradientDat" +
                        "aBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_LightBlueSolidDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_LightBlueSolidDataBar" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_OrangeGradientDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_OrangeGradientDataBar" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_OrangeSolidDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_OrangeSolidDataBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_PurpleGradientDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_PurpleGradientDataBar" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_PurpleSolidDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_PurpleSolidDataBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_RedGradientDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_RedGradientDataBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_RedSolidDataBar {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_RedSolidDataBar", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedDataBarFormat_SolidFillGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedDataBarFormat_SolidFillGroup", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_BoldText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_BoldText", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_GreenFillWithDarkGreenText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_GreenFillWithDarkGreenText" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_GreenText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_GreenText", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_ItalicText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_ItalicText", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_LightGreenFill {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_LightGreenFill", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_LightRedFill {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_LightRedFill", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_LightRedFillWithDarkRedText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_LightRedFillWithDarkRedText" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_RedText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_RedText", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_StrikethroughText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_StrikethroughText", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedFormat_YellowFillWithDarkYellowText {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedFormat_YellowFillWithDarkYellowText" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows3ColoredIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows3ColoredIconSet" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows3GrayIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows3GrayIconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows4ColoredIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows4ColoredIconSet" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows4GrayIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows4GrayIconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows5ColoredIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows5ColoredIconSet" +
                        "", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows5GrayIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows5GrayIconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Boxes5IconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Boxes5IconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Description {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Description", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_DirectionalGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_DirectionalGroup", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Flags3IconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Flags3IconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_IndicatorsGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_IndicatorsGroup", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeArrowsColoredIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeArrowsC" +
                        "oloredIconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeArrowsGrayIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeArrowsG" +
                        "rayIconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeGroup", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeTrianglesIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeTrian" +
                        "glesIconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Quarters5IconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Quarters5IconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Ratings4IconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Ratings4IconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Ratings5IconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Ratings5IconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_RatingsGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_RatingsGroup", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_RedToBlackIconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_RedToBlackIconSet", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_ShapesGroup {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_ShapesGroup", resourceCulture);
            }
        }
        
        public static string GridControlStringId_ConditionalFormatting_PredefinedIconSetFormat_Signs3IconSet {
            get {
                return ResourceManager.GetString("GridControlStringId.ConditionalFormatting_PredefinedIconSetFormat_Signs3IconSet", resourceCulture);
            }
        }
    }
}
