namespace Obmerio.Wpf.Primitives.DevExpress {
    public partial class Strings {
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalBeyondThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalBeyondThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalEarlierThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalEarlierThisMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalEarlierThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalEarlierThisWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalEarlierThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalEarlierThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsAfternoon {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsAfternoon", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsEvening {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsEvening", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsFreeTime {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsFreeTime", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsLunchTime {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsLunchTime", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsMorning {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsMorning", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsNight {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsNight", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsSameHour {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsSameHour", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsSameTime {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsSameTime", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalIsWorkTime {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalIsWorkTime", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalLastHour {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalLastHour", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalLastWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalLastWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalLaterThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalLaterThisMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalLaterThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalLaterThisWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalLaterThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalLaterThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalNextHour {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalNextHour", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalNextWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalNextWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalPriorThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalPriorThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalThisHour {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalThisHour", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalToday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalToday", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalTomorrow {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalTomorrow", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsOutlookIntervalYesterday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsOutlookIntervalYesterday", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsPriorThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsPriorThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsSeptember {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsSeptember", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsToday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsToday", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsTomorrow {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsTomorrow", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseIsYesterday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseIsYesterday", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLess {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLess", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLessOrEqual {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLessOrEqual", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLike {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLike", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeDayAfterTomorrow {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeDayAfterTomorrow", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeLastMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeLastMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeLastWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeLastWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeLastYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeLastYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeNextMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeNextMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeNextWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeNextWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeNextYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeNextYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeNow {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeNow", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeThisMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeThisWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeToday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeToday", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeTomorrow {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeTomorrow", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeTwoMonthsAway {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeTwoMonthsAway", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeTwoWeeksAway {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeTwoWeeksAway", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeTwoYearsAway {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeTwoYearsAway", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeYearBeforeToday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeYearBeforeToday", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseLocalDateTimeYesterday {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseLocalDateTimeYesterday", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseNoneOf {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseNoneOf", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseNotBetween {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseNotBetween", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterClauseNotLike {
            get {
                return ResourceManager.GetString("EditorStringId.FilterClauseNotLike", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaInvalidExpression {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaInvalidExpression", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaInvalidExpressionEx {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaInvalidExpressionEx", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringAboveAverage {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringAboveAverage", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBelowAverage {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBelowAverage", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBetween {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBetween", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBetweenDates {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBetweenDates", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorBitwiseAnd {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorBitwiseAnd", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorBitwiseOr {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorBitwiseOr", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorBitwiseXor {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorBitwiseXor", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorDivide {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorDivide", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorEqual {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorEqual", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorGreater {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorGreater", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorGreaterOrEqual {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorGreaterOrEqual", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorLess {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorLess", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorLessOrEqual {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorLessOrEqual", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorLike {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorLike", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorMinus {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorMinus", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorModulo {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorModulo", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorMultiply {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorMultiply", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorNotEqual {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorNotEqual", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBinaryOperatorPlus {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBinaryOperatorPlus", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBottomItems {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBottomItems", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringBottomPercent {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringBottomPercent", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringDuplicate {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringDuplicate", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringFunctionContains {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringFunctionContains", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringFunctionEndsWith {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringFunctionEndsWith", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringFunctionIsNullOrEmpty {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringFunctionIsNullOrEmpty", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringFunctionStartsWith {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringFunctionStartsWith", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringGroupOperatorAnd {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringGroupOperatorAnd", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringGroupOperatorOr {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringGroupOperatorOr", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringIn {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringIn", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringIsNotNull {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringIsNotNull", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringIsOnDates {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringIsOnDates", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringNotLike {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringNotLike", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringTopItems {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringTopItems", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringTopPercent {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringTopPercent", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringUnaryOperatorBitwiseNot {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringUnaryOperatorBitwiseNot", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringUnaryOperatorIsNull {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringUnaryOperatorIsNull", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringUnaryOperatorMinus {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringUnaryOperatorMinus", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringUnaryOperatorNot {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringUnaryOperatorNot", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringUnaryOperatorPlus {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringUnaryOperatorPlus", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterCriteriaToStringUnique {
            get {
                return ResourceManager.GetString("EditorStringId.FilterCriteriaToStringUnique", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterDateTimeOperatorMenuCaption {
            get {
                return ResourceManager.GetString("EditorStringId.FilterDateTimeOperatorMenuCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterEditorChecked {
            get {
                return ResourceManager.GetString("EditorStringId.FilterEditorChecked", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterEditorUnchecked {
            get {
                return ResourceManager.GetString("EditorStringId.FilterEditorUnchecked", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementAllItem {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementAllItem", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementBlanksItem {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementBlanksItem", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementClauseFrom {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementClauseFrom", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementClauseTo {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementClauseTo", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementDateRangeFrom {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementDateRangeFrom", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementDateRangeTo {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementDateRangeTo", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementEmptyItem {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementEmptyItem", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementFilterRules {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementFilterRules", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementFilterValues {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementFilterValues", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterElementRadioAllItem {
            get {
                return ResourceManager.GetString("EditorStringId.FilterElementRadioAllItem", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterEmptyDateTimeFunctionText {
            get {
                return ResourceManager.GetString("EditorStringId.FilterEmptyDateTimeFunctionText", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterEmptyParameterText {
            get {
                return ResourceManager.GetString("EditorStringId.FilterEmptyParameterText", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterEmptyPropertyText {
            get {
                return ResourceManager.GetString("EditorStringId.FilterEmptyPropertyText", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterEmptyValueText {
            get {
                return ResourceManager.GetString("EditorStringId.FilterEmptyValueText", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterExpressionEmptyValueText {
            get {
                return ResourceManager.GetString("EditorStringId.FilterExpressionEmptyValueText", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupAddCondition {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupAddCondition", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupAddCustomExpression {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupAddCustomExpression", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupAddGroup {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupAddGroup", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupAnd {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupAnd", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupClearAll {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupClearAll", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupNotAnd {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupNotAnd", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupNotAndMenuCaption {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupNotAndMenuCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupNotOr {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupNotOr", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupNotOrMenuCaption {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupNotOrMenuCaption", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupOr {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupOr", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterGroupRemoveGroup {
            get {
                return ResourceManager.GetString("EditorStringId.FilterGroupRemoveGroup", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterNoPropertiesFoundText {
            get {
                return ResourceManager.GetString("EditorStringId.FilterNoPropertiesFoundText", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterOperandDateTimeFunction {
            get {
                return ResourceManager.GetString("EditorStringId.FilterOperandDateTimeFunction", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterOperandParameter {
            get {
                return ResourceManager.GetString("EditorStringId.FilterOperandParameter", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterOperandProperty {
            get {
                return ResourceManager.GetString("EditorStringId.FilterOperandProperty", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterOperandValue {
            get {
                return ResourceManager.GetString("EditorStringId.FilterOperandValue", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseBetween {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseBetween", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseBottom {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseBottom", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsBeyondThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsBeyondThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsEarlierThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsEarlierThisMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsEarlierThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsEarlierThisWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsEarlierThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsEarlierThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsLastMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsLastMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsLastWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsLastWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsLastYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsLastYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsLaterThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsLaterThisMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsLaterThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsLaterThisWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsLaterThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsLaterThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNextMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNextMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNextWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNextWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNextYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNextYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNotBeyondThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotBeyondThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNotEarlierThisMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotEarlierThisMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNotEarlierThisWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotEarlierThisWeek", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNotEarlierThisYear {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotEarlierThisYear", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNotLastMonth {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotLastMonth", resourceCulture);
            }
        }
        
        public static string EditorStringId_FilterPanelClauseIsNotLastWeek {
            get {
                return ResourceManager.GetString("EditorStringId.FilterPanelClauseIsNotLastWeek", resourceCulture);
            }
        }
    }
}
