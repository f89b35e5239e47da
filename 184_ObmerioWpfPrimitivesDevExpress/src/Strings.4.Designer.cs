#pragma warning disable 1591

namespace Obmerio.Wpf.Primitives.DevExpress {

    public partial class Strings {
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteBlueColorScale {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteBlueColorScale", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteColorScale {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteColorScale", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteGreenColorScale {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedColorScaleFormat_RedWhiteGreenColorScale", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedColorScaleFormat_RedYellowGreenColorScale {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedColorScaleFormat_RedYellowGreenColorScale", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedColorScaleFormat_WhiteGreenColorScale {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedColorScaleFormat_WhiteGreenColorScale", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedColorScaleFormat_WhiteRedColorScale {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedColorScaleFormat_WhiteRedColorScale", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedColorScaleFormat_YellowGreenColorScale {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedColorScaleFormat_YellowGreenColorScale", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_BlueGradientDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_BlueGradientDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_BlueSolidDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_BlueSolidDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_GradientFillGroup {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_GradientFillGroup", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_GreenGradientDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_GreenGradientDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_GreenSolidDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_GreenSolidDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_LightBlueGradientDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_LightBlueGradientDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_LightBlueSolidDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_LightBlueSolidDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_OrangeGradientDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_OrangeGradientDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_OrangeSolidDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_OrangeSolidDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_PurpleGradientDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_PurpleGradientDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_PurpleSolidDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_PurpleSolidDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_RedGradientDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_RedGradientDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_RedSolidDataBar {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_RedSolidDataBar", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedDataBarFormat_SolidFillGroup {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedDataBarFormat_SolidFillGroup", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_BoldText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_BoldText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_GreenFillWithDarkGreenText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_GreenFillWithDarkGreenText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_GreenText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_GreenText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_ItalicText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_ItalicText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_LightGreenFill {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_LightGreenFill", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_LightRedFill {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_LightRedFill", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_LightRedFillWithDarkRedText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_LightRedFillWithDarkRedText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_RedText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_RedText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_StrikethroughText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_StrikethroughText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedFormat_YellowFillWithDarkYellowText {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedFormat_YellowFillWithDarkYellowText", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows3ColoredIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows3ColoredIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows3GrayIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows3GrayIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows4ColoredIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows4ColoredIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows4GrayIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows4GrayIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows5ColoredIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows5ColoredIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Arrows5GrayIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Arrows5GrayIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Boxes5IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Boxes5IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_DirectionalGroup {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_DirectionalGroup", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Flags3IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Flags3IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_IndicatorsGroup {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_IndicatorsGroup", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeArrowsColoredIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeArrowsColoredIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeArrowsGrayIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeArrowsGrayIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeGroup {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeGroup", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeTrianglesIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_PositiveNegativeTrianglesIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Quarters5IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Quarters5IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Ratings4IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Ratings4IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Ratings5IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Ratings5IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_RatingsGroup {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_RatingsGroup", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_RedToBlackIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_RedToBlackIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_ShapesGroup {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_ShapesGroup", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Signs3IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Signs3IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Stars3IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Stars3IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Symbols3CircledIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Symbols3CircledIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Symbols3UncircledIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Symbols3UncircledIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_TrafficLights3RimmedIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_TrafficLights3RimmedIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_TrafficLights3UnrimmedIconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_TrafficLights3UnrimmedIconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_TrafficLights4IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_TrafficLights4IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_PredefinedIconSetFormat_Triangles3IconSet {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_PredefinedIconSetFormat_Triangles3IconSet", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_TextThatContainsDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_TextThatContainsDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_TextThatContainsDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_TextThatContainsDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_TextThatContainsDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_TextThatContainsDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Top10ItemsDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Top10ItemsDialog_Connector", resourceCulture);
            }
        }

        public static string ConditionalFormattingStringId_ConditionalFormatting_Top10ItemsDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Top10ItemsDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Top10ItemsDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Top10ItemsDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Top10PercentDialog_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Top10PercentDialog_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Top10PercentDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Top10PercentDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_Top10PercentDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_Top10PercentDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_UniqueDuplicate_Connector {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_UniqueDuplicate_Connector", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_UniqueDuplicateDialog_Description {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_UniqueDuplicateDialog_Description", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_UniqueDuplicateDialog_Duplicate {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_UniqueDuplicateDialog_Duplicate", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_UniqueDuplicateDialog_Title {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_UniqueDuplicateDialog_Title", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_ConditionalFormatting_UniqueDuplicateDialog_Unique {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.ConditionalFormatting_UniqueDuplicateDialog_Unique", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_ClearRules {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_ClearRules", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_ClearRules_FromAllColumns {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_ClearRules_FromAllColumns", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_ClearRules_FromCurrentColumns {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_ClearRules_FromCurrentColumns", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_ColorScales {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_ColorScales", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_DataBars {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_DataBars", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_DataUpdateRules {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_DataUpdateRules", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules_ADateOccurring {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules_ADateOccurring", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules_Between {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules_Between", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules_CustomCondition {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules_CustomCondition", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules_EqualTo {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules_EqualTo", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules_GreaterThan {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules_GreaterThan", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules_LessThan {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules_LessThan", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules_TextThatContains {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules_TextThatContains", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_HighlightCellsRules_UniqueDuplicate {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_HighlightCellsRules_UniqueDuplicate", resourceCulture);
            }
        }

        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_IconSets {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_IconSets", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_ManageRules {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_ManageRules", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_TopBottomRules {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_TopBottomRules", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_TopBottomRules_AboveAverage {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_TopBottomRules_AboveAverage", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_TopBottomRules_BelowAverage {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_TopBottomRules_BelowAverage", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_TopBottomRules_Bottom10Items {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_TopBottomRules_Bottom10Items", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_TopBottomRules_Bottom10Percent {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_TopBottomRules_Bottom10Percent", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_TopBottomRules_Top10Items {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_TopBottomRules_Top10Items", resourceCulture);
            }
        }
        
        public static string ConditionalFormattingStringId_MenuColumnConditionalFormatting_TopBottomRules_Top10Percent {
            get {
                return ResourceManager.GetString("ConditionalFormattingStringId.MenuColumnConditionalFormatting_TopBottomRules_Top10Percent", resourceCulture);
            }
        }
        
        public static string DockingStringId_AutoHideOperations {
            get {
                return ResourceManager.GetString("DockingStringId.AutoHideOperations", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonCreateLayoutItem {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonCreateLayoutItem", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonCreateLayoutItemDetails {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonCreateLayoutItemDetails", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonDoNothing {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonDoNothing", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonDoNothingDetails {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonDoNothingDetails", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonNewLayoutItemFormat {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonNewLayoutItemFormat", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonReplaceControl {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonReplaceControl", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonReplaceControlDetails {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonReplaceControlDetails", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonRestore {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonRestore", resourceCulture);
            }
        }
        
        public static string DockingStringId_ButtonSave {
            get {
                return ResourceManager.GetString("DockingStringId.ButtonSave", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
